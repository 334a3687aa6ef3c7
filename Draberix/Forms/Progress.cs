using System.Drawing;
using System.Windows.Forms;

namespace Draberix.Forms
{
    /// <summary>
    /// A small window with the progress of a job: each Show moves it on one step of the total,
    /// and the last step closes it.
    /// </summary>
    public class Progress : Form
    {
        private readonly Label lblTopo = new Label();
        private readonly Label lblRodape = new Label();
        private readonly ProgressBar prgProgresso = new ProgressBar();

        public Progress(int total) : this(total, "Processando...", "")
        {
        }

        public Progress(int total, string msgTopo, string msgRodape)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 84);
            Text = msgTopo;
            lblTopo.SetBounds(12, 8, 296, 18);
            lblTopo.Text = msgTopo;
            prgProgresso.SetBounds(12, 30, 296, 20);
            prgProgresso.Maximum = total;
            prgProgresso.Step = 1;
            lblRodape.SetBounds(12, 56, 296, 18);
            lblRodape.Text = msgRodape;
            Controls.AddRange(new Control[] { lblTopo, prgProgresso, lblRodape });
        }

        public new void Show()
        {
            if (!Visible)
                base.Show();
            prgProgresso.PerformStep();
            Refresh();
            if (prgProgresso.Value >= prgProgresso.Maximum)
                Close();
        }
    }
}
