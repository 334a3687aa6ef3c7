using System.Drawing;
using System.Windows.Forms;

namespace Draberix.Models
{
    /// <summary>
    /// The main window the programs derive from: the news panel on the right, and the bottom
    /// panel with the logos and the signed-in user.
    /// </summary>
    public class mdlMain : Form
    {
        protected PictureBox picLogoBeldelin;
        protected PictureBox picLogoGrupoDRABERIX;
        protected Panel pnlBottom;
        protected Panel panelTwitter;
        private readonly Label lblUsuario = new Label();

        public mdlMain()
        {
            picLogoBeldelin = new PictureBox();
            picLogoGrupoDRABERIX = new PictureBox();
            pnlBottom = new Panel();
            panelTwitter = new Panel();
            SuspendLayout();
            picLogoBeldelin.Name = "picLogoBeldelin";
            picLogoBeldelin.SetBounds(0, 0, 89, 50);
            picLogoGrupoDRABERIX.Name = "picLogoGrupoDRABERIX";
            picLogoGrupoDRABERIX.Size = new Size(89, 50);
            picLogoGrupoDRABERIX.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblUsuario.Name = "lblUsuario";
            lblUsuario.SetBounds(100, 18, 300, 16);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            pnlBottom.Controls.AddRange(new Control[] { picLogoBeldelin, lblUsuario, picLogoGrupoDRABERIX });
            panelTwitter.Name = "panelTwitter";
            panelTwitter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(panelTwitter);
            Controls.Add(pnlBottom);
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows the signed-in user at the bottom of the window.
        /// </summary>
        public void UserLogged(object usuario)
        {
            lblUsuario.Text = "Usuário: " + usuario;
        }
    }
}
