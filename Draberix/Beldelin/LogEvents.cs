using System;
using System.IO;
using System.Windows.Forms;

namespace Draberix.Beldelin
{
    /// <summary>
    /// Appends the program's messages and errors, with date and time, to Log.txt beside the program.
    /// </summary>
    public class LogEvents
    {
        public string Arquivo { get; set; } = Path.Combine(Application.StartupPath, "Log.txt");

        public void Save(string mensagem)
        {
            try
            {
                File.AppendAllText(Arquivo, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + mensagem + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        public void Save(Exception ex)
        {
            Save(ex.ToString());
        }

        public void Save(string mensagem, Exception ex)
        {
            Save(mensagem + Environment.NewLine + ex);
        }
    }
}
