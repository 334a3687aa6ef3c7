/*
 * Export settings saved as XML by Contamatic: output folder (DiretorioPadrao), the Contabilidade
 * and Contribuinte flags, and Apelido, the prefix that names generated files.
 */
#region NameSpaces

using System;
using System.Windows.Forms;

#endregion

namespace SAF
{
    [Serializable]
    public class ConfigContamatic
    {
        // Configurações
        #region Configurações

        public ConfigContamatic()
        {
        }

        // Propriedades
        public string DiretorioPadrao { get; set; }
        public bool Contabilidade { get; set; }
        public bool Contribuinte { get; set; }
        public string Apelido { get; set; }

        #endregion
    }
}
