using Draberix.Database;
using Draberix.Dialog;

namespace Draberix.Security
{
    /// <summary>
    /// Stand-in for the licence check: there is no licence here and none is made, so the check
    /// always refuses, with its message, and the program ends.
    /// </summary>
    public static class ReleaseVersion
    {
        public static bool Release(DatabaseConnection db)
        {
            Msg.Warning("Não foi encontrada uma licença válida para este sistema. O sistema será encerrado.");
            return false;
        }
    }
}
