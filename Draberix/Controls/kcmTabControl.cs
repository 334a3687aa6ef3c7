using System.ComponentModel;
using System.Windows.Forms;

namespace Draberix.Controls
{
    /// <summary>
    /// The tab control of the edit forms; the designer code brackets its set-up with
    /// BeginInit/EndInit.
    /// </summary>
    public class kcmTabControl : TabControl, ISupportInitialize
    {
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }
    }
}
