/*
 * A kcmCombobox under another name, adding only the container constructor.
 */
using System.ComponentModel;

namespace Draberix.Controls
{
    public class talsatorCombobox : kcmCombobox
    {
        public talsatorCombobox(IContainer container) : base(container) { }
    }
}
