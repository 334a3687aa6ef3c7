using Draberix.Database;
using Draberix.Functions.LogEvent;
using Draberix.Beldelin.EFD.IcmsIpi.Functions.EFD_IPI;
using Draberix.Functions;
using System.Windows.Forms;

using Draberix.Beldelin.EFD.IcmsIpi.DO.BLOCO_E;
using Draberix.Beldelin.Entity.BeldelinEntities;

namespace Draberix.Beldelin.EFD.IcmsIpi.DAO.BLOCO_E 
{
    sealed partial class BLOCO_E
    {
        #region " DAO de Registro E.110 : Apuração do ICMS/IPI  "

        #region " Registro RE311 : Ajuste do Serviço 3 "

        public partial class RE311DAO : IRegistroDAO
        {
        }//Fim RE311DAO
        #endregion

        #region " Registro RE312 : Processo Relacionado ao Ajuste do Serviço 3 "

        public partial class RE312DAO : IRegistroDAO
        {
        }//Fim RE312DAO

        #endregion

        #endregion
    }//Fim Classe BLOCO_E
}
