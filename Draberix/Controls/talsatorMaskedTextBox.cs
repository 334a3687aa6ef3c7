using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Draberix.Controls
{
    /// <summary>
    /// A MaskedTextBox with the colours the forms give it for focus.
    /// </summary>
    public class talsatorMaskedTextBox : MaskedTextBox
    {
        public Color SelectedColor { get; set; } = Color.LightYellow;
        public Color UnSelectedColor { get; set; } = SystemColors.Window;

        public talsatorMaskedTextBox(IContainer container)
        {
            container?.Add(this);
        }
    }
}
