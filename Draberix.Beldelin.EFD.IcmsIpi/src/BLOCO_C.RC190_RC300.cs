/*
 * Builds the C190 analytical summaries for each C100 document from its invoice items, then copies
 * their totals back onto the parent C100. Retrieve walks the shared _RC100 list. It picks items
 * from the entry-invoice or billing-invoice query by the document's table type and groups them by
 * tax situation, CFOP and ICMS rate. Each group goes to geraRegistroNFEntrada or
 * geraRegistroNFFat, which either append a new RC190 to the shared _RC190 list or merge it into
 * one with the same parent, CST, CFOP and rate. Every generated group also feeds the global ICMS
 * totals and a dataset entry that carries the participant from BLOCO_0._R0150. RC300DAO lazily
 * caches the NFFAT_SAIDA notes whose COD_DOC_ICMS is "02".
 */
#region [ Usings ]

using System;
using System.Collections.Generic;
using Draberix.LogEvents;
using Draberix.CalcEquations;
using Draberix.Class;
using Draberix.Database.SqlClient;
using Draberix.Beldelin;
using Draberix.Beldelin.Entity;
using Draberix.Beldelin.Entity.Entities.Database;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.Entity.Entities.Sped.IcmsIpi.EFDIcmsIpi.C100;
using System.Linq;
using Draberix.Beldelin.Param;
using Draberix.LinqExtensions;
using Draberix.ExtensionMethods;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;

#endregion

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {

        /// <summary>
        /// Reads _RC100 and rebuilds _RC190, so _RC100 must already be filled when Retrieve runs.
        /// </summary>
        public class RC190DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    // Clearing first makes each call rebuild every summary rather than add to the
                    // summaries of an earlier run.
                    _RC190.Clear();

                    for (int idx = 0; idx < _RC100.Count(); idx++)
                    {
                        RC100 RC100 = _RC100[idx];

                        // Per-document PK counter, passed by ref to the generators, so summary PKs
                        // restart at 1 for every C100 and are distinct only together with FK.
                        int index = 1;
                        if (RC100.TABELA_NOTA == TipoNota.NFENTRADA)
                        {
                            // CRIAR TABELA A PARTIR DE CONSULTA

                            if ((RC100.COD_SIT == 2 || RC100.COD_SIT == 3) || (RC100.COD_SIT == 4 || RC100.COD_SIT == 5) && RC100.COD_MOD == "55")
                                continue;

                            var nfEntItens = Globals.DBSOLUSQueries.NFENTRADAITEMQuery.FindAll(i => i.IDENF == RC100.ID_TABELA);
                            // Keeps one representative item per combination of output tax
                            // situation, entry CFOP and credit rate rounded to 2 places; for
                            // example, rates 18.004 and 17.996 both round to 18.00 and fall into
                            // the same group.
                            var tabCst = nfEntItens.Distinct((x, y) => x.SITTRIBSAIDA == y.SITTRIBSAIDA && x.CFOP_ENTRADA == y.CFOP_ENTRADA &&
                                ConvertValue.ToDecimal(x.PERCICMSCR, enmCalcType.Round, 2) == ConvertValue.ToDecimal(y.PERCICMSCR, enmCalcType.Round, 
                                2));

                            foreach (var trib in tabCst)
                            {
                                // Uses the same three-field test with the same rounding as the
                                // grouping step, so every item lands in exactly the group its
                                // representative stands for.
                                var tributacao = nfEntItens.FindAll(i =>
                                    i.SITTRIBSAIDA == trib.SITTRIBSAIDA &&
                                    i.CFOP_ENTRADA == trib.CFOP_ENTRADA &&
                                    ConvertValue.ToDecimal(i.PERCICMSCR, enmCalcType.Round, 2) == ConvertValue.ToDecimal(trib.PERCICMSCR, 
                                    enmCalcType.Round, 2));

                                geraRegistroNFEntrada(trib, tributacao, ref index, RC100);
                            }
                        }

                        else if (RC100.TABELA_NOTA == TipoNota.NFFAT)
                        {
                            // Query da NFFATITEM                        

                            if ((RC100.COD_SIT == 2 || RC100.COD_SIT == 3) || (RC100.COD_SIT == 4 || RC100.COD_SIT == 5) && RC100.COD_MOD == "55")
                                continue;

                            var nfFatItens = Globals.DBSOLUSQueries.NFFATITEMQuery.FindAll(i => i.IDNFFAT == RC100.ID_TABELA);
                            // Unlike entry invoices, billing items are grouped on the exact
                            // ALIQICMS value, with no rounding.
                            var tabCst = nfFatItens.Distinct((x, y) => x.SITTRIB == y.SITTRIB && x.ALIQICMS == y.ALIQICMS && x.CODCFOP == y.CODCFOP);

                            foreach (var trib in tabCst)
                            {
                                var tributacao = nfFatItens.FindAll(i =>
                                    i.SITTRIB == trib.SITTRIB &&
                                    i.ALIQICMS == trib.ALIQICMS &&
                                    i.CODCFOP == trib.CODCFOP);

                                geraRegistroNFFat(trib, tributacao, ref index, RC100);
                            }
                        }

                        // Gathers the summaries just produced or merged for this document, so the
                        // C100 totals reflect every group.
                        var RC190s = _RC190.FindAll(r => r.FK == RC100.PK);
                        if (RC190s != null && RC190s.Count() > 0)
                        {
                            decimal? TBCICMS = RC190s.Sum(f => f.VL_BC_ICMS);
                            decimal? TICMS = RC190s.Sum(f => f.VL_ICMS);
                            decimal? TBCICMSST = RC190s.Sum(f => f.VL_BC_ICMS_ST);
                            decimal? TICMSST = RC190s.Sum(f => f.VL_ICMS_ST);

                            // The updated C100 is written back at the position found here.
                            int index2 = _RC100.FindIndex(r => r.PK == RC100.PK);
                            if (index2 != -1)
                            {
                                RC100 RC100_1 = _RC100[index2];
                                RC100_1.VL_BC_ICMS = TBCICMS;
                                RC100_1.VL_ICMS = TICMS;
                                RC100_1.VL_BC_ICMS_ST = TBCICMSST;
                                RC100_1.VL_ICMS_ST = TICMSST;

                                // A document is given COD_SIT 8 only when every summary has CFOP
                                // 5929 or 6929; with three summaries all 5929 the count is 3 of 3,
                                // but one 5102 among them leaves COD_SIT unchanged.
                                int TCountF = RC190s.Count(f => f.CFOP == "5929" || f.CFOP == "6929");
                                if (TCountF > 0 && TCountF == RC190s.Count())
                                {
                                    RC100_1.COD_SIT = 8;
                                }

                                _RC100[index2] = RC100_1;
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged under the register name and then rethrown to the
                    // caller.
                    Globals.log.Save("Exceção Registro C190", ex);
                    throw ex;
                }
            }

            /// <summary>
            /// Shared helper used by both generators to evaluate CST values and to add summaries to
            /// the dataset.
            /// </summary>
            ICMS icms = new ICMS();
            /// <summary>
            /// Turns one group of entry-invoice items into a C190 summary, merging it into an
            /// existing summary of the same document when the key matches.
            /// </summary>
            private void geraRegistroNFEntrada(NFENTRADAITEM tributacao, IEnumerable<NFENTRADAITEM> itensTrib, ref int pk, RC100 rC100)
            {
                try
                {
                    var rc190 = new RC190();

                    // Consumes the next PK; it is handed back at the merge branch when no new
                    // record is added.
                    rc190.PK = pk++;
                    rc190.FK = rC100.PK;
                    // CSTs shorter than three characters are zero-padded, e.g. "40" becomes "040",
                    // which can make two groups share a key and merge below.
                    rc190.CST_ICMS = tributacao.SITTRIBSAIDA.Length >= 3 ? tributacao.SITTRIBSAIDA : tributacao.SITTRIBSAIDA.ToInt32().ToString("000");
                    rc190.CFOP = tributacao.CFOP_ENTRADA.ToString();

                    rc190.VL_OPR = itensTrib.Sum(i => i.VL_OPR);
                    decimal? ALIQ_ICMS = 0, VL_BC_ICMS = 0, VL_ICMS = 0, VL_RED_BC = 0;

                    // The ICMS rate, base, amount and reduced base are all derived from the
                    // group's items by the helper.
                    icms.avaliaCST_SGM(itensTrib, out ALIQ_ICMS, out VL_BC_ICMS, out VL_ICMS, out VL_RED_BC, false);


                    rc190.ALIQ_ICMS = ALIQ_ICMS;
                    rc190.VL_BC_ICMS = VL_BC_ICMS;
                    rc190.VL_ICMS = VL_ICMS;
                    try
                    {
                        rc190.VL_RED_BC = VL_RED_BC;
                    }
                    catch
                    {
                        rc190.VL_RED_BC = 0;
                    }
                    // Entry summaries carry no ICMS-ST or IPI values.
                    rc190.VL_BC_ICMS_ST = 0;
                    rc190.VL_ICMS_ST = 0;
                    rc190.VL_IPI = 0;

                    // Agrupamento de RC190

                    int index = _RC190.FindIndex(r => r.FK == rc190.FK && r.CST_ICMS == rc190.CST_ICMS && r.CFOP == rc190.CFOP && r.ALIQ_ICMS == rc190.ALIQ_ICMS);
                    // Matches on parent, CST, CFOP and the rate returned by the helper, which can
                    // differ from the rounded credit rate used for grouping, so several groups may
                    // merge into one summary.
                    if (index != -1)
                    {
                        var rc190_1 = _RC190[index];

                        rc190_1.VL_OPR = rc190_1.VL_OPR + rc190.VL_OPR;
                        rc190_1.VL_BC_ICMS = rc190_1.VL_BC_ICMS + rc190.VL_BC_ICMS;
                        rc190_1.VL_ICMS = rc190_1.VL_ICMS + rc190.VL_ICMS;
                        rc190_1.VL_BC_ICMS_ST = rc190_1.VL_BC_ICMS_ST + rc190.VL_BC_ICMS_ST;
                        rc190_1.VL_ICMS_ST = rc190_1.VL_ICMS_ST + rc190.VL_ICMS_ST;
                        rc190_1.VL_RED_BC = rc190_1.VL_RED_BC + rc190.VL_RED_BC;
                        rc190_1.VL_IPI = rc190_1.VL_IPI + rc190.VL_IPI;

                        _RC190[index] = rc190_1;

                        // Returns the unused PK so the next new summary keeps consecutive
                        // numbering.
                        pk = pk - 1;
                    }
                    else
                    {
                        _RC190.Add(rc190);
                    }

                    // Totals are updated with this group's own ICMS, so merged groups each add
                    // their share once.
                    Globals.atualizaTotaisIcms(rc190.VL_ICMS == null ? 0M
                            : Convert.ToDecimal(rc190.VL_ICMS),
                            rc190.CFOP);

                    // FirstOrDefault yields null when no 0150 participant has the document's
                    // COD_PART.
                    var Participante = BLOCO_0._R0150.FirstOrDefault(r => r.COD_PART == rC100.COD_PART);
                    // The dataset receives this group's summary, not the merged list entry.
                    icms.addNotaOnDataSet(rC100,
                                          rc190,
                                          BLL.Rules.ICMS.enmTipoRegDataSet.C190, Participante);
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C190 - geraRegistroNFEntrada", ex);
                    throw ex;
                }
            }

            /// <summary>
            /// Turns one group of billing-invoice items into a C190 summary, with the same PK and
            /// merge handling as the entry-invoice path.
            /// </summary>
            private void geraRegistroNFFat(NFFATITEM tributacao, IEnumerable<NFFATITEM> itensTrib, ref int pk, RC100 rC100)
            {
                try
                {
                    var rc190 = new RC190();

                    rc190.PK = pk++;
                    rc190.FK = rC100.PK;
                    // Billing CSTs are used as stored, without padding.
                    rc190.CST_ICMS = tributacao.SITTRIB;
                    rc190.CFOP = tributacao.CODCFOP.ToString();

                    rc190.VL_OPR = itensTrib.Sum(i => i.VL_OPR);
                    decimal? ALIQ_ICMS = 0, VL_BC_ICMS = 0, VL_ICMS = 0;

                    icms.avaliaCST_SCF(itensTrib, out ALIQ_ICMS, out VL_BC_ICMS, out VL_ICMS);
                    rc190.ALIQ_ICMS = ALIQ_ICMS;
                    rc190.VL_BC_ICMS = VL_BC_ICMS;
                    rc190.VL_ICMS = VL_ICMS;
                    rc190.VL_BC_ICMS_ST = 0;
                    rc190.VL_ICMS_ST = 0;
                    try
                    {
                        // Recovers the amount cut from the base: with PERCREDUC 40 and BASEICMS
                        // 60, 40*60/(100-40) = 40, the part removed from a full base of 100; at
                        // 100 or more the divisor is 1.
                        rc190.VL_RED_BC = itensTrib.Sum(i => (i.PERCREDUC * i.BASEICMS) / (i.PERCREDUC >= 100 ? 1 : (decimal)100 - i.PERCREDUC));
                    }
                    catch
                    {
                        rc190.VL_RED_BC = 0;
                    }

                    // IPI is kept on a new summary and is added when merging into an existing
                    // one.
                    rc190.VL_IPI = itensTrib.Sum(i => i.VLRIPI);

                    // Agrupamento de RC190

                    int index = _RC190.FindIndex(r => r.FK == rc190.FK &&
                        r.CST_ICMS == rc190.CST_ICMS &&
                        r.CFOP == rc190.CFOP &&
                        r.ALIQ_ICMS == rc190.ALIQ_ICMS);

                    // Same merge key as the entry path; IPI is added only in this branch.
                    if (index != -1)
                    {
                        var rc190_1 = _RC190[index];
                        rc190_1.VL_OPR = rc190_1.VL_OPR + rc190.VL_OPR;
                        rc190_1.VL_BC_ICMS = rc190_1.VL_BC_ICMS + rc190.VL_BC_ICMS;
                        rc190_1.VL_ICMS = rc190_1.VL_ICMS + rc190.VL_ICMS;
                        rc190_1.VL_BC_ICMS_ST = rc190_1.VL_BC_ICMS_ST + rc190.VL_BC_ICMS_ST;
                        rc190_1.VL_ICMS_ST = rc190_1.VL_ICMS_ST + rc190.VL_ICMS_ST;
                        rc190_1.VL_RED_BC = rc190_1.VL_RED_BC + rc190.VL_RED_BC;
                        rc190_1.VL_IPI = rc190_1.VL_IPI + rc190.VL_IPI;

                        _RC190[index] = rc190_1;

                        // Gives back the PK consumed above because the group was merged.
                        pk = pk - 1;
                    }
                    else
                    {
                        _RC190.Add(rc190);
                    }

                    Globals.atualizaTotaisIcms(rc190.VL_ICMS == null ? 0M
                            : Convert.ToDecimal(rc190.VL_ICMS),
                            rc190.CFOP);

                    // ICMS-ST totals are updated too, although this path sets VL_ICMS_ST to 0.
                    Globals.atualizaTotalIcmsST(rc190.VL_ICMS_ST == null ? 0M
                            : Convert.ToDecimal(rc190.VL_ICMS_ST),
                            rc190.CFOP);

                    var Participante = BLOCO_0._R0150.FirstOrDefault(r => r.COD_PART == rC100.COD_PART);
                    icms.addNotaOnDataSet(rC100, 
                                          rc190, 
                                          BLL.Rules.ICMS.enmTipoRegDataSet.C190, Participante);
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C190 - geraRegistroNFFat", ex);
                    throw ex;
                }
            }
        }

        public partial class RC300DAO : IRegistroDAO
        {
            /// <summary>
            /// Backing field for the cached query; it stays null until the property is first read.
            /// </summary>
            private IQueryable<NFFAT> _NFFAT_SAIDA_RC300;
            /// <summary>
            /// Filters NFFAT_SAIDA to notes with COD_DOC_ICMS "02" on first access and returns the
            /// cached query after that.
            /// </summary>
            private IQueryable<NFFAT> NFFAT_SAIDA_RC300
            {
                get
                {
                    if (_NFFAT_SAIDA_RC300 == null)
                        return _NFFAT_SAIDA_RC300 = NFFAT_SAIDA.FindAll(nota => nota.COD_DOC_ICMS == "02");
                    else
                        return _NFFAT_SAIDA_RC300;
                }
            }
        }
    }
}
