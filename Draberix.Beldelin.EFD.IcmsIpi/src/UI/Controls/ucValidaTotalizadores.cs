/*
 * Runs the totalizer validation for a date range and presents it as a single step row, a
 * percentage label and a red instruction block. ValidarInformacoes drives it: it builds the error
 * table on first use and rebuilds the step rows. It then hands FuncoesBarraProgresso to ValidaInfo
 * as its progress callback and copies any returned error rows into dsErrados for the report. If
 * errors exist, the buttons let the user view the report, continue or cancel, and the choice is
 * stored in Globals.acao and echoed by SetResultado. Controles mirrors the children of pnlEtapas
 * and is the only way steps are addressed by index.
 */
using Draberix.Controls;
using Draberix.Dialog;
using Draberix.Forms;
using Draberix.Report;
using Draberix.Beldelin.EFD.IcmsIpi.Services;
using Draberix.Beldelin.Param;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    /// <summary>
    /// Holds an alias, column name, width and alignment for one column.
    /// </summary>
    public struct AdvancedCol
    {
        public string ColAlias;
        public string ColName;
        public int ColSize;
        public HorizontalAlignment ColAlign;
        public AdvancedCol(string Alias, string Name, int Size, HorizontalAlignment Align)
        {
            ColAlias = Alias;
            ColName = Name;
            ColSize = Size;
            ColAlign = Align;
        }
    }

    public class ucValidaTotalizadores : UserControl
    {

        #region Delegates
        public delegate void RelatorioClick(DataSet Relatorio);
        #endregion

        #region Enumeration

        /// <summary>
        /// Member order matters because AlterarItemLista converts the value to int for ImageIndex,
        /// so OK is 0, Error is 1 and Clear is 6; reordering changes which icon appears.
        /// </summary>
        private enum ItemImage
        {
            OK,
            Error,
            Warning,
            Information,
            Loading,
            Blocked,
            Clear
        }
        #endregion

        #region Private Fields
        private ValidaInfo ValidaInfo;

        /// <summary>
        /// Each string becomes one step row, and its index here is the ItemID that AlterarItemLista
        /// expects; this list has one entry, so only index 0 is used.
        /// </summary>
        private List<string> EtapaInformacoes = new List<string> { "Validando Totalizadores" };
        private List<Control> Controles = new List<Control>();
        private Draberix.Forms.ucItemList itemLista;

        private DateTime dtInicial;
        private DateTime dtFinal;
        /// <summary>
        /// The table is created lazily by CriaTabela, refilled on every validation, and passed to
        /// the report.
        /// </summary>
        public DataSet dsErrados = new DataSet("DBBeldelin");

        /// <summary>
        /// Progress is accumulated from callbacks as currentProcesso * 100 / maxProcesso, so MaxSet
        /// must arrive before any ValueSet, or the division by zero throws.
        /// </summary>
        private int maxProcesso = 0;
        private int currentProcesso = 0;

        private IContainer components = null;

        #endregion Private Fields


        private Label lblProgressInfo;
        private Label lblStatusEtapa;
        private Button btnAbrirRelatorio;
        private Label lblTitulo;
        private Panel pnlEtapas;
        private Label lblInfo;
        private Button btnContinuarEscrituracao;
        private Button btnCancelarEscrituracao;


        public ucValidaTotalizadores(DateTime dtInicial, DateTime dtFinal, ucItemList item)
        {
            InitializeComponent();

            this.dtInicial = dtInicial;
            this.dtFinal = dtFinal;
            this.itemLista = item;
            this.lblInfo.Visible = false;
        }

        public void ValidarInformacoes()
        {
            DataSet Info = new DataSet("Totalizadores");

            // The table is built only once, and later calls reuse it after the Clear below.
            if (this.dsErrados.Tables.Count == 0)
                this.CriaTabela();

            Controles.Clear();

            pnlEtapas.Controls.Clear();
            populaEtapas(this.EtapaInformacoes);
            // Lets the panel paint the step rows before the validation blocks the UI thread.
            Application.DoEvents();
            ValidaInfo = new ValidaInfo(dtInicial, dtFinal, FuncoesBarraProgresso);
            
            try
            {
                this.dsErrados.Clear();

                // ERROS DE TOTALIZADORES
                this.FuncoesBarraProgresso((int)FuncoesProgressBar.VisibleShow, true);
                this.AlterarItemLista(0, ItemImage.Loading);
                Info = ValidaInfo.Validar(ValidaInfo.enmInfo.Totalizadores);
                // Any row in the first returned table counts as a totalizer error.
                if (Info.Tables.Count > 0 && Info.Tables[0].Rows.Count > 0)
                {
                    this.AlterarItemLista(0, ItemImage.Warning);
                    string msg;
                    foreach (DataRow row in Info.Tables[0].Rows)
                        this.dsErrados.Tables[0].Rows.Add(row.ItemArray);
                    // On this path Globals.acao stays unchanged until the user clicks Continuar or
                    // Cancelar.
                    this.SetEnableBotoes(true);

                    msg = " Existem erros de totalizadores, deseja exibir o relatório? \n";

                    if (Msg.Question(msg))
                    {
                        this.MostrarRelatorio();
                    }

                    Application.DoEvents();
                }
                else
                {
                    this.AlterarItemLista(0, ItemImage.OK);
                    lblProgressInfo.Text = "100 %";
                    // SetResultado only reacts to CONTINUAR and PARAR, so after SEM_ERRO it leaves
                    // lblInfo hidden.
                    Globals.acao = enmTipoAcao.SEM_ERRO;
                    this.SetResultado();
                }

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Index 1 is the same value as ItemImage.Error, marking the outer item as failed
                // before the exception propagates.
                this.itemLista.ImageIndex = 1;
                throw ex;
            }
        }

        #region PopulaEtapas
        /// <summary>
        /// With DockStyle.Top, the control last in the panel's collection ends up topmost, so
        /// adding the steps reversed shows the first step at the top. The second Reverse restores
        /// the caller's list, because List.Reverse works in place.
        /// </summary>
        private void populaEtapas(List<string> Etapas)
        {
            Etapas.Reverse();
            Etapas.ForEach(delegate(string Etapa)
            {
                try
                {
                    this.AdicionarItemLista((int)ItemImage.Clear, Etapa);
                }
                catch (Exception)
                {
                    throw;
                }
            });
            Etapas.Reverse();
        }

        /// <summary>
        /// Controles holds the rows in reverse step order, so it is flipped to look up by step
        /// index and then flipped back. For steps A, B, C stored as C, B, A, ItemID 0 resolves to
        /// A.
        /// </summary>
        private void AlterarItemLista(int ItemID, ItemImage Image)
        {
            this.Controles.Reverse();
            ((ucItemList)this.Controles[ItemID]).ImageIndex = Convert.ToInt32(Image);
            this.Controles.Reverse();
        }

        /// <summary>
        /// The whole panel is rebuilt from Controles on each add, so its children always match the
        /// list's order.
        /// </summary>
        private void AdicionarItemLista(int idxStatus, string descricaoItem)
        {
            ucItemList item;
            item = new ucItemList(idxStatus, descricaoItem, DockStyle.Top, string.Empty, null, true);
            item.ItemDescriptionHeigth = 24;
            Controles.Add(item);
            pnlEtapas.Controls.Clear();
            pnlEtapas.Controls.AddRange(this.Controles.ToArray());
        }
        #endregion populaEtapas

        #region Barra de progresso
        /// <summary>
        /// Action is a FuncoesProgressBar value passed as int. Value must already have the type
        /// each case casts to (string, int or bool), or an InvalidCastException is rethrown to
        /// ValidaInfo.
        /// </summary>
        private void FuncoesBarraProgresso(int Action, object Value = null)
        {
            switch ((FuncoesProgressBar)Action)
            {
                case FuncoesProgressBar.StatusSet:
                    try
                    {
                        this.lblStatusEtapa.Text = (string)Value;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;

                case FuncoesProgressBar.MaxSet:
                    try
                    {
                        this.maxProcesso = (int)Value;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;

                case FuncoesProgressBar.ValueSet:
                    try
                    {
                        // ValueSet adds an increment rather than setting an absolute position.
                        this.currentProcesso += (int)Value;
                        string tmpPercent = this.lblProgressInfo.Text;
                        // Integer division truncates; for example, with max 7 and current 3, 300 /
                        // 7 gives "42 %".
                        this.lblProgressInfo.Text = string.Format("{0} %", (currentProcesso * 100) / this.maxProcesso);
                        // A forced collection happens only when the displayed whole percent
                        // changes, not on every increment.
                        if (tmpPercent != lblProgressInfo.Text)
                        {
                            GC.Collect();
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;

                case FuncoesProgressBar.Reset:
                    try
                    {

                        this.currentProcesso = 0;
                        this.maxProcesso = 0;
                        this.lblProgressInfo.Text = "0 %";
                        this.lblStatusEtapa.Text = string.Empty;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;

                case FuncoesProgressBar.VisibleShow:
                    try
                    {
                        this.lblProgressInfo.Visible = (bool)Value;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;
            }
            // Pumps messages after every callback so the labels repaint while the validation runs
            // on the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Defines the six columns the error rows are copied into and the report reads from.
        /// </summary>
        private void CriaTabela()
        {
            this.dsErrados.Tables.Add("DBBeldelin");

            this.dsErrados.Tables[0].Columns.Add(new DataColumn("PDV", typeof(int)));
            this.dsErrados.Tables[0].Columns.Add(new DataColumn("DATA", typeof(string)));
            this.dsErrados.Tables[0].Columns.Add(new DataColumn("TOTALIZADOR", typeof(string)));
            this.dsErrados.Tables[0].Columns.Add(new DataColumn("MAPARESUMO", typeof(decimal)));
            this.dsErrados.Tables[0].Columns.Add(new DataColumn("VENDAS", typeof(decimal)));
            this.dsErrados.Tables[0].Columns.Add(new DataColumn("DIFERENCA", typeof(decimal)));
        }
        #endregion

        public void SetEnableBotoes(bool enable)
        {
            // The instruction text and all three buttons are shown or hidden together.
            lblInfo.Visible = enable;
            btnAbrirRelatorio.Visible = enable;
            btnContinuarEscrituracao.Visible = enable;
            btnCancelarEscrituracao.Visible = enable;
        }

        /// <summary>
        /// Any other Globals.acao value leaves lblInfo exactly as it was.
        /// </summary>
        public void SetResultado()
        {
            if (Globals.acao == enmTipoAcao.CONTINUAR)
            {
                lblInfo.Text = "Escrituração continuada pelo usuário.";
                lblInfo.Visible = true;
            }
            else if (Globals.acao == enmTipoAcao.PARAR)
            {
                lblInfo.Text = "Escrituração cancelada pelo usuário!";
                lblInfo.Visible = true;
            }
        }

        private void MostrarRelatorio()
        {
            // Connects the report layer to Globals.db before handing it dsErrados, so the report
            // shows the rows from the latest validation.
            Reports.Conectar(Globals.db);
            Reports.Exibir("Erros_Totalizadores_ICMS_IPI.dll", dsErrados);
        }

        private void btnAbrirRelatorio_Click(object sender, EventArgs e)
        {
            MostrarRelatorio();
        }

        private void btnContinuarEscrituracao_Click(object sender, EventArgs e)
        {
            // Hiding the buttons first keeps the decision to one click before the result text is
            // shown.
            SetEnableBotoes(false);
            Globals.acao = enmTipoAcao.CONTINUAR;
            SetResultado();
        }

        private void btnCancelarEscrituracao_Click(object sender, EventArgs e)
        {
            SetEnableBotoes(false);
            Globals.acao = enmTipoAcao.PARAR;
            SetResultado();
        }

        private void ucValidaTotalizadores_Load(object sender, EventArgs e)
        {
            // Together with the constructor hiding lblInfo, the control starts with no decision
            // controls visible.
            SetEnableBotoes(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Only components created through the container are disposed here; the child controls
            // are disposed by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.lblProgressInfo = new Label();
            this.lblStatusEtapa = new Label();
            this.btnAbrirRelatorio = new Button();
            this.lblTitulo = new Label();
            this.pnlEtapas = new Panel();
            this.lblInfo = new Label();
            this.btnContinuarEscrituracao = new Button();
            this.btnCancelarEscrituracao = new Button();
            this.SuspendLayout();
            // 
            // lblProgressInfo
            // 
            this.lblProgressInfo.Location = new Point(332, 185);
            this.lblProgressInfo.Name = "lblProgressInfo";
            this.lblProgressInfo.Size = new Size(90, 15);
            this.lblProgressInfo.TabIndex = 24;
            this.lblProgressInfo.Text = "0 %";
            this.lblProgressInfo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblStatusEtapa
            // 
            this.lblStatusEtapa.Location = new Point(10, 183);
            this.lblStatusEtapa.Name = "lblStatusEtapa";
            this.lblStatusEtapa.Size = new Size(302, 18);
            this.lblStatusEtapa.TabIndex = 22;
            this.lblStatusEtapa.Text = "Etapa atual";
            this.lblStatusEtapa.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnAbrirRelatorio
            // 
            this.btnAbrirRelatorio.BackColor = SystemColors.Control;
            this.btnAbrirRelatorio.Location = new Point(318, 205);
            this.btnAbrirRelatorio.Name = "btnAbrirRelatorio";
            this.btnAbrirRelatorio.Size = new Size(104, 23);
            this.btnAbrirRelatorio.TabIndex = 26;
            this.btnAbrirRelatorio.Text = "Exibir";
            this.btnAbrirRelatorio.UseVisualStyleBackColor = false;
            this.btnAbrirRelatorio.Click += new EventHandler(this.btnAbrirRelatorio_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new Point(19, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(385, 13);
            this.lblTitulo.TabIndex = 27;
            this.lblTitulo.Text = "Realizando validação das vendas em relação aos totalizadores de mapa resumo";
            // 
            // pnlEtapas
            // 
            this.pnlEtapas.Location = new Point(13, 45);
            this.pnlEtapas.Name = "pnlEtapas";
            this.pnlEtapas.Size = new Size(409, 135);
            this.pnlEtapas.TabIndex = 28;
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = Color.Red;
            this.lblInfo.Location = new Point(19, 213);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(293, 72);
            this.lblInfo.TabIndex = 29;
            this.lblInfo.Text = "Caso deseje visualizar as advertências clique em \"Exibir\".\r\n\r\nCaso deseje continuar a escrituração clique em \"Continuar\".\r\n\r\nCaso deseje cancelar a escrituração clique em \"Cancelar\".";
            // 
            // btnContinuarEscrituracao
            // 
            this.btnContinuarEscrituracao.BackColor = SystemColors.Control;
            this.btnContinuarEscrituracao.Location = new Point(318, 234);
            this.btnContinuarEscrituracao.Name = "btnContinuarEscrituracao";
            this.btnContinuarEscrituracao.Size = new Size(104, 23);
            this.btnContinuarEscrituracao.TabIndex = 30;
            this.btnContinuarEscrituracao.Text = "Continuar";
            this.btnContinuarEscrituracao.UseVisualStyleBackColor = false;
            this.btnContinuarEscrituracao.Click += new EventHandler(this.btnContinuarEscrituracao_Click);
            // 
            // btnCancelarEscrituracao
            // 
            this.btnCancelarEscrituracao.BackColor = SystemColors.Control;
            this.btnCancelarEscrituracao.Location = new Point(318, 263);
            this.btnCancelarEscrituracao.Name = "btnCancelarEscrituracao";
            this.btnCancelarEscrituracao.Size = new Size(104, 23);
            this.btnCancelarEscrituracao.TabIndex = 31;
            this.btnCancelarEscrituracao.Text = "Cancelar";
            this.btnCancelarEscrituracao.UseVisualStyleBackColor = false;
            this.btnCancelarEscrituracao.Click += new EventHandler(this.btnCancelarEscrituracao_Click);
            // 
            // ucValidaTotalizadores
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnCancelarEscrituracao);
            this.Controls.Add(this.btnContinuarEscrituracao);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pnlEtapas);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnAbrirRelatorio);
            this.Controls.Add(this.lblProgressInfo);
            this.Controls.Add(this.lblStatusEtapa);
            this.Name = "ucValidaTotalizadores";
            this.Size = new Size(451, 288);
            this.Load += new EventHandler(this.ucValidaTotalizadores_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
