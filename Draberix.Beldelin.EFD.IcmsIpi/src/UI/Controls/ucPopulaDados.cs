/*
 * Wraps a PopulaDadosBO in a control that is only a progress bar. The constructor builds the BO
 * for the period and loads its data at once, and MustExecute passes on the BO's answer.
 * PopularDados runs the BO's fill steps in a fixed order, gathers their warnings into Avisos and
 * marks the list item by whether any came.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Draberix.Beldelin.EFD.IcmsIpi.Services;
using Draberix.Forms;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    /// <summary>
    /// The "Preparando Dados" step: loads the period's rows that lack derived data and fills them
    /// in through PopulaDadosBO.
    /// </summary>
    public class ucPopulaDados : UserControl
    {
        private readonly PopulaDadosBO bo;
        private readonly ucItemList item;
        private readonly ProgressBar progresso = new ProgressBar { Dock = DockStyle.Top };

        public string Avisos { get; private set; } = "";

        public ucPopulaDados(DateTime dtInicial, DateTime dtFinal, ucItemList item, string EFD)
        {
            this.item = item;
            Controls.Add(progresso);
            Height = progresso.Height;
            // The BO reports progress through this callback; Application.DoEvents pumps the
            // message loop so the bar repaints while the work runs on the UI thread.
            bo = new PopulaDadosBO(dtInicial, dtFinal, i => { progresso.Increment(i); Application.DoEvents(); });
            bo.CarregarDados();
        }

        public bool MustExecute => bo.MustExecute;

        /// <summary>
        /// Reads the lists of codes moved in the period that the checks and the file use.
        /// </summary>
        public void CarregarListasQuery()
        {
            var q = Globals.DBSOLUSQueries;
            // Count() is called only to run each query; the counts are discarded.
            q.CDPRODUTOSMOVIMENTADOSQuery.Count();
            q.CDCLIENTESMOVIMENTADOSQuery.Count();
            q.CDFORNECEDORESMOVIMENTADOSQuery.Count();
            q.CDTRANSPORTADORASMOVIMENTADASQuery.Count();
            q.CDADMINISTRADORASMOVIMENTADASQuery.Count();
        }

        public void PopularDados()
        {
            item.ImageIndex = 4;
            // Math.Max keeps the maximum at least 1 even when the BO counts no rows.
            progresso.Maximum = Math.Max(1, bo.CountRegistros);
            string avisos = "";
            bo.PopularMapaResumo();
            bo.PopularFinanceiroSemRateioPDV();
            // Each step may append to the same warnings string, so Avisos holds all of them in
            // step order; if a step throws, Avisos keeps its old value and the item keeps image 4.
            bo.PopularVendas(ref avisos);
            bo.PopularVendasItem(ref avisos);
            bo.PopularEntradaNotas(ref avisos);
            bo.PopularEntradaNotasItem(ref avisos);
            bo.PopularSaidaNotas(ref avisos);
            bo.PopularSaidaNotasItem(ref avisos);
            Avisos = avisos;
            Globals.DBSOLUS.Refresh();
            Globals.DBSOLUSQueries.Refresh();
            // Image 0 when no step left a warning, 2 otherwise.
            item.ImageIndex = string.IsNullOrEmpty(avisos) ? 0 : 2;
        }
    }
}
