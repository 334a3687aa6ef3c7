using System;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi {
    public sealed partial class BLOCO_C {
        #region DAO
        public class RC425DAO : IRegistroDAO {
            public void Retrieve() {
                try {
                    // Cleared first so a repeated run does not append to earlier results; with any
                    // other profile the list stays empty.
                    _RC425.Clear();
                    var empresa = BLOCO_0.EMPRESA.FirstOrDefault<Entity.Entities.DBSOLUS.EMPRESA>();

                    // String.Equals here is ordinal and case-sensitive, so a profile of "b" or "
                    // B" produces no item lines at all.
                    if (empresa.PERFIL_EFD_ICMS.Equals("B")) {
                        // PK runs across all _RC420 records, so item lines are numbered 1, 2, 3…
                        // for the whole run, not per parent.
                        int pk = 1;
                        foreach (var reg in _RC420) {

                            String descrAliquota = null;

                            // Maps the totalizer to the rate label stored in the consolidated
                            // items: TA..TP keep their own names and F1/I1/N1 shorten to one
                            // letter. OPNF, DT, DO, AT, AO, CAN_T and CAN_O match no case and stay
                            // null, so they get no item lines.
                            switch (reg.TOTALIZADOR) {
                                case enumTotECF.TA: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TB: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TC: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TD: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TE: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TF: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TG: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TH: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TI: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TJ: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TK: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TL: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TM: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TN: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TO: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.TP: descrAliquota = reg.TOTALIZADOR.ToString(); break;
                                case enumTotECF.F1: descrAliquota = "F"; break;
                                case enumTotECF.I1: descrAliquota = "I"; break;
                                case enumTotECF.N1: descrAliquota = "N"; break;
                            }

                            if (!String.IsNullOrEmpty(descrAliquota)) {
                                // reg.FK is the PK of the _RC405 record the C420 line belongs to,
                                // so items are matched per RC405 record and rate label; no match
                                // yields no lines.
                                var lstConsolidado = itensMapaResumoConsolidados.FindAll(i => i.FK == reg.FK && i.DESCRALIQ == descrAliquota);

                                foreach (var consolidado in lstConsolidado) {
                                    // FK points at the parent _RC420 record's PK, not at the RC405
                                    // key used in the search above.
                                    var registro = new RC425() {
                                        PK = pk++,
                                        FK = reg.PK,
                                        COD_ITEM = consolidado.COD_ITEM.ToString(),
                                        QTD = consolidado.QTD
                                    };

                                    // CODPROD is compared as text with COD_ITEM; when no product
                                    // matches, UNID is simply left unset.
                                    var produto = Globals.DBSOLUSQueries.CDPRODUTOSMOVIMENTADOSQuery.FirstOrDefault(p => p.CODPROD.ToString() == consolidado.COD_ITEM);

                                    if (produto != null)
                                        registro.UNID = produto.UNIDADE;

                                    registro.VL_ITEM = consolidado.VL_ITEM;

                                    _RC425.Add(registro);
                                }
                            }

                        }
                        // Released after use, so a later run with profile "B" needs the list
                        // refilled before it is called again.
                        itensMapaResumoConsolidados = null;
                    }
                }
                catch (Exception ex) {
                    // Failures are logged under the register name and passed on to the caller.
                    Globals.log.Save("Exceção Registro C425", ex);
                    throw ex;
                }
            }
        }
        #endregion
    }
}
