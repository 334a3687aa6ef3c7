/*
 * Startup window, shown without being modal while the program starts. The usual sequence is: build
 * it, call Exibir with the number of steps, call AddProgress once per step and Empresa once the
 * company is known, then Esconder. The work runs on the UI thread, so each method forces a repaint
 * itself instead of waiting for the message loop.
 */
using System.Drawing;
using System.Windows.Forms;
using Draberix.Database;

namespace Draberix.Beldelin
{
    /// <summary>
    /// The window shown while the program starts: its image, title, version, product, the
    /// company and each step of the start with its progress.
    /// </summary>
    public class Splash : Form
    {
        private readonly PictureBox picImagem = new PictureBox();
        private readonly Label lblTitulo = new Label();
        private readonly Label lblVersao = new Label();
        private readonly Label lblProduto = new Label();
        private readonly Label lblEmpresa = new Label();
        private readonly Label lblEtapa = new Label();
        private readonly ProgressBar prgEtapas = new ProgressBar();
        private DatabaseConnection db;

        public Splash()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 200);
            picImagem.SetBounds(12, 12, 96, 96);
            picImagem.SizeMode = PictureBoxSizeMode.Zoom;
            lblTitulo.SetBounds(120, 12, 288, 24);
            // Uses the form's own font family at 12 points, bold.
            lblTitulo.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            lblVersao.SetBounds(120, 40, 288, 20);
            lblProduto.SetBounds(120, 62, 288, 20);
            lblEmpresa.SetBounds(120, 88, 288, 20);
            lblEtapa.SetBounds(12, 130, 396, 20);
            prgEtapas.SetBounds(12, 156, 396, 20);
            // With Step 1, each AddProgress moves the bar one unit, so Maximum equal to the step
            // count fills the bar on the last step.
            prgEtapas.Step = 1;
            Controls.AddRange(new Control[] { picImagem, lblTitulo, lblVersao, lblProduto, lblEmpresa, lblEtapa, prgEtapas });
        }

        /// <summary>
        /// Shows the splash for a start of the given number of steps.
        /// </summary>
        public void Exibir(int etapas, string titulo, string versao, string produto, Image imagem, bool exibirProgresso)
        {
            Text = titulo;
            lblTitulo.Text = titulo;
            lblVersao.Text = versao;
            lblProduto.Text = produto;
            picImagem.Image = imagem;
            // PerformStep does not go past Maximum, so extra AddProgress calls leave the bar full;
            // a hidden bar still counts steps.
            prgEtapas.Maximum = etapas;
            prgEtapas.Visible = exibirProgresso;
            Show();
            // DoEvents lets the newly shown window paint before the caller goes back to blocking
            // startup work.
            Application.DoEvents();
        }

        /// <summary>
        /// Moves on one step and shows what is being done.
        /// </summary>
        public void AddProgress(string etapa)
        {
            lblEtapa.Text = etapa;
            prgEtapas.PerformStep();
            // Refresh repaints at once, because the busy UI thread would otherwise hold the new
            // text back until the work ends.
            Refresh();
        }

        public void atribuiDB(DatabaseConnection oDb)
        {
            db = oDb;
        }

        public void Empresa(string empresa)
        {
            lblEmpresa.Text = empresa;
            Refresh();
        }

        public void Esconder()
        {
            // Only hides the form; it is not disposed and can be shown again.
            Hide();
        }
    }
}
