// Namespaces the main window names in using directives but takes no type from.
namespace Draberix.Beldelin.EFD.PisCofins.UI.Controls { internal static class Marcador { } }
namespace SAF.EFD_PIS_COFINS { internal static class Marcador { } }
