using System.Windows.Forms;
using Draberix.Database;

namespace Draberix.Beldelin
{
    /// <summary>
    /// Stand-in for the administrator sign-in: it asks for the password and lets the user confirm
    /// or give up; nothing is checked against a server.
    /// </summary>
    public class LoginAdm
    {
        public LoginAdm(DatabaseConnection db, dbUtils dbu)
        {
        }

        /// <summary>
        /// True when the user confirmed the prompt.
        /// </summary>
        public bool Show()
        {
            using (var f = new Form { Text = "Administrador", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new System.Drawing.Size(260, 90), MaximizeBox = false, MinimizeBox = false })
            {
                var senha = new TextBox { UseSystemPasswordChar = true, Left = 10, Top = 12, Width = 240 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 90, Top = 50 };
                var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Left = 175, Top = 50 };
                f.Controls.AddRange(new Control[] { senha, ok, cancelar });
                f.AcceptButton = ok;
                f.CancelButton = cancelar;
                return f.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
