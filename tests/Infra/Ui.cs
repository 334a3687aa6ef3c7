using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SAF.Tests
{
    /// <summary>
    /// Answers the modal dialogs a job opens, as a user would, from a timer of the job's thread.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly Func<Form, bool> resposta;
        public int Respondidos;

        /// <summary>
        /// Each tick offers every open form to the answer; the answer says whether it acted.
        /// </summary>
        public Ui(Func<Form, bool> resposta)
        {
            this.resposta = resposta;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && this.resposta(f)) Respondidos++;
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        private static object Campo(object o, string nome)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        /// <summary>
        /// Types the path into a file dialog and presses its Save/Open button.
        /// </summary>
        public static bool SaveAs(Form f, string caminho)
        {
            if (!(Campo(f, "owner") is FileDialog dlg)) return false;
            ((ComboBox)Campo(dlg, "fileNameComboBox")).Text = caminho;
            ((Button)Campo(dlg, "openSaveButton")).PerformClick();
            return true;
        }

        /// <summary>
        /// Picks the folder in a folder dialog and presses its OK button.
        /// </summary>
        public static bool Pasta(Form f, string caminho)
        {
            if (!(Campo(f, "owner") is FolderBrowserDialog dlg)) return false;
            dlg.SelectedPath = caminho;
            return Click(f, "OK");
        }

        /// <summary>
        /// Presses the button with the text on a message box or any other dialog.
        /// </summary>
        public static bool Click(Form f, string texto)
        {
            var b = Todos(f).OfType<Button>().FirstOrDefault(x => x.Visible && x.Text.Replace("&", "") == texto);
            if (b == null) return false;
            b.PerformClick();
            return true;
        }

        /// <summary>
        /// Keeps a message box's text and answers it Yes, or OK.
        /// </summary>
        public static bool Mensagem(Form f, System.Collections.Generic.List<string> textos)
        {
            if (f.GetType().Name != "MessageBoxForm") return false;
            textos.Add(Texto(f));
            return Click(f, "Yes") || Click(f, "OK");
        }

        /// <summary>
        /// The text a message box shows.
        /// </summary>
        public static string Texto(Form f)
        {
            return Campo(f, "msgbox_text") as string ?? string.Join(" ", Todos(f).OfType<Label>().Select(l => l.Text));
        }

        public static System.Collections.Generic.IEnumerable<Control> Todos(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (var y in Todos(x)) yield return y;
            }
        }

        public static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "saf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }
    }
}
