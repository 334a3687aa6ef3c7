/*
 * Supplies the C500 step with the incoming invoices whose COD_DOC_ICMS is "06", "29" or "28".
 */
using System.Linq;
using Draberix.Beldelin.Param.AccessData;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
       public sealed partial class BLOCO_C
    {
        public partial class RC500DAO : IRegistroDAO
        {
            #region Atributos soltos
            IQueryable<Entity.Entities.DBSOLUS.SAF.NFENTRADA> _NFENTRADA_ENERGIA_AGUA_GAS_RC500;
            IQueryable<Entity.Entities.DBSOLUS.SAF.NFENTRADA> NFENTRADA_ENERGIA_AGUA_GAS_RC500
            {
                get
                {
                    // The filter is built on the first read and cached, so later reads return that
                    // same query even if NFENTRADA is replaced afterwards.
                    if (_NFENTRADA_ENERGIA_AGUA_GAS_RC500 == null)
                        return (_NFENTRADA_ENERGIA_AGUA_GAS_RC500 = NFENTRADA.FindAll(nota => nota.COD_DOC_ICMS == "06" || nota.COD_DOC_ICMS == "29" || nota.COD_DOC_ICMS == "28"));
                    else
                        return _NFENTRADA_ENERGIA_AGUA_GAS_RC500;
                }
            }
            #endregion
        }
    }
}
