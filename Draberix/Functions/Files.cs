using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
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

        /// <summary>
        /// Puts the files into a new zip archive, each under its own name; false when one cannot
        /// be read or the archive cannot be written.
        /// </summary>
        public static bool Compress(List<string> arquivos, string arquivoZip)
        {
            try
            {
                if (File.Exists(arquivoZip)) File.Delete(arquivoZip);
                using (ZipArchive zip = ZipFile.Open(arquivoZip, ZipArchiveMode.Create))
                    foreach (string arquivo in arquivos)
                        zip.CreateEntryFromFile(arquivo, Path.GetFileName(arquivo));
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
