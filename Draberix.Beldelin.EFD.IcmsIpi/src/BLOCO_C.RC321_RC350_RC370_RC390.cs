/*
 * Builds the C350, C370, C390 and C321 register lists of the BLOCO_C partial class from outgoing
 * invoice data. Each DAO's Retrieve clears its shared static list and refills it with rows
 * numbered from PK 1. C350 rows come from invoices and carry their items; C370 and C390 then read
 * _RC350, so RC350DAO.Retrieve must run first, and C321 reads the _RC320 rows in the same way.
 * C350, C370 and C390 are produced only when the first EMPRESA row has PERFIL_EFD_ICMS equal to
 * "A". Each child row's FK holds its parent's PK, and failures are logged with the register name
 * and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.DB;
using Draberix.Beldelin.Param;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Classe que centraliza os registros tipo C do EFD
    /// </summary>
    public sealed partial class BLOCO_C
    {
        public class RC390DAO : IRegistroDAO
        {
            /// <summary>
            /// Groups each C350 document's items by CST, rate and CFOP into one C390 row with
            /// summed values. PK keeps counting across all documents rather than restarting per
            /// document.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_C._RC390.Clear();

                    ICMS _obj_ICMS = new ICMS();

                    EMPRESA emp = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (emp.PERFIL_EFD_ICMS.Equals("A"))
                    {
                        int _PK = 1;
                        //----------------------------
                        //FOR MAIS PESADO! FIND+SUM
                        //----------------------------
                        foreach (RC350 obj_saida in _RC350)
                        {
                            // Distinct with this lambda yields one item per CST/rate/CFOP
                            // combination; for example, items (00,18,5102), (00,18,5102) and
                            // (20,12,5102) give two groups.
                            IEnumerable<NFFATITEM> Itens = obj_saida.itens.Distinct((x, y) => x.SITTRIB == y.SITTRIB && x.ALIQICMS == y.ALIQICMS && x.CODCFOP == y.CODCFOP);
                            foreach (NFFATITEM trib in Itens)
                            {
                                // _nd gathers every item of the document that matches the
                                // representative, so the sums below cover the whole group and not
                                // just the item Distinct kept.
                                var _nd = obj_saida.itens.FindAll(i => i.SITTRIB == trib.SITTRIB && i.ALIQICMS == trib.ALIQICMS && i.CODCFOP == trib.CODCFOP);
                                RC390 _reg = new RC390();
                                _reg.PK = _PK++;
                                _reg.FK = obj_saida.PK;
                                _reg.CST_ICMS = trib.SITTRIB;
                                _reg.CFOP = trib.CODCFOP;
                                _reg.ALIQ_ICMS = trib.ALIQICMS;
                                _reg.VL_OPR = _nd.Sum(i => i.VL_OPR);
                                _reg.VL_BC_ICMS = _nd.Sum(i => i.BASEICMS);
                                _reg.VL_ICMS = _nd.Sum(i => i.VLRICMS);
                                // Adds back the reduced part of the base: with PERCREDUC 40 and
                                // BASEICMS 60, 40*60/(100-40) = 40, the amount cut from an
                                // original base of 100. An item with PERCREDUC of 100 adds zero.
                                _reg.VL_RED_BC = _nd.Sum(i => i.PERCREDUC == 100 ? 0 : (i.PERCREDUC * i.BASEICMS) / (100 - i.PERCREDUC));
                                _RC390.Add(_reg);

                                // Adds the group's ICMS to the running totals kept per CFOP, using
                                // 0 when VL_ICMS is null.
                                Globals.atualizaTotaisIcms((_reg.VL_ICMS == null ? 0 : Convert.ToDecimal(_reg.VL_ICMS)), _reg.CFOP);

                                // Records the document together with this C390 row in the ICMS
                                // object under the C390 type.
                                _obj_ICMS.addNotaOnDataSet(obj_saida, _reg, ICMS.enmTipoRegDataSet.C390);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C390", ex);
                    throw ex;
                }
            }
        }
        //---------------
        /// <summary>
        /// Registro C370 do EFD 
        /// </summary>
        //---------------
        public class RC370DAO : IRegistroDAO
        {
            /// <summary>
            /// Emits one C370 row for each item of each C350 document, with no grouping.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_C._RC370.Clear();

                    EMPRESA emp = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (emp.PERFIL_EFD_ICMS.Equals("A"))
                    {

                        int _PK = 1;
                        //---------------------------------
                        // Itens
                        //---------------------------------
                        foreach (var row in _RC350)
                        {
                            // NUM_ITEM restarts at 1 for each document, while PK counts across all
                            // documents: two documents with 2 and 3 items give NUM_ITEM 1,2 and
                            // 1,2,3, and PK 1 to 5.
                            int _num = 1;
                            foreach (var nd in row.itens)
                            {
                                RC370 _reg = new RC370();
                                _reg.PK = _PK++;
                                _reg.FK = row.PK;
                                _reg.NUM_ITEM = _num++;
                                _reg.COD_ITEM = nd.CODPROD.ToString();
                                _reg.QTD = nd.QTDE;
                                _reg.UNID = nd.UNIDADE;
                                _reg.VL_ITEM = Convert.ToDecimal(nd.VLRTOTAL);
                                // The discount is the gap between quantity times unit price and
                                // the billed total. It is taken as an absolute value, so a
                                // surcharge also shows as positive: 3 units at 10 billed 27 give
                                // 3.
                                _reg.VL_DESC = Math.Abs(Convert.ToDecimal(nd.QTDE) * Convert.ToDecimal(nd.PRECOVEND) - Convert.ToDecimal(nd.VLRTOTAL));
                                _RC370.Add(_reg);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C370", ex);
                    throw ex;
                }
            }
        }
        //---------------
        /// <summary>
        /// Registro C350 do EFD 
        /// </summary>
        //---------------
        public class RC350DAO : IRegistroDAO
        {
            #region Lazy Loading Retrieve Properties

            private IQueryable<NFFAT> _NFFAT_SAIDA_RC350;
            /// <summary>
            /// The filtered sequence of invoices whose COD_DOC_ICMS is "02" is created on first
            /// access and cached in the field, so later Retrieve calls on the same RC350DAO
            /// instance reuse it.
            /// </summary>
            private IQueryable<NFFAT> NFFAT_SAIDA_RC350
            {
                get
                {
                    if (this._NFFAT_SAIDA_RC350 == null)
                        return _NFFAT_SAIDA_RC350 = BLOCO_C.NFFAT_SAIDA.FindAll((nota) => (nota.COD_DOC_ICMS == "02"));
                    else
                        return _NFFAT_SAIDA_RC350;
                }
            }

            #endregion

            public void Retrieve()
            {
                try
                {
                    // limpando lista
                    BLOCO_C._RC350.Clear();

                    EMPRESA emp = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (emp.PERFIL_EFD_ICMS.Equals("A"))
                    {

                        int _PK = 1;
                        //---------------------------------
                        // Notas Saídas
                        //---------------------------------

                        //SAIDAS
                        foreach (NFFAT nota in NFFAT_SAIDA_RC350)
                        {
                            // Invoices with STATUS "CA" are skipped before a PK is taken, so PKs
                            // stay consecutive.
                            if (nota.STATUS.Equals("CA"))
                                continue;
                            RC350 _reg = new RC350();
                            _reg.PK = _PK++;
                            // Every C350 row points to the fixed parent key 1.
                            _reg.FK = 1;
                            // Attaches the invoice's items to the row; RC370DAO and RC390DAO read
                            // this list later.
                            _reg.itens = BLOCO_C.NFFATITEM_SAIDA.FindAll((i) => (i.IDNFFAT == nota.IDNFFAT));
                            _reg.SER = nota.SERIE;
                            _reg.SUB = nota.SUBSERIE;
                            _reg.NUM_DOC = nota.CODNOTA.ToString();
                            _reg.DT_DOC = Convert.ToDateTime(nota.DTEMISSAO);
                            // CNPJ is used only when it has exactly 14 characters; otherwise the
                            // CPF is taken, including when CLI_CNPJ is null.
                            string _doc = (nota.CLI_CNPJ != null && nota.CLI_CNPJ.Length == 14 ? nota.CLI_CNPJ : nota.CLI_CPF);
                            _reg.CNPJ_CPF = _doc;
                            _reg.VL_MERC = nota.TOTVLRMERCADORIAS;
                            _reg.VL_DOC = Convert.ToDecimal(nota.TOTVLRNOTA);
                            _reg.VL_DESC = nota.TOTVLRDESC;

                            _RC350.Add(_reg);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C350", ex);
                    throw ex;
                }
            }
        }
        //---------------
        /// <summary>
        /// Registro C321 do EFD 
        /// </summary>
        //---------------
        public class RC321DAO : IRegistroDAO
        {
            /// <summary>
            /// Groups the items of each C320 row by product code into one C321 row. Unlike the
            /// other registers here, there is no profile check.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_C._RC321.Clear();

                    int _PK = 1;
                    //---------------------------------
                    // Itens
                    //---------------------------------
                    foreach (var row in _RC320)
                    {
                        // One item per CODPROD is kept as the representative, and UNID comes from
                        // it. If items of the same product differ in unit, only that item's unit
                        // is used.
                        IEnumerable<NFFATITEM> _itens = row.itens.Distinct((x, y) => x.CODPROD == y.CODPROD);
                        foreach (var prod in _itens)
                        {
                            RC321 _reg = new RC321();
                            _reg.PK = _PK++;
                            _reg.FK = row.PK;

                            // Quantity, value, discount, ICMS base and ICMS are summed over every
                            // item of the product; for example, two lines of product 7 with QTDE 2
                            // and 3 give QTD 5.
                            var _nd = row.itens.FindAll(i => i.CODPROD == prod.CODPROD);
                            _reg.COD_ITEM = prod.CODPROD.ToString();
                            _reg.QTD = _nd.Sum(i => i.QTDE);
                            _reg.UNID = prod.UNIDADE;
                            _reg.VL_ITEM = _nd.Sum(i => Convert.ToDecimal(i.VLRTOTAL));
                            // Each line's discount is made absolute before summing, so gaps of
                            // opposite sign on two lines of the same product add up rather than
                            // cancel.
                            _reg.VL_DESC = _nd.Sum(i => Math.Abs(Convert.ToDecimal(i.QTDE) * Convert.ToDecimal(i.PRECOVEND) - Convert.ToDecimal(i.VLRTOTAL)));
                            _reg.VL_BC_ICMS = _nd.Sum(i => Convert.ToDecimal(i.BASEICMS));
                            _reg.VL_ICMS = _nd.Sum(i => Convert.ToDecimal(i.VLRICMS));
                            _RC321.Add(_reg);
                        }


                    }

                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C321", ex);
                    throw ex;
                }
            }
        }
    }
}
