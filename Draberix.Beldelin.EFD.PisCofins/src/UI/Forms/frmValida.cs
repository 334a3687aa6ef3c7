using System;
using System.Drawing;
using System.Windows.Forms;

namespace Draberix.Beldelin.EFD.PisCofins.UI.Forms
{
    /// <summary>
    /// The dialog that hosts a validation control (the main window gives it 016's
    /// ucValidaCadBase): the control fills the form, with a close button below it.
    /// </summary>
    public partial class frmValida : Form
    {
        public frmValida(UserControl controle)
        {
            InitializeComponent();
            ClientSize = new Size(Math.Max(controle.Width, 300), controle.Height + pnlBotoes.Height);
            controle.Dock = DockStyle.Fill;
            Controls.Add(controle);
            controle.BringToFront();
            // The control's own "Sair" disposes it; the dialog closes with it.
            controle.Disposed += (s, e) =>
            {
                if (!IsDisposed && !Disposing) Close();
            };
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
