/*
 * Builds the SAT (model 59) summary registers of block C from point-of-sale sales. RC860DAO makes
 * one C860 line per SAT serial and movement date, and RC890DAO splits each C860 line into lines by
 * CFOP, CST and rate. RC850DAO makes the per-document C850 lines under each _RC800 entry and
 * writes VL_CFE and VL_ICMS back into that entry. RC890DAO reads _RC860, so RC860DAO must run
 * first, and every C850 and C890 line gets its rate, base and ICMS from ICMS.avaliaCST_PDV and
 * feeds Globals.atualizaTotaisIcms. Each Retrieve clears its own list and numbers keys from 1, so
 * calling it again rebuilds the list rather than appending to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Draberix.Functions;
using Draberix.Beldelin.EFD.IcmsIpi.BLL;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using Draberix.Beldelin.Entity;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.DAO.Cache;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.DAO;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public class RC890DAO : IRegistroDAO
        {
            /// <summary>
            /// One ICMS rules instance per DAO, which geraRegistro uses to work out the rate, base
            /// and tax of every line.
            /// </summary>
            Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules.ICMS icms = new Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules.ICMS();

            /// <summary>
            /// PK keeps counting across all C860 parents, and FK ties each line to its parent. C860
            /// lines with no serial are skipped.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_C._RC890.Clear();

                    int PK = 1;
                    foreach (RC860 rc860 in _RC860)
                    {
                        if (!String.IsNullOrEmpty(rc860.NR_SAT))
                        {
                            // Takes the items of every model 59 sale whose serial and movement
                            // date match this C860 line, joined through the sale id.
                            IQueryable<VDAPDVITEMICMS> itens = Globals.DBSOLUSQueries.VDAPDVITEMQuery.FindAll(i => VDAPDV_MOD59.Exists(v => v.NUMSERIEECF == rc860.NR_SAT && v.DTMOVTO == rc860.DT_DOC && v.IDVDAPDV == i.IDVDAPDV));

                            // One pass per distinct CFOP, CST and rate combination found for the
                            // device; for CSTs in tribZerarSAT the rate is not part of the key.
                            IEnumerable<VDAPDVITEMICMS> comb = itens.Distinct((x, y) => x.CODCFOP == y.CODCFOP && x.CSTICMS == y.CSTICMS && (x.PERCICMS == y.PERCICMS || (x.CSTICMS.Length > 1 && tribZerarSAT.Exists(t => t.Equals(x.CSTICMS.Substring(x.CSTICMS.Length - 2))))));
                            foreach (VDAPDVITEMICMS item in comb)
                            {
                                // The CST's last two characters decide the branch: for "060" the
                                // length is 3, Substring(1) gives "60", and that value is looked
                                // up in tribZerarSAT. CSTs of one character or less always go to
                                // the else branch.
                                if (item.CSTICMS.Length > 1 && tribZerarSAT.Exists(t => t.Equals(item.CSTICMS.Substring(item.CSTICMS.Length - 2))))
                                {
                                    // Each CFOP and CST pair reaches this branch once, and the
                                    // filter takes its items at every rate.
                                    IQueryable<VDAPDVITEMICMS> itensZerar = itens.FindAll(i => i.CODCFOP == item.CODCFOP && i.CSTICMS == item.CSTICMS);
                                    this.geraRegistro(itensZerar, ref PK, rc860);
                                }
                                else
                                {
                                    // Here the rate is part of the key, so items at 7 and 12
                                    // percent under the same CFOP and CST become two separate
                                    // lines.
                                    IQueryable<VDAPDVITEMICMS> itensNaoZerar = itens.FindAll(i => i.CODCFOP == item.CODCFOP && i.CSTICMS == item.CSTICMS && i.PERCICMS == item.PERCICMS);
                                    this.geraRegistro(itensNaoZerar, ref PK, rc860);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs under the register name and rethrows, so one failure stops the whole
                    // register. An error inside geraRegistro is logged there and then again here.
                    Globals.log.Save("Exceção Registro C890", ex);
                    throw ex;
                }
            }

            /// <summary>
            /// Folds a group of items into one C890 line and uses up one PK. The group is never
            /// empty, because it always contains the item it was built from.
            /// </summary>
            private void geraRegistro(IQueryable<VDAPDVITEMICMS> itens, ref Int32 pk, RC860 rc860)
            {
                try
                {
                    VDAPDVITEMICMS somaItem = new VDAPDVITEMICMS();

                    // CST, CFOP and rate come from the first item. In a tribZerarSAT group the
                    // items may differ in rate, so the rate handed to avaliaCST_PDV is the first
                    // item's rate.
                    somaItem.CSTICMS = itens.FirstOrDefault().CSTICMS;
                    somaItem.CODCFOP = itens.FirstOrDefault().CODCFOP;
                    somaItem.PERCICMS = itens.FirstOrDefault().PERCICMS;
                    // The operation value is the sum of the group: items of 10.00 and 5.50 give
                    // VL_OPR 15.50.
                    somaItem.TOTALITEMLIQ = itens.Sum(v => v.TOTALITEMLIQ);

                    RC890 r890 = new RC890();
                    r890.PK = pk++;
                    r890.FK = rc860.PK;
                    r890.CST_ICMS = somaItem.CSTICMS;
                    r890.CFOP = somaItem.CODCFOP;
                    r890.VL_OPR = somaItem.TOTALITEMLIQ;

                    decimal? aliq_icms = 0;
                    decimal? vl_red_bc = 0;
                    decimal? vl_icms = 0;

                    // avaliaCST_PDV fills all three outs from the summed item, so the zero
                    // starting values above are overwritten.
                    icms.avaliaCST_PDV(somaItem, out aliq_icms, out vl_red_bc, out vl_icms);
                    r890.ALIQ_ICMS = aliq_icms;
                    r890.VL_BC_ICMS = vl_red_bc;
                    r890.VL_ICMS = vl_icms;

                    // Adição na coleção criada para manter as informações para o total
                    _RC890.Add(r890);

                    // A null ICMS adds 0 to the totals, and the line's CFOP is passed along with
                    // it.
                    Globals.atualizaTotaisIcms(r890.VL_ICMS == null ? 0 : Convert.ToDecimal(r890.VL_ICMS), r890.CFOP);
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C890 - geraRegistro", ex);
                    throw ex;
                }
            }
        }

        public class RC860DAO : IRegistroDAO
        {
            /// <summary>
            /// C860 lines are produced only when the first company has EFD profile "B". For any
            /// other profile _RC860 stays empty, and RC890DAO then produces nothing.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_C._RC860.Clear();
                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                    if (empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {
                        int PK = 1;
                        // One pass per SAT serial and movement date pair found among the model 59
                        // sales.
                        IEnumerable<VDAPDV> vdapdv = VDAPDV_MOD59.Distinct((x, y) => x.NUMSERIEECF == y.NUMSERIEECF && x.DTMOVTO == y.DTMOVTO);
                        foreach (VDAPDV vda in vdapdv)
                        {
                            // An empty serial yields null, and the pair is skipped. Otherwise all
                            // sales with that serial and date are gathered.
                            IQueryable<VDAPDV> vdapdv_vetor = String.IsNullOrEmpty(vda.NUMSERIEECF) ? null : VDAPDV_MOD59.FindAll(e => e.NUMSERIEECF == vda.NUMSERIEECF && e.DTMOVTO == vda.DTMOVTO);
                            if (vdapdv_vetor != null && vdapdv_vetor.Count() > 0)
                            {
                                // Lowest and highest COO over the pair's sales: COOs 15, 16 and 20
                                // give 15 and 20. A null result becomes 0.
                                int? coo_inicial = vdapdv_vetor.Min(c => c.COO);
                                int? coo_final = vdapdv_vetor.Max(c => c.COO);

                                RC860 r860 = new RC860();
                                r860.PK = PK++;
                                // Every C860 line points at FK 1. NR_SAT and DT_DOC are the keys
                                // that RC890DAO later matches items on.
                                r860.FK = 1;
                                r860.COD_MOD = "59";
                                r860.NR_SAT = vda.NUMSERIEECF;
                                r860.DT_DOC = vda.DTMOVTO;
                                r860.DT_DOC_INI = coo_inicial.HasValue ? coo_inicial.Value : 0;
                                r860.DT_DOC_FIN = coo_final.HasValue ? coo_final.Value : 0;

                                BLOCO_C._RC860.Add(r860);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C860", ex);
                    throw ex;
                }
            }
        }

        public class RC850DAO : IRegistroDAO
        {
            Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules.ICMS icms = new Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules.ICMS();

            /// <summary>
            /// Builds C850 lines for each entry already in _RC800 and stores the computed VL_CFE
            /// and VL_ICMS back into those entries.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_C._RC850.Clear();
                    // Returns one row per sale, CST, CFOP and rate, with TOTALITEMLIQ summed over
                    // the sale's items marked CANCELADO 'N' and dated within the period. BASEICMS
                    // repeats the same sum.
                    IQueryable<VDAPDVITEMICMS> itens = Globals.DBSOLUS.CreateQueryableObject<VDAPDVITEMICMS>(" SELECT I.IDVDAPDV, I.CSTICMS, I.CODCFOP, I.PERCICMS, SUM(I.TOTALITEMLIQ) AS TOTALITEMLIQ, SUM(I.TOTALITEMLIQ) AS BASEICMS "
                                                                                                            + " FROM VDAPDVITEM I "
                                                                                                            + " INNER JOIN VDAPDV V ON V.IDVDAPDV = I.IDVDAPDV "
                                                                                                            + " WHERE V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND "
                                                                                                            + " I.CANCELADO = 'N' AND MODELO_DOC = '59' AND "
                                                                                                            + " V.DTMOVTO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted()
                                                                                                            + " AND " + Globals.DtFinal.ToDateString().AsQuoted()
                                                                                                            + " GROUP BY I.IDVDAPDV, I.CSTICMS, I.CODCFOP, I.PERCICMS "
                                                                                                            + " ORDER BY I.IDVDAPDV, I.CSTICMS, I.CODCFOP, I.PERCICMS");

                    int PK = 1;
                    // An index loop is used so that each modified entry can be stored back through
                    // _RC800[j].
                    for (int j = 0; j < _RC800.Count; j++)
                    {
                        RC800 rc800 = _RC800[j];
                        if (rc800.COD_SIT.ToInt32() != 2 && rc800.COD_SIT.ToInt32() != 3)  // Desconsidera registros em que a COD_SIT = 2 (denegado) e 3 (inutilizado)
                        {
                            // A document missing its serial or its date stops the whole retrieval,
                            // with the message logged before the throw.
                            if (!String.IsNullOrEmpty(rc800.NR_SAT) && rc800.DT_DOC.HasValue)
                            {
                                IQueryable<VDAPDVITEMICMS> itens_eletronica = itens.FindAll(i => i.IDVDAPDV == rc800.ID_TABELA);

                                // VL_CFE is the sum of all the sale's rows, whichever group they
                                // fall into below.
                                rc800.VL_CFE = itens_eletronica.Sum(x => Convert.ToDecimal(x.TOTALITEMLIQ));
                                _RC800[j] = rc800;

                                // Three groups follow: CSTs whose last two characters are in
                                // tribZerarSAT, those in tribNaoZerarSAT, and every remaining CST,
                                // including one-character ones.
                                IQueryable<VDAPDVITEMICMS> itensZerar = itens_eletronica.FindAll(i => i.CSTICMS.Length > 1 && tribZerarSAT.Exists(t => t.Equals(i.CSTICMS.Substring(i.CSTICMS.Length - 2))));
                                IEnumerable<VDAPDVITEMICMS> comb = itensZerar.Distinct((x, y) => x.CSTICMS == y.CSTICMS && x.CODCFOP == y.CODCFOP);
                                foreach (VDAPDVITEMICMS item in comb)
                                {
                                    // One line per combination, its value summed over all rows of
                                    // the combination, as C490 does.
                                    item.TOTALITEMLIQ = itensZerar.Where(z => z.CSTICMS == item.CSTICMS && z.CODCFOP == item.CODCFOP).Sum(z => z.TOTALITEMLIQ);
                                    this.geraRegistro(item, ref PK, rc800);
                                }

                                IQueryable<VDAPDVITEMICMS> itensNaoZerar = itens_eletronica.FindAll(i => i.CSTICMS.Length > 1 && tribNaoZerarSAT.Exists(t => t.Equals(i.CSTICMS.Substring(i.CSTICMS.Length - 2))));
                                // The query already groups by sale, CST, CFOP and rate, so each
                                // combination here is a single row. Its own value is therefore
                                // used without summing.
                                comb = itensNaoZerar.Distinct((x, y) => x.CSTICMS == y.CSTICMS && x.CODCFOP == y.CODCFOP && x.PERCICMS == y.PERCICMS);
                                foreach (VDAPDVITEMICMS item in comb)
                                {
                                    this.geraRegistro(item, ref PK, rc800);
                                }

                                // Items are excluded by full CST equality with any row of the
                                // first two groups, so this group picks up whatever neither list
                                // matched.
                                IQueryable<VDAPDVITEMICMS> itensOutraAliquota = itens_eletronica.FindAll(i => !itensZerar.Exists(z => z.CSTICMS == i.CSTICMS) && !itensNaoZerar.Exists(n => n.CSTICMS == i.CSTICMS));
                                comb = itensOutraAliquota.Distinct((x, y) => x.CSTICMS == y.CSTICMS && x.CODCFOP == y.CODCFOP && x.PERCICMS == y.PERCICMS);
                                foreach (VDAPDVITEMICMS item in comb)
                                {
                                    this.geraRegistro(item, ref PK, rc800);
                                }

                                itensZerar = null;
                                itensNaoZerar = null;

                                // PK keeps counting across all C800 entries, so FK is what picks
                                // out the lines just made for this entry. Their VL_ICMS values are
                                // added, and the nullable Sum ignores nulls.
                                List<RC850> linhas = BLOCO_C._RC850.FindAll(r => r.FK == rc800.PK);
                                if (linhas != null && linhas.Any())
                                {
                                    // The entry is located again by PK and replaced in the list by
                                    // a copy carrying the summed VL_ICMS.
                                    Int32 index = BLOCO_C._RC800.FindIndex(r => r.PK == rc800.PK);
                                    if (index != -1)
                                    {
                                        decimal? vl  = linhas.Sum(f => f.VL_ICMS);

                                        RC800 temp = BLOCO_C._RC800[index];
                                        temp.VL_ICMS = vl;
                                        BLOCO_C._RC800[index] = temp;
                                    }
                                }
                            }
                            else
                            {
                                string msg = "Número de série do SAT e/ou data de movimento não está preenchido. IdVdaPdv = " + rc800.ID_TABELA.ToString();
                                Globals.log.Save(msg);
                                throw new Exception(msg);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C850", ex);
                    throw ex;
                }
            }

            /// <summary>
            /// Turns one item into one C850 line and uses up one PK. For tribZerarSAT groups, the
            /// item's TOTALITEMLIQ has already been set to the group total by the caller.
            /// </summary>
            private void geraRegistro(VDAPDVITEMICMS item, ref Int32 pk, RC800 rc800)
            {
                try
                {
                    RC850 r850 = new RC850();
                    r850.PK = pk++;
                    r850.FK = rc800.PK;
                    r850.CST_ICMS = item.CSTICMS;
                    r850.CFOP = item.CODCFOP;
                    r850.VL_OPR = item.TOTALITEMLIQ;

                    decimal? aliq_icms = 0;
                    decimal? vl_red_bc = 0;
                    decimal? vl_icms = 0;

                    // The rate, reduced base and ICMS all come from the rules class, computed on
                    // this item's CST, rate and value.
                    icms.avaliaCST_PDV(item, out aliq_icms, out vl_red_bc, out vl_icms);
                    r850.ALIQ_ICMS = aliq_icms;
                    r850.VL_BC_ICMS = vl_red_bc;
                    r850.VL_ICMS = vl_icms;

                    // Adição na coleção criada para manter as informações para o total
                    _RC850.Add(r850);

                    // A null ICMS adds 0 to the totals. This runs before the line is handed on for
                    // D740 and D750.
                    Globals.atualizaTotaisIcms(r850.VL_ICMS == null ? 0 : Convert.ToDecimal(r850.VL_ICMS), r850.CFOP);

                    // Atualiza coleção que gera os registros D740 e D750 das linhas de SAT
                    this.icms.addCfeOnDataSet(r850);
                }
                catch (Exception ex)
                {
                    // Logs and rethrows; Retrieve then logs the same failure a second time under
                    // its own label.
                    Globals.log.Save("Exceção Registro C850 - geraRegistro", ex);
                    throw ex;
                }
            }
        }
    }
}
