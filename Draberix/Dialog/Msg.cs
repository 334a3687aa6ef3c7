/*
 * Shows message boxes titled with the application's product name. Information, warning and error
 * each have a single OK button. Question has Yes and No buttons and returns true only when Yes is
 * chosen.
 */
using System.Windows.Forms;

namespace Draberix.Dialog
{
    public static class Msg
    {
        public static void Information(string mensagem)
        {
            MessageBox.Show(mensagem, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Warning(string mensagem)
        {
            MessageBox.Show(mensagem, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Error(string mensagem)
        {
            MessageBox.Show(mensagem, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool Question(string mensagem)
        {
            return MessageBox.Show(mensagem, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
