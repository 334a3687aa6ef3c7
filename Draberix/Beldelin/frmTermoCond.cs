/*
 * Read-only dialog that shows fixed usage terms in a scrolling box and has one close button.
 */
using System.Drawing;
using System.Windows.Forms;
using Draberix.Database;

namespace Draberix.Beldelin
{
    /// <summary>
    /// The terms and conditions of use of the system.
    /// </summary>
    public class frmTermoCond : Form
    {
        public frmTermoCond(DatabaseConnection db)
        {
            var txtTermo = new TextBox();
            var btnFechar = new Button();
            Text = "Termo de Condições de Uso";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 320);
            txtTermo.SetBounds(12, 12, 456, 264);
            txtTermo.Multiline = true;
            txtTermo.ReadOnly = true;
            txtTermo.ScrollBars = ScrollBars.Vertical;
            txtTermo.Text = "O uso deste sistema é licenciado à empresa usuária, para a geração dos seus próprios arquivos fiscais, " +
                            "nas condições do contrato de licença. A conferência das informações geradas e a sua entrega ao fisco " +
                            "são de responsabilidade da empresa usuária.";
            btnFechar.SetBounds(388, 284, 80, 24);
            btnFechar.Text = "Fechar";
            // When the form is shown with ShowDialog, pressing this button sets the form's result
            // to OK and closes it; AcceptButton makes Enter do the same.
            btnFechar.DialogResult = DialogResult.OK;
            AcceptButton = btnFechar;
            Controls.AddRange(new Control[] { txtTermo, btnFechar });
        }
    }
}
