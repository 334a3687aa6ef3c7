/*
 * Builds the C300 summary records from outgoing invoices, but only when the first company's EFD
 * ICMS profile is "B" or "C". Invoices are grouped by emission date, series and subseries. Each
 * group becomes one record with a sequential PK from 1 and FK fixed at 1, and its emitted and
 * cancelled invoices are kept apart. The cancelled lists are read later by the C310 step, so this
 * Retrieve has to run first.
 */
using System;
using System.Linq;
using Draberix.Beldelin.Param.AccessData;

// NOTAS FISCAIS NAO TEM NUMEROS SEQUENCIAIS
// FK BLOCO C300 IGUAL A 1

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C 
    {
        public partial class RC300DAO : IRegistroDAO
        {
            #region IRegistroDAO Members
            public void Retrieve()
            {
                try
                {
                    // Clearing first keeps repeated calls from piling up records; with any other
                    // profile the list simply stays empty.
                    _RC300.Clear();

                    Entity.Entities.DBSOLUS.EMPRESA emp = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (emp.PERFIL_EFD_ICMS.Equals("B") ||  //- Perfil "B" - 2008 Atividade: Industrial ou equiparado a industrial
                        emp.PERFIL_EFD_ICMS.Equals("C"))    //- Perfil "C" - 2008 Atividade: Atacadista
                    {

                        var distincts = NFFAT_SAIDA_RC300.Distinct((x, y) =>
                            {
                                return (x.DTEMISSAO == y.DTEMISSAO) && (x.SERIE == y.SERIE) && (x.SUBSERIE == y.SUBSERIE);
                            });

                        int localPK = 1; // FK bloco c300 sera sempre 1
                        foreach (var data in distincts)
                        {
                            IQueryable<Entity.Entities.DBSOLUS.SAF.NFFAT> lstFilterByDistincts = NFFAT_SAIDA_RC300.FindAll(n => n.DTEMISSAO == data.DTEMISSAO &&
                                n.SERIE == data.SERIE && n.SUBSERIE == data.SUBSERIE);

                            // The number range spans every invoice of the group, cancelled ones
                            // included: invoices 101 to 105 with 103 cancelled give NUM_DOC_INI
                            // "101" and NUM_DOC_FIN "105".
                            RC300 reg = new RC300
                            {
                                PK = localPK++,
                                FK = 1,
                                notasEmitidas   = lstFilterByDistincts.FindAll(n => n.STATUS != "CA"),
                                notasCanceladas = lstFilterByDistincts.FindAll(n => n.STATUS == "CA"),
                                COD_MOD = "02",
                                SER = data.SERIE,
                                SUB = data.SUBSERIE,
                                NUM_DOC_INI = lstFilterByDistincts.Min(n => n.CODNOTA).ToString(),
                                NUM_DOC_FIN = lstFilterByDistincts.Max(n => n.CODNOTA).ToString(),
                                DT_DOC = data.DTEMISSAO.Value
                            };
                            // Only emitted invoices count toward the value, so in that example it
                            // is the sum of 101, 102, 104 and 105.
                            reg.VL_DOC = reg.notasEmitidas.Sum(n => n.TOTVLRNOTA).Value;

                            _RC300.Add(reg);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Logs and rethrows, so the caller stops instead of going on with an
                    // incomplete list.
                    Globals.log.Save("Exceção Registro C300", exception);
                    throw exception;
                }
            }


            #endregion
        }
    }
}
