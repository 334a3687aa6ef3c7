/*
 * Extends the standard text box so forms can read its text as an int, decimal or date through
 * ConvertValue, write typed values only when AutoTypeValue matches, keep Integer boxes to digit
 * keys, and move focus onward when Enter is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Draberix.Class;

namespace Draberix.Controls
{
    /// <summary>
    /// A text box that reads its text as a number or a date.
    /// </summary>
    public class kcmTextBox : TextBox
    {
        public Color SelectedColor { get; set; } = Color.LightYellow;
        public Color UnSelectedColor { get; set; } = SystemColors.Window;
        public bool DestacaValorNegativo { get; set; }
        public bool AutoFormat { get; set; }
        public bool AutoSelectNextControl { get; set; } = true;
        public enmAutoTypeValue AutoTypeValue { get; set; }

        public kcmTextBox(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// The typed values read the text; setting one writes the text only when the box holds
        /// that type.
        /// </summary>
        public int AsInt
        {
            get { return ConvertValue.ToInt(Text); }
            // A value set while AutoTypeValue is another kind is dropped, and Text stays as it
            // was.
            set { if (AutoTypeValue == enmAutoTypeValue.Integer) Text = value.ToString(); }
        }

        public decimal AsDecimal
        {
            get { return ConvertValue.ToDecimal(Text); }
            set { if (AutoTypeValue == enmAutoTypeValue.Decimal) Text = value.ToString(); }
        }

        public DateTime AsDateTime
        {
            get { return ConvertValue.ToDateTime(Text); }
            set { if (AutoTypeValue == enmAutoTypeValue.Date) Text = value.ToShortDateString(); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as backspace still pass, so an Integer box accepts digits
            // and editing keys.
            if (AutoTypeValue == enmAutoTypeValue.Integer && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Focus moves forward among tab-stop controls, nested ones included, and wraps at the
            // end; the key still reaches the base handler.
            if (AutoSelectNextControl && e.KeyCode == Keys.Enter)
                Parent?.SelectNextControl(this, true, true, true, true);
            base.OnKeyDown(e);
        }
    }
}
