using System.Windows.Forms;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    /// <summary>
    /// Editor of the document type of the entry notes ("Nota de Entrada" tab).
    /// </summary>
    public class ucTipoDocumento : UserControl
    {
    }

    /// <summary>
    /// Editor of the NF-e access keys of the entry notes ("Nota de Entrada" tab).
    /// </summary>
    public class ucChaveAcesso : UserControl
    {
    }

    /// <summary>
    /// Editor of the ECF that issued each sale ("Identifica ECF" tab).
    /// </summary>
    public class ucDeterminaEcf : UserControl
    {
    }
}
