/*
 * Collects one head-office file path in txtMatriz and any number of branch file paths in
 * lstFiliais through file dialogs, then on confirm passes them to Services.Consolidacao.Consolidar
 * and shows the path it returns. Escolher serves both pick buttons. ToConfirm reaches
 * base.ToConfirm only after a run that threw none of the caught errors.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Dialog;

namespace Draberix.Beldelin.EFD.PisCofins.UI.Forms
{
    /// <summary>
    /// Joins the head office's EFD-Contribuições file and its branches' files into one: the user
    /// picks them, Confirmar writes the consolidated file beside them and shows where it went.
    /// </summary>
    public partial class ConsolidacaoEFDPisCofins : Draberix.Models.mdlBaseEdit
    {
        public ConsolidacaoEFDPisCofins()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the dialog in the folder ArquivoDigital reports, but only when that folder
        /// exists. Returns the chosen paths, or an empty array on cancel, so callers can loop or
        /// test Length without a null check.
        /// </summary>
        private string[] Escolher(string titulo, bool varios)
        {
            using (var dlg = new OpenFileDialog { Title = titulo, Filter = "Arquivos texto (*.txt)|*.txt|Todos os arquivos (*.*)|*.*", Multiselect = varios })
            {
                string pasta = new ArquivoDigital(null).DiretorioArquivo;
                if (Directory.Exists(pasta)) dlg.InitialDirectory = pasta;
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileNames : new string[0];
            }
        }

        private void btnMatriz_Click(object sender, EventArgs e)
        {
            string[] a = Escolher("Arquivo da matriz", false);
            // The single-select dialog returns at most one path.
            if (a.Length > 0) txtMatriz.Text = a[0];
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            // A path already in the list is skipped, so choosing the same branch file twice adds
            // it once.
            foreach (string a in Escolher("Arquivos das filiais", true))
                if (!lstFiliais.Items.Contains(a)) lstFiliais.Items.Add(a);
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            // With nothing selected SelectedIndex is -1, and nothing is removed.
            if (lstFiliais.SelectedIndex >= 0) lstFiliais.Items.RemoveAt(lstFiliais.SelectedIndex);
        }

        public override void ToConfirm()
        {
            // A head-office file and at least one branch file are both required; otherwise the
            // warning shows and the form stays open.
            if (txtMatriz.Text.Length == 0 || lstFiliais.Items.Count == 0)
            {
                Msg.Warning("Escolha o arquivo da matriz e os das filiais.");
                return;
            }
            try
            {
                // The cast holds because only path strings are ever added to the list.
                txtArquivo.Text = Services.Consolidacao.Consolidar(txtMatriz.Text, lstFiliais.Items.Cast<string>());
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException)
            {
                // Only file-access, format and permission errors are shown here; any other
                // exception leaves ToConfirm.
                Msg.Warning(ex.Message);
                return;
            }
            Msg.Information("Arquivo consolidado gerado em:\r\n" + txtArquivo.Text);
            // Runs last, so the base confirmation happens only once the consolidated path is set
            // and shown.
            base.ToConfirm();
        }
    }
}
