using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Draberix.Functions
{
    public static class Files
    {
        /// <summary>
        /// Writes the lines, each ended by CRLF; the file is replaced when sobrescrever is true and
        /// added to otherwise.
        /// </summary>
        public static void Write(string caminho, List<string> linhas, bool sobrescrever, Encoding codificacao)
        {
            using (var sw = new StreamWriter(caminho, !sobrescrever, codificacao))
            {
                sw.NewLine = "\r\n";
                foreach (string linha in linhas)
                    sw.WriteLine(linha);
            }
        }
    }
}
