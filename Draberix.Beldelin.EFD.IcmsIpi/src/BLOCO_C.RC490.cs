/*
 * For each C405 record, sums that day's non-cancelled sale items of the same ECF by CST, CFOP and
 * ICMS rate, then turns the sums into C490 records through geraRegistro. It also finds the first
 * and last COO of the day for that ECF and passes them along with every record. Items fall into
 * three sets by the last two characters of their CST: those listed in tribZerar, which are merged
 * across rates, those in tribNaoZerar, and all others. PK runs on across every map, and each
 * record also feeds the global ICMS totals and the coupon data set.
 */
using System;
using Draberix.Beldelin.Param.AccessData;
using tribIcms = Draberix.Beldelin.Entity.Entities.DBSOLUS;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        public class RC490DAO : IRegistroDAO
        {
            /// <summary>
            /// One ICMS instance serves every record this DAO generates.
            /// </summary>
            ICMS icms = new ICMS();

            #region IRegistroDAO Members

            public void Retrieve()
            {
                try
                {
                    _RC490.Clear();

                    int localPK = 1;
                    IQueryable<tribIcms.VDAPDVITEMICMS> NotasRC490;
                    IQueryable<Entity.Entities.DBSOLUS.VDAPDV> coo;
                    string cooInicial, cooFinal;

                    // Reads _RC405 as filled by the C405 step; if that step has not run, no C490
                    // records come out.
                    for (int indice = 0; indice < _RC405.Count(); indice++)
                    {
                        RC405 mapa = _RC405[indice];

                        // The SQL groups by CST, CFOP and rate, so each returned row is already a
                        // unique triple carrying its summed net value and base. The ECF is matched
                        // by serial number, or by PDV code when the serial is blank.
                        NotasRC490 = Globals.DBSOLUS.CreateQueryableObject<tribIcms.VDAPDVITEMICMS>(
                            " SELECT I.CSTICMS, I.CODCFOP, I.PERCICMS, SUM(I.TOTALITEMLIQ) AS TOTALITEMLIQ, SUM(I.BASEICMS) AS BASEICMS" +
                            " FROM VDAPDVITEM I " +
                            " INNER JOIN VDAPDV V ON V.IDVDAPDV = I.IDVDAPDV " +
                            " WHERE V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND " +
                            " I.CANCELADO = 'N' AND " +
                            " V.DTMOVTO = " + mapa.DT_DOC.ToDateString().AsQuoted() +
                            (string.IsNullOrEmpty(mapa.NUMSERIEECF) ? "AND V.CODPDV = " + mapa.CODPDV :
                            " AND V.NUMSERIEECF = '" + mapa.NUMSERIEECF.Replace("'", "''") + "' ") +
                            " GROUP BY I.CSTICMS, I.CODCFOP, I.PERCICMS " +
                            " ORDER BY I.CSTICMS, I.CODCFOP, I.PERCICMS");

                        // Lowest COO of the day for this ECF among sales with movement 100 and
                        // type 1.
                        coo = Globals.DBSOLUS.CreateQueryableObject<Entity.Entities.DBSOLUS.VDAPDV>(
                            " SELECT *  FROM VDAPDV V " +
                            " WHERE V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND " +
                            " V.DTMOVTO = " + mapa.DT_DOC.ToDateString().AsQuoted() +
                            (string.IsNullOrEmpty(mapa.NUMSERIEECF) ? "AND V.CODPDV = " + mapa.CODPDV :
                            " AND V.NUMSERIEECF = '" + mapa.NUMSERIEECF.Replace("'", "''") + "'") +
                            " ORDER BY COO");

                        //Caso nao tenha encontrado nenhum COO de venda, tenta sem filtrar o movimento
                        if (coo.Count() == 0)
                        {
                            // The second try keeps the ECF filter but drops the movement and type
                            // filters.
                            coo = Globals.DBSOLUS.CreateQueryableObject<Entity.Entities.DBSOLUS.VDAPDV>(
                            " SELECT *  FROM VDAPDV V " +
                            " WHERE V.DTMOVTO = " + mapa.DT_DOC.ToDateString().AsQuoted() +
                            (string.IsNullOrEmpty(mapa.NUMSERIEECF) ? "AND V.CODPDV = " + mapa.CODPDV :
                            " AND V.NUMSERIEECF = '" + mapa.NUMSERIEECF.Replace("'", "''") + "'") +
                            " ORDER BY COO");
                        }
                        //Caso ainda nao tenha encontrado nenhum COO, tenta apenas pela data do movimento
                        if (coo.Count() == 0)
                        {
                            // The last try ignores the ECF too, so the COO may come from any
                            // register on that date.
                            coo = Globals.DBSOLUS.CreateQueryableObject<Entity.Entities.DBSOLUS.VDAPDV>(
                            " SELECT *  FROM VDAPDV V " +
                            " WHERE V.DTMOVTO = " + mapa.DT_DOC.ToDateString().AsQuoted() +
                            " ORDER BY COO");
                        }
                        // With no row at all, the initial COO is "0".
                        cooInicial = coo == null
                            ? "0" : coo.Count() == 0
                            ? "0" : coo.FirstOrDefault().COO.ToString();

                        // The same three-step fallback runs again, sorted descending, so the first
                        // row holds the highest COO.
                        coo = Globals.DBSOLUS.CreateQueryableObject<Entity.Entities.DBSOLUS.VDAPDV>(
                            " SELECT *  FROM VDAPDV V " +
                            " WHERE V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND " +
                            " V.DTMOVTO = " + mapa.DT_DOC.ToDateString().AsQuoted() +
                            (string.IsNullOrEmpty(mapa.NUMSERIEECF) ? "AND V.CODPDV = " + mapa.CODPDV :
                            " AND V.NUMSERIEECF = '" + mapa.NUMSERIEECF.Replace("'", "''") + "'") +
                            " ORDER BY COO DESC");

                        //Caso nao tenha encontrado nenhum COO de venda, tenta sem filtrar o movimento
                        if (coo.Count() == 0)
                        {
                            coo = Globals.DBSOLUS.CreateQueryableObject<Entity.Entities.DBSOLUS.VDAPDV>(
                            " SELECT *  FROM VDAPDV V " +
                            " WHERE V.DTMOVTO = " + mapa.DT_DOC.ToDateString().AsQuoted() +
                            (string.IsNullOrEmpty(mapa.NUMSERIEECF) ? "AND V.CODPDV = " + mapa.CODPDV :
                            " AND V.NUMSERIEECF = '" + mapa.NUMSERIEECF.Replace("'", "''") + "'") +
                            " ORDER BY COO DESC");
                        }
                        //Caso ainda nao tenha encontrado nenhum COO, tenta apenas pela data do movimento
                        if (coo.Count() == 0)
                        {
                            coo = Globals.DBSOLUS.CreateQueryableObject<Entity.Entities.DBSOLUS.VDAPDV>(
                            " SELECT *  FROM VDAPDV V " +
                            " WHERE V.DTMOVTO = " + mapa.DT_DOC.ToDateString().AsQuoted() +
                            " ORDER BY COO DESC");
                        }
                        // For example, sales with COO 10 to 57 that day give cooInicial "10" and
                        // cooFinal "57".
                        cooFinal = coo == null
                            ? "0" : coo.Count() == 0
                            ? "0" : coo.FirstOrDefault().COO.ToString();

                        //*************************** NAO TRIBUTADO *********************
                        // Itens com CST_ICMS nao tributados - ZERAR A ALIQUOTA
                        //***************************************************************

                        IQueryable<tribIcms.VDAPDVITEMICMS> ItensZerar =
                            NotasRC490.FindAll(i => i.CSTICMS.Length > 1 ? tribZerar.Exists(t => t.Equals(i.CSTICMS.Substring(i.CSTICMS.Length - 2))) : false);

                        // CSTs shorter than two characters never match either list. Rows in
                        // tribZerar are merged by CST and CFOP only: two rows with the same CST
                        // and CFOP at different rates, with values 100 and 50, become one record
                        // with VL_OPR 150.
                        var distincts = ItensZerar.Distinct((x, y) =>
                            {
                                return (x.CSTICMS == y.CSTICMS) && (x.CODCFOP == y.CODCFOP);
                            });

                        foreach (tribIcms.VDAPDVITEMICMS item in distincts)
                        {
                            // Overwrites the representative row's value with the group sum, so
                            // geraRegistro sees the merged total.
                            item.TOTALITEMLIQ = ItensZerar.Where(z => z.CSTICMS == item.CSTICMS && z.CODCFOP == item.CODCFOP).Sum(z => z.TOTALITEMLIQ);
                            geraRegistro(item, ref localPK, mapa, cooInicial, cooFinal);
                        }

                        IQueryable<tribIcms.VDAPDVITEMICMS> ItensNaoZerar =
                            NotasRC490.FindAll(i => i.CSTICMS.Length > 1 ? tribNaoZerar.Exists(t => t.Equals(i.CSTICMS.Substring(i.CSTICMS.Length - 2))) : false);

                        // Here the rate stays part of the key, and because the SQL already grouped
                        // by it, each row yields its own record.
                        distincts = ItensNaoZerar.Distinct((x, y) =>
                            {
                                return (x.CSTICMS == y.CSTICMS) && (x.CODCFOP == y.CODCFOP) && (x.PERCICMS == y.PERCICMS);
                            });

                        foreach (tribIcms.VDAPDVITEMICMS item in distincts)
                        {
                            geraRegistro(item, ref localPK, mapa, cooInicial, cooFinal);
                        }

                        // The rest are rows whose CST appears in neither set, including CSTs too
                        // short to test; they also give one record per row.
                        IQueryable<tribIcms.VDAPDVITEMICMS> outrasTribs =
                            NotasRC490.FindAll(i => ItensZerar.Exists(z => z.CSTICMS == i.CSTICMS) == false &&
                                ItensNaoZerar.Exists(n => n.CSTICMS == i.CSTICMS) == false);

                        distincts = outrasTribs.Distinct((x, y) =>
                        {
                            return (x.CSTICMS == y.CSTICMS) && (x.CODCFOP == y.CODCFOP) && (x.PERCICMS == y.PERCICMS);
                        });

                        foreach (tribIcms.VDAPDVITEMICMS item in distincts)
                        {
                            geraRegistro(item, ref localPK, mapa, cooInicial, cooFinal);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Globals.log.Save("Exceção Registro C490", exception);
                    throw exception;
                }
            }

            /// <summary>
            /// Builds one C490 record from a summed row and takes its rate, base and ICMS value
            /// from avaliaCST_PDV. It then adds the ICMS value to the global totals of the record's
            /// CFOP and registers the record with the map's COO range. The ref PK is advanced for
            /// the caller, so numbering continues across calls.
            /// </summary>
            private void geraRegistro(tribIcms.VDAPDVITEMICMS item, ref int pk, RC405 rc405, string cooInicial, string cooFinal)
            {
                try
                {
                    RC490 reg = new RC490
                    {
                        PK = pk++,
                        FK = rc405.PK,
                        CST_ICMS = item.CSTICMS,
                        CFOP = item.CODCFOP,
                        VL_OPR = item.TOTALITEMLIQ
                    };

                    decimal? aliquota = new decimal?(0),
                    base_icms = new decimal?(0),
                    vlr_icms = new decimal?(0);

                    icms.avaliaCST_PDV(item, out aliquota, out base_icms, out vlr_icms);

                    reg.ALIQ_ICMS = aliquota;
                    reg.VL_BC_ICMS = base_icms;
                    reg.VL_ICMS = vlr_icms;

                    _RC490.Add(reg);

                    // A missing ICMS value counts as zero in the totals.
                    Globals.atualizaTotaisIcms(
                        (reg.VL_ICMS.HasValue == false ? 0 : Convert.ToDecimal(reg.VL_ICMS)),
                        reg.CFOP);

                    // Called after the record is in _RC490, with the parent C405 and the COO
                    // bounds found by Retrieve.
                    icms.addCupomOnDataSet(rc405, reg, cooInicial, cooFinal);
                }
                catch (Exception exception)
                {
                    // Logged here and again by Retrieve's catch, because the rethrow reaches it.
                    Globals.log.Save("Exceção Registro C490 - geraRegistro", exception);
                    throw exception;
                }
            }
            #endregion
        }
    }
}
