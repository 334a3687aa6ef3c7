/*
 * Shows a dialog that collects a period in whole months, a file purpose, an operation nature and a
 * set of record types, and hands them to SINTEGRA to build and write the file. On Load the month,
 * purpose and nature lists are filled from enums, and the period defaults to the previous month.
 * Changing the nature enables or disables the 60-series record boxes. ToConfirm checks the record
 * count, builds the start and end dates, validates them and asks for confirmation. It then
 * generates the file with progress reported through two event handlers and writes it to the
 * configured folder. The registrosSintegra field is shared: validaRegistros fills it from the
 * checkboxes, and ToConfirm passes it to generation afterwards.
 */
using Draberix.Arquivos;
using Draberix.Class;
using Draberix.Dialog;
using Draberix.Functions;
using Draberix.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SAF 
{
    /// <summary>
    /// ToConfirm overrides the base form's confirm step, and btnConfirmar, tbGeneral and tcEdit
    /// used below are members inherited from mdlBaseEdit, since this class does not declare them.
    /// </summary>
    public class frmGeraArquivo : mdlBaseEdit
    {
        private GroupBox groupMensal;
        private GroupBox groupFinalidade;
        /// <summary>
        /// The selected text is parsed back into enmFinArquivoSintegra by getFinalidadeArquivo, so
        /// this list must hold only that enum's member names.
        /// </summary>
        private Draberix.Controls.talsatorCombobox cmbFinalidade;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label2;
        /// <summary>
        /// The "0000" mask allows up to four digits. The text set in InitializeComponent is
        /// overwritten by CarregarDatas on Load.
        /// </summary>
        private Draberix.Controls.talsatorMaskedTextBox txtAnoFinal;
        private Label label3;
        private Label label1;
        private Draberix.Controls.talsatorMaskedTextBox txtAnoInicial;
        private Label label4;
        /// <summary>
        /// ToConfirm reads this box's SelectedIndex + 1 as the month number, not its text.
        /// </summary>
        private Draberix.Controls.talsatorCombobox cmbMesFinal;
        private Draberix.Controls.talsatorCombobox cmbMesInicial;
        private GroupBox groupBox3;
        /// <summary>
        /// Each selection change runs HabilitarRegistros through cmbNatureza_SelectedIndexChanged.
        /// </summary>
        private Draberix.Controls.talsatorCombobox cmbNatureza;
        private GroupBox grpRegistros;
        private CheckBox chkR50;
        private CheckBox chkR60R;
        private CheckBox chkR60I;
        private CheckBox chkR60D;
        private CheckBox chkR60M;
        private CheckBox chkR60A;
        private CheckBox chkR54;
        private CheckBox chkR53;
        private CheckBox chkR51;
        private CheckBox chk61R;
        private CheckBox chk61;
        private ProgressBar prgSintegra;
        /// <summary>
        /// prgRegistro is fed by SINTEGRA.progressRegistro and prgSintegra by
        /// SINTEGRA.progressSintegra, through the handlers attached in ConfigurarProgress.
        /// </summary>
        private ProgressBar prgRegistro;
        /// <summary>
        /// The custom combo and masked boxes are created with this container, and Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
    /// <summary>
    /// Only the controls are built here. Lists, default dates and the enabled state of the record
    /// boxes are set later by the Load handler.
    /// </summary>
    public frmGeraArquivo()
        {
            InitializeComponent();
        }

        private void CarregarCmbMes()
        {
            // This replaces the fixed month names added by the designer with the enum names, so
            // SelectedItem can be matched against the enum's ToString.
            cmbMesInicial.Items.Clear();
            cmbMesInicial.Items.AddRange(Enum.GetNames(typeof(enmMeses)));

            cmbMesFinal.Items.Clear();
            cmbMesFinal.Items.AddRange(Enum.GetNames(typeof(enmMeses)));
        }

        /// <summary>
        /// CarregarCmbMes runs first so that the month names assigned to SelectedItem below exist
        /// in both lists.
        /// </summary>
        private void CarregarDatas()
        {
            CarregarCmbMes();

            DateTime dt = DateTime.Today;
            int mes = dt.Month;
            int ano = dt.Year;
            
            // The default is the previous month. In January this wraps to December of the previous
            // year; for example, a run on 2024-01-10 selects Dezembro 2023.
            int mesAnterior = mes == 1 ? 12 : mes - 1;
            int anoAnterior = mes == 1 ? ano - 1 : ano;

            // The cast assumes enmMeses numbers January as 1 through December as 12, matching the
            // SelectedIndex + 1 used in ToConfirm.
            string mesString = ((enmMeses)mesAnterior).ToString();

            // Both boxes get the same month, so the default period is a single whole month.
            cmbMesInicial.SelectedItem = mesString;
            cmbMesFinal.SelectedItem = mesString;
            txtAnoFinal.Text = anoAnterior.ToString();
            txtAnoInicial.Text = anoAnterior.ToString();
        }

        public void CarregarCmbFinalidade()
        {
            cmbFinalidade.Items.Clear();
            cmbFinalidade.Items.AddRange(Enum.GetNames(typeof(enmFinArquivoSintegra)));
            // The selection is made by name, so it depends on the list having just been filled
            // from the same enum.
            cmbFinalidade.SelectedItem = ((enmFinArquivoSintegra)1).ToString();
        }

        /// <summary>
        /// The nature list is filled from enmIdeNaturezaOperacao, and the selection is made by
        /// member name, as in CarregarCmbFinalidade.
        /// </summary>
        public void CarregarCmbNatureza()
        {
            cmbNatureza.Items.Clear();
            cmbNatureza.Items.AddRange(Enum.GetNames(typeof(enmIdeNaturezaOperacao)));
            // Assigning the selection raises SelectedIndexChanged, so HabilitarRegistros runs here
            // and sets the 60-series boxes for value 3.
            cmbNatureza.SelectedItem = ((enmIdeNaturezaOperacao)3).ToString();
        }

        public void CorrigirAnos()
        {
            // A zero year is replaced with 0001 so that montaData never adds a negative number of
            // years.
            int ano = ConvertValue.ToInt(txtAnoInicial.Text);
            if(ano == 0) txtAnoInicial.Text = "0001";
            // Each year box is checked on its own, and a nonzero year is left as typed.
            ano = ConvertValue.ToInt(txtAnoFinal.Text);
            if (ano == 0) txtAnoFinal.Text = "0001";

        }

        private string retornaCaminho()
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Only an OK result with a nonempty folder is returned.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string pasta = dialog.SelectedPath;
                if (pasta != "")
                {
                    return pasta;
                }

            }
            // Returns an empty string when the dialog is cancelled or no folder is chosen.
            return "";
        }

        /// <summary>
        /// An empty path passes this check. Paths longer than 60 characters are rejected before the
        /// existence check.
        /// </summary>
        private bool validaDiretorio(string diretorio)
        {
            if (diretorio != "")
            {
                if (diretorio.Length <= 60)
                {
                    // The existence check runs only for paths of 1 to 60 characters, and each
                    // failure shows its own message before returning false.
                    if (!System.IO.Directory.Exists(diretorio))
                    {
                        Msg.Warning("Diretório ou caminho do diretório inválido.");
                        return false;
                    }

                }
                else
                {
                    Msg.Information("Caminho do diretório não pode exceder 60 caracteres.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a date by counting up from DateTime.MinValue (0001-01-01), so every argument must
        /// be 1 or more. For example, (29, 2, 2024) gives 2024-01-01, then 2024-02-01, then
        /// 2024-02-29.
        /// </summary>
        public DateTime montaData(int dias, int meses, int anos)
        {
            DateTime result;

            result = DateTime.MinValue;
            result = result.AddYears(anos - 1);
            result = result.AddMonths(meses - 1);
            // Days are added last, so a day past the month's end rolls into the next month instead
            // of throwing. For example, (31, 2, 2023) gives 2023-03-03. ToConfirm avoids this by
            // using DaysInMonth.
            result = result.AddDays(dias - 1);

            return result;
        }

        public bool validaDatas(DateTime DataInicial, DateTime DataFinal, out string msg)
        {
            msg = "";
            bool result = false;
            // Month and year are checked separately, so a start month later than the current month
            // is rejected only when its year is the current year or later. On success, msg carries
            // the confirmation question instead of an error.
            if (DataInicial.Month > DateTime.Today.Month && DataInicial.Year >= DateTime.Today.Year)
            {
                msg = "A data inicial deve ser menor ou igual ao mês atual";
            }

            else if (DataFinal.Month > DateTime.Today.Month && DataFinal.Year >= DateTime.Today.Year)
            {
                msg = "A data final deve ser menor ou igual ao mês atual";
            }

            else if ((DataInicial.Month > DataFinal.Month && DataInicial.Year == DataFinal.Year)
                || (DataInicial.Year > DataFinal.Year))
            {
                msg = "A data inicial deve ser menor ou igual a data final.";
            }

            else
            {
                // The dates follow the current culture's short date format. With no selection, the
                // ?. operator leaves the nature or purpose part empty.
                msg = "Confirma as informações para gerar o arquivo Sintegra ?" + "\n" + "\n" 
                    + "Período : " + DataInicial.ToShortDateString() 
                    + " até " + DataFinal.ToShortDateString() + "\n"
                    + "Natureza da Operação  : " + cmbNatureza.SelectedItem?.ToString() + "\n"
                    + "Finalidade do arquivo : " + cmbFinalidade.SelectedItem?.ToString();
                result = true;
            }

            return result;
        }

        private string getTipoFinalidade()
        {
            enmFinArquivoSintegra tipoFinalidade = getFinalidadeArquivo();
            // The file code is the enum's numeric value, not its name.
            return ((int)tipoFinalidade).ToString();
        }

        private enmFinArquivoSintegra getFinalidadeArquivo()
        {
            enmFinArquivoSintegra finalidade = (enmFinArquivoSintegra)0;
            // With nothing selected, this falls back to the name of value 0. Enum.Parse throws if
            // the text is not a member name.
            string s = cmbFinalidade.SelectedItem == null ? finalidade.ToString() : cmbFinalidade.SelectedItem.ToString();
            finalidade = (enmFinArquivoSintegra)Enum.Parse(typeof(enmFinArquivoSintegra), s);
            return finalidade;
        }

        private string getTipoNatureza()
        {
            enmIdeNaturezaOperacao tipoNatureza = getNaturezaOperacao();
            // Same pattern as getTipoFinalidade: the numeric value becomes text, so value 3 gives
            // "3".
            return ((int)tipoNatureza).ToString();
        }

        /// <summary>
        /// It uses the same fallback and parse rules as getFinalidadeArquivo and is also called by
        /// HabilitarRegistros on each nature change.
        /// </summary>
        private enmIdeNaturezaOperacao getNaturezaOperacao()
        {
            enmIdeNaturezaOperacao natureza = (enmIdeNaturezaOperacao)0;
            string s = cmbNatureza.SelectedItem == null ? natureza.ToString() : cmbNatureza.SelectedItem.ToString();
            natureza = (enmIdeNaturezaOperacao)Enum.Parse(typeof(enmIdeNaturezaOperacao), s);
            return natureza;
        }

        /// <summary>
        /// It is filled by AdicionarRegistros inside validaRegistros and then passed to
        /// gerarArquivo, so in ToConfirm the record check must run before generation.
        /// </summary>
        private stcRegSintegra registrosSintegra;

        /// <summary>
        /// It copies each of the eleven checkbox states into registrosSintegra, overwriting
        /// whatever the previous run left there.
        /// </summary>
        private bool AdicionarRegistros()
        {
            registrosSintegra.R50 = chkR50.Checked ? true : false;
            registrosSintegra.R51 = chkR51.Checked ? true : false;
            registrosSintegra.R53 = chkR53.Checked ? true : false;
            registrosSintegra.R54 = chkR54.Checked ? true : false;
            // The 60-series records count only while their boxes are enabled, which
            // HabilitarRegistros allows only for nature value 3. A box left checked while disabled
            // is ignored.
            registrosSintegra.R60M = chkR60M.Checked && chkR60M.Enabled ? true : false;
            registrosSintegra.R60A = chkR60A.Checked && chkR60A.Enabled ? true : false;
            registrosSintegra.R60D = chkR60D.Checked && chkR60D.Enabled ? true : false;
            registrosSintegra.R60I = chkR60I.Checked && chkR60I.Enabled ? true : false;
            registrosSintegra.R60R = chkR60R.Checked && chkR60R.Enabled ? true : false;
            // The 61 and 61R flags are not gated by Enabled, so they follow the checkbox alone
            // under any nature.
            registrosSintegra.R61 = chk61.Checked ? true : false;
            registrosSintegra.R61R = chk61R.Checked ? true : false;

            return false;
        }

        private bool validaRegistros()
        {
            // Calling this refreshes registrosSintegra as a side effect, and ToConfirm relies on
            // that refresh before generating.
            AdicionarRegistros();
            int i = SINTEGRA.getQtdeRegistros(registrosSintegra);
            // At least five record types must be selected. The count comes from the flags just
            // copied from the checkboxes.
            return i > 4;
        }

        /// <summary>
        /// Only Enabled is changed here, and Checked is left alone. A disabled box keeps its tick
        /// and shows it again when the nature returns to value 3, while AdicionarRegistros ignores
        /// it meanwhile.
        /// </summary>
        private void HabilitarRegistros()
        {
            enmIdeNaturezaOperacao natureza = getNaturezaOperacao();
            // Value 3 is also the default chosen in CarregarCmbNatureza, so the 60-series boxes
            // start enabled.
            chkR60M.Enabled = natureza == (enmIdeNaturezaOperacao)3 ? true : false;
            chkR60A.Enabled = natureza == (enmIdeNaturezaOperacao)3 ? true : false;
            chkR60D.Enabled = natureza == (enmIdeNaturezaOperacao)3 ? true : false;
            chkR60I.Enabled = natureza == (enmIdeNaturezaOperacao)3 ? true : false;
            chkR60R.Enabled = natureza == (enmIdeNaturezaOperacao)3 ? true : false;
        }

        private void ConfigurarProgress()
        {
            // progressRegistro and progressSintegra are reached through the SINTEGRA type rather
            // than the instance created in ToConfirm, so these handlers are attached to static
            // members.
            SINTEGRA.progressRegistro.reportProgress += new ProgressBarHandler(setProgressRegistro);
            SINTEGRA.progressSintegra.reportProgress += new ProgressBarHandler(setProgressSintegra);
        }

        /// <summary>
        /// Called at the end of each confirmed run to clear both bars.
        /// </summary>
        private void setProgress()
        {
            prgRegistro.Value = 0;
            prgSintegra.Value = 0;
        }
        private void setProgressRegistro(int min, int max, int value)
        {
            // Minimum and Maximum are set before Value, so the value is checked against the new
            // range.
            prgRegistro.Minimum = min;
            prgRegistro.Maximum = max;
            // Value must lie between Minimum and Maximum, or ProgressBar throws
            // ArgumentOutOfRangeException, so each report must send a value inside its own range.
            prgRegistro.Value = value;

            // The report is built synchronously, so the bar would not repaint without pumping
            // messages here.
            Application.DoEvents();
        }

        /// <summary>
        /// This handler does for the prgSintegra bar what setProgressRegistro does for prgRegistro,
        /// including the message pumping.
        /// </summary>
        private void setProgressSintegra(int min, int max, int value)
        {
            prgSintegra.Minimum = min;
            prgSintegra.Maximum = max;
            prgSintegra.Value = value;

            Application.DoEvents();
        }

        /// <summary>
        /// Wraps the inherited Confirm button so ToConfirm can block and restore it around a run.
        /// </summary>
        private void HabilitarConfirmar(bool habilita)
        {
            btnConfirmar.Enabled = habilita;
        }

        public override void ToConfirm()
        {
            if (validaRegistros())
            {
                // The generator takes the global database and event log, and it is created before
                // the dates are checked.
                SINTEGRA sintegra = new SINTEGRA(Gbl.Dados.db, Gbl.Dados.logEvents);
                ConfigurarProgress();
                // This must run before the year text is converted: a year of 0 would make
                // montaData call AddYears(-1) from 0001, which throws.
                CorrigirAnos();
                
                // SelectedIndex + 1 turns the list position into a month number, which assumes the
                // month names are in calendar order. The end date uses the last day of the chosen
                // month, so the range covers whole months.
                DateTime dataInicial = montaData(1, cmbMesInicial.SelectedIndex + 1, Convert.ToInt32(txtAnoInicial.Text));
                // Example: Fevereiro is index 1, so the month is 2. With year 2024, DaysInMonth
                // gives 29 and the end date is 2024-02-29. Convert.ToInt32 throws FormatException
                // if a year box holds non-numeric text.
                DateTime dataFinal = montaData(DateTime.DaysInMonth(Convert.ToInt32(txtAnoFinal.Text),cmbMesFinal.SelectedIndex + 1), cmbMesFinal.SelectedIndex + 1, Convert.ToInt32(txtAnoFinal.Text));
                string msg = "";
                
                // On failure, msg holds the error text that the else branch shows.
                if (validaDatas(dataInicial, dataFinal, out msg))
                {
                    // Answering no leaves the method without touching the bars or the button.
                    if (Msg.Question(msg))
                    {
                        // Generation runs on the UI thread and the progress handlers call
                        // DoEvents, so clicks are still handled during the run. Disabling Confirm
                        // keeps a second click from starting another run.
                        this.HabilitarConfirmar(false);
                        // Both codes are set on the generator before gerarArquivo runs.
                        sintegra.CodFinalidade = getTipoFinalidade();
                        sintegra.CodNatureza = getTipoNatureza();
                        // The file is still written when generation reports failure. That result
                        // only decides which message is shown after a successful write.
                        bool gerouArquivo = sintegra.gerarArquivo(dataInicial, dataFinal, registrosSintegra);
                        // The output folder comes from the configuration, not from this form. An
                        // empty setting only produces a warning.
                        string caminho = Gbl.Dados.par.Geral.PathSintegra;
                        if (caminho != "")
                        {
                            if (sintegra.gravarArquivo(caminho))
                            { 
                                if (gerouArquivo)
                                {
                                    Msg.Information("Arquivo Sintegra gerado com sucesso.");
                                }
                                else
                                {
                                    Msg.Warning("Arquivo Sintegra não foi gerado com sucesso: \n- Não foi possível gerar todos os registros.");
                                }
                            }
                            else
                            {
                                Msg.Warning("Não foi possível gravar o arquivo: erro na gravação!.");
                            }
                        }
                        else
                        {
                            Msg.Warning("Não foi possível gravar o arquivo: caminho inválido!");
                        }
                        // Both bars are reset and Confirm is enabled again after any outcome of
                        // the write, but only when the user confirmed the question.
                        setProgress();
                        this.HabilitarConfirmar(true);

                    }
                }
                else
                {
                    Msg.Warning(msg);
                }
            }
            else
            {
                Msg.Warning("Favor selecionar um registro!");
            }
        }

        /// <summary>
        /// The nature list is loaded last, and its selection triggers HabilitarRegistros. Focus
        /// then goes to the start month.
        /// </summary>
        private void frmGeraArquivo_Load(object sender, EventArgs e)
        {
            CarregarDatas();
            CarregarCmbFinalidade();
            CarregarCmbNatureza();
            cmbMesInicial.Select();
        }

        private void txtDiretorioPadrao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the start month box.
                cmbMesInicial.Focus();
            }
        }

        /// <summary>
        /// Attached to cmbNatureza in InitializeComponent, so it also fires when
        /// CarregarCmbNatureza sets the default.
        /// </summary>
        private void cmbNatureza_SelectedIndexChanged(object sender, EventArgs e)
        {
            HabilitarRegistros();
        }

        protected override void Dispose(bool disposing)
        {

            // The container is disposed only on an explicit dispose, and the base form then
            // releases its own resources.
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the Load and nature-change events. All eleven record
        /// boxes start checked, and the month lists and year texts set here are replaced by
        /// CarregarDatas on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupMensal = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAnoFinal = new Draberix.Controls.talsatorMaskedTextBox(this.components);
            this.cmbMesFinal = new Draberix.Controls.talsatorCombobox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAnoInicial = new Draberix.Controls.talsatorMaskedTextBox(this.components);
            this.cmbMesInicial = new Draberix.Controls.talsatorCombobox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.groupFinalidade = new System.Windows.Forms.GroupBox();
            this.cmbFinalidade = new Draberix.Controls.talsatorCombobox(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbNatureza = new Draberix.Controls.talsatorCombobox(this.components);
            this.grpRegistros = new System.Windows.Forms.GroupBox();
            this.chk61R = new System.Windows.Forms.CheckBox();
            this.chk61 = new System.Windows.Forms.CheckBox();
            this.chkR60R = new System.Windows.Forms.CheckBox();
            this.chkR60I = new System.Windows.Forms.CheckBox();
            this.chkR60D = new System.Windows.Forms.CheckBox();
            this.chkR60M = new System.Windows.Forms.CheckBox();
            this.chkR60A = new System.Windows.Forms.CheckBox();
            this.chkR54 = new System.Windows.Forms.CheckBox();
            this.chkR53 = new System.Windows.Forms.CheckBox();
            this.chkR51 = new System.Windows.Forms.CheckBox();
            this.chkR50 = new System.Windows.Forms.CheckBox();
            this.prgRegistro = new System.Windows.Forms.ProgressBar();
            this.prgSintegra = new System.Windows.Forms.ProgressBar();
            this.tbGeneral.SuspendLayout();
            this.tcEdit.SuspendLayout();
            this.groupMensal.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupFinalidade.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpRegistros.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.prgSintegra);
            this.tbGeneral.Controls.Add(this.prgRegistro);
            this.tbGeneral.Controls.Add(this.grpRegistros);
            this.tbGeneral.Controls.Add(this.groupBox3);
            this.tbGeneral.Controls.Add(this.groupFinalidade);
            this.tbGeneral.Controls.Add(this.groupMensal);
            this.tbGeneral.Size = new System.Drawing.Size(543, 224);
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(551, 250);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(469, 261);
            this.btnCancelar.TabIndex = 9;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(370, 260);
            // 
            // groupMensal
            // 
            this.groupMensal.Controls.Add(this.groupBox2);
            this.groupMensal.Controls.Add(this.groupBox1);
            this.groupMensal.Location = new System.Drawing.Point(7, 9);
            this.groupMensal.Name = "groupMensal";
            this.groupMensal.Size = new System.Drawing.Size(295, 119);
            this.groupMensal.TabIndex = 19;
            this.groupMensal.TabStop = false;
            this.groupMensal.Text = "Determinação do período";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtAnoFinal);
            this.groupBox2.Controls.Add(this.cmbMesFinal);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(6, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 47);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data final";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Ano";
            // 
            // txtAnoFinal
            // 
            this.txtAnoFinal.Location = new System.Drawing.Point(230, 19);
            this.txtAnoFinal.Mask = "0000";
            this.txtAnoFinal.Name = "txtAnoFinal";
            this.txtAnoFinal.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtAnoFinal.Size = new System.Drawing.Size(44, 20);
            this.txtAnoFinal.TabIndex = 6;
            this.txtAnoFinal.Text = "8888";
            this.txtAnoFinal.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // cmbMesFinal
            // 
            this.cmbMesFinal.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbMesFinal.DisplayMember = "Janeiro";
            this.cmbMesFinal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMesFinal.FormattingEnabled = true;
            this.cmbMesFinal.Items.AddRange(new object[] {
            "Janeiro",
            "Fevereiro",
            "Março",
            "Abril",
            "Maio",
            "Junho",
            "Julho",
            "Agosto",
            "Setembro",
            "Outubro",
            "Novembro",
            "Dezembro"});
            this.cmbMesFinal.Location = new System.Drawing.Point(40, 19);
            this.cmbMesFinal.Name = "cmbMesFinal";
            this.cmbMesFinal.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbMesFinal.Size = new System.Drawing.Size(130, 21);
            this.cmbMesFinal.TabIndex = 5;
            this.cmbMesFinal.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Mês";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtAnoInicial);
            this.groupBox1.Controls.Add(this.cmbMesInicial);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(6, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 47);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data inicial";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Ano";
            // 
            // txtAnoInicial
            // 
            this.txtAnoInicial.Location = new System.Drawing.Point(230, 16);
            this.txtAnoInicial.Mask = "0000";
            this.txtAnoInicial.Name = "txtAnoInicial";
            this.txtAnoInicial.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtAnoInicial.Size = new System.Drawing.Size(44, 20);
            this.txtAnoInicial.TabIndex = 3;
            this.txtAnoInicial.Text = "8888";
            this.txtAnoInicial.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // cmbMesInicial
            // 
            this.cmbMesInicial.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbMesInicial.DisplayMember = "Janeiro";
            this.cmbMesInicial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMesInicial.FormattingEnabled = true;
            this.cmbMesInicial.Items.AddRange(new object[] {
            "Janeiro",
            "Fevereiro",
            "Março",
            "Abril",
            "Maio",
            "Junho",
            "Julho",
            "Agosto",
            "Setembro",
            "Outubro",
            "Novembro",
            "Dezembro"});
            this.cmbMesInicial.Location = new System.Drawing.Point(40, 16);
            this.cmbMesInicial.Name = "cmbMesInicial";
            this.cmbMesInicial.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbMesInicial.Size = new System.Drawing.Size(130, 21);
            this.cmbMesInicial.TabIndex = 2;
            this.cmbMesInicial.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Mês";
            // 
            // groupFinalidade
            // 
            this.groupFinalidade.Controls.Add(this.cmbFinalidade);
            this.groupFinalidade.Location = new System.Drawing.Point(308, 9);
            this.groupFinalidade.Name = "groupFinalidade";
            this.groupFinalidade.Size = new System.Drawing.Size(228, 60);
            this.groupFinalidade.TabIndex = 20;
            this.groupFinalidade.TabStop = false;
            this.groupFinalidade.Text = "Finalidade do arquivo";
            // 
            // cmbFinalidade
            // 
            this.cmbFinalidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinalidade.FormattingEnabled = true;
            this.cmbFinalidade.Location = new System.Drawing.Point(11, 24);
            this.cmbFinalidade.Name = "cmbFinalidade";
            this.cmbFinalidade.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbFinalidade.Size = new System.Drawing.Size(211, 21);
            this.cmbFinalidade.TabIndex = 4;
            this.cmbFinalidade.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbNatureza);
            this.groupBox3.Location = new System.Drawing.Point(308, 73);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(228, 55);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Natureza da Operação";
            // 
            // cmbNatureza
            // 
            this.cmbNatureza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNatureza.FormattingEnabled = true;
            this.cmbNatureza.Location = new System.Drawing.Point(11, 22);
            this.cmbNatureza.Name = "cmbNatureza";
            this.cmbNatureza.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbNatureza.Size = new System.Drawing.Size(211, 21);
            this.cmbNatureza.TabIndex = 7;
            this.cmbNatureza.UnSelectedColor = System.Drawing.SystemColors.Window;
            this.cmbNatureza.SelectedIndexChanged += new System.EventHandler(this.cmbNatureza_SelectedIndexChanged);
            // 
            // grpRegistros
            // 
            this.grpRegistros.Controls.Add(this.chk61R);
            this.grpRegistros.Controls.Add(this.chk61);
            this.grpRegistros.Controls.Add(this.chkR60R);
            this.grpRegistros.Controls.Add(this.chkR60I);
            this.grpRegistros.Controls.Add(this.chkR60D);
            this.grpRegistros.Controls.Add(this.chkR60M);
            this.grpRegistros.Controls.Add(this.chkR60A);
            this.grpRegistros.Controls.Add(this.chkR54);
            this.grpRegistros.Controls.Add(this.chkR53);
            this.grpRegistros.Controls.Add(this.chkR51);
            this.grpRegistros.Controls.Add(this.chkR50);
            this.grpRegistros.Location = new System.Drawing.Point(7, 134);
            this.grpRegistros.Name = "grpRegistros";
            this.grpRegistros.Size = new System.Drawing.Size(529, 42);
            this.grpRegistros.TabIndex = 22;
            this.grpRegistros.TabStop = false;
            this.grpRegistros.Text = "Registros";
            // 
            // chk61R
            // 
            this.chk61R.AutoSize = true;
            this.chk61R.Checked = true;
            this.chk61R.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk61R.Location = new System.Drawing.Point(477, 19);
            this.chk61R.Name = "chk61R";
            this.chk61R.Size = new System.Drawing.Size(46, 17);
            this.chk61R.TabIndex = 10;
            this.chk61R.Text = "61R";
            this.chk61R.UseVisualStyleBackColor = true;
            // 
            // chk61
            // 
            this.chk61.AutoSize = true;
            this.chk61.Checked = true;
            this.chk61.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk61.Location = new System.Drawing.Point(434, 19);
            this.chk61.Name = "chk61";
            this.chk61.Size = new System.Drawing.Size(38, 17);
            this.chk61.TabIndex = 9;
            this.chk61.Text = "61";
            this.chk61.UseVisualStyleBackColor = true;
            // 
            // chkR60R
            // 
            this.chkR60R.AutoSize = true;
            this.chkR60R.Checked = true;
            this.chkR60R.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR60R.Location = new System.Drawing.Point(382, 19);
            this.chkR60R.Name = "chkR60R";
            this.chkR60R.Size = new System.Drawing.Size(46, 17);
            this.chkR60R.TabIndex = 8;
            this.chkR60R.Text = "60R";
            this.chkR60R.UseVisualStyleBackColor = true;
            // 
            // chkR60I
            // 
            this.chkR60I.AutoSize = true;
            this.chkR60I.Checked = true;
            this.chkR60I.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR60I.Location = new System.Drawing.Point(335, 19);
            this.chkR60I.Name = "chkR60I";
            this.chkR60I.Size = new System.Drawing.Size(41, 17);
            this.chkR60I.TabIndex = 7;
            this.chkR60I.Text = "60I";
            this.chkR60I.UseVisualStyleBackColor = true;
            // 
            // chkR60D
            // 
            this.chkR60D.AutoSize = true;
            this.chkR60D.Checked = true;
            this.chkR60D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR60D.Location = new System.Drawing.Point(286, 19);
            this.chkR60D.Name = "chkR60D";
            this.chkR60D.Size = new System.Drawing.Size(46, 17);
            this.chkR60D.TabIndex = 6;
            this.chkR60D.Text = "60D";
            this.chkR60D.UseVisualStyleBackColor = true;
            // 
            // chkR60M
            // 
            this.chkR60M.AutoSize = true;
            this.chkR60M.Checked = true;
            this.chkR60M.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR60M.Location = new System.Drawing.Point(182, 19);
            this.chkR60M.Name = "chkR60M";
            this.chkR60M.Size = new System.Drawing.Size(47, 17);
            this.chkR60M.TabIndex = 5;
            this.chkR60M.Text = "60M";
            this.chkR60M.UseVisualStyleBackColor = true;
            // 
            // chkR60A
            // 
            this.chkR60A.AutoSize = true;
            this.chkR60A.Checked = true;
            this.chkR60A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR60A.Location = new System.Drawing.Point(235, 19);
            this.chkR60A.Name = "chkR60A";
            this.chkR60A.Size = new System.Drawing.Size(45, 17);
            this.chkR60A.TabIndex = 4;
            this.chkR60A.Text = "60A";
            this.chkR60A.UseVisualStyleBackColor = true;
            // 
            // chkR54
            // 
            this.chkR54.AutoSize = true;
            this.chkR54.Checked = true;
            this.chkR54.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR54.Location = new System.Drawing.Point(138, 19);
            this.chkR54.Name = "chkR54";
            this.chkR54.Size = new System.Drawing.Size(38, 17);
            this.chkR54.TabIndex = 3;
            this.chkR54.Text = "54";
            this.chkR54.UseVisualStyleBackColor = true;
            // 
            // chkR53
            // 
            this.chkR53.AutoSize = true;
            this.chkR53.Checked = true;
            this.chkR53.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR53.Location = new System.Drawing.Point(94, 19);
            this.chkR53.Name = "chkR53";
            this.chkR53.Size = new System.Drawing.Size(38, 17);
            this.chkR53.TabIndex = 2;
            this.chkR53.Text = "53";
            this.chkR53.UseVisualStyleBackColor = true;
            // 
            // chkR51
            // 
            this.chkR51.AutoSize = true;
            this.chkR51.Checked = true;
            this.chkR51.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR51.Location = new System.Drawing.Point(50, 19);
            this.chkR51.Name = "chkR51";
            this.chkR51.Size = new System.Drawing.Size(38, 17);
            this.chkR51.TabIndex = 1;
            this.chkR51.Text = "51";
            this.chkR51.UseVisualStyleBackColor = true;
            // 
            // chkR50
            // 
            this.chkR50.AutoSize = true;
            this.chkR50.Checked = true;
            this.chkR50.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkR50.Location = new System.Drawing.Point(6, 19);
            this.chkR50.Name = "chkR50";
            this.chkR50.Size = new System.Drawing.Size(38, 17);
            this.chkR50.TabIndex = 0;
            this.chkR50.Text = "50";
            this.chkR50.UseVisualStyleBackColor = true;
            // 
            // prgRegistro
            // 
            this.prgRegistro.Location = new System.Drawing.Point(7, 182);
            this.prgRegistro.Name = "prgRegistro";
            this.prgRegistro.Size = new System.Drawing.Size(529, 12);
            this.prgRegistro.TabIndex = 23;
            // 
            // prgSintegra
            // 
            this.prgSintegra.Location = new System.Drawing.Point(7, 200);
            this.prgSintegra.Name = "prgSintegra";
            this.prgSintegra.Size = new System.Drawing.Size(529, 18);
            this.prgSintegra.TabIndex = 24;
            // 
            // frmGeraArquivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 290);
            this.Name = "frmGeraArquivo";
            this.Text = "SAF - Beldelin Arquivos Fiscais";
            this.Load += new System.EventHandler(this.frmGeraArquivo_Load);
            this.tbGeneral.ResumeLayout(false);
            this.tcEdit.ResumeLayout(false);
            this.groupMensal.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupFinalidade.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.grpRegistros.ResumeLayout(false);
            this.grpRegistros.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
