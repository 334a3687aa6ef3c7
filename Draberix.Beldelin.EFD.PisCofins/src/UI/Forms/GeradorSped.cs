/*
 * Generates a store's EFD-Contribuições file for one month. Load pre-fills the previous month and
 * the store's name. GerarEscrituracao validates the inputs and runs
 * Services.PisCofins.GerarArquivoDigital on a worker thread, which reports each step back to the
 * UI thread. The thread field th is the shared state: while it is alive, Executando blocks a
 * second run, cancelling and closing. Concluir is queued when the worker ends; it re-enables the
 * inputs and shows either the error or the file path.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Draberix.Beldelin.Param;
using Draberix.Database;
using Draberix.Dialog;

namespace Draberix.Beldelin.EFD.PisCofins.UI.Forms
{
    /// <summary>
    /// The EFD-Contribuições generator the main window opens (F4): the month, the kind of file and
    /// the activity; "Escriturar" writes the store's file on a worker thread, shows each step and
    /// then where the file went.
    /// </summary>
    public partial class GeradorSped : Draberix.Models.mdlBaseEdit
    {
        private readonly DatabaseConnection db;
        private readonly int codLoja;
        /// <summary>
        /// Worker of the current or last run; null until the first run starts.
        /// </summary>
        private Thread th;

        public GeradorSped(DatabaseConnection dbConnection, Parametros param, int CodLoja)
        {
            InitializeComponent();
            db = dbConnection;
            codLoja = CodLoja;
        }

        /// <summary>
        /// True only while a run is in progress; GerarEscrituracao, ToCancel and FormClosing all
        /// test it.
        /// </summary>
        private bool Executando => th != null && th.IsAlive;

        private void GeradorSped_Load(object sender, EventArgs e)
        {
            // The month before the server's date, the one usually written.
            DateTime mes = db.DateTimeServer().Date;
            // Moves to day 1 of the month, then back one month. Example: day 15 of month 3 gives
            // day 1 of month 2, and the final date below becomes the last day of month 2.
            mes = new DateTime(mes.Year, mes.Month, 1).AddMonths(-1);
            dtpDataInicial.Value = mes;
            dtpDataFinal.Value = mes.AddMonths(1).AddDays(-1);
            cboTipoEscrituracao.SelectedIndex = 0;
            // Index 2 is the "2 - Atividade de comércio" item the designer adds.
            cboIndicadorAtividade.SelectedIndex = 2;
            try
            {
                // The company row is read through a PisCofins built for the default month. Any
                // failure puts its message where the store name would go, and the form still
                // opens.
                var empresa = new Services.PisCofins(db, codLoja, mes, mes).Empresa;
                lblLoja.Text = "Loja " + codLoja + ": " + empresa["RAZAOSOCIAL"] + " - CNPJ " + empresa["CNPJ"];
            }
            catch (Exception ex)
            {
                lblLoja.Text = ex.Message;
            }
            Text += " - Versão : " + new AssemblyInfo().Version;
        }

        /// <summary>
        /// The file covers one month: both dates in it, the first not after the last.
        /// </summary>
        private bool validaPeriodo()
        {
            if (dtpDataInicial.Value.Date > dtpDataFinal.Value.Date)
            {
                Msg.Warning("A data inicial deve ser menor ou igual a data final.");
                return false;
            }
            // Both year and month are compared, so the same month in different years is rejected.
            if (dtpDataInicial.Value.Year != dtpDataFinal.Value.Year || dtpDataInicial.Value.Month != dtpDataFinal.Value.Month)
            {
                Msg.Warning("A data inicial e final devem pertencer ao mesmo mês.");
                return false;
            }
            // Index 1 is the rectifying type, which needs the receipt of the file it replaces.
            if (cboTipoEscrituracao.SelectedIndex == 1 && txtReciboAnterior.Text.Trim().Length == 0)
            {
                Msg.Warning("Informe o número do recibo da escrituração que será retificada.");
                return false;
            }
            return true;
        }

        private void GerarEscrituracao()
        {
            if (Executando || !validaPeriodo()) return;
            // The indicator is the leading digit of the chosen item's text; for example, "9 -
            // Outros" gives 9. Every item in the list starts with one digit.
            var sped = new Services.PisCofins(db, codLoja, dtpDataInicial.Value, dtpDataFinal.Value)
            {
                TipoEscrituracao = cboTipoEscrituracao.SelectedIndex,
                NumeroReciboAnterior = txtReciboAnterior.Text.Trim(),
                IndicadorAtividade = int.Parse(cboIndicadorAtividade.Text.Substring(0, 1))
            };
            // Inputs are locked and the last result is cleared before the thread starts, so
            // nothing can change during the run.
            EnabledBotaoGerar(false);
            rtxtErros.Visible = false;
            txtArquivo.Text = "";
            pgbEtapaGeral.Value = 0;
            lblPercEtapaGeral.Text = "0 %";
            th = new Thread(() =>
            {
                string caminho = null;
                Exception erro = null;
                try
                {
                    // Each step is marshalled with Invoke, which waits for the UI thread, so the
                    // progress shown keeps pace with the worker.
                    caminho = sped.GerarArquivoDigital(etapa => Invoke((Action)(() => Etapa(etapa))));
                }
                catch (Exception ex)
                {
                    new LogEvents().Save("Erro na escrituração da EFD-Contribuições", ex);
                    erro = ex;
                }
                // BeginInvoke is needed because Concluir joins this thread. A waiting Invoke here
                // would block on a UI thread that is itself waiting for the worker.
                BeginInvoke((Action)(() => Concluir(caminho, erro)));
            });
            th.Start();
        }

        private void Etapa(string etapa)
        {
            lblInfoUsuario.Text = etapa + "...";
            pgbEtapaGeral.Increment(1);
            // Integer percentage of the designer's Maximum of 5. For example, after 3 steps the
            // label reads 3*100/5 = 60 %. Extra steps leave the bar at its maximum, so the label
            // shows 100 %.
            lblPercEtapaGeral.Text = pgbEtapaGeral.Value * 100 / pgbEtapaGeral.Maximum + " %";
        }

        private void Concluir(string caminho, Exception erro)
        {
            // The worker queued this call as its last act, so Join returns as soon as the thread
            // ends. After that, Executando reads false.
            th.Join();
            EnabledBotaoGerar(true);
            if (erro != null)
            {
                lblInfoUsuario.Text = "A escrituração não foi concluída.";
                rtxtErros.Text = erro.Message;
                rtxtErros.Visible = true;
                return;
            }
            // Set to full, because a run may report fewer steps than the bar's maximum.
            pgbEtapaGeral.Value = pgbEtapaGeral.Maximum;
            lblPercEtapaGeral.Text = "100 %";
            lblInfoUsuario.Text = "Arquivo de escrituração gerado.";
            txtArquivo.Text = caminho;
            Msg.Information("Arquivo de escrituração gerado em:\r\n" + caminho);
        }

        private void EnabledBotaoGerar(bool enabled)
        {
            btnGerarEscrituracao.Enabled = dtpDataInicial.Enabled = dtpDataFinal.Enabled = enabled;
            cboTipoEscrituracao.Enabled = cboIndicadorAtividade.Enabled = txtReciboAnterior.Enabled = enabled;
        }

        public override void ToCancel()
        {
            // Cancel is ignored while a run is active.
            if (!Executando) base.ToCancel();
        }

        private void btnGerarEscrituracao_Click(object sender, EventArgs e)
        {
            GerarEscrituracao();
        }

        private void cboTipoEscrituracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The receipt field is editable only for the rectifying type.
            txtReciboAnterior.ReadOnly = cboTipoEscrituracao.SelectedIndex != 1;
        }

        private void GeradorSped_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the worker is still running.
            e.Cancel = Executando;
        }
    }
}
