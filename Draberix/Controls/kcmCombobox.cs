using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Draberix.Controls
{
    /// <summary>
    /// A ComboBox with the colours the forms give it for focus.
    /// </summary>
    public class kcmCombobox : ComboBox
    {
        public Color SelectedColor { get; set; } = Color.LightYellow;
        public Color UnSelectedColor { get; set; } = SystemColors.Window;

        public kcmCombobox(IContainer container)
        {
            container?.Add(this);
        }
    }
}
