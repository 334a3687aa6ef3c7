// Namespaces of this part that some file names in a using directive but takes no type from.
namespace Draberix.Beldelin.EFD.IcmsIpi.BLL.DAO.Cache { internal static class Marcador { } }
namespace Draberix.Beldelin.EFD.IcmsIpi.DAL.Interfaces { internal static class Marcador { } }
namespace Draberix.Beldelin.EFD.IcmsIpi.DAO.BLOCO_B { internal static class Marcador { } }
namespace Draberix.Beldelin.EFD.IcmsIpi.Functions.EFD_IPI { internal static class Marcador { } }
namespace Draberix.Beldelin.EFD.IcmsIpi.GestaoRegistros { internal static class Marcador { } }
namespace Draberix.Beldelin.EFD.IcmsIpi.Web_References.WS_SPED_SP { internal static class Marcador { } }
