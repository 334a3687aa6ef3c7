/*
 * Derives ICMS rate, base and value for point-of-sale, incoming invoice and billing invoice items,
 * and fills the report datasets that list fiscal documents and their CFOP and CST totals. Every
 * calculator classifies the CST through getTipoRegistro and zeroes its outputs on ZERAR; in the
 * remaining cases, unless another guard zeroes them, it multiplies base by rate over 100 and
 * rounds to two places. The CriaDataSet builders define the column order that each positional row
 * array below must follow. Entry points such as addNotaOnDataSet dispatch to an addDocReg method,
 * which formats header, participant and totals as strings and appends one document row and one
 * consolidation row to tables held in Globals, logging and rethrowing any failure.
 */
using Draberix.Class;
using Draberix.LogEvents;
using Draberix.Beldelin;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using System;
using Draberix.Beldelin.Param;

using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules
{
    /// <summary>
    /// Holds no fields. Apart from its arguments, everything it reads or writes goes through
    /// Globals and the BLOCO_0, BLOCO_C and BLOCO_D members, so separate instances behave alike.
    /// The calculators return through out parameters. The addDocReg and add...OnDataSet methods
    /// return nothing and append rows to the Globals datasets as a side effect.
    /// </summary>
    public class ICMS
    {
        /// <summary>
        /// Result of getTipoRegistro. ZERAR makes every calculator report zero rate, base and
        /// value. NAOZERAR and OUTROS both compute base times rate, and they differ only inside
        /// avaliaCST_SGM. There, NAOZERAR with a rate that is null, zero or negative also yields
        /// zeros, while OUTROS computes regardless.
        /// </summary>
        public enum enmTipoRegistro { ZERAR, NAOZERAR, OUTROS }
        /// <summary>
        /// Chooses the addDocReg method inside addNotaOnDataSet. C490 is listed here but has no
        /// case in that switch, so passing it adds nothing; RC490 totals go through
        /// addCupomOnDataSet instead.
        /// </summary>
        public enum enmTipoRegDataSet { C190, C320, C390, C490, C590, D590 }

        /// <summary>
        /// Overload for callers that need only the rate. It runs the full evaluation, including
        /// rounding the item's TOTALITEMLIQ in place, and drops the computed base and value.
        /// </summary>
        public void avaliaCST_PDV(VDAPDVITEMICMS item, out decimal? aliqIcms)
        {
            decimal? baseIcms, valorIcms;
            baseIcms = 0; valorIcms = 0;
            avaliaCST_PDV(item, out aliqIcms, out baseIcms, out valorIcms);
        }

        /// <summary>
        /// Evaluates a point-of-sale item. The base is the item's net total rounded to two places,
        /// the rate is PERCICMS, and the value is base times rate over 100. Only the ZERAR
        /// classification changes the result, since NAOZERAR and OUTROS run the same formula. A
        /// null base or rate gives a value of 0, but the null itself passes through to the base or
        /// rate output, so callers must handle null there.
        /// </summary>
        public void avaliaCST_PDV(VDAPDVITEMICMS item, out decimal? aliqIcms, out decimal? baseIcms, out decimal? valorIcms)
        {
            const int CENTENA = 100;

            // Rounds the item's own net total before it is read as the base, so the item and the
            // reported base carry the same two-place value. Math.Round defaults to banker's
            // rounding: 10.125 becomes 10.12 and 10.135 becomes 10.14.
            item.TOTALITEMLIQ = (item.TOTALITEMLIQ.HasValue) ? Math.Round(item.TOTALITEMLIQ.Value, 2) : item.TOTALITEMLIQ;

            enmTipoRegistro TipoRegistro;
            // Classification uses the last two characters of the CST. A null CSTICMS therefore
            // throws inside getTipoRegistro, and a one-character code always lands in OUTROS.
            TipoRegistro = getTipoRegistro((string)item.CSTICMS);
            if (TipoRegistro == enmTipoRegistro.ZERAR)
            {
                // ZERAR reports all three outputs as zero, whatever the item holds.
                aliqIcms = 0;
                baseIcms = 0;
                valorIcms = 0;
            }
            else if (TipoRegistro == enmTipoRegistro.NAOZERAR)
            {
                // Rate and base are taken from the item as they are, nulls included.
                aliqIcms = item.PERCICMS;
                baseIcms = item.TOTALITEMLIQ;
                // The rate is a percentage, hence the division by 100. A base of 250.00 at 18
                // gives 45.00. A base of 33.33 at 17.5 gives 5.83275, which the final step rounds
                // to 5.83.
                valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
            }
            else
            {
                // Same assignments as the NAOZERAR branch, so an unclassified CST is still taxed
                // at the item's own rate.
                baseIcms = item.TOTALITEMLIQ;
                aliqIcms = item.PERCICMS;
                valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
            }
            // valorIcms is never null here, because every branch above falls back to 0, so this
            // two-place banker's rounding always runs.
            if (valorIcms.HasValue) { valorIcms = Math.Round(Convert.ToDecimal(valorIcms), 2); }
        }

        /// <summary>
        /// Evaluates an incoming invoice item, using PERCICMSCR as the rate and BASEICMS as the
        /// base. It also returns the amount by which PERCICMSREDUC reduced the base. With
        /// pesquisaTipoRegistro false, the CST is not looked up and the item is handled as
        /// NAOZERAR. After the branch, value and reduction are rounded to two places. The rate then
        /// passes through ConvertValue.ToDecimal and is snapped to 7, 12, 18 or 25 when it lies
        /// within 0.1 of one of them.
        /// </summary>
        public void avaliaCST_SGM(NFENTRADAITEM item, out decimal? aliqIcms, out decimal? baseIcms, out decimal? valorIcms, out decimal? valorRedBCIcms, bool pesquisaTipoRegistro = true)
        {
            // CENTENA turns a percentage rate into a factor. The other four constants are the
            // targets of the snapping step at the end.
            const decimal CENTENA = 100M;
            const decimal SETE = 7;
            const decimal DOZE = 12;
            const decimal DEZOITO = 18;
            const decimal VINTECINCO = 25;

            // Rounds the item's base in place before any branch reads it, so even a ZERAR item
            // leaves this method with its BASEICMS rounded.
            item.BASEICMS = (item.BASEICMS.HasValue) ? Math.Round(item.BASEICMS.Value, 2) : item.BASEICMS;
            // Skipping the lookup also lifts the need for a CST, so SITTRIBSAIDA may be null when
            // pesquisaTipoRegistro is false. With the lookup, a null SITTRIBSAIDA throws inside
            // getTipoRegistro.
            enmTipoRegistro TipoRegistro = pesquisaTipoRegistro ? getTipoRegistro(item.SITTRIBSAIDA) : enmTipoRegistro.NAOZERAR;
            if (TipoRegistro == enmTipoRegistro.ZERAR)
            {
                aliqIcms = 0;
                baseIcms = 0;
                valorIcms = 0;
                valorRedBCIcms = 0;
            }
            else if (TipoRegistro == enmTipoRegistro.NAOZERAR)
            {
                aliqIcms = item.PERCICMSCR;
                // Under NAOZERAR, a rate that is null, zero or negative zeroes every output,
                // including the base, instead of reporting the item's BASEICMS with no tax.
                if (aliqIcms.HasValue && aliqIcms.Value > 0)
                {
                    baseIcms = item.BASEICMS;
                    valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
                    // Rebuilds the unreduced base from the reduction percentage: a base of 60.00
                    // with PERCICMSREDUC 40 gives 60 × 100 / 60 = 100. A reduction of 100 or more,
                    // an absent base or an absent reduction yields 0 here, so the divisor is
                    // always positive when the division runs.
                    var baseReduzida = (baseIcms.HasValue && item.PERCICMSREDUC.HasValue && item.PERCICMSREDUC.Value < 100) ? baseIcms.Value * 100 / (100 - item.PERCICMSREDUC.Value) : 0;
                    // The reduction is the rebuilt base minus the base: 100 − 60 = 40 in the
                    // example above. It is 0 when nothing was rebuilt, or when a negative
                    // PERCICMSREDUC makes the rebuilt base smaller, e.g. 60 with −20 gives 60 ×
                    // 100 / 120 = 50.
                    valorRedBCIcms = (baseReduzida == 0 || baseReduzida < baseIcms) ? 0 : baseReduzida - baseIcms;
                }
                else
                {
                    // Zero, negative or absent rate under NAOZERAR: all four outputs are reported
                    // as zero.
                    aliqIcms = 0;
                    baseIcms = 0;
                    valorIcms = 0;
                    valorRedBCIcms = 0;
                }
            }
            else
            {
                // OUTROS uses the same formulas as the positive-rate NAOZERAR case but applies
                // them whatever the rate is. A zero rate here still reports the item's base and
                // its reduction.
                aliqIcms = item.PERCICMSCR;
                baseIcms = item.BASEICMS;
                valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
                var baseReduzida = (baseIcms.HasValue && item.PERCICMSREDUC.HasValue && item.PERCICMSREDUC.Value < 100) ? baseIcms.Value * 100 / (100 - item.PERCICMSREDUC.Value) : 0;
                valorRedBCIcms = (baseReduzida == 0 || baseReduzida < baseIcms) ? 0 : baseReduzida - baseIcms;
            }
            // Value and reduction are non-null on every path above, so both rounding steps always
            // run. The value was computed from the rate as read from the item, before the rate
            // itself is converted and snapped below.
            if (valorIcms.HasValue) { valorIcms = Math.Round(Convert.ToDecimal(valorIcms), 2); }
            if (valorRedBCIcms.HasValue) { valorRedBCIcms = Math.Round(Convert.ToDecimal(valorRedBCIcms), 2); }
            if (aliqIcms.HasValue)
            {
                // The rate goes through ConvertValue.ToDecimal with Perc and 2 before the snap
                // comparisons. Those comparisons therefore see whatever that conversion returns,
                // not the raw PERCICMSCR.
                aliqIcms = Class.ConvertValue.ToDecimal(aliqIcms, Class.enmCalcType.Perc, 2);
                // Each window is open at both ends, so at most one of the four applies and a rate
                // of exactly 6.9 or 7.1 is left alone. Example: a PERCICMSCR of 17.95 on a base of
                // 100.00 gives a value of 17.95. If the conversion keeps 17.95, the reported rate
                // becomes 18 while the value stays 17.95, because the value was computed before
                // snapping.
                if (aliqIcms > 6.9M && aliqIcms < 7.1M) { aliqIcms = SETE; };
                if (aliqIcms > 11.9M && aliqIcms < 12.1M) { aliqIcms = DOZE; };
                if (aliqIcms > 17.9M && aliqIcms < 18.1M) { aliqIcms = DEZOITO; };
                if (aliqIcms > 24.9M && aliqIcms < 25.1M) { aliqIcms = VINTECINCO; };
            }
        }

        /// <summary>
        /// Group version of avaliaCST_SGM for several incoming items. The first item decides the
        /// classification and the rate, while base and reduction are summed across all items.
        /// Unlike the single-item overload, it does not round or otherwise change the items. An
        /// empty sequence gives a null first item, and the next member access on it throws a
        /// NullReferenceException.
        /// </summary>
        public void avaliaCST_SGM(IEnumerable<NFENTRADAITEM> itensTrib, out decimal? aliqIcms, out decimal? baseIcms, out decimal? valorIcms, out decimal? valorRedBCIcms, bool pesquisaTipoRegistro = true)
        {
            const decimal CENTENA = 100M;
            const decimal SETE = 7;
            const decimal DOZE = 12;
            const decimal DEZOITO = 18;
            const decimal VINTECINCO = 25;
            // The sequence is enumerated here and again by each Sum below, so a deferred query
            // runs once per enumeration. Only this first item's SITTRIBSAIDA and PERCICMSCR are
            // read, whatever the other items hold.
            var item = itensTrib.FirstOrDefault();
            // With pesquisaTipoRegistro false, the lookup is skipped and the whole group is
            // handled as NAOZERAR.
            enmTipoRegistro TipoRegistro = pesquisaTipoRegistro ? getTipoRegistro(item.SITTRIBSAIDA) : enmTipoRegistro.NAOZERAR;
            if (TipoRegistro == enmTipoRegistro.ZERAR)
            {
                aliqIcms = 0;
                baseIcms = 0;
                valorIcms = 0;
                valorRedBCIcms = 0;
            }
            else if (TipoRegistro == enmTipoRegistro.NAOZERAR)
            {
                // Here the rate is converted through ConvertValue.ToDecimal before the
                // positive-rate test. The single-item overload instead tests the raw PERCICMSCR
                // and converts only at the end.
                aliqIcms = Draberix.Class.ConvertValue.ToDecimal(item.PERCICMSCR, Draberix.Class.enmCalcType.Perc, 2);
                if (aliqIcms.HasValue && aliqIcms.Value > 0)
                {
                    // Each item's base is rounded before summing, and a null base counts as 0.
                    // Bases 100.004, 50.006 and null sum to 100.00 + 50.01 + 0 = 150.01. At rate
                    // 12 the value is 18.0012, which is rounded later to 18.00.
                    baseIcms = itensTrib.Sum(i => (i.BASEICMS.HasValue) ? Math.Round(i.BASEICMS.Value, 2) : 0);
                    valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
                    // Each item rebuilds its own unreduced base with its own PERCICMSREDUC and
                    // rounds it before summing. Base 60 with reduction 40 gives 100.00, and base
                    // 50 with reduction 0 gives 50.00, for a total of 150.00. An item whose
                    // PERCICMSREDUC is null adds 0 to this sum while its base still counts in the
                    // base sum.
                    var baseReduzida = itensTrib.Sum(i => (i.BASEICMS.HasValue && i.PERCICMSREDUC.HasValue && i.PERCICMSREDUC.Value < 100) ? Math.Round(i.BASEICMS.Value * 100 / (100 - i.PERCICMSREDUC.Value), 2) : 0);
                    // The group reduction is the rebuilt sum minus the base sum: 150.00 − 110.00 =
                    // 40.00 in the example above. It is 0 when the rebuilt sum is 0 or below the
                    // base sum.
                    var auxbaseReduzida = (baseReduzida == 0 || baseReduzida < baseIcms) ? 0 : baseReduzida - baseIcms;
                    valorRedBCIcms = auxbaseReduzida;
                }
                else
                {
                    aliqIcms = 0;
                    baseIcms = 0;
                    valorIcms = 0;
                    valorRedBCIcms = 0;
                }
            }
            else
            {
                // OUTROS uses the group formulas without the positive-rate test, so a zero
                // converted rate still reports the summed base and reduction.
                aliqIcms = Draberix.Class.ConvertValue.ToDecimal(item.PERCICMSCR, Draberix.Class.enmCalcType.Perc, 2);
                baseIcms = itensTrib.Sum(i => (i.BASEICMS.HasValue) ? Math.Round(i.BASEICMS.Value, 2) : 0);
                valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
                var baseReduzida = itensTrib.Sum(i => (i.BASEICMS.HasValue && i.PERCICMSREDUC.HasValue && i.PERCICMSREDUC.Value < 100) ? Math.Round(i.BASEICMS.Value * 100 / (100 - i.PERCICMSREDUC.Value), 2) : 0);
                var auxbaseReduzida = (baseReduzida == 0 || baseReduzida < baseIcms) ? 0 : baseReduzida - baseIcms;
                valorRedBCIcms = auxbaseReduzida;
            }
            // Both outputs are non-null on every path, so rounding to two places always happens
            // here.
            if (valorIcms.HasValue) { valorIcms = Math.Round(Convert.ToDecimal(valorIcms), 2); }
            if (valorRedBCIcms.HasValue) { valorRedBCIcms = Math.Round(Convert.ToDecimal(valorRedBCIcms), 2); }
            if (aliqIcms.HasValue)
            {
                // The snap uses the already converted rate and does not call
                // ConvertValue.ToDecimal again. As in the single-item overload, the value was
                // computed from the unsnapped rate.
                if (aliqIcms > 6.9M && aliqIcms < 7.1M) { aliqIcms = SETE; };
                if (aliqIcms > 11.9M && aliqIcms < 12.1M) { aliqIcms = DOZE; };
                if (aliqIcms > 17.9M && aliqIcms < 18.1M) { aliqIcms = DEZOITO; };
                if (aliqIcms > 24.9M && aliqIcms < 25.1M) { aliqIcms = VINTECINCO; };
            }
        }

        /// <summary>
        /// Evaluates a billing invoice item, with ALIQICMS as the rate and BASEICMS as the base. No
        /// reduction is computed, and the rate is returned as stored, with no conversion or
        /// snapping. CFOP 5929 and 6929 are checked before the CST and force zeros. When
        /// pesquisarTipoRegistro is false, the CST is not consulted and the NAOZERAR formula is
        /// used.
        /// </summary>
        public void avaliaCST_SCF(NFFATITEM item, out decimal? aliqIcms, out decimal? baseIcms, out decimal? valorIcms, bool pesquisarTipoRegistro = true)
        {
            const int CENTENA = 100;
            // Rounds the item's base in place first, so the item is changed even when the CFOP
            // check below then reports zeros.
            item.BASEICMS = (item.BASEICMS.HasValue) ? Math.Round(item.BASEICMS.Value, 2) : item.BASEICMS;
            // The comparison is an exact string match, so a CODCFOP with extra spaces or any other
            // spelling of the same number falls through to the CST rules.
            if (item.CODCFOP == "5929" || item.CODCFOP == "6929")
            {
                aliqIcms = 0;
                baseIcms = 0;
                valorIcms = 0;
            }
            else
            {
                // Without the lookup, a null SITTRIB is accepted. With it, SITTRIB must be
                // non-null or getTipoRegistro throws.
                var TipoRegistro = pesquisarTipoRegistro ? getTipoRegistro(item.SITTRIB) : enmTipoRegistro.NAOZERAR;
                if (TipoRegistro == enmTipoRegistro.ZERAR)
                {
                    aliqIcms = 0;
                    baseIcms = 0;
                    valorIcms = 0;
                }
                else if (TipoRegistro == enmTipoRegistro.NAOZERAR)
                {
                    // NAOZERAR and OUTROS assign the same values, so in this method only ZERAR and
                    // the CFOP test lead to zeros. A null base or rate gives a value of 0, while
                    // that null passes through to its own output.
                    aliqIcms = item.ALIQICMS;
                    baseIcms = item.BASEICMS;
                    valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
                }
                else
                {
                    baseIcms = item.BASEICMS;
                    aliqIcms = item.ALIQICMS;
                    valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
                }
                // Both branches leave valorIcms non-null, so this rounds to two places on every
                // path through the else block. The CFOP branch already returns exact zeros.
                if (valorIcms.HasValue) { valorIcms = Math.Round(Convert.ToDecimal(valorIcms), 2); }
            }
        }

        /// <summary>
        /// Group version for billing invoice items. The first item's CODCFOP, SITTRIB and ALIQICMS
        /// decide the whole group, and the base is the sum of each item's rounded BASEICMS. The CST
        /// lookup always runs, since there is no flag to skip it, and the items themselves are not
        /// modified. An empty sequence yields a null first item, and the CFOP check then throws.
        /// </summary>
        public void avaliaCST_SCF(IEnumerable<NFFATITEM> itensTrib, out decimal? aliqIcms, out decimal? baseIcms, out decimal? valorIcms)
        {
            const int CENTENA = 100;
            // FirstOrDefault enumerates the sequence once here, and each Sum below enumerates it
            // again.
            var item = itensTrib.FirstOrDefault();

            // Only the first item's CFOP is tested. Other items with a different CFOP are zeroed
            // or taxed along with it.
            if (item.CODCFOP == "5929" || item.CODCFOP == "6929")
            {
                aliqIcms = 0;
                baseIcms = 0;
                valorIcms = 0;
            }
            else
            {
                // The lookup uses the first item's SITTRIB.
                var TipoRegistro = getTipoRegistro(item.SITTRIB);
                if (TipoRegistro == enmTipoRegistro.ZERAR)
                {
                    aliqIcms = 0;
                    baseIcms = 0;
                    valorIcms = 0;
                }
                else if (TipoRegistro == enmTipoRegistro.NAOZERAR)
                {
                    // The first item's ALIQICMS applies to the whole summed base.
                    aliqIcms = item.ALIQICMS;
                    // Each base is rounded before summing. Three bases of 0.005 each round to 0.00
                    // and sum to 0.00, whereas rounding their raw total of 0.015 would give 0.02.
                    baseIcms = itensTrib.Sum(i => (i.BASEICMS.HasValue) ? Math.Round(i.BASEICMS.Value, 2) : 0);
                    valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
                }
                else
                {
                    baseIcms = itensTrib.Sum(i => (i.BASEICMS.HasValue) ? Math.Round(i.BASEICMS.Value, 2) : 0); ;
                    aliqIcms = item.ALIQICMS;
                    valorIcms = (baseIcms == null || aliqIcms == null) ? 0 : ((baseIcms * aliqIcms) / CENTENA);
                }
                // valorIcms is non-null after either branch, so the two-place rounding always runs
                // inside this block.
                if (valorIcms.HasValue) { valorIcms = Math.Round(Convert.ToDecimal(valorIcms), 2); }
            }
        }

        /// <summary>
        /// Classifies a CST by its last two characters, checking BLOCO_C.tribZerar first and then
        /// BLOCO_C.tribNaoZerar. Matching uses string Equals, so it is exact and case-sensitive.
        /// Because tribZerar is checked first, a suffix present in both lists counts as ZERAR.
        /// Codes shorter than two characters return OUTROS, and a null code throws at the Length
        /// check.
        /// </summary>
        public enmTipoRegistro getTipoRegistro(string CSTICMS)
        {
            // Example: "040" and "40" both reduce to "40", and "1040" does too, because any
            // leading characters are ignored.
            if (CSTICMS.Length > 1 && BLOCO_C.tribZerar.Exists(t => t.Equals(CSTICMS.Substring(CSTICMS.Length - 2))))
            {
                return enmTipoRegistro.ZERAR;
            }
            else if (CSTICMS.Length > 1 && BLOCO_C.tribNaoZerar.Exists(t => t.Equals(CSTICMS.Substring(CSTICMS.Length - 2))))
            {
                return enmTipoRegistro.NAOZERAR;
            }
            else
            {
                // No list matched. The calculators treat this like NAOZERAR except for the
                // positive-rate guard in avaliaCST_SGM.
                return enmTipoRegistro.OUTROS;
            }
        }

        #region CRIA DATASET

        /// <summary>
        /// Builds an empty dataset for outgoing documents, with one table of 31 columns. INICIAL
        /// and FINAL receive the first and last numbers of a range from C320 rows and the COO range
        /// from C490 rows. NRCAIXA and ECF are filled only by C490 rows.
        /// </summary>
        public DataSet CriaDataSetSaidas()
        {
            // All four builders use the same dataset name and the same table name. The add methods
            // find the table by the name Tabela.
            DataSet ds = new DataSet("DBBeldelin");
            // Rows.Add throws if an array carries more values than the table has columns, and a
            // shorter array leaves the trailing columns empty. The row builders and these column
            // lists must therefore change together.
            ds.Tables.Add("Tabela");
            ds.Tables[0].Columns.Add(new DataColumn("ID", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTSAIDA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTEMISSAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("NRDOC", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("INICIAL", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("FINAL", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("MODELO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("NRCAIXA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("ECF", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SERIE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SUBSERIE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SITUACAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CNPJ_CPF", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("IE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("UF", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("MUNICIPIO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("RAZAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CST", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CFOP", typeof(string)));
            // ALIQUOTA through VLRIPI are typed decimal here, unlike the entrada tables, where
            // every column is a string. The add methods still pass these six values as formatted
            // strings, so each one must be convertible to decimal when the row is added.
            ds.Tables[0].Columns.Add(new DataColumn("ALIQUOTA", typeof(decimal)));
            ds.Tables[0].Columns.Add(new DataColumn("VL_OPR", typeof(decimal)));
            ds.Tables[0].Columns.Add(new DataColumn("BASEICMS", typeof(decimal)));
            ds.Tables[0].Columns.Add(new DataColumn("VLRICMS", typeof(decimal)));
            ds.Tables[0].Columns.Add(new DataColumn("BASEST", typeof(decimal)));
            ds.Tables[0].Columns.Add(new DataColumn("VLRST", typeof(decimal)));
            ds.Tables[0].Columns.Add(new DataColumn("VLRIPI", typeof(decimal)));
            ds.Tables[0].Columns.Add(new DataColumn("RAZAO_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("FANTASIA_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CNPJ_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTINICIAL", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTFINAL", typeof(string)));

            return ds;
        }
        /// <summary>
        /// Builds the 28-column table for incoming documents, with every column a string. Compared
        /// with the saída table, it has DTENTRADA in place of DTSAIDA and no INICIAL, FINAL,
        /// NRCAIXA or ECF columns. It adds VLRREDBASEICMS after VLRIPI.
        /// </summary>
        public DataSet CriaDataSetEntradas()
        {
            DataSet ds = new DataSet("DBBeldelin");
            ds.Tables.Add("Tabela");
            ds.Tables[0].Columns.Add(new DataColumn("ID", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTENTRADA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTEMISSAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("NRDOC", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("MODELO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SERIE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SUBSERIE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SITUACAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CNPJ_CPF", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("IE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("UF", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("MUNICIPIO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("RAZAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CST", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CFOP", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("ALIQUOTA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("VL_OPR", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("BASEICMS", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("VLRICMS", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("BASEST", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("VLRST", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("VLRIPI", typeof(string)));
            // Position 23 in every entrada row. C190, C590 and D590 rows put their VL_RED_BC here,
            // and D190 rows put VLRNAOTRIB in this slot.
            ds.Tables[0].Columns.Add(new DataColumn("VLRREDBASEICMS", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("RAZAO_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("FANTASIA_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CNPJ_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTINICIAL", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTFINAL", typeof(string)));

            return ds;
        }
        /// <summary>
        /// Builds the 25-column table that receives C590 rows of model 06, filled by
        /// getLinhaEnergiaC590O. It follows the entrada layout minus VL_OPR, VLRIPI and
        /// VLRREDBASEICMS.
        /// </summary>
        public DataSet CriaDataSetEntradasEnergia()
        {
            DataSet ds = new DataSet("DBBeldelin");
            ds.Tables.Add("Tabela");
            ds.Tables[0].Columns.Add(new DataColumn("ID", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTENTRADA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTEMISSAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("NRDOC", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("MODELO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SERIE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SUBSERIE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SITUACAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CNPJ_CPF", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("IE", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("UF", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("MUNICIPIO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("RAZAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CST", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CFOP", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("ALIQUOTA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("BASEICMS", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("VLRICMS", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("BASEST", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("VLRST", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("RAZAO_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("FANTASIA_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CNPJ_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTINICIAL", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTFINAL", typeof(string)));

            return ds;
        }
        /// <summary>
        /// Builds the 11-column summary table. Every consolidation row lists, in this order: CFOP,
        /// CST, operation value, base, ICMS value, the word ENTRADA or SAÍDA, the three company
        /// fields and the two period dates.
        /// </summary>
        public DataSet CriaDataSetConsolidacao()
        {
            DataSet ds = new DataSet("DBBeldelin");
            ds.Tables.Add("Tabela");
            ds.Tables[0].Columns.Add(new DataColumn("CODCFOP", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("SITTRIB", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("TOTAL_ITEM", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("BASE_ICMS", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("VALOR_ICMS", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("TIPO_OPERACAO", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("RAZAO_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("FANTASIA_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("CNPJ_EMPRESA", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTINICIAL", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("DTFINAL", typeof(string)));

            return ds;
        }

        #endregion

        #region CONSOLIDADO

        /// <summary>
        /// Entry point for documents that have both a header record and a consolidation record.
        /// Both arrive as object and are cast to the pair expected by tipoReg; a mismatched pair
        /// throws InvalidCastException, which is logged and rethrown. participante is optional and
        /// is forwarded as received.
        /// </summary>
        public void addNotaOnDataSet(object capa, object consolidacao, enmTipoRegDataSet tipoReg, BLOCO_0.R0150 participante = default)
        {
            try
            {
                switch (tipoReg)
                {
                    case enmTipoRegDataSet.C190: addDocRegC190OnDataSet((BLOCO_C.RC100)capa, (BLOCO_C.RC190)consolidacao, participante); break;
                    case enmTipoRegDataSet.C320: addDocRegC320OnDataSet((BLOCO_C.RC300)capa, (BLOCO_C.RC320)consolidacao, participante); break;
                    case enmTipoRegDataSet.C390: addDocRegC390OnDataSet((BLOCO_C.RC350)capa, (BLOCO_C.RC390)consolidacao, participante); break;
                    case enmTipoRegDataSet.C590: addDocRegC590OnDataSet((BLOCO_C.RC500)capa, (BLOCO_C.RC590)consolidacao, participante); break;
                    case enmTipoRegDataSet.D590: addDocRegD590OnDataSet((BLOCO_D.RD500)capa, (BLOCO_D.RD590)consolidacao, participante); break;
                    // Any other value, C490 included, is ignored without adding rows or raising an
                    // error.
                    default: break;
                }
            }
            catch (Exception e)
            {
                // Each layer logs before rethrowing. A failure inside getLinhaEntradaRC190 reached
                // through this method is therefore saved three times: by the row builder, by
                // addDocRegC190OnDataSet and here.
                Globals.log.Save("Erro ao adicionar documento ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Entry point for an RC405 record and one of its RC490 totals. It casts both and forwards
        /// the COO range, which ends up in the INICIAL and FINAL columns.
        /// </summary>
        public void addCupomOnDataSet(object mapa, object consolidacao, string cooInicial, string cooFinal)
        {
            try
            {
                addDocRegC490OnDataSet((BLOCO_C.RC405)mapa, (BLOCO_C.RC490)consolidacao, cooInicial, cooFinal);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar cupom fiscal ao dataset do relatório", e);
                throw e;
            }

        }
        /// <summary>
        /// Entry point for C850 consolidation records. Only the RC850 itself is needed, because its
        /// saída row carries no header or participant data.
        /// </summary>
        public void addCfeOnDataSet(object consolidacao)
        {
            try
            {
                addDocRegC850OnDataSet((BLOCO_C.RC850)consolidacao);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar cupom fiscal eletrônico ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Entry point for transport documents read from CDDOCFISCALTRANSPORTE rather than from a
        /// header-and-consolidation pair. The participant is resolved inside addDocRegD190OnDataSet
        /// from CODTRANS.
        /// </summary>
        public void addDFTOnDataSet(CDDOCFISCALTRANSPORTE DFT)
        {
            try
            {
                addDocRegD190OnDataSet(DFT);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar documento fiscal de transporte ao dataset do relatório", e);
                throw e;
            }
        }

        /// <summary>
        /// Routes a C100 and C190 pair by its IND_EMIT and IND_OPER flags. IND_EMIT 1 goes to the
        /// entrada table whatever IND_OPER holds. IND_EMIT 0 goes to entrada for IND_OPER 0 and to
        /// saída for IND_OPER 1. Any other combination adds nothing. Each routed pair appends a
        /// document row and then a consolidation row in separate calls, so if the second builder
        /// throws, the first row stays in its table.
        /// </summary>
        public void addDocRegC190OnDataSet(BLOCO_C.RC100 capa, BLOCO_C.RC190 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string[] linhaRelatorio;
                object[] objetoRelatorio;

                if (capa.IND_EMIT == 1)
                {
                    // The detail row is built first. Both builders replace null totals with 0
                    // themselves, so each row shows 0,00 rather than an empty cell for an absent
                    // total.
                    linhaRelatorio = getLinhaEntradaRC190(capa, consolidacao, participante);
                    objetoRelatorio = linhaRelatorio;
                    Globals.dsDocsEntradaRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
                    linhaRelatorio = getLinhaConsolidacaoEntradaRC190(capa, consolidacao, participante);
                    objetoRelatorio = linhaRelatorio;
                    Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
                }
                else if (capa.IND_EMIT == 0)
                {
                    // IND_EMIT 0 with IND_OPER 0 is listed in the entrada table together with the
                    // IND_EMIT 1 documents.
                    if (capa.IND_OPER == 0)
                    {
                        linhaRelatorio = getLinhaEntradaRC190(capa, consolidacao, participante);
                        objetoRelatorio = linhaRelatorio;
                        Globals.dsDocsEntradaRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
                        linhaRelatorio = getLinhaConsolidacaoEntradaRC190(capa, consolidacao, participante);
                        objetoRelatorio = linhaRelatorio;
                        Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
                    }
                    else if (capa.IND_OPER == 1)
                    {
                        // Only this combination reaches getLinhaSaidaRC190. That is why that
                        // builder can fill DTSAIDA from DT_DOC whenever IND_EMIT is 0 and IND_OPER
                        // is 1.
                        linhaRelatorio = getLinhaSaidaRC190(capa, consolidacao, participante);
                        objetoRelatorio = linhaRelatorio;
                        Globals.dsDocsSaidaRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
                        linhaRelatorio = getLinhaConsolidacaoSaidaRC190(capa, consolidacao, participante);
                        objetoRelatorio = linhaRelatorio;
                        Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
                    }
                }
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar consolidação do registro C190 ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Adds one saída row and one SAÍDA consolidation row for a C300 record and its C320
        /// totals. No municipality name lookup is done here, so MUNICIPIO shows the raw COD_MUN.
        /// </summary>
        public void addDocRegC320OnDataSet(BLOCO_C.RC300 capa, BLOCO_C.RC320 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string cnpjCpfParticipante = null, ieParticipante = null, ufParticipante = null, codMunicipioParticipante = null, nomeParticipante = null;
                // An empty COD_PART skips all participant formatting and the database lookup,
                // leaving the five participant columns null.
                if (!string.IsNullOrEmpty(participante.COD_PART))
                {
                    // CNPJ and CPF are replaced by their formatted forms; a null becomes an empty
                    // string.
                    participante.CNPJ = trataCNPJ(participante.CNPJ);
                    participante.CPF = trataCPF(participante.CPF);
                    // A non-empty CNPJ wins. Otherwise the CPF is used, and when both are absent
                    // this column gets the empty string produced by trataCPF.
                    cnpjCpfParticipante = string.IsNullOrEmpty(participante.CNPJ) ? participante.CPF : participante.CNPJ;
                    // IE is reported only alongside a CNPJ, so a participant identified by CPF
                    // shows no IE.
                    ieParticipante = string.IsNullOrEmpty(participante.CNPJ) ? null : participante.IE;
                    codMunicipioParticipante = string.IsNullOrEmpty(participante.COD_MUN) ? null : participante.COD_MUN;
                    // The UF code is the first two characters of COD_MUN, so "1234567" gives "12".
                    // A one-character COD_MUN gives null.
                    var codigoUF = string.IsNullOrEmpty(participante.COD_MUN) ? null : (participante.COD_MUN.Length > 1 ? participante.COD_MUN.Substring(0, 2) : null);
                    // The query runs only when both characters are digits; otherwise UF stays
                    // null. Whatever Globals.db.SQL returns is turned into text with ToString.
                    ufParticipante = string.IsNullOrEmpty(codigoUF) || !codigoUF.All(char.IsDigit) ? null : Globals.db.SQL("SELECT SIGLA FROM CDESTADOS WHERE CODIBGE = " + codigoUF).ToString();
                    nomeParticipante = string.IsNullOrEmpty(participante.NOME) ? null : participante.NOME;
                }

                // Company columns come from the first BLOCO_0.EMPRESA entry. With no entry, razão,
                // fantasia and CNPJ are left null rather than throwing.
                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                // Positional saída row. DTSAIDA and NRDOC stay null, DT_DOC fills DTEMISSAO, and
                // NUM_DOC_INI and NUM_DOC_FIN fill INICIAL and FINAL. The three ST and IPI amounts
                // are the constant 0,00. Amounts use #,##0.00, which follows the current culture:
                // with comma decimals, 1234.5 prints as 1.234,50. A null amount falls back to the
                // literal 0,00.
                string[] viewRow = new string[]
                   {"C320_" + capa.PK.ToString(),
                    null,
                    capa.DT_DOC.ToShortDateString(),
                    null,
                    capa.NUM_DOC_INI,
                    capa.NUM_DOC_FIN,
                    capa.COD_MOD,
                    null, // NRCAIXA //
                    null, // ECF //
                    capa.SER,
                    capa.SUB,
                    "00", // SITUAÇÃO // 
                    cnpjCpfParticipante,
                    ieParticipante,
                    ufParticipante,
                    codMunicipioParticipante,
                    nomeParticipante,
                    consolidacao.CST_ICMS.ToInt32().ToString("000"),                                // CST
                    consolidacao.CFOP,                                                              // CFOP
                    consolidacao.ALIQ_ICMS.HasValue ? consolidacao.ALIQ_ICMS.Value.ToString("#,##0.00") : "0,00",            // ALIQUOTA
                    consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",                     // VALOR OPERAÇÃO
                    consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",            // BASE ICMS
                    consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",                  // VALOR ICMS
                    "0,00",                                                                         // BASE ICMS-ST //
                    "0,00",                                                                         // VALOR ICMS-ST //
                    "0,00",                                                                         // VALOR IPI //
                    empresa != null ? empresa.RAZAOSOCIAL : null,
                    empresa != null ? empresa.FANTASIA : null,
                    empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                    Globals.DtInicial.ToShortDateString(),
                    Globals.DtFinal.ToShortDateString()
                   };

                // The detail row is already in the table before the consolidation row is built, so
                // a failure below leaves it there.
                Globals.dsDocsSaidaRelatorio.Tables["Tabela"].Rows.Add(viewRow);

                // Consolidation row with the same CFOP and CST, then operation value, base and
                // ICMS value, labelled SAÍDA.
                var linhaRelatorio = new string[]
                    {
                        consolidacao.CFOP,                                                                          // CFOP
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),                    // CST
                        consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",           // VALOR OPERAÇÃO
                        consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",      // BASE ICMS
                        consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",            // VALOR ICMS
                        "SAÍDA",
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                object[] objetoRelatorio = linhaRelatorio;
                Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar consolidação do registro C320 ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Same pattern as addDocRegC320OnDataSet, for a C350 record and its C390 totals, but with
        /// one document number instead of a range.
        /// </summary>
        public void addDocRegC390OnDataSet(BLOCO_C.RC350 capa, BLOCO_C.RC390 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string cnpjCpfParticipante = null, ieParticipante = null, ufParticipante = null, codMunicipioParticipante = null, nomeParticipante = null;
                if (!string.IsNullOrEmpty(participante.COD_PART))
                {
                    participante.CNPJ = trataCNPJ(participante.CNPJ);
                    participante.CPF = trataCPF(participante.CPF);
                    cnpjCpfParticipante = string.IsNullOrEmpty(participante.CNPJ) ? participante.CPF : participante.CNPJ;
                    ieParticipante = string.IsNullOrEmpty(participante.CNPJ) ? null : participante.IE;
                    codMunicipioParticipante = string.IsNullOrEmpty(participante.COD_MUN) ? null : participante.COD_MUN;
                    var codigoUF = string.IsNullOrEmpty(participante.COD_MUN) ? null : (participante.COD_MUN.Length > 1 ? participante.COD_MUN.Substring(0, 2) : null);
                    ufParticipante = string.IsNullOrEmpty(codigoUF) || !codigoUF.All(char.IsDigit) ? null : Globals.db.SQL("SELECT SIGLA FROM CDESTADOS WHERE CODIBGE = " + codigoUF).ToString();
                    nomeParticipante = string.IsNullOrEmpty(participante.NOME) ? null : participante.NOME;
                }

                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                // DT_DOC fills both DTSAIDA and DTEMISSAO, and NUM_DOC fills NRDOC. INICIAL and
                // FINAL stay null, and MODELO is fixed at 02 whatever the record holds.
                string[] viewRow = new string[]
                   {"C390_" + capa.PK.ToString(),
                    capa.DT_DOC.ToShortDateString(),
                    capa.DT_DOC.ToShortDateString(),
                    capa.NUM_DOC.ToString(),
                    null,
                    null,
                    "02", // MODELO // 
                    null, // NRCAIXA //
                    null, // ECF //
                    capa.SER,
                    capa.SUB,
                    "00", // SITUAÇÃO // 
                    cnpjCpfParticipante,
                    ieParticipante,
                    ufParticipante,
                    codMunicipioParticipante,
                    nomeParticipante,
                    consolidacao.CST_ICMS.ToInt32().ToString("000"),                                // CST
                    consolidacao.CFOP,                                                              // CFOP
                    consolidacao.ALIQ_ICMS.HasValue ? consolidacao.ALIQ_ICMS.Value.ToString("#,##0.00") : "0,00",            // ALIQUOTA
                    consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",                     // VALOR OPERAÇÃO
                    consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",            // BASE ICMS
                    consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",                  // VALOR ICMS
                    "0,00",                                                                         // BASE ICMS-ST //
                    "0,00",                                                                         // VALOR ICMS-ST //
                    "0,00",                                                                         // VALOR IPI //
                    empresa != null ? empresa.RAZAOSOCIAL : null,
                    empresa != null ? empresa.FANTASIA : null,
                    empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                    Globals.DtInicial.ToShortDateString(),
                    Globals.DtFinal.ToShortDateString()
                   };

                // As in C320, the detail row is added before the consolidation row is built.
                Globals.dsDocsSaidaRelatorio.Tables["Tabela"].Rows.Add(viewRow);

                var linhaRelatorio = new string[]
                    {
                        consolidacao.CFOP,                                                                          // CFOP
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),                    // CST
                        consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",           // VALOR OPERAÇÃO
                        consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",      // BASE ICMS
                        consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",            // VALOR ICMS
                        "SAÍDA",
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                object[] objetoRelatorio = linhaRelatorio;
                Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar consolidação do registro C390 ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Adds rows for an RC405 record and one of its RC490 totals. Participant columns are
        /// always null, and the COO range from the caller fills INICIAL and FINAL. CODPDV and
        /// NUMSERIEECF fill NRCAIXA and ECF, which the other saída rows leave empty.
        /// </summary>
        public void addDocRegC490OnDataSet(BLOCO_C.RC405 mapa, BLOCO_C.RC490 consolidacao, string CooInicial, string CooFinal)
        {
            try
            {
                //Monta linha do dataset do relatório de DOCUMENTOS DE SAÍDA E PRESTAÇÃO DE SERVIÇO
                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                // ALIQUOTA uses the 00.00 format here instead of #,##0.00, so a rate of 7 prints
                // as 07.00. SERIE stays null while SUBSERIE is a dash.
                string[] viewRow = new string[]
                    {"C490_" + mapa.PK.ToString(),
                    null,
                    mapa.DT_DOC.ToShortDateString(),
                    null,
                    CooInicial,
                    CooFinal,
                    "2D",  // Modelo é ECF,fixo //
                    mapa.CODPDV,
                    mapa.NUMSERIEECF,
                    null,  // serie,vazio //
                    "-",  // Subserie: CUPOM FISCAL não tem subserie,fixo //
                    "00",  // Sit doc,fixo //
                    null,
                    null,
                    null,
                    null,
                    null,
                    consolidacao.CST_ICMS.ToInt32().ToString("000"),                                // CST
                    consolidacao.CFOP,                                                              // CFOP
                    consolidacao.ALIQ_ICMS.HasValue ? consolidacao.ALIQ_ICMS.Value.ToString("00.00") : "0,00",             // ALIQUOTA
                    consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",                     // VALOR OPERAÇÃO
                    consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",            // BASE ICMS
                    consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",                  // VALOR ICMS
                    "0,00", // BASE ICMS-ST //
                    "0,00", // VALOR ICMS-ST //
                    "0,00", // VALOR IPI //
                    empresa != null ? empresa.RAZAOSOCIAL : null,
                    empresa != null ? empresa.FANTASIA : null,
                    empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                    Globals.DtInicial.ToShortDateString(),
                    Globals.DtFinal.ToShortDateString()
                   };

                Globals.dsDocsSaidaRelatorio.Tables["Tabela"].Rows.Add(viewRow);

                var linhaRelatorio = new string[]
                    {
                        consolidacao.CFOP,                                                                          // CFOP
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),                    // CST
                        consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",           // VALOR OPERAÇÃO
                        consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",      // BASE ICMS
                        consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",            // VALOR ICMS
                        "SAÍDA",
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                // Passed as string[]. Array covariance lets Rows.Add take it as the row's values,
                // exactly as with the object[] variables used elsewhere.
                Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(linhaRelatorio);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar consolidação do registro C490 ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Adds a C500 record with its C590 totals on the entrada side. Model 06 goes to
        /// dsDocsEntradaEnergiaRelatorio through getLinhaEnergiaC590O. Every other model goes to
        /// dsDocsEntradaRelatorio through getLinhaOutrosC590O. Both cases add the same ENTRADA
        /// consolidation row, and a null COD_MOD throws at Equals.
        /// </summary>
        public void addDocRegC590OnDataSet(BLOCO_C.RC500 capa, BLOCO_C.RC590 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string[] linhaRelatorio;

                // This is an exact, case-sensitive match on the string 06, so a value of 6 without
                // the leading zero takes the other branch.
                if (capa.COD_MOD.Equals("06"))
                {
                    linhaRelatorio = getLinhaEnergiaC590O(capa, consolidacao, participante);
                    var objetoRelatorio = linhaRelatorio;
                    Globals.dsDocsEntradaEnergiaRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
                }
                else
                {
                    linhaRelatorio = getLinhaOutrosC590O(capa, consolidacao, participante);
                    var objetoRelatorio = linhaRelatorio;
                    Globals.dsDocsEntradaRelatorio.Tables["Tabela"].Rows.Add(objetoRelatorio);
                }
                // Looked up after the detail row is added; the row builders above fetch the
                // company themselves.
                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                // Reuses linhaRelatorio for the 11-value consolidation row. Null totals fall back
                // to the literal 0,00 inside each expression.
                linhaRelatorio = new string[]
                    {
                        consolidacao.CFOP,                                                                          // CFOP
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),                    // CST
                        consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",           // VALOR OPERAÇÃO
                        consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",      // BASE ICMS
                        consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",            // VALOR ICMS
                        "ENTRADA",
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(linhaRelatorio);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar registro D590 ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Adds one saída row and one SAÍDA consolidation row for an RC850 record alone. Document,
        /// date and participant columns are null, and the rate uses the 00.00 format.
        /// </summary>
        public void addDocRegC850OnDataSet(BLOCO_C.RC850 consolidacao)
        {
            try
            {
                //Monta linha do dataset do relatório de DOCUMENTOS DE SAÍDA E PRESTAÇÃO DE SERVIÇO
                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                // ID is the constant -1 for every C850 row, so these rows cannot be told apart by
                // ID. The other builders prefix the record key with the register name, for example
                // C490_ followed by PK.
                string[] viewRow = new string[]
                    {"-1",
                    null,
                    null,
                    null,
                    null,
                    null,
                    "59",  // Modelo de CF-E de SAT,fixo //
                    null,
                    null,
                    null,
                    null,
                    "00",  // Sit doc,fixo //
                    null,
                    null,
                    null,
                    null,
                    null,
                    consolidacao.CST_ICMS.ToInt32().ToString("000"),                                // CST
                    consolidacao.CFOP,                                                              // CFOP
                    consolidacao.ALIQ_ICMS.HasValue ? consolidacao.ALIQ_ICMS.Value.ToString("00.00") : "0,00",             // ALIQUOTA
                    consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",                     // VALOR OPERAÇÃO
                    consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",            // BASE ICMS
                    consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",                  // VALOR ICMS
                    "0,00", // BASE ICMS-ST //
                    "0,00", // VALOR ICMS-ST //
                    "0,00", // VALOR IPI //
                    empresa != null ? empresa.RAZAOSOCIAL : null,
                    empresa != null ? empresa.FANTASIA : null,
                    empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                    Globals.DtInicial.ToShortDateString(),
                    Globals.DtFinal.ToShortDateString()
                   };

                Globals.dsDocsSaidaRelatorio.Tables["Tabela"].Rows.Add(viewRow);

                var linhaRelatorio = new string[]
                    {
                        consolidacao.CFOP,                                                                          // CFOP
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),                    // CST
                        consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",           // VALOR OPERAÇÃO
                        consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",      // BASE ICMS
                        consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",            // VALOR ICMS
                        "SAÍDA",
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(linhaRelatorio);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar consolidação do registro C850 ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Adds a transport document from CDDOCFISCALTRANSPORTE to the entrada table, plus an
        /// ENTRADA consolidation row. Unlike the other builders, it finds its own participant in
        /// BLOCO_0._R0150. It resolves both the municipality name and the UF through Globals.db.
        /// </summary>
        public void addDocRegD190OnDataSet(CDDOCFISCALTRANSPORTE DFT)
        {
            try
            {
                string cnpjCpfParticipante = null, ieParticipante = null, ufParticipante = null, codMunicipioParticipante = null, municipioParticipante = null, nomeParticipante = null;

                // The participant key is T followed by CODTRANS, searched among
                // TipoParticipante.Transportadora entries, so CODTRANS 15 looks for COD_PART T15.
                // The first match is taken.
                var _participante = BLOCO_0._R0150.FirstOrDefault(f => f.TIPO_PARTICIPANTE == TipoParticipante.Transportadora && f.COD_PART == "T" + DFT.CODTRANS.ToString());
                if (!string.IsNullOrEmpty(_participante.COD_PART))
                {
                    _participante.CNPJ = trataCNPJ(_participante.CNPJ);
                    _participante.CPF = trataCPF(_participante.CPF);
                    cnpjCpfParticipante = string.IsNullOrEmpty(_participante.CNPJ) ? _participante.CPF : _participante.CNPJ;
                    ieParticipante = string.IsNullOrEmpty(_participante.CNPJ) ? null : _participante.IE;
                    codMunicipioParticipante = string.IsNullOrEmpty(_participante.COD_MUN) ? null : _participante.COD_MUN;
                    if (!string.IsNullOrEmpty(codMunicipioParticipante))
                    {
                        // The name lookup uses the whole COD_MUN quoted as text, with single
                        // quotes doubled so the value stays one literal. If the lookup yields an
                        // empty string, the MUNICIPIO column falls back to the code.
                        municipioParticipante = Globals.db.SQL("SELECT MUNICIPIO FROM CDMUNICIPIOS WHERE CODIBGE = '" + codMunicipioParticipante.Replace("'", "''") + "'").ToString();
                    }
                    var codigoUF = string.IsNullOrEmpty(_participante.COD_MUN) ? null : (_participante.COD_MUN.Length > 1 ? _participante.COD_MUN.Substring(0, 2) : null);
                    ufParticipante = string.IsNullOrEmpty(codigoUF) || !codigoUF.All(char.IsDigit) ? null : Globals.db.SQL("SELECT SIGLA FROM CDESTADOS WHERE CODIBGE = " + codigoUF).ToString();
                    nomeParticipante = string.IsNullOrEmpty(_participante.NOME) ? null : _participante.NOME;
                }

                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                // Entrada row. DTENTRADA stays null, COD_DOC_ICMS fills MODELO, SUBSERIE is a dash
                // and SITUACAO is fixed at 08. The three ST and IPI amounts are 0,00, and
                // VLRNAOTRIB takes position 23, the VLRREDBASEICMS column. The 000 format pads the
                // CST to three digits, so 40 prints as 040.
                string[] viewRow = new string[]
                   {"D190_" + DFT.ID_CDDOCFISCALTRANSPORTE.ToString(),
                    null,
                    (DFT.DTEMISSAO.HasValue) ? DFT.DTEMISSAO.Value.ToShortDateString() : null,
                    DFT.NRDOC.ToString(),
                    DFT.COD_DOC_ICMS,
                    DFT.SERIE,
                    "-", // SUBSERIE //
                    "08", // SITUAÇÃO // 
                    cnpjCpfParticipante,
                    ieParticipante,
                    ufParticipante,
                    (string.IsNullOrEmpty(municipioParticipante)) ? codMunicipioParticipante : municipioParticipante,
                    nomeParticipante,
                    DFT.CSTICMS.ToInt32().ToString("000"),
                    DFT.CFOP_DESTINO.ToString(),
                    DFT.ALIQICMS.HasValue ? DFT.ALIQICMS.Value.ToString("#,##0.00") : "0,00",
                    DFT.VLRTOTAL.HasValue ? DFT.VLRTOTAL.Value.ToString("#,##0.00") : "0,00",
                    DFT.VLRBASEICMS.HasValue ? DFT.VLRBASEICMS.Value.ToString("#,##0.00") : "0,00",
                    DFT.VLRICMS.HasValue ? DFT.VLRICMS.Value.ToString("#,##0.00") : "0,00",
                    "0,00",
                    "0,00",
                    "0,00",
                    DFT.VLRNAOTRIB.HasValue ? DFT.VLRNAOTRIB.Value.ToString("#,##0.00") : "0,00",
                    empresa != null ? empresa.RAZAOSOCIAL : null,
                    empresa != null ? empresa.FANTASIA : null,
                    empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                    Globals.DtInicial.ToShortDateString(),
                    Globals.DtFinal.ToShortDateString()
                   };

                Globals.dsDocsEntradaRelatorio.Tables["Tabela"].Rows.Add(viewRow);
                // The consolidation row uses CFOP_DESTINO as the CFOP and VLRTOTAL as the
                // operation value, labelled ENTRADA.
                var linhaRelatorio = new string[]
                    {DFT.CFOP_DESTINO.ToString(),                                                                   // CFOP
                     DFT.CSTICMS.ToInt32().ToString("000"),                                        // CST
                     DFT.VLRTOTAL.HasValue ? DFT.VLRTOTAL.Value.ToString("#,##0.00") : "0,00",  // VALOR OPERAÇÃO
                     DFT.VLRBASEICMS.HasValue ? DFT.VLRBASEICMS.Value.ToString("#,##0.00") : "0,00",       // BASE ICMS
                     DFT.VLRICMS.HasValue ? DFT.VLRICMS.Value.ToString("#,##0.00") : "0,00",       // VALOR ICMS
                     "ENTRADA",
                     empresa != null ? empresa.RAZAOSOCIAL : null,
                     empresa != null ? empresa.FANTASIA : null,
                     empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                     Globals.DtInicial.ToShortDateString(),
                     Globals.DtFinal.ToShortDateString(),
                    };
                Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(linhaRelatorio);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar registro D190 ao dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Adds a D500 record with its D590 totals to the entrada table, plus an ENTRADA
        /// consolidation row. It resolves municipality name and UF like addDocRegD190OnDataSet, but
        /// uses the participant handed in by the caller.
        /// </summary>
        public void addDocRegD590OnDataSet(BLOCO_D.RD500 capa, BLOCO_D.RD590 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string cnpjCpfParticipante = null, ieParticipante = null, ufParticipante = null, codMunicipioParticipante = null, municipioParticipante = null, nomeParticipante = null;
                if (!string.IsNullOrEmpty(participante.COD_PART))
                {
                    participante.CNPJ = trataCNPJ(participante.CNPJ);
                    participante.CPF = trataCPF(participante.CPF);
                    cnpjCpfParticipante = string.IsNullOrEmpty(participante.CNPJ) ? participante.CPF : participante.CNPJ;
                    ieParticipante = string.IsNullOrEmpty(participante.CNPJ) ? null : participante.IE;
                    codMunicipioParticipante = string.IsNullOrEmpty(participante.COD_MUN) ? null : participante.COD_MUN;
                    if (!string.IsNullOrEmpty(codMunicipioParticipante))
                    {
                        municipioParticipante = Globals.db.SQL("SELECT MUNICIPIO FROM CDMUNICIPIOS WHERE CODIBGE = '" + codMunicipioParticipante.Replace("'", "''") + "'").ToString();
                    }
                    var codigoUF = string.IsNullOrEmpty(participante.COD_MUN) ? null : (participante.COD_MUN.Length > 1 ? participante.COD_MUN.Substring(0, 2) : null);
                    ufParticipante = string.IsNullOrEmpty(codigoUF) || !codigoUF.All(char.IsDigit) ? null : Globals.db.SQL("SELECT SIGLA FROM CDESTADOS WHERE CODIBGE = " + codigoUF).ToString();
                    nomeParticipante = string.IsNullOrEmpty(participante.NOME) ? null : participante.NOME;
                }

                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                // COD_SIT is formatted with 00, so 2 becomes 02. A null DT_DOC leaves DTEMISSAO
                // empty. VL_RED_BC fills position 23, and the rate uses the 00.00 format.
                string[] viewRow = new string[]
                   {"D590_" + capa.PK.ToString(),
                    null,
                    (capa.DT_DOC.HasValue) ? capa.DT_DOC.Value.ToShortDateString() : null,
                    capa.NUM_DOC.ToString(),
                    capa.COD_MOD,
                    capa.SER,
                    "-",  // Subserie: Transporte não tem subserie,fixo //
                    capa.COD_SIT.ToString("00"),
                    cnpjCpfParticipante,
                    ieParticipante,
                    ufParticipante,
                    (string.IsNullOrEmpty(municipioParticipante)) ? codMunicipioParticipante : municipioParticipante,
                    nomeParticipante,
                    consolidacao.CST_ICMS.ToInt32().ToString("000"),                                // CST
                    consolidacao.CFOP,                                                              // CFOP
                    consolidacao.ALIQ_ICMS.HasValue ? consolidacao.ALIQ_ICMS.Value.ToString("00.00") : "0,00",             // ALIQUOTA
                    consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",                     // VALOR OPERAÇÃO
                    consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",            // BASE ICMS
                    consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",                  // VALOR ICMS
                    "0,00", // BASE ICMS-ST //
                    "0,00", // VALOR ICMS-ST //
                    "0,00", // VALOR IPI //
                    consolidacao.VL_RED_BC.HasValue ? consolidacao.VL_RED_BC.Value.ToString("#,##0.00") : "0,00",
                    empresa != null ? empresa.RAZAOSOCIAL : null,
                    empresa != null ? empresa.FANTASIA : null,
                    empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                    Globals.DtInicial.ToShortDateString(),
                    Globals.DtFinal.ToShortDateString()
                   };

                Globals.dsDocsEntradaRelatorio.Tables["Tabela"].Rows.Add(viewRow);

                var linhaRelatorio = new string[]
                    {
                        consolidacao.CFOP,                                                                          // CFOP
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),                    // CST
                        consolidacao.VL_OPR.HasValue ? consolidacao.VL_OPR.Value.ToString("#,##0.00") : "0,00",           // VALOR OPERAÇÃO
                        consolidacao.VL_BC_ICMS.HasValue ? consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00") : "0,00",      // BASE ICMS
                        consolidacao.VL_ICMS.HasValue ? consolidacao.VL_ICMS.Value.ToString("#,##0.00") : "0,00",            // VALOR ICMS
                        "ENTRADA",
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                Globals.dsConsolidacaoRelatorio.Tables["Tabela"].Rows.Add(linhaRelatorio);
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao adicionar consolidação do registro D590 ao dataset do relatório", e);
                throw e;
            }
        }

        /// <summary>
        /// Builds the 31-value saída row for a C100 and C190 pair. MUNICIPIO shows the raw COD_MUN
        /// because no name lookup is done here. VL_RED_BC is defaulted but has no column in this
        /// layout.
        /// </summary>
        public string[] getLinhaSaidaRC190(BLOCO_C.RC100 capa, BLOCO_C.RC190 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string cnpjCpfParticipante = null, ieParticipante = null, ufParticipante = null, codMunicipioParticipante = null, nomeParticipante = null;
                if (!string.IsNullOrEmpty(participante.COD_PART))
                {
                    participante.CNPJ = trataCNPJ(participante.CNPJ);
                    participante.CPF = trataCPF(participante.CPF);
                    cnpjCpfParticipante = string.IsNullOrEmpty(participante.CNPJ) ? participante.CPF : participante.CNPJ;
                    ieParticipante = string.IsNullOrEmpty(participante.CNPJ) ? null : participante.IE;
                    codMunicipioParticipante = string.IsNullOrEmpty(participante.COD_MUN) ? null : participante.COD_MUN;
                    var codigoUF = string.IsNullOrEmpty(participante.COD_MUN) ? null : (participante.COD_MUN.Length > 1 ? participante.COD_MUN.Substring(0, 2) : null);
                    ufParticipante = string.IsNullOrEmpty(codigoUF) || !codigoUF.All(char.IsDigit) ? null : Globals.db.SQL("SELECT SIGLA FROM CDESTADOS WHERE CODIBGE = " + codigoUF).ToString();
                    nomeParticipante = string.IsNullOrEmpty(participante.NOME) ? null : participante.NOME;
                }

                #region VALORES NULL
                // These assignments write zeros into the record's null fields. After them, the
                // .Value reads in the array below cannot fail for lack of a value.
                if (!consolidacao.ALIQ_ICMS.HasValue)
                    consolidacao.ALIQ_ICMS = 0;
                if (!consolidacao.VL_OPR.HasValue)
                    consolidacao.VL_OPR = 0;
                if (!consolidacao.VL_BC_ICMS.HasValue)
                    consolidacao.VL_BC_ICMS = 0;
                if (!consolidacao.VL_ICMS.HasValue)
                    consolidacao.VL_ICMS = 0;
                if (!consolidacao.VL_BC_ICMS_ST.HasValue)
                    consolidacao.VL_BC_ICMS_ST = 0;
                if (!consolidacao.VL_ICMS_ST.HasValue)
                    consolidacao.VL_ICMS_ST = 0;
                if (!consolidacao.VL_IPI.HasValue)
                    consolidacao.VL_IPI = 0;
                if (!consolidacao.VL_RED_BC.HasValue)
                    consolidacao.VL_RED_BC = 0;
                #endregion
                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                // DTSAIDA is filled from DT_DOC only when IND_EMIT is 0 and IND_OPER is 1.
                // SUBSERIE is a fixed dash, and COD_SIT is padded to two digits.
                var linhaRelatorio = new string[]
                    {
                        "C190_" + capa.PK.ToString(),
                        capa.IND_EMIT == 0 && capa.IND_OPER == 1 ? capa.DT_DOC.Value.ToShortDateString() : null,
                        capa.DT_DOC.HasValue ? capa.DT_DOC.Value.ToShortDateString() : null,
                        capa.NUM_DOC.ToString(),
                        null,  // inicial,vazio //
                        null,  // final,vazio //
                        capa.COD_MOD,
                        null,  // nrcaixa,vazio //
                        null,  // ecf,vazio //
                        capa.SER,
                        "-",   // subserie,fixo//
                        capa.COD_SIT.ToString("00"),
                        cnpjCpfParticipante,
                        ieParticipante,
                        ufParticipante,
                        codMunicipioParticipante,
                        nomeParticipante,
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),
                        consolidacao.CFOP,
                        consolidacao.ALIQ_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_OPR.Value.ToString("#,##0.00"),
                        consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_BC_ICMS_ST.Value.ToString("#,##0.00"),
                        consolidacao.VL_ICMS_ST.Value.ToString("#,##0.00"),
                        consolidacao.VL_IPI.Value.ToString("#,##0.00"),
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                return linhaRelatorio;
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao gerar linha de saída do registro C190 para o dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Builds the 11-value SAÍDA consolidation row from the C190 totals. Null VL_OPR, base and
        /// ICMS value are set to 0 on the record before formatting.
        /// </summary>
        public string[] getLinhaConsolidacaoSaidaRC190(BLOCO_C.RC100 capa, BLOCO_C.RC190 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                #region VALORES NULL
                if (!consolidacao.VL_OPR.HasValue)
                    consolidacao.VL_OPR = 0;
                if (!consolidacao.VL_BC_ICMS.HasValue)
                    consolidacao.VL_BC_ICMS = 0;
                if (!consolidacao.VL_ICMS.HasValue)
                    consolidacao.VL_ICMS = 0;
                // VL_RED_BC on the record is set to 0 whatever it held, not only when null. The
                // row built here does not include it.
                consolidacao.VL_RED_BC = 0;
                #endregion
                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                var linhaRelatorio = new string[]
                    {
                        consolidacao.CFOP,                                                      // CFOP
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),    // CST
                        consolidacao.VL_OPR.Value.ToString("#,##0.00"),                                // VALOR OPERAÇÃO
                        consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00"),                            // BASE ICMS
                        consolidacao.VL_ICMS.Value.ToString("#,##0.00"),                                // VALOR ICMS
                        "SAÍDA",
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                return linhaRelatorio;
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao gerar linha de consolidação de entrada do registro C190 para o dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Builds the 28-value entrada row for a C100 and C190 pair. DT_E_S fills DTENTRADA, and
        /// MUNICIPIO shows the looked-up name or, when that is empty, the raw code. Null totals,
        /// VL_RED_BC included, are written back as 0 first, and VL_RED_BC fills the VLRREDBASEICMS
        /// column.
        /// </summary>
        public string[] getLinhaEntradaRC190(BLOCO_C.RC100 capa, BLOCO_C.RC190 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string cnpjCpfParticipante = null, ieParticipante = null, ufParticipante = null, codMunicipioParticipante = null, municipioParticipante = null, nomeParticipante = null;
                if (!string.IsNullOrEmpty(participante.COD_PART))
                {
                    participante.CNPJ = trataCNPJ(participante.CNPJ);
                    participante.CPF = trataCPF(participante.CPF);
                    cnpjCpfParticipante = string.IsNullOrEmpty(participante.CNPJ) ? participante.CPF : participante.CNPJ;
                    ieParticipante = string.IsNullOrEmpty(participante.CNPJ) ? null : participante.IE;
                    codMunicipioParticipante = string.IsNullOrEmpty(participante.COD_MUN) ? null : participante.COD_MUN;
                    if (!string.IsNullOrEmpty(codMunicipioParticipante))
                    {
                        municipioParticipante = Globals.db.SQL("SELECT MUNICIPIO FROM CDMUNICIPIOS WHERE CODIBGE = '" + codMunicipioParticipante.Replace("'", "''") + "'").ToString();
                    }
                    var codigoUF = string.IsNullOrEmpty(participante.COD_MUN) ? null : (participante.COD_MUN.Length > 1 ? participante.COD_MUN.Substring(0, 2) : null);
                    ufParticipante = string.IsNullOrEmpty(codigoUF) || !codigoUF.All(char.IsDigit) ? null : Globals.db.SQL("SELECT SIGLA FROM CDESTADOS WHERE CODIBGE = " + codigoUF).ToString();
                    nomeParticipante = string.IsNullOrEmpty(participante.NOME) ? null : participante.NOME;
                }

                #region VALORES NULL
                if (!consolidacao.ALIQ_ICMS.HasValue)
                    consolidacao.ALIQ_ICMS = 0;
                if (!consolidacao.VL_OPR.HasValue)
                    consolidacao.VL_OPR = 0;
                if (!consolidacao.VL_BC_ICMS.HasValue)
                    consolidacao.VL_BC_ICMS = 0;
                if (!consolidacao.VL_ICMS.HasValue)
                    consolidacao.VL_ICMS = 0;
                if (!consolidacao.VL_BC_ICMS_ST.HasValue)
                    consolidacao.VL_BC_ICMS_ST = 0;
                if (!consolidacao.VL_ICMS_ST.HasValue)
                    consolidacao.VL_ICMS_ST = 0;
                if (!consolidacao.VL_IPI.HasValue)
                    consolidacao.VL_IPI = 0;
                if (!consolidacao.VL_RED_BC.HasValue)
                    consolidacao.VL_RED_BC = 0;
                #endregion

                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                // The ID is C190_ plus the header's PK, the same prefix getLinhaSaidaRC190 uses,
                // so a document carries the same ID whichever table it lands in.
                var linhaRelatorio = new string[]
                    {
                        "C190_" + capa.PK.ToString(),                   // ID //
                        capa.DT_E_S.HasValue ? capa.DT_E_S.Value.ToShortDateString() : null,
                        capa.DT_DOC.HasValue ? capa.DT_DOC.Value.ToShortDateString() : null,
                        capa.NUM_DOC.ToString(),
                        capa.COD_MOD,                                    // MODELO //
                        capa.SER,                                    // SERIE //
                        "-",                                              // subserie,fixo//
                        capa.COD_SIT.ToString("00"),
                        cnpjCpfParticipante,
                        ieParticipante,
                        ufParticipante,
                        (string.IsNullOrEmpty(municipioParticipante)) ? codMunicipioParticipante : municipioParticipante,
                        nomeParticipante,
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),
                        consolidacao.CFOP,
                        consolidacao.ALIQ_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_OPR.Value.ToString("#,##0.00"),
                        consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_BC_ICMS_ST.Value.ToString("#,##0.00"),
                        consolidacao.VL_ICMS_ST.Value.ToString("#,##0.00"),
                        consolidacao.VL_IPI.Value.ToString("#,##0.00"),
                        consolidacao.VL_RED_BC.Value.ToString("#,##0.00"),
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                return linhaRelatorio;
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao gerar linha de entrada do registro C190 para o dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Builds the ENTRADA consolidation row with the same positions as the saída one. Unlike
        /// getLinhaConsolidacaoSaidaRC190, it leaves VL_RED_BC untouched.
        /// </summary>
        public string[] getLinhaConsolidacaoEntradaRC190(BLOCO_C.RC100 capa, BLOCO_C.RC190 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                #region VALORES NULL
                if (!consolidacao.VL_OPR.HasValue)
                    consolidacao.VL_OPR = 0;
                if (!consolidacao.VL_BC_ICMS.HasValue)
                    consolidacao.VL_BC_ICMS = 0;
                if (!consolidacao.VL_ICMS.HasValue)
                    consolidacao.VL_ICMS = 0;
                #endregion

                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                var linhaRelatorio = new string[]
                    {
                        consolidacao.CFOP,                                                      // CFOP
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),    // CST
                        consolidacao.VL_OPR.Value.ToString("#,##0.00"),                                // VALOR OPERAÇÃO
                        consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00"),                            // BASE ICMS
                        consolidacao.VL_ICMS.Value.ToString("#,##0.00"),                                // VALOR ICMS
                        "ENTRADA",
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };

                return linhaRelatorio;
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao gerar linha de consolidação de entrada do registro C190 para o dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Builds the 28-value entrada row for a C500 record whose model is not 06. DTENTRADA stays
        /// null, SUB fills SUBSERIE, IPI is a fixed 0,00, and VL_RED_BC fills VLRREDBASEICMS.
        /// COD_SIT goes through ToInt32 and the 00 format, so SITUACAO always has at least two
        /// digits.
        /// </summary>
        public string[] getLinhaOutrosC590O(BLOCO_C.RC500 capa, BLOCO_C.RC590 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string cnpjCpfParticipante = null, ieParticipante = null, ufParticipante = null, codMunicipioParticipante = null, municipioParticipante = null, nomeParticipante = null;
                if (!string.IsNullOrEmpty(participante.COD_PART))
                {
                    participante.CNPJ = trataCNPJ(participante.CNPJ);
                    participante.CPF = trataCPF(participante.CPF);
                    cnpjCpfParticipante = string.IsNullOrEmpty(participante.CNPJ) ? participante.CPF : participante.CNPJ;
                    ieParticipante = string.IsNullOrEmpty(participante.CNPJ) ? null : participante.IE;
                    codMunicipioParticipante = string.IsNullOrEmpty(participante.COD_MUN) ? null : participante.COD_MUN;
                    if (!string.IsNullOrEmpty(codMunicipioParticipante))
                    {
                        municipioParticipante = Globals.db.SQL("SELECT MUNICIPIO FROM CDMUNICIPIOS WHERE CODIBGE = '" + codMunicipioParticipante.Replace("'", "''") + "'").ToString();
                    }
                    var codigoUF = string.IsNullOrEmpty(participante.COD_MUN) ? null : (participante.COD_MUN.Length > 1 ? participante.COD_MUN.Substring(0, 2) : null);
                    ufParticipante = string.IsNullOrEmpty(codigoUF) || !codigoUF.All(char.IsDigit) ? null : Globals.db.SQL("SELECT SIGLA FROM CDESTADOS WHERE CODIBGE = " + codigoUF).ToString();
                    nomeParticipante = string.IsNullOrEmpty(participante.NOME) ? null : participante.NOME;
                }

                #region VALORES NULL
                if (!consolidacao.ALIQ_ICMS.HasValue)
                    consolidacao.ALIQ_ICMS = 0;
                if (!consolidacao.VL_OPR.HasValue)
                    consolidacao.VL_OPR = 0;
                if (!consolidacao.VL_BC_ICMS.HasValue)
                    consolidacao.VL_BC_ICMS = 0;
                if (!consolidacao.VL_ICMS.HasValue)
                    consolidacao.VL_ICMS = 0;
                if (!consolidacao.VL_BC_ICMS_ST.HasValue)
                    consolidacao.VL_BC_ICMS_ST = 0;
                if (!consolidacao.VL_ICMS_ST.HasValue)
                    consolidacao.VL_ICMS_ST = 0;
                if (!consolidacao.VL_RED_BC.HasValue)
                    consolidacao.VL_RED_BC = 0;
                #endregion

                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                // The order follows CriaDataSetEntradas position by position.
                var linhaRelatorio = new string[]
                    {
                        "C590_" + capa.PK.ToString(),
                        null, // DTENTRADA //
                        capa.DT_DOC.ToShortDateString(),                                     // DTEMISSAO
                        capa.NUM_DOC.ToString(),                                     // NRDOC
                        capa.COD_MOD,                                      // MODELO
                        capa.SER,                                      // SERIE
                        capa.SUB,                                      // SUBSERIE
                        capa.COD_SIT.ToInt32().ToString("00"),                  // SITUACAO
                        cnpjCpfParticipante,
                        ieParticipante,
                        ufParticipante,
                        (string.IsNullOrEmpty(municipioParticipante)) ? codMunicipioParticipante : municipioParticipante,
                        nomeParticipante,
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),
                        consolidacao.CFOP,
                        consolidacao.ALIQ_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_OPR.Value.ToString("#,##0.00"),
                        consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_BC_ICMS_ST.Value.ToString("#,##0.00"),
                        consolidacao.VL_ICMS_ST.Value.ToString("#,##0.00"),
                        "0,00", // VALOR IPI //
                        consolidacao.VL_RED_BC.Value.ToString("#,##0.00"),
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString(),
                    };
                return linhaRelatorio;
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao gerar linha do registro C590 para o dataset do relatório", e);
                throw e;
            }
        }
        /// <summary>
        /// Builds the 25-value row for a C500 record of model 06, matching
        /// CriaDataSetEntradasEnergia. DTENTRADA comes from DT_E_S through ToDateString rather than
        /// ToShortDateString. The layout has no operation value, IPI or reduction column.
        /// </summary>
        public string[] getLinhaEnergiaC590O(BLOCO_C.RC500 capa, BLOCO_C.RC590 consolidacao, BLOCO_0.R0150 participante)
        {
            try
            {
                string cnpjCpfParticipante = null, ieParticipante = null, ufParticipante = null, codMunicipioParticipante = null, municipioParticipante = null, nomeParticipante = null;
                if (!string.IsNullOrEmpty(participante.COD_PART))
                {
                    participante.CNPJ = trataCNPJ(participante.CNPJ);
                    participante.CPF = trataCPF(participante.CPF);
                    cnpjCpfParticipante = string.IsNullOrEmpty(participante.CNPJ) ? participante.CPF : participante.CNPJ;
                    ieParticipante = string.IsNullOrEmpty(participante.CNPJ) ? null : participante.IE;
                    codMunicipioParticipante = string.IsNullOrEmpty(participante.COD_MUN) ? null : participante.COD_MUN;
                    if (!string.IsNullOrEmpty(codMunicipioParticipante))
                    {
                        municipioParticipante = Globals.db.SQL("SELECT MUNICIPIO FROM CDMUNICIPIOS WHERE CODIBGE = '" + codMunicipioParticipante.Replace("'", "''") + "'").ToString();
                    }
                    var codigoUF = string.IsNullOrEmpty(participante.COD_MUN) ? null : (participante.COD_MUN.Length > 1 ? participante.COD_MUN.Substring(0, 2) : null);
                    ufParticipante = string.IsNullOrEmpty(codigoUF) || !codigoUF.All(char.IsDigit) ? null : Globals.db.SQL("SELECT SIGLA FROM CDESTADOS WHERE CODIBGE = " + codigoUF).ToString();
                    nomeParticipante = string.IsNullOrEmpty(participante.NOME) ? null : participante.NOME;
                }

                #region VALORES NULL
                // Only the five totals this row prints are defaulted; VL_OPR and VL_RED_BC keep
                // any null they hold.
                if (!consolidacao.ALIQ_ICMS.HasValue)
                    consolidacao.ALIQ_ICMS = 0;
                if (!consolidacao.VL_BC_ICMS.HasValue)
                    consolidacao.VL_BC_ICMS = 0;
                if (!consolidacao.VL_ICMS.HasValue)
                    consolidacao.VL_ICMS = 0;
                if (!consolidacao.VL_BC_ICMS_ST.HasValue)
                    consolidacao.VL_BC_ICMS_ST = 0;
                if (!consolidacao.VL_ICMS_ST.HasValue)
                    consolidacao.VL_ICMS_ST = 0;
                #endregion

                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                // Twenty-five values, one per energia column in order, ending with the company
                // fields and the period dates.
                var linhaRelatorio = new string[]
                    {
                        "C590_" + capa.PK.ToString(),
                       capa.DT_E_S.HasValue? capa.DT_E_S.Value.ToDateString():null,                                     // DTENTRADA
                        capa.DT_DOC.ToShortDateString(),                                     // DTEMISSAO
                        capa.NUM_DOC.ToString(),                                     // NRDOC
                        capa.COD_MOD,                                      // MODELO
                        capa.SER,                                      // SERIE
                        capa.SUB,                                      // SUBSERIE
                        capa.COD_SIT.ToInt32().ToString("00"),                  // SITUACAO
                        cnpjCpfParticipante,
                        ieParticipante,
                        ufParticipante,
                        (string.IsNullOrEmpty(municipioParticipante)) ? codMunicipioParticipante : municipioParticipante,
                        nomeParticipante,
                        consolidacao.CST_ICMS.ToInt32().ToString("000"),
                        consolidacao.CFOP,
                        consolidacao.ALIQ_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_BC_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_ICMS.Value.ToString("#,##0.00"),
                        consolidacao.VL_BC_ICMS_ST.Value.ToString("#,##0.00"),
                        consolidacao.VL_ICMS_ST.Value.ToString("#,##0.00"),
                        empresa != null ? empresa.RAZAOSOCIAL : null,
                        empresa != null ? empresa.FANTASIA : null,
                        empresa != null ? trataCNPJ(empresa.CNPJ) : null,
                        Globals.DtInicial.ToShortDateString(),
                        Globals.DtFinal.ToShortDateString()
                    };
                return linhaRelatorio;
            }
            catch (Exception e)
            {
                Globals.log.Save("Erro ao gerar linha do registro C590 para o dataset do relatório", e);
                throw e;
            }
        }

        /// <summary>
        /// Normalizes a CNPJ by removing dashes, slashes and dots. When exactly 14 characters
        /// remain, it regroups them as 2.3.3/4-2, so "12345678000190" becomes "12.345.678/0001-90".
        /// Any other length comes back stripped but unformatted, and null or empty gives an empty
        /// string. Spaces and letters are kept, so they count toward the length test.
        /// </summary>
        public string trataCNPJ(string CNPJ)
        {
            string _CNPJ = string.IsNullOrEmpty(CNPJ) ? "" : CNPJ;
            // Stripping first means an already formatted value such as 12.345.678/0001-90 strips
            // back to its 14 characters and is rebuilt identically, so repeated calls give the
            // same text.
            _CNPJ = _CNPJ.Replace("-", "").Replace("/", "").Replace(".", "");
            if (_CNPJ.Length == 14)
            {
                _CNPJ = _CNPJ.Substring(0, 2) + "." + _CNPJ.Substring(2, 3) + "." + _CNPJ.Substring(5, 3) + "/" + _CNPJ.Substring(8, 4) + "-" + _CNPJ.Substring(12, 2);
            }
            return _CNPJ;
        }
        public string trataCPF(string CPF)
        {
            string _CPF = string.IsNullOrEmpty(CPF) ? "" : CPF;
            _CPF = _CPF.Replace("-", "").Replace("/", "").Replace(".", "");
            // The same steps for a CPF: 11 remaining characters are regrouped as 3.3.3-2, so
            // "12345678901" becomes "123.456.789-01". Other lengths are returned stripped only,
            // and slashes are removed here too.
            if (_CPF.Length == 11)
            {
                _CPF = _CPF.Substring(0, 3) + "." + _CPF.Substring(3, 3) + "." + _CPF.Substring(6, 3) + "-" + _CPF.Substring(9, 2);
            }
            return _CPF;
        }

        #endregion
    }
}
