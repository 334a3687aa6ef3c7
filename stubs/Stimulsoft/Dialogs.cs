// Stand-in for the Stimulsoft report engine's dialogs, which cannot be had here. A report's StiForm
// is shown as a plain WinForms dialog built from its controls; the report's own Click and
// CheckedChanged handlers run on the StiForm's controls, whose values follow the WinForms ones.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Dialogs
{
    public class StiForm : StiPage
    {
        /// <summary>
        /// Shows the dialog; false when it was closed without OK.
        /// </summary>
        internal bool Mostrar()
        {
            using (var form = new Form { Text = Text ?? Name, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                var ligados = new List<Action>();
                Montar(this, form, ligados);
                form.ClientSize = Size.IsEmpty ? new Size(Math.Max(360, form.Controls.Cast<Control>().Select(c => c.Right + 8).DefaultIfEmpty(0).Max()),
                    Math.Max(120, form.Controls.Cast<Control>().Select(c => c.Bottom + 8).DefaultIfEmpty(0).Max())) : Size;
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        private static void Montar(StiContainer origem, Control destino, List<Action> ligados)
        {
            int y = 8;
            foreach (var c in origem.Components)
            {
                Control w = Criar(c, ligados);
                if (w == null) continue;
                if (!(w is DateTimePicker)) w.Text = c.Text ?? "";
                var r = c.ClientRectangle;
                if (!c.Size.IsEmpty)
                {
                    w.Location = c.Location;
                    w.Size = c.Size;
                }
                else if (r.Width > 0)
                {
                    w.Location = new Point((int)r.Left, (int)r.Top);
                    w.Size = new Size((int)r.Width, (int)r.Height);
                }
                else
                {
                    w.Location = new Point(8, y);
                    w.Width = 300;
                }
                y = Math.Max(y, w.Bottom + 4);
                destino.Controls.Add(w);
                if (c is StiGroupBoxControl g)
                {
                    Montar(g, w, ligados);
                    if (g.Size.IsEmpty && r.Width <= 0) w.Height = w.Controls.Cast<Control>().Select(x => x.Bottom + 8).DefaultIfEmpty(40).Max();
                    y = Math.Max(y, w.Bottom + 4);
                }
                ligados.Add(() => w.Enabled = c.Enabled);
            }
        }

        private static void Atualizar(List<Action> ligados)
        {
            foreach (var a in ligados) a();
        }

        private static Control Criar(StiComponent c, List<Action> ligados)
        {
            switch (c)
            {
                case StiDateTimePickerControl d:
                    var dtp = new DateTimePicker { Format = d.Format, Value = d.Value };
                    dtp.ValueChanged += (s, e) => d.Value = dtp.Value;
                    return dtp;
                case StiCheckBoxControl k:
                    var cb = new CheckBox { Checked = k.Checked };
                    cb.CheckedChanged += (s, e) => { k.Checked = cb.Checked; k.OnCheckedChanged(); Atualizar(ligados); };
                    return cb;
                case StiTextBoxControl t:
                    var tb = new TextBox();
                    tb.TextChanged += (s, e) => t.Text = tb.Text;
                    return tb;
                case StiComboBoxControl x:
                    var combo = new ComboBox();
                    combo.Items.AddRange(x.Items.ToArray());
                    combo.TextChanged += (s, e) => x.Text = combo.Text;
                    return combo;
                case StiButtonControl b:
                    var btn = new Button();
                    btn.Click += (s, e) =>
                    {
                        b.OnClick();
                        Atualizar(ligados);
                        if (b.DialogResult != DialogResult.None) btn.FindForm().DialogResult = b.DialogResult;
                    };
                    return btn;
                case StiLabelControl _:
                    return new Label();
                case StiGroupBoxControl _:
                    return new GroupBox();
            }
            return null;
        }
    }

    public class StiButtonControl : StiComponent
    {
        public bool Cancel { get; set; }
        public DialogResult DialogResult { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;

        internal void OnClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class StiCheckBoxControl : StiComponent
    {
        public bool Checked { get; set; }
        public event EventHandler CheckedChanged;

        internal void OnCheckedChanged() { CheckedChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class StiDateTimePickerControl : StiComponent
    {
        public DateTime Value { get; set; } = DateTime.Today;
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public DateTimePickerFormat Format { get; set; } = DateTimePickerFormat.Short;
    }

    public class StiLabelControl : StiComponent { }

    public class StiTextBoxControl : StiComponent { }

    public class StiComboBoxControl : StiComponent
    {
        public List<object> Items { get; } = new List<object>();
    }

    public class StiGroupBoxControl : StiContainer { }
}
