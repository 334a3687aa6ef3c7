using System.Windows.Forms;
using Draberix.Database;

namespace Draberix.Beldelin
{
    /// <summary>
    /// Stand-in for the administrator sign-in: it asks for the user and password and lets the user
    /// confirm or give up; nothing is checked against a server.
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
            using (var f = new Form { Text = "Administrador", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new System.Drawing.Size(260, 110), MaximizeBox = false, MinimizeBox = false })
            {
                var usuario = new TextBox { Name = "txtUsuario", Left = 70, Top = 12, Width = 180 };
                var senha = new TextBox { Name = "txtSenha", UseSystemPasswordChar = true, Left = 70, Top = 40, Width = 180 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 90, Top = 75 };
                var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Left = 175, Top = 75 };
                f.Controls.AddRange(new Control[]
                {
                    new Label { Text = "Usuário:", Left = 10, Top = 15, AutoSize = true }, usuario,
                    new Label { Text = "Senha:", Left = 10, Top = 43, AutoSize = true }, senha, ok, cancelar
                });
                f.AcceptButton = ok;
                f.CancelButton = cancelar;
                return f.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
