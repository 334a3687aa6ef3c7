/*
 * Strips mask characters from a formatted value, logging any failure and returning the input
 * unchanged.
 */
using System;
using System.Windows.Forms;

namespace SAF
{
    static public class FNC
    {
        /// <summary>
        /// Função: Retira marcação. Ex.: 123.456./ _ 12345-6 para: 123456_123456
        /// </summary>
        static public string removeMascara(string oValor)
        {
            try
            {
                // Removes dots, slashes, hyphens, spaces and parentheses, then trims; e.g.
                // "12.345/0001-6" becomes "1234500016".
                return oValor.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Replace("(", "").Replace(")", "").Trim();
            }
            catch (Exception ex)
            {
                Gbl.Dados.logEvents.Save("Houve uma falha ao remover a máscara.\nSrc:" + ex.Source, ex);
                return oValor;
            }
        }
    }
}
