using System.Collections.Generic;

namespace Draberix.FIT
{
    /// <summary>
    /// The messages of the invoices a run could not write; a new FIT starts it empty.
    /// </summary>
    public static class FIT_Erros
    {
        public static List<string> lstErros = new List<string>();
    }
}
