/*
 * Runs a fixed list of validation stages and shows each stage's progress and result in a panel,
 * collecting every problem row into one shared DataSet. Each public Validar method works the same
 * way: it builds the stage list in pnlEtapas, then calls one validator per stage in order. It
 * marks the stage Loading, then Warning or OK, and copies the validator's first-table rows into
 * dsErrados. FuncoesBarraProgresso is handed to the validators as a callback, so they drive the
 * status label and percent label. The report is passed out through MostrarRelatorio when the user
 * presses the button enabled by SetEnableBotaorelatorio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Draberix.Forms;
using Draberix.Beldelin.EFD.IcmsIpi.Services;
using DialogResult = System.Windows.Forms.DialogResult;
using System.Threading;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    public partial class ucValidaInfo : UserControl
    {
        /// <summary>
        /// Signature of the report event; it receives the accumulated error DataSet.
        /// </summary>
        public delegate void RelatorioClick(DataSet Relatorio);

        #region Events

        /// <summary>
        /// Raised by btnAbrirRelatorio_Click with dsErrados.
        /// </summary>
        public event RelatorioClick MostrarRelatorio;

        #endregion

        #region Variáveis
        /// <summary>
        /// Suffix appended to lblTitulo by ValidarInformacoes and ValidarInventario;
        /// ValidarCadastroBase uses its own parameter instead.
        /// </summary>
        string tipoEFD;

        /// <summary>
        /// Recreated at the start of each ValidarInformacoes or ValidarInventario call, with the
        /// current period and the progress callback.
        /// </summary>
        ValidaInfo ValidaInfo;
        /// <summary>
        /// Member order is significant: AlterarItemLista turns each value into an image index with
        /// Convert.ToInt32, so OK is 0, Error 1, Warning 2, Loading 4 and Clear 6. The literals 6,
        /// 1 and 4 used elsewhere rely on that order.
        /// </summary>
        private enum ItemImage
        {
            OK,
            Error,
            Warning,
            Information,
            Loading,
            Blocked,
            Clear,
        }

        /// <summary>
        /// External list item passed in by the caller; its ImageIndex is set to 1 (Error) when a
        /// stage throws, and to 4 (Loading) by ValidarCadastroBase when its description matches.
        /// </summary>
        ucItemList itemLista;

        DateTime dtInicial;
        DateTime dtFinal;

        /// <summary>
        /// Stage names in the order ValidarInformacoes addresses them by index 0 to 3; reordering
        /// this list without changing those indices would mark the wrong rows.
        /// </summary>
        List<string> EtapaInformacoes = new List<string>() { "Emissão de Notas", "Vendas", "Entrada de Notas", "Cadastros" };
        /// <summary>
        /// Stage names matched to indices 0 to 5 in ValidarCadastroBase.
        /// </summary>
        List<string> EtapaCadBase = new List<string>() { "Clientes", "Fornecedores", "Empresa", "Produtos", "Transportadoras", "Administradoras" };
        /// <summary>
        /// Stage items, stored in reverse of the displayed list order (see populaEtapas); also the
        /// source the panel is rebuilt from.
        /// </summary>
        List<Control> Controles = new List<Control>();

        /// <summary>
        /// Shared result set for all three validations, and the set handed to the report event; it
        /// is emptied with Clear at the start of each run, which keeps its table and columns.
        /// </summary>
        public DataSet dsErrados = new DataSet("DBBeldelin");

        /// <summary>
        /// Total and running amount reported by the validators through actions 1 and 2 of
        /// FuncoesBarraProgresso; only action 3 sets both back to zero.
        /// </summary>
        int maxProcesso = 0;
        int currentProcesso = 0;
        #endregion

        #region Constructor

        public ucValidaInfo(DateTime dtInicial, DateTime dtFinal, ucItemList item, string EFD)
        {
            InitializeComponent();

            // Stored for the ValidaInfo validator; ValidarCadastroBase does not use the period.
            this.dtInicial = dtInicial;
            this.dtFinal = dtFinal;
            this.itemLista = item;

            // Hidden until SetEnableBotaorelatorio(true) shows it together with the report button.
            lblInfo.Visible = false;

            tipoEFD = EFD;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Runs four stages (issued notes, sales, incoming notes, registrations) and returns true
        /// only when none of them produced a row. dsRelatorioErros always refers to dsErrados, even
        /// when an exception escapes. An exception from a stage sets itemLista to Error and is
        /// thrown again to the caller.
        /// </summary>
        public bool ValidarInformacoes(out DataSet dsRelatorioErros)
        {
            DataSet dsEmissao = new DataSet("EmissaoDeNota");
            DataSet dsVenda = new DataSet("Vendas");
            DataSet dsCadastro = new DataSet("Cadastros");
            DataSet dsNotaEntrada = new DataSet("EntradaDeNota");

            // Appends on every call, so calling twice repeats the suffix in the title.
            lblTitulo.Text += tipoEFD;

            // The table is built once; later calls reuse the same schema.
            if (dsErrados.Tables.Count == 0)
                CriaTabela();

            // Assigned before the try so the out parameter already refers to the result set if a
            // stage throws.
            dsRelatorioErros = dsErrados;

            #region Mostra todas as etapas
            Controles.Clear();
            pnlEtapas.Controls.Clear();

            populaEtapas(EtapaInformacoes);
            #endregion

            // Lets the panel paint the new stage list before the first slow validator starts.
            Application.DoEvents();

            ValidaInfo = new ValidaInfo(dtInicial, dtFinal, FuncoesBarraProgresso);

            try
            {
                dsErrados.Clear();

                // Action 4 with true shows the percent label while validators run.
                FuncoesBarraProgresso(4, true);

                #region Emissão de notas
                // Index 0 is the first name in EtapaInformacoes, because AlterarItemLista undoes
                // the reversal made by populaEtapas.
                AlterarItemLista(0, ItemImage.Loading);
                dsEmissao = ValidaInfo.Validar(ValidaInfo.enmInfo.EmissaoDeNota);
                if (dsEmissao.Tables.Count > 0 && dsEmissao.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(0, ItemImage.Warning);

                    // Rows are copied by position from ItemArray, so each validator's first table
                    // has to match the TIPO, ID, NOME, CAMPOSINVALIDO, NOMECOLUNAS column order
                    // and types created by CriaTabela.
                    foreach (DataRow dr in dsEmissao.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(0, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                #region Venda
                AlterarItemLista(1, ItemImage.Loading);
                dsVenda = ValidaInfo.Validar(ValidaInfo.enmInfo.Vendas);
                if (dsVenda.Tables.Count > 0 && dsVenda.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(1, ItemImage.Warning);

                    foreach (DataRow dr in dsVenda.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(1, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                #region Entrada de Notas
                AlterarItemLista(2, ItemImage.Loading);
                dsNotaEntrada = ValidaInfo.Validar(ValidaInfo.enmInfo.EntradaDeNota);
                if (dsNotaEntrada.Tables.Count > 0 && dsNotaEntrada.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(2, ItemImage.Warning);

                    foreach (DataRow dr in dsNotaEntrada.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(2, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                #region Cadastro Geral
                AlterarItemLista(3, ItemImage.Loading);
                dsCadastro = ValidaInfo.Validar(ValidaInfo.enmInfo.Cadastros);
                if (dsCadastro.Tables.Count > 0 && dsCadastro.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(3, ItemImage.Warning);

                    foreach (DataRow dr in dsCadastro.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(3, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                // Action 0 with an empty string clears the status label, then action 4 hides the
                // percent label; the progress counters are not reset here.
                FuncoesBarraProgresso(0, "");
                FuncoesBarraProgresso(4, false);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                itemLista.ImageIndex = 1;
                throw ex;
            }

            dsRelatorioErros = dsErrados;

            // True means every stage ended OK; any copied row means at least one stage is showing
            // Warning.
            return dsErrados.Tables[0].Rows.Count == 0;
        }
        /// <summary>
        /// Same flow as ValidarInformacoes, but with a single Cadastros stage that calls
        /// ValidaInfo.ValidarInventario.
        /// </summary>
        public bool ValidarInventario(out DataSet dsRelatorioErros) 
        {
            DataSet dsCadastro = new DataSet("Cadastros");

            lblTitulo.Text += tipoEFD ;

            if (dsErrados.Tables.Count == 0)
                CriaTabela();

            dsRelatorioErros = dsErrados;

            #region Mostra todas as etapas
            Controles.Clear();
            pnlEtapas.Controls.Clear();

            // A new list is passed here, so the in-place reversals in populaEtapas affect only
            // this temporary list.
            populaEtapas(new List<string>() { "Cadastros" });
            #endregion

            Application.DoEvents();

            ValidaInfo = new ValidaInfo(dtInicial, dtFinal, FuncoesBarraProgresso);

            try
            {
                dsErrados.Clear();

                FuncoesBarraProgresso(4, true);

                #region Cadastro Geral
                AlterarItemLista(0, ItemImage.Loading);
                dsCadastro = ValidaInfo.ValidarInventario();
                if (dsCadastro.Tables.Count > 0 && dsCadastro.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(0, ItemImage.Warning);

                    foreach (DataRow dr in dsCadastro.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(0, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                FuncoesBarraProgresso(0, "");
                FuncoesBarraProgresso(4, false);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                itemLista.ImageIndex = 1;
                throw ex;
            }

            dsRelatorioErros = dsErrados;

            return dsErrados.Tables[0].Rows.Count == 0;
        }

        /// <summary>
        /// Validates the six base registries listed in EtapaCadBase with a Validacao instance.
        /// Unlike the other two methods, any exception is logged and turned into false, so a false
        /// result can mean either problems found or a failed run. The tipoEFD parameter hides the
        /// field of the same name.
        /// </summary>
        public bool ValidarCadastroBase(out DataSet dsRelatorioErros, string tipoEFD)
        {
            // Exact match on the caller's item description; only then is that item switched to the
            // Loading image (4).
            if (itemLista.DescricaoItem == "Validando Cadastros")
                itemLista.ImageIndex = 4;

            FuncoesBarraProgresso(4, true);

            DataSet dsClientes = new DataSet("Clientes");
            DataSet dsFornecedores = new DataSet("Fornecedores");
            DataSet dsEmpresa = new DataSet("Empresa");
            DataSet dsProdutos = new DataSet("Produtos");
            DataSet dsTransportadoras = new DataSet("Transportadoras");
            DataSet dsAdministradoras = new DataSet("Administradoras");

            // Receives the same progress callback, so this validator drives the same labels.
            Validacao Validacoes = new Validacao(FuncoesBarraProgresso);

            // Joined with a space here, unlike the other two methods.
            lblTitulo.Text += " " + tipoEFD;

            if (dsErrados.Tables.Count == 0)
                CriaTabela();

            dsRelatorioErros = dsErrados;            

            Controles.Clear();
            pnlEtapas.Controls.Clear();

            populaEtapas(EtapaCadBase);

            Application.DoEvents();

            // A short pause after DoEvents before the first registry check starts.
            System.Threading.Thread.Sleep(100);

            try
            {
                dsErrados.Clear();

                #region Cliente
                AlterarItemLista(0, ItemImage.Loading);
                // The same argument pattern is used for all six registries; only the enmCadastro
                // value changes.
                dsClientes = Validacoes.ValidaCadastro(Validacao.enmCadastro.Cliente, null, null, null, true, true);
                if (dsClientes.Tables.Count > 0 && dsClientes.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(0, ItemImage.Warning);

                    foreach (DataRow dr in dsClientes.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(0, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                #region Fornecedor
                AlterarItemLista(1, ItemImage.Loading);
                dsFornecedores = Validacoes.ValidaCadastro(Validacao.enmCadastro.Fornecedor, null, null, null, true, true);
                if (dsFornecedores.Tables.Count > 0 && dsFornecedores.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(1, ItemImage.Warning);

                    foreach (DataRow dr in dsFornecedores.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(1, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                #region Empresa
                AlterarItemLista(2, ItemImage.Loading);
                dsEmpresa = Validacoes.ValidaCadastro(Validacao.enmCadastro.Empresa, null, null, null, true, true);
                if (dsEmpresa.Tables.Count > 0 && dsEmpresa.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(2, ItemImage.Warning);

                    foreach (DataRow dr in dsEmpresa.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(2, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                #region Produto
                AlterarItemLista(3, ItemImage.Loading);
                dsProdutos = Validacoes.ValidaCadastro(Validacao.enmCadastro.Produto, null, null, null, true, true);

                if (dsProdutos.Tables.Count > 0 && dsProdutos.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(3, ItemImage.Warning);

                    foreach (DataRow dr in dsProdutos.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(3, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                #region Transportadora
                AlterarItemLista(4, ItemImage.Loading);
                dsTransportadoras = Validacoes.ValidaCadastro(Validacao.enmCadastro.Transportadora, null, null, null, true, true);
                if (dsTransportadoras.Tables.Count > 0 && dsTransportadoras.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(4, ItemImage.Warning);

                    foreach (DataRow dr in dsTransportadoras.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(4, ItemImage.OK);
                }
                Application.DoEvents();
                #endregion

                #region Administradora
                AlterarItemLista(5, ItemImage.Loading);
                dsAdministradoras = Validacoes.ValidaCadastro(Validacao.enmCadastro.Administradora, null, null, null, true, true);
                if (dsAdministradoras.Tables.Count > 0 && dsAdministradoras.Tables[0].Rows.Count > 0)
                {
                    AlterarItemLista(5, ItemImage.Warning);

                    foreach (DataRow dr in dsAdministradoras.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(dr.ItemArray);
                }
                else
                {
                    AlterarItemLista(5, ItemImage.OK);
                }
                #endregion

                // Hides the percent label, then action 3 resets both counters and both labels so a
                // later run starts at 0 %.
                FuncoesBarraProgresso(4, false);
                FuncoesBarraProgresso(3, null);

                Application.DoEvents();
                dsRelatorioErros = dsErrados;

                return dsErrados.Tables[0].Rows.Count == 0;
            }
            catch (Exception Ex)
            {
                Globals.gravaLog(Ex);
                return false;
            }
        }

        /// <summary>
        /// Called by the owner once validation has failed; shows the red explanation text alongside
        /// the report button.
        /// </summary>
        public void SetEnableBotaorelatorio(bool enable)
        {
            this.btnAbrirRelatorio.Enabled = enable;
            this.lblInfo.Visible = enable;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Each AdicionarItemLista call appends to Controles, so reversing first leaves Controles
        /// holding the stages last-to-first. The second Reverse restores the caller's list, which
        /// matters because EtapaInformacoes and EtapaCadBase are fields reused on every run. Every
        /// stage starts with status 6, the Clear image.
        /// </summary>
        private void populaEtapas(List<string> Etapas)
        {
            Etapas.Reverse();
            Etapas.ForEach((Etapa) =>
            {
                try
                {
                    AdicionarItemLista(6, Etapa);
                }
                catch (Exception)
                {
                    throw;
                }
            });
            Etapas.Reverse();
        }

        /// <summary>
        /// Example for EtapaInformacoes: Controles is [Cadastros, Entrada de Notas, Vendas, Emissão
        /// de Notas]; reversing makes index 0 Emissão de Notas, the image is set, and the second
        /// Reverse restores the stored order. An ItemID outside the stage count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void AlterarItemLista(int ItemID, ItemImage Image)
        {
            Controles.Reverse();
            (Controles[ItemID] as ucItemList).ImageIndex = Convert.ToInt32(Image);
            Controles.Reverse();
        }


        /// <summary>
        /// The panel is cleared and refilled from the whole Controles list on each addition, so the
        /// panel's order always follows Controles. The new item is top-docked with a 24-pixel
        /// description height.
        /// </summary>
        private void AdicionarItemLista(int idxStatus, string descricaoItem)
        {
            ucItemList item = new ucItemList(idxStatus, descricaoItem, DockStyle.Top, "", null, true);
            item.ItemDescriptionHeigth = 24;

            Controles.Add(item);

            pnlEtapas.Controls.Clear();
            pnlEtapas.Controls.AddRange(Controles.ToArray());
        }

        /// <summary>
        /// Progress callback driven by an action code: 0 sets the status text, 1 sets the total, 2
        /// adds to the running amount and shows the percentage, 3 resets counters and labels, 4
        /// shows or hides the percent label. Value must match the cast for its action; unboxing a
        /// null for actions 1, 2 or 4 throws. Any other code only pumps messages.
        /// </summary>
        private void FuncoesBarraProgresso(int Action, object Value = null)
        {
            switch (Action)
            {
                case 0:
                    {
                        try
                        {
                            lblStatusEtapa.Text = (string)Value;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        break;
                    }
                case 1:
                    {
                        try
                        {
                            maxProcesso = (int)Value;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        break;
                    }
                case 2:
                    {
                        try
                        {
                            // Integer percent, rounded down: with a total of 120 and a running
                            // amount of 30 the label reads 3000 / 120 = "25 %". A total of 0
                            // throws DivideByZeroException.
                            currentProcesso += (int)Value;
                            lblProgressInfo.Text = String.Format("{0} %", (currentProcesso * 100 / maxProcesso).ToString());
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        break;
                    }
                case 3:
                    {
                        try
                        {
                            currentProcesso = 0;
                            maxProcesso = 0;
                            lblProgressInfo.Text = "0 %";
                            lblStatusEtapa.Text = string.Empty;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        break;
                    }
                case 4:
                    {
                        try
                        {
                            lblProgressInfo.Visible = (bool)Value;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        break;
                    }
            }

            // Runs for every action, so each callback from a validator also repaints the labels.
            Application.DoEvents();
        }

        /// <summary>
        /// Defines the single report table; the column order here is what the positional row copies
        /// in the Validar methods depend on.
        /// </summary>
        private void CriaTabela()
        {
            dsErrados.Tables.Add("DBBeldelin");
            dsErrados.Tables[0].Columns.Add(new DataColumn("TIPO", typeof(string)));
            dsErrados.Tables[0].Columns.Add(new DataColumn("ID", typeof(int)));
            dsErrados.Tables[0].Columns.Add(new DataColumn("NOME", typeof(string)));
            dsErrados.Tables[0].Columns.Add(new DataColumn("CAMPOSINVALIDO", typeof(string)));
            dsErrados.Tables[0].Columns.Add(new DataColumn("NOMECOLUNAS", typeof(string)));
        }
        #endregion

        private void btnAbrirRelatorio_Click(object sender, EventArgs e)
        {
            // Invokes the event directly, so a handler must be attached before the button can be
            // clicked.
            MostrarRelatorio(dsErrados);
        }



    }
}
