/*
 * Builds block M from the items of block C. Gerar writes M001, then runs Apurar twice: once on
 * each item's Pis with the register digits 1, 2 and 4, and once on its Cofins with 5, 6 and 8.
 * Apurar groups sales with CST 01/02 into M210 and splits them into non-cumulative and cumulative
 * totals. It groups purchases with a credit CST into M100 with M105 detail and passes both to
 * Descontar, which spends the credits and builds M200/M205. Sales with CST 04, 06, 07, 08 or 09
 * give M400 and M410. codIncTrib decides what is cumulative.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Beldelin.EFD.PisCofins.Services;

namespace Draberix.Beldelin.EFD.PisCofins
{
    /// <summary>
    /// Block M, first for PIS (M1xx, M2xx, M4xx) and then for COFINS (M5xx, M6xx, M8xx): the
    /// credits of the purchases with a credit CST (M100/M105), the contributions of the sales with
    /// CST 01/02 (M210) less the credits (M200, M205 by revenue code), and the sales without
    /// contribution by CST and nature of revenue (M400/M410).
    /// </summary>
    internal sealed class BLOCO_M
    {
        /// <summary>
        /// The list is held as given and only read; the entries must already be complete when Gerar
        /// runs.
        /// </summary>
        private readonly List<ItemApuracao> itens;
        /// <summary>
        /// 2 makes every CST 01/02 sale cumulative. 3 makes cumulative only CST 01 at 0.65 or 3.00.
        /// Any other value keeps everything non-cumulative.
        /// </summary>
        private readonly int codIncTrib;

        public BLOCO_M(List<ItemApuracao> itens, int codIncTrib)
        {
            this.itens = itens;
            this.codIncTrib = codIncTrib;
        }

        public List<string> Gerar()
        {
            // M001 always carries IND_MOV 0.
            var linhas = new List<string> { new BLOCO_9.R001 { REG = "M001", IND_MOV = 0 }.LINHA };
            // All PIS lines come before all COFINS lines.
            linhas.AddRange(Apurar(i => i.Pis, "1", "2", "4"));
            linhas.AddRange(Apurar(i => i.Cofins, "5", "6", "8"));
            return linhas;
        }

        private static bool Credito(string cst)
        {
            // A CST that does not parse leaves c at 0, so a null or non-numeric CST is never a
            // credit. For example, "53" and "60" are credits, but "70" and "01" are not.
            int.TryParse(cst, out int c);
            return c >= 50 && c <= 56 || c >= 60 && c <= 66;
        }

        /// <summary>
        /// COD_CONT (Tabela 4.3.5): 01/02 não cumulativa, 51/52 cumulativa (the company's regime,
        /// or with both regimes the cumulative basic rates 0,65 and 3,00).
        /// </summary>
        private string CodCont(Contribuicao c)
        {
            // Under regime 3, CST "01" at 0.65 gives "51" but at 1.65 gives "01", and "02" always
            // stays "02". Under regime 2, "02" gives "52". Only the CST's second character is
            // kept, so the CST must have two characters.
            bool cumulativa = codIncTrib == 2 || codIncTrib == 3 && c.Cst == "01" && (c.Aliq == 0.65m || c.Aliq == 3m);
            return (cumulativa ? "5" : "0") + c.Cst.Substring(1);
        }

        /// <summary>
        /// COD_CRED (Tabela 4.3.6) from FIS_TIPO_CREDITO_PIS_COFINS, or from the CST: the revenue
        /// the credit is tied to (50/60 → 1, ..., 56/66 → 7), then 01 basic rate, 02 other rates,
        /// 07 other presumed credit.
        /// </summary>
        private static string CodCred(Contribuicao c)
        {
            if (!string.IsNullOrEmpty(c.CodCred)) return c.CodCred;
            // Parse succeeds because Credito has already accepted this CST with TryParse, which
            // uses the same rules.
            int cst = int.Parse(c.Cst);
            // CST 53 at 1.65 gives 3 + 1 = 4 followed by "01", so "401". CST 50 at 0.65 gives
            // "102". CST 62 gives "307" whatever the rate.
            return (cst % 10 + 1) + (cst >= 60 ? "07" : c.Aliq == 1.65m || c.Aliq == 7.6m ? "01" : "02");
        }

        /// <summary>
        /// The credits (M100/M500), in the order given (that of their codes), are used up to the
        /// non-cumulative contribution; M200/M600 and its M205/M605 by revenue code follow from
        /// them. The consolidation of head office and branches applies it again to the summed totals.
        /// </summary>
        internal static List<string> Descontar(RM100[] creditos, decimal naoCumulativa, decimal cumulativa, string contribuicao)
        {
            // Credits are spent in array order until the non-cumulative total runs out. The
            // structs are changed in place, so the caller must write the M100 lines only after
            // this call. With credits of 100 and 80 and a contribution of 150, the first spends
            // 100 (IND 0, SLD 0) and the second spends 50 (IND 1, SLD 30), leaving 0 due. A credit
            // of 0 gets IND 0.
            decimal aDescontar = naoCumulativa;
            for (int i = 0; i < creditos.Length; i++)
            {
                decimal desc = Math.Min(creditos[i].VL_CRED_DISP, aDescontar);
                aDescontar -= desc;
                creditos[i].IND_DESC_CRED = desc == creditos[i].VL_CRED_DISP ? 0 : 1;
                creditos[i].VL_CRED_DESC = desc;
                creditos[i].SLD_CRED = creditos[i].VL_CRED_DISP - desc;
            }
            // Revenue codes (non-cumulative, cumulative): PIS 691201/810902, COFINS 585601/217201.
            string[] rec = contribuicao == "2" ? new[] { "691201", "810902" } : new[] { "585601", "217201" };
            var linhas = new List<string>
            {
                new RM200
                {
                    // VL_TOT_CRED_DESC is the credit actually used, and the cumulative total is
                    // never reduced by credits. In the example above it is 150, the non-cumulative
                    // amount due is 0, and VL_TOT_CONT_REC equals the cumulative total.
                    REG = "M" + contribuicao + "00", VL_TOT_CONT_NC_PER = naoCumulativa, VL_TOT_CRED_DESC = naoCumulativa - aDescontar, VL_TOT_CONT_NC_DEV = aDescontar,
                    VL_CONT_NC_REC = aDescontar, VL_TOT_CONT_CUM_PER = cumulativa, VL_CONT_CUM_REC = cumulativa, VL_TOT_CONT_REC = aDescontar + cumulativa
                }.LINHA
            };
            // An M205 is written only for a positive amount, so a zero total gives none.
            if (aDescontar > 0)
                linhas.Add(new RM205 { REG = "M" + contribuicao + "05", NUM_CAMPO = "08", COD_REC = rec[0], VL_DEBITO = aDescontar }.LINHA);
            if (cumulativa > 0)
                linhas.Add(new RM205 { REG = "M" + contribuicao + "05", NUM_CAMPO = "12", COD_REC = rec[1], VL_DEBITO = cumulativa }.LINHA);
            return linhas;
        }

        private IEnumerable<string> Apurar(Func<ItemApuracao, Contribuicao> t, string credito, string contribuicao, string receitas)
        {
            var linhas = new List<string>();
            // Sales with CST 01/02 are grouped by COD_CONT and rate. The base is written
            // unadjusted as VL_BC_CONT_AJUS, and each contribution is the Valor of the summed
            // base. The lines are ordered by code, then by rate.
            var m210 = itens.Where(i => !i.Entrada && (t(i).Cst == "01" || t(i).Cst == "02"))
                .GroupBy(i => new { Cod = CodCont(t(i)), t(i).Aliq })
                .Select(g =>
                {
                    var soma = new Contribuicao { Base = g.Sum(i => t(i).Base), Aliq = g.Key.Aliq };
                    return new RM210
                    {
                        REG = "M" + contribuicao + "10", COD_CONT = g.Key.Cod, VL_REC_BRT = g.Sum(i => i.VlItem), VL_BC_CONT = soma.Base, VL_BC_CONT_AJUS = soma.Base,
                        ALIQ = soma.Aliq, VL_CONT_APUR = soma.Valor, VL_CONT_PER = soma.Valor
                    };
                })
                .OrderBy(r => r.COD_CONT).ThenBy(r => r.ALIQ).ToList();
            // Codes starting with "0" are non-cumulative, and everything else in M210 is
            // cumulative.
            decimal naoCumulativa = m210.Where(r => r.COD_CONT.StartsWith("0")).Sum(r => r.VL_CONT_PER);
            decimal cumulativa = m210.Sum(r => r.VL_CONT_PER) - naoCumulativa;

            // Purchases with a credit CST are grouped by COD_CRED and rate. This order is also the
            // order in which Descontar spends the credits.
            var grupos = itens.Where(i => i.Entrada && Credito(t(i).Cst)).GroupBy(i => new { Cod = CodCred(t(i)), t(i).Aliq }).OrderBy(g => g.Key.Cod).ThenBy(g => g.Key.Aliq).ToList();
            RM100[] creditos = grupos.Select(g =>
            {
                var soma = new Contribuicao { Base = g.Sum(i => t(i).Base), Aliq = g.Key.Aliq };
                return new RM100 { REG = "M" + credito + "00", COD_CRED = g.Key.Cod, VL_BC = soma.Base, ALIQ = soma.Aliq, VL_CRED = soma.Valor, VL_CRED_DISP = soma.Valor };
            }).ToArray();
            // Must run before the loop below, which writes the M100 lines it has filled in. The
            // grupos and creditos lists share the same index.
            List<string> apuracao = Descontar(creditos, naoCumulativa, cumulativa, contribuicao);
            for (int c = 0; c < grupos.Count; c++)
            {
                linhas.Add(creditos[c].LINHA);
                // One M105 per base-of-credit nature and CST; a missing nature becomes "01", and
                // the whole base is written as non-cumulative.
                foreach (var n in grupos[c].GroupBy(i => new { Nat = t(i).NatBcCred ?? "01", t(i).Cst }).OrderBy(n => n.Key.Nat).ThenBy(n => n.Key.Cst))
                {
                    decimal bc = n.Sum(i => t(i).Base);
                    linhas.Add(new RM105 { REG = "M" + credito + "05", NAT_BC_CRED = n.Key.Nat, CST = n.Key.Cst, VL_BC_TOT = bc, VL_BC_NC = bc, VL_BC = bc }.LINHA);
                }
            }
            // The written order is M100/M105, then M200/M205, then M210.
            linhas.AddRange(apuracao);
            linhas.AddRange(m210.Select(r => r.LINHA));

            // One M400 per CST, ordered by CST, then one M410 per nature of revenue. The nature is
            // padded to three digits ("5" → "005"), and a null nature stays null and sorts first.
            foreach (var g in itens.Where(i => !i.Entrada && new[] { "04", "06", "07", "08", "09" }.Contains(t(i).Cst)).GroupBy(i => t(i).Cst).OrderBy(g => g.Key))
            {
                linhas.Add(new RM400 { REG = "M" + receitas + "00", CST_OU_NAT = g.Key, VL_REC = g.Sum(i => i.VlItem) }.LINHA);
                foreach (var n in g.GroupBy(i => t(i).NatRec).OrderBy(n => n.Key))
                    linhas.Add(new RM400 { REG = "M" + receitas + "10", CST_OU_NAT = n.Key == null ? null : n.Key.PadLeft(3, '0'), VL_REC = n.Sum(i => i.VlItem) }.LINHA);
            }
            return linhas;
        }

        #region Registros

        /// <summary>
        /// M100 (PIS) e M500 (COFINS): crédito relativo ao período.
        /// </summary>
        internal struct RM100
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Numeric, 3, true)]
            public string COD_CRED { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int IND_CRED_ORI { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC { get; set; }
            [RAttribute(FieldType.Numeric, 8, false, 4)]
            public decimal ALIQ { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 3)]
            public decimal? QUANT_BC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 4)]
            public decimal? ALIQ_QUANT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CRED { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJUS_ACRES { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJUS_REDUC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CRED_DIF { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CRED_DISP { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int IND_DESC_CRED { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CRED_DESC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal SLD_CRED { get; set; }
            /// <summary>
            /// IND_CRED_ORI, the adjustment fields and VL_CRED_DIF are never set here, so they are
            /// written as 0.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "COD_CRED", "IND_CRED_ORI", "VL_BC", "ALIQ", "QUANT_BC", "ALIQ_QUANT", "VL_CRED", "VL_AJUS_ACRES",
                "VL_AJUS_REDUC", "VL_CRED_DIF", "VL_CRED_DISP", "IND_DESC_CRED", "VL_CRED_DESC", "SLD_CRED");
        }

        /// <summary>
        /// M105 (PIS) e M505 (COFINS): detalhamento da base de cálculo do crédito.
        /// </summary>
        internal struct RM105
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string NAT_BC_CRED { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string CST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC_TOT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_CUM { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC_NC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 3)]
            public decimal? QUANT_BC_TOT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 3)]
            public decimal? QUANT_BC { get; set; }
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string DESC_CRED { get; set; }
            /// <summary>
            /// VL_BC_CUM, the quantity fields and DESC_CRED are never set here.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "NAT_BC_CRED", "CST", "VL_BC_TOT", "VL_BC_CUM", "VL_BC_NC", "VL_BC", "QUANT_BC_TOT", "QUANT_BC", "DESC_CRED");
        }

        /// <summary>
        /// M200 (PIS) e M600 (COFINS): consolidação da contribuição do período.
        /// </summary>
        internal struct RM200
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_CONT_NC_PER { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_CRED_DESC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_CRED_DESC_ANT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_CONT_NC_DEV { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_RET_NC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_OUT_DED_NC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CONT_NC_REC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_CONT_CUM_PER { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_RET_CUM { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_OUT_DED_CUM { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CONT_CUM_REC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_CONT_REC { get; set; }
            /// <summary>
            /// VL_TOT_CRED_DESC_ANT, the withholding fields and the other deduction fields are
            /// never set here, so they are written as 0.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "VL_TOT_CONT_NC_PER", "VL_TOT_CRED_DESC", "VL_TOT_CRED_DESC_ANT", "VL_TOT_CONT_NC_DEV", "VL_RET_NC",
                "VL_OUT_DED_NC", "VL_CONT_NC_REC", "VL_TOT_CONT_CUM_PER", "VL_RET_CUM", "VL_OUT_DED_CUM", "VL_CONT_CUM_REC", "VL_TOT_CONT_REC");
        }

        /// <summary>
        /// M205 (PIS) e M605 (COFINS): contribuição a recolher por código de receita (campo 08
        /// não cumulativa, 12 cumulativa do M200/M600).
        /// </summary>
        internal struct RM205
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string NUM_CAMPO { get; set; }
            [RAttribute(FieldType.Alphanumeric, 6, true)]
            public string COD_REC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_DEBITO { get; set; }
            public string LINHA => BLOCO_9.Linha(this, "REG", "NUM_CAMPO", "COD_REC", "VL_DEBITO");
        }

        /// <summary>
        /// M210 (PIS) e M610 (COFINS): detalhamento da contribuição do período, com os ajustes da
        /// base (leiaute em vigor, 16 campos).
        /// </summary>
        internal struct RM210
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string COD_CONT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_REC_BRT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC_CONT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJUS_ACRES_BC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJUS_REDUC_BC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC_CONT_AJUS { get; set; }
            [RAttribute(FieldType.Numeric, 8, false, 4)]
            public decimal ALIQ { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 3)]
            public decimal? QUANT_BC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 4)]
            public decimal? ALIQ_QUANT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CONT_APUR { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJUS_ACRES { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJUS_REDUC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CONT_DIFER { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CONT_DIFER_ANT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_CONT_PER { get; set; }
            /// <summary>
            /// The base and contribution adjustment fields and both deferral fields are never set
            /// here, so they are written as 0.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "COD_CONT", "VL_REC_BRT", "VL_BC_CONT", "VL_AJUS_ACRES_BC", "VL_AJUS_REDUC_BC", "VL_BC_CONT_AJUS",
                "ALIQ", "QUANT_BC", "ALIQ_QUANT", "VL_CONT_APUR", "VL_AJUS_ACRES", "VL_AJUS_REDUC", "VL_CONT_DIFER", "VL_CONT_DIFER_ANT", "VL_CONT_PER");
        }

        /// <summary>
        /// M400/M800: receitas sem contribuição por CST; M410/M810: as mesmas por natureza da
        /// receita (mesmo leiaute: código, valor, conta, descrição).
        /// </summary>
        internal struct RM400
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Alphanumeric, 3)]
            public string CST_OU_NAT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_REC { get; set; }
            [RAttribute(FieldType.Alphanumeric, 255)]
            public string COD_CTA { get; set; }
            [RAttribute(FieldType.Alphanumeric, -1)]
            public string DESC_COMPL { get; set; }
            /// <summary>
            /// M400 and M410 share this struct; only REG and the meaning of CST_OU_NAT differ.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "CST_OU_NAT", "VL_REC", "COD_CTA", "DESC_COMPL");
        }

        #endregion
    }
}
