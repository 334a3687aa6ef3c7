/*
 * Collects the options for generating the file, checks them, stores them in user settings and in
 * Globals, then passes control to the delegates given by the host. When the control loads, it
 * fills the inventory dates from the database and restores the saved options. Clicking Continuar
 * runs the whole sequence: validate, define the bookkeeping dates, save the options, hide the
 * control, fill Globals, mark the "Solicitando Dados" step and advance the progress. It then runs
 * the second part, and fills the records only if that returns true. Any exception re-enables the
 * generate button, is logged and is shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Draberix.Class;
using Draberix.Forms;
using Draberix.LogEvents;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    public partial class ucBloco0 : UserControl
    {
        /// <summary>
        /// These four delegates are set only by the five-argument constructor, so the Continuar
        /// path needs that constructor.
        /// </summary>
        private Action<int> IncrementaProgresso;
        private Action<Boolean> HabilitaBtnGerar;
        private Func<Boolean> execSegundaParte;
        private Func<Boolean> execPreencherRegistros;
        /// <summary>
        /// Neither constructor assigns this field, so the host must set it before the user clicks
        /// Continuar.
        /// </summary>
        public Action DefineDataInicioFimEscrituracao;
        /// <summary>
        /// Each step item is found by its DescricaoItem text, and its ImageIndex shows the state of
        /// that step.
        /// </summary>
        List<ucItemList> listaUcItem = new List<ucItemList>();
        public ucBloco0()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the host's enable or disable callback through Invoke, so it executes on the thread
        /// that owns this control.
        /// </summary>
        private void HabilitaBotaoGerar(Boolean habilitar)
        {
            Action acao = delegate()
            {
                HabilitaBtnGerar(habilitar);
            };
            this.Invoke(acao);
        }
        public ucBloco0(List<ucItemList> list,
            Action<int> increment, 
            Action<Boolean> EnabledBotao,
            Func<Boolean> execucaoSegundaParte,
            Func<Boolean> execucaoPreencherRegistros)
        {
            InitializeComponent();
            this.IncrementaProgresso = increment;
            this.HabilitaBtnGerar = EnabledBotao;
            this.listaUcItem = list;
            this.execSegundaParte = execucaoSegundaParte;
            this.execPreencherRegistros = execucaoPreencherRegistros;
        }

        private void ucBloco0_Load(object sender, EventArgs e)
        {
            CarregaInventarios();
            CarregarOpcoes();
        }

        private void btnProsseguir_Click(object sender, EventArgs e)
        {
            // FaltaPreencher returns true only when nothing required is missing, so the block
            // below runs only on complete input.
            if (FaltaPreencher())
            {
                try
                {
                    DefineDataInicioFimEscrituracao();
                    SalvarOpcoes();
                    HabilitaBotaoGerar(false);
                    Visible = false;
                    PreencheGlobal();
                    // FindIndex gives -1 when no item has exactly this description, and
                    // AtualizarEtapaBloco would then throw into the catch below.
                    int index = listaUcItem.FindIndex(uc => uc.DescricaoItem == "Solicitando Dados");
                    AtualizarEtapaBloco(index, 0);
                    IncrementaProgresso(1);
                    // The records are filled only when the second part reports success.
                    if (execSegundaParte())
                    {
                        execPreencherRegistros();
                    }
                }
                catch (Exception ex)
                {
                    // The button is re-enabled so the user can try again after the error message.
                    this.HabilitaBotaoGerar(true);
                    Globals.log.Save(ex);
                    Draberix.Dialog.Msg.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// The date and reason matter only when an inventory is recorded, so their enabled state
        /// follows the checkbox. CarregaInventarios starts them disabled to match the unchecked
        /// box.
        /// </summary>
        private void chkInventario_CheckedChanged(object sender, EventArgs e)
        {
            cmbDatas.Enabled = chkInventario.Checked;
            cmbMotivoInventario.Enabled = chkInventario.Checked;
        }
        private void AtualizarEtapaBloco(int indexControle, int indexImage)
        {
            listaUcItem[indexControle].ImageIndex = indexImage;
            // DoEvents lets the new step icon repaint while the click handler is still running on
            // the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Collects every missing field into one message and gives focus only to the first one,
        /// because retorno is null until the first append. For example, if both the type and the
        /// inventory reason are empty, the type combo gets focus and the message lists both. The
        /// inventory fields are checked only when chkInventario is checked, and the IPM code only
        /// when chkGerarDipam is checked.
        /// </summary>
        private bool FaltaPreencher()
        {
            string retorno = null;
            if (cmbTipoEscrituracao.SelectedIndex == -1)
            {
                if (retorno == null)
                {
                    cmbTipoEscrituracao.Select();
                }
                retorno += " - Tipo Escrituração;\n";
            }
            if (cmbIndTipoAtiv.SelectedIndex == -1)
            {
                if (retorno == null)
                {
                    cmbIndTipoAtiv.Select();
                }
                retorno += " - Indicador Tipo de Atividade;\n";
            }
            if (chkInventario.Checked && cmbDatas.SelectedIndex == -1)
            {
                if (retorno == null)
                {
                    cmbDatas.Select();
                }
                retorno += " - Data do inventário a ser escriturado;\n";
            }
            if (chkInventario.Checked && cmbMotivoInventario.SelectedIndex == -1)
            {
                if (retorno == null)
                {
                    cmbMotivoInventario.Select();
                }
                retorno += " - Motivo do inventário a ser escriturado;\n";
            }
            if (chkGerarDipam.Checked && string.IsNullOrEmpty(txtCodIPM_ProdutorRural.Text))
            {
                if (retorno == null)
                {
                    txtCodIPM_ProdutorRural.Select();
                }
                retorno += " - Código IPM do produtor rural a ser escriturado;\n";
            }
            if (!string.IsNullOrEmpty(retorno))
            {
                Draberix.Dialog.Msg.Information("Falta preencher: \n" + retorno);
            }
            return string.IsNullOrEmpty(retorno);
        }

        /// <summary>
        /// Checks the connection by calling TableExists, and throws ArgumentException when the
        /// database flags an SQL error.
        /// </summary>
        private void VerificarConexaoBanco()
        {
            Globals.db.TableExists("");
            if (Globals.db.ErrorInSql)
            {
                throw new ArgumentException("Não foi possível se conectar com a base de dados.\r\n");
            }
        }
        /// <summary>
        /// Each code is the first character of the item text. For example, "1 - Substituto" gives
        /// "1", which becomes 1. SelectedItem is non-null here because FaltaPreencher has already
        /// passed.
        /// </summary>
        private void PreencheGlobal()
        {
            Globals.FinalidadeArquivo = cmbTipoEscrituracao.SelectedItem.ToString().Substring(0, 1).ToInt32();
            Globals.IndicadorTipoAtividade = cmbIndTipoAtiv.SelectedItem.ToString().Substring(0, 1).ToInt32();
            Globals.GerarInventario = chkInventario.Checked;
            Globals.GerarRelatorios = chkGerarReports.Checked;
            Globals.GerarDipam = chkGerarDipam.Checked;
            Globals.CodIPM_ProdutorRural = txtCodIPM_ProdutorRural.Text;
            // When no inventory is recorded, DtInventario and MotivoInventario are not assigned
            // and keep whatever values Globals already held.
            if (chkInventario.Checked)
            {
                Globals.DtInventario = Convert.ToDateTime(cmbDatas.SelectedItem);
                Globals.MotivoInventario = cmbMotivoInventario.SelectedItem.ToString().Substring(0, 1).ToInt32();
            }

            // The ICMS totals are reset before the report DataSets for the new run are created.
            Globals.iniciaTotaisIcms();

            //Criando os DataSetse dos blocos 
            BLL.Rules.ICMS classeIcms = new BLL.Rules.ICMS();
            Globals.dsDocsEntradaRelatorio = classeIcms.CriaDataSetEntradas();
            Globals.dsDocsSaidaRelatorio = classeIcms.CriaDataSetSaidas();
            Globals.dsDocsEntradaEnergiaRelatorio = classeIcms.CriaDataSetEntradasEnergia();
            Globals.dsConsolidacaoRelatorio = classeIcms.CriaDataSetConsolidacao();
        }
        /// <summary>
        /// Fills the date combo with the distinct inventory dates, newest first, and preselects the
        /// most recent date. A failure is logged and leaves the combo empty. The method returns
        /// false on every path.
        /// </summary>
        private bool CarregaInventarios()
        {
            try
            {
                // The combos are cleared and disabled first, so a failed query still leaves them
                // in the state that matches the unchecked checkbox.
                cmbDatas.Items.Clear();
                cmbDatas.Enabled = false;
                cmbMotivoInventario.Enabled = false;
                System.Data.DataSet ds = Globals.db.AsDataset("SELECT DISTINCT DATA FROM INVENTARIO ORDER BY DATA DESC");
                List<DateTime> itens = new List<DateTime>();
                if (ds.Tables.Count > 0)
                {
                    for (int i = 0; ds.Tables[0].Rows.Count > i; i++)
                    {
                        itens.Add(ConvertValue.ToDateTime("DATA", i, ds));
                        cmbDatas.Items.Add(ConvertValue.ToDateTime("DATA", i, ds));
                    }
                    if (cmbDatas.Items.Count > 0)
                    {
                        // Index 0 is the latest date because the query sorts in descending order.
                        cmbDatas.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.gravaLog(ex);
            }
            return false;
        }
        /// <summary>
        /// Restores the last saved choices. Each setting has its own try, so a failure on one does
        /// not stop the others; the combos fall back to no selection, DIPAM to unchecked and the
        /// code to an empty string.
        /// </summary>
        private void CarregarOpcoes()
        {
            try
            {
                if (string.IsNullOrEmpty(Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.TipoEscrituracao))
                    cmbTipoEscrituracao.SelectedIndex = -1;
                else
                cmbTipoEscrituracao.SelectedItem = Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.TipoEscrituracao;
            }
            catch
            {
                cmbTipoEscrituracao.SelectedIndex = -1;
            }
            try
            {
                if (string.IsNullOrEmpty(Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.IndicadorAtividade))
                    cmbIndTipoAtiv.SelectedIndex = -1;
                else
                cmbIndTipoAtiv.SelectedItem = Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.IndicadorAtividade;
            }
            catch
            {
                cmbIndTipoAtiv.SelectedIndex = -1;
            }
            try
            {
                chkGerarDipam.Checked = Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.GerarDipam;
            }
            catch
            {
                chkGerarDipam.Checked = false;
            }
            try
            {
                txtCodIPM_ProdutorRural.Text = Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.CodDipam;
            }
            catch
            {
                txtCodIPM_ProdutorRural.Text = "";
            }
        }
        /// <summary>
        /// Writes the current choices back to the settings. Each write is isolated and ignores its
        /// own failure. CodDipam is stored only when DIPAM is checked, so a run without it keeps
        /// the previously saved code.
        /// </summary>
        private void SalvarOpcoes()
        {
            try
            {
                Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.TipoEscrituracao = cmbTipoEscrituracao.SelectedItem.ToString();
            }
            catch
            {
            }
            try
            {
                Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.IndicadorAtividade = cmbIndTipoAtiv.SelectedItem.ToString();
            }
            catch
            {
            }
            try
            {
                Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.GerarDipam = chkGerarDipam.Checked;
            }
            catch
            {
            }
            try
            {
                if (chkGerarDipam.Checked)
                {
                    Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.CodDipam = txtCodIPM_ProdutorRural.Text;
                }
            }
            catch
            {
            }

            // Save persists the new values, and Reload then reads the stored settings back into
            // Settings.Default.
            Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.Save();
            Draberix.Beldelin.EFD.IcmsIpi.Properties.Settings.Default.Reload();
        }
    }
}
