/*
 * Builds the block C lines of the EFD-Contribuições for one store and period. Gerar writes C001
 * and C010, then the sales invoices and the purchase invoices through Documentos, then the ECF
 * summaries and then the SAT summaries, and returns the lines in that order. Every path runs its
 * SQL through the shared service e and turns each item row into an ItemApuracao with Apuracao.
 * Each path also records the items, products, units and participants it meets in the public
 * collections. Those collections fill only while Gerar runs, so they must be read after it; a
 * second call appends the same items to Itens again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Beldelin.EFD.PisCofins.Services;
using static Draberix.Beldelin.EFD.PisCofins.Services.PisCofins;

namespace Draberix.Beldelin.EFD.PisCofins
{
    /// <summary>
    /// Block C of the store (one C010): each sales invoice (NFFAT) and purchase invoice
    /// (NFENTRADA) as C100 with its items in C170; the ECF 2D sales by equipment (C400), Z
    /// reduction (C405) and item, CST and rate (C481 PIS, C485 COFINS); the SAT 59 sales by
    /// equipment and day (C860) and item (C870). It keeps what block 0 lists and block M sums.
    /// </summary>
    internal sealed class BLOCO_C
    {
        private readonly Services.PisCofins e;
        /// <summary>
        /// Every item written to C170, C481/C485 or C870, in the order of writing, with its entry
        /// flag, item value and both contributions; this is the list type BLOCO_M takes.
        /// </summary>
        public readonly List<ItemApuracao> Itens = new List<ItemApuracao>();
        /// <summary>
        /// Customer codes of the sales invoices; the C100 writes each one as COD_PART "C" plus the
        /// code, for example 15 → "C15".
        /// </summary>
        public readonly HashSet<int> Clientes = new HashSet<int>();
        /// <summary>
        /// Supplier codes of the purchase invoices, written as COD_PART "F" plus the code.
        /// </summary>
        public readonly HashSet<int> Fornecedores = new HashSet<int>();
        /// <summary>
        /// CODPROD of every item in any document or summary, read as an int; the set drops repeats.
        /// </summary>
        public readonly HashSet<int> Produtos = new HashSet<int>();
        /// <summary>
        /// Units of the items; an item whose UNIDADE gives null adds nothing.
        /// </summary>
        public readonly HashSet<string> Unidades = new HashSet<string>();

        /// <summary>
        /// Sales invoices of the store in the period that are not cancelled (CODLOJASAIDA 0 is store 1).
        /// </summary>
        private const string FiltroNFFat = " WHERE N.DTEMISSAO >= @DTINI AND N.DTEMISSAO < @DTFIM AND ISNULL(NULLIF(N.CODLOJASAIDA, 0), 1) = @CODLOJA" +
            " AND ISNULL(N.STATUS, '') <> 'CA' AND ISNULL(N.CODSTATUSNFE, 0) <> 8";

        /// <summary>
        /// Purchase invoices entered in the period that are not cancelled nor written in block D.
        /// </summary>
        private const string FiltroNFEntrada = " WHERE N.DTENTRADA >= @DTINI AND N.DTENTRADA < @DTFIM AND N.CODLOJA = @CODLOJA" +
            " AND ISNULL(N.STATUS_NF, '') <> 'CA' AND ISNULL(N.BLOCO_EFD_PIS_COFINS, 'C') <> 'D'";

        /// <summary>
        /// An item's CSTs (CSTPIS and CSTCOFINS name rows of FIS_CST_PIS/FIS_CST_COFINS) and its
        /// product's nature of revenue, for the items I of a query.
        /// </summary>
        private const string ColunasPisCofins = ", P.COD_CST_PIS AS CST_PIS, C.COD_CST_COFINS AS CST_COFINS, PR.NAT_RECEITA_PIS, PR.NAT_RECEITA_COFINS";
        /// <summary>
        /// LEFT JOINs, so an item with no CST row or no product still comes back, with null
        /// columns. Every query that uses them must alias its item table as I.
        /// </summary>
        private const string JoinsPisCofins = " LEFT JOIN FIS_CST_PIS P ON P.ID_FIS_CST_PIS = I.CSTPIS LEFT JOIN FIS_CST_COFINS C ON C.ID_FIS_CST_COFINS = I.CSTCOFINS" +
            " LEFT JOIN CDPRODUTOS PR ON PR.CODPROD = I.CODPROD";

        public BLOCO_C(Services.PisCofins e)
        {
            this.e = e;
        }

        public List<string> Gerar()
        {
            // C001 always carries IND_MOV 0, even when all four queries return no rows.
            var linhas = new List<string>
            {
                new BLOCO_9.R001 { REG = "C001", IND_MOV = 0 }.LINHA,
                new RC010 { CNPJ = Txt(e.Empresa, "CNPJ"), IND_ESCRI = 2 }.LINHA
            };
            // Sales invoices. IND_PGTO is 1 when any financial entry of type 'F' for the invoice
            // falls due after the emission date. Item discounts are the unit discount times the
            // quantity, rounded to 2 decimals: 0.333 × 3 = 0.999 → 1.00. IND_MOV 'N' or '1'
            // becomes '1', and anything else becomes '0'. The credit columns are NULL here, and
            // NAT_REC comes from the item.
            Documentos(linhas, false,
                "SELECT N.IDNFFAT AS ID, N.CODCLI AS PARTICIPANTE, D.COD_DOC_ICMS AS COD_MOD, N.SERIE, N.CODNOTA, N.CHAVEACESSO, N.DTEMISSAO, N.DTSAIDA AS DT_E_S, N.TOTVLRNOTA AS VL_DOC," +
                " CASE WHEN EXISTS (SELECT 1 FROM LANC_FIN L WHERE L.IDREF = N.IDNFFAT AND L.IDLANCTELAS = 'F' AND L.DTVENC > N.DTEMISSAO) THEN 1 ELSE 0 END AS IND_PGTO," +
                " N.TOTVLRDESC AS VL_DESC, N.TOTVLRMERCADORIAS AS VL_MERC, N.CONTAFRETE, N.TOTVLRFRETE AS VL_FRT, N.TOTVLRSEGURO AS VL_SEG, N.TOTVLROUTRASDESP AS VL_OUT_DA," +
                " N.TOTBASEICMS AS VL_BC_ICMS, N.TOTVLRICMS AS VL_ICMS, N.TOTBASEICMSSUBST AS VL_BC_ICMS_ST, N.TOTVLRICMSSUBST AS VL_ICMS_ST, N.TOTVLRIPI AS VL_IPI" +
                " FROM NFFAT N LEFT JOIN CDFORMULARIOS FO ON FO.CODFORM = N.CODFORM LEFT JOIN FIS_DOC_ICMS D ON D.ID_FIS_DOC_ICMS = FO.ID_FIS_DOC_ICMS" +
                FiltroNFFat + " ORDER BY N.DTEMISSAO, N.CODNOTA",
                "SELECT I.IDNFFAT AS ID, I.CODPROD, I.DESCRICAO, I.QTDE, I.UNIDADE, I.VLRTOTAL AS VL_ITEM, ROUND(ISNULL(I.VLRDESCUNIT, 0) * I.QTDE, 2) AS VL_DESC," +
                " CASE WHEN I.IND_MOV IN ('N', '1') THEN '1' ELSE '0' END AS IND_MOV, I.SITTRIB AS CST_ICMS, I.CODCFOP AS CFOP," +
                " I.BASEICMS AS VL_BC_ICMS, I.ALIQICMS AS ALIQ_ICMS, I.VLRICMS AS VL_ICMS, I.BASESUBST AS VL_BC_ICMS_ST, I.ALIQSUBST AS ALIQ_ST, I.VLRSUBST AS VL_ICMS_ST," +
                " I.BASEIPI AS VL_BC_IPI, I.ALIQIPI AS ALIQ_IPI, I.VLRIPI AS VL_IPI, I.BASEPIS AS VL_BC_PIS, I.PERCPIS AS ALIQ_PIS, I.BASECOFINS AS VL_BC_COFINS, I.PERCCOFINS AS ALIQ_COFINS," +
                " NULL AS NAT_BC_CRED_PIS, NULL AS NAT_BC_CRED_COFINS, NULL AS COD_CRED_PIS, NULL AS COD_CRED_COFINS, I.NAT_RECEITA_PIS AS NAT_REC_PIS, I.NAT_RECEITA_COFINS AS NAT_REC_COFINS" +
                ColunasPisCofins + " FROM NFFATITEM I JOIN NFFAT N ON N.IDNFFAT = I.IDNFFAT" + JoinsPisCofins + FiltroNFFat + " ORDER BY I.IDNFFAT, I.IDNFFATITEM");
            // Purchase invoices. VL_MERC is the sum of the invoice's item totals. The
            // base-of-credit nature comes from the item, or from the product when the item has
            // none. COD_CRED comes from FIS_TIPO_CREDITO_PIS_COFINS. NAT_REC is NULL, so Apuracao
            // uses the product's nature of revenue. IND_MOV is always '0'. Both item queries reuse
            // the invoice filter, so they only return items of invoices that are written.
            Documentos(linhas, true,
                "SELECT N.IDENF AS ID, N.CODFORN AS PARTICIPANTE, D.COD_DOC_ICMS AS COD_MOD, N.SERIE, N.CODNOTA, N.CHAVEACESSO, N.DTEMISSAO, N.DTENTRADA AS DT_E_S, N.TOTNOTA AS VL_DOC," +
                " CASE WHEN EXISTS (SELECT 1 FROM LANC_FIN L WHERE L.IDREF = N.IDENF AND L.IDLANCTELAS = 'E' AND L.DTVENC > N.DTEMISSAO) THEN 1 ELSE 0 END AS IND_PGTO," +
                " N.VLRDESC AS VL_DESC, (SELECT SUM(I.VLRTOTAL) FROM NFENTRADAITEM I WHERE I.IDENF = N.IDENF) AS VL_MERC, N.CONTAFRETE, N.VLRFRETE AS VL_FRT, N.VLRSEGURO AS VL_SEG," +
                " N.VLRDESPACES AS VL_OUT_DA, N.TOTBASEICMS AS VL_BC_ICMS, N.TOTICMS AS VL_ICMS, N.TOTBASESUBST AS VL_BC_ICMS_ST, N.TOTSUBSTRIB AS VL_ICMS_ST, N.TOTIPI AS VL_IPI" +
                " FROM NFENTRADA N LEFT JOIN FIS_DOC_ICMS D ON D.ID_FIS_DOC_ICMS = N.ID_FIS_DOC_ICMS" + FiltroNFEntrada + " ORDER BY N.DTENTRADA, N.CODNOTA",
                "SELECT I.IDENF AS ID, I.CODPROD, I.DESCRNF AS DESCRICAO, I.QTDE, I.UNIDADE, I.VLRTOTAL AS VL_ITEM, I.VLRDESC AS VL_DESC, '0' AS IND_MOV, I.SITTRIBSAIDA AS CST_ICMS," +
                " I.CFOP_ENTRADA AS CFOP, I.BASEICMS AS VL_BC_ICMS, I.ALIQICMS AS ALIQ_ICMS, I.VLRICMS AS VL_ICMS, I.BASESUBS AS VL_BC_ICMS_ST, I.PERCSUBSNF AS ALIQ_ST," +
                " I.VLRTOTSUBS AS VL_ICMS_ST, I.BASEIPI AS VL_BC_IPI, I.ALIQIPI AS ALIQ_IPI, I.VLRIPI AS VL_IPI, I.BASEPISCRED AS VL_BC_PIS, I.PERCPISCRED AS ALIQ_PIS," +
                " I.BASECOFINSCRED AS VL_BC_COFINS, I.PERCCOFINSCRED AS ALIQ_COFINS, ISNULL(I.COD_NAT_BC_CRED_PIS, PR.COD_NAT_BC_CRED_PIS) AS NAT_BC_CRED_PIS," +
                " ISNULL(I.COD_NAT_BC_CRED_COFINS, PR.COD_NAT_BC_CRED_COFINS) AS NAT_BC_CRED_COFINS, TP.COD_TIPO_CREDITO_PIS_COFINS AS COD_CRED_PIS, TC.COD_TIPO_CREDITO_PIS_COFINS AS COD_CRED_COFINS," +
                " NULL AS NAT_REC_PIS, NULL AS NAT_REC_COFINS" +
                ColunasPisCofins + " FROM NFENTRADAITEM I JOIN NFENTRADA N ON N.IDENF = I.IDENF" + JoinsPisCofins +
                " LEFT JOIN FIS_TIPO_CREDITO_PIS_COFINS TP ON TP.ID_TIPO_CREDITO_PIS_COFINS = I.COD_TIPO_CREDITO_PIS" +
                " LEFT JOIN FIS_TIPO_CREDITO_PIS_COFINS TC ON TC.ID_TIPO_CREDITO_PIS_COFINS = I.COD_TIPO_CREDITO_COFINS" +
                FiltroNFEntrada + " ORDER BY I.IDENF, I.IDENFITENS");
            // The ECF lines follow all C100/C170 lines, and the SAT lines follow the ECF ones.
            ECF(linhas);
            SAT(linhas);
            return linhas;
        }

        /// <summary>
        /// C100 and its C170 for each invoice; the note's PIS and COFINS are its items' sums.
        /// </summary>
        private void Documentos(List<string> linhas, bool entrada, string sqlNotas, string sqlItens)
        {
            // All items are read once and indexed by their invoice ID. A lookup with an unknown
            // key gives an empty sequence, so an invoice without items still gets a C100, with PIS
            // and COFINS 0 and no C170. Sales and purchases run in separate calls, so IDNFFAT and
            // IDENF never share a lookup.
            ILookup<int, DataRow> itens = e.Consultar(sqlItens).Rows.Cast<DataRow>().ToLookup(i => Int(i, "ID"));
            foreach (DataRow n in e.Consultar(sqlNotas).Rows)
            {
                // The items keep the query's ORDER BY on the item ID, so NUM_ITEM (k + 1) follows
                // it.
                List<DataRow> doc = itens[Int(n, "ID")].ToList();
                // Computed before the C100 because its VL_PIS and VL_COFINS are the sums of these
                // items' values.
                List<ItemApuracao> apuracao = doc.Select(i => Apuracao(i, entrada)).ToList();
                int participante = Int(n, "PARTICIPANTE");
                (entrada ? Fornecedores : Clientes).Add(participante);
                // CHV_NFE is filled only when the access key has exactly 44 characters; otherwise
                // the field is left null. COD_MOD falls back to "55" when the form has no document
                // type. DT_DOC casts DTEMISSAO directly, so a null emission date throws. IND_FRT
                // becomes 9 when CONTAFRETE is null.
                string chave = Txt(n, "CHAVEACESSO");
                linhas.Add(new IcmsIpi.BLOCO_C.RC100
                {
                    IND_OPER = entrada ? 0 : 1,
                    IND_EMIT = entrada ? 1 : 0,
                    COD_PART = (entrada ? "F" : "C") + participante,
                    COD_MOD = Txt(n, "COD_MOD") ?? "55",
                    COD_SIT = 0,
                    SER = Txt(n, "SERIE"),
                    NUM_DOC = Int(n, "CODNOTA"),
                    CHV_NFE = chave != null && chave.Length == 44 ? chave : null,
                    DT_DOC = (DateTime)n["DTEMISSAO"],
                    DT_E_S = n["DT_E_S"] as DateTime?,
                    VL_DOC = Dec(n, "VL_DOC"),
                    IND_PGTO = Int(n, "IND_PGTO"),
                    VL_DESC = Dec(n, "VL_DESC"),
                    VL_ABAT_NT = 0,
                    VL_MERC = Dec(n, "VL_MERC"),
                    IND_FRT = n["CONTAFRETE"] is DBNull ? 9 : Int(n, "CONTAFRETE"),
                    VL_FRT = Dec(n, "VL_FRT"),
                    VL_SEG = Dec(n, "VL_SEG"),
                    VL_OUT_DA = Dec(n, "VL_OUT_DA"),
                    VL_BC_ICMS = Dec(n, "VL_BC_ICMS"),
                    VL_ICMS = Dec(n, "VL_ICMS"),
                    VL_BC_ICMS_ST = Dec(n, "VL_BC_ICMS_ST"),
                    VL_ICMS_ST = Dec(n, "VL_ICMS_ST"),
                    VL_IPI = Dec(n, "VL_IPI"),
                    VL_PIS = apuracao.Sum(a => a.Pis.Valor),
                    VL_COFINS = apuracao.Sum(a => a.Cofins.Valor),
                    VL_PIS_ST = 0,
                    VL_COFINS_ST = 0
                }.LINHA);
                for (int k = 0; k < doc.Count; k++)
                {
                    DataRow i = doc[k];
                    // Registers the item's product and unit for block 0 before its C170 is
                    // written.
                    Produto(i);
                    // The EFD-Contribuições' C170 is the ICMS/IPI one without its last field, VL_ABAT_NT (empty here).
                    string c170 = new IcmsIpi.BLOCO_C.RC170
                    {
                        NUM_ITEM = k + 1,
                        COD_ITEM = Txt(i, "CODPROD"),
                        QTD = Dec(i, "QTDE"),
                        UNID = Txt(i, "UNIDADE"),
                        VL_ITEM = Dec(i, "VL_ITEM"),
                        VL_DESC = Dec(i, "VL_DESC"),
                        IND_MOV = Txt(i, "IND_MOV"),
                        CST_ICMS = Txt(i, "CST_ICMS"),
                        CFOP = Txt(i, "CFOP"),
                        VL_BC_ICMS = Dec(i, "VL_BC_ICMS"),
                        ALIQ_ICMS = Dec(i, "ALIQ_ICMS"),
                        VL_ICMS = Dec(i, "VL_ICMS"),
                        VL_BC_ICMS_ST = Dec(i, "VL_BC_ICMS_ST"),
                        ALIQ_ST = Dec(i, "ALIQ_ST"),
                        VL_ICMS_ST = Dec(i, "VL_ICMS_ST"),
                        VL_BC_IPI = Dec(i, "VL_BC_IPI"),
                        ALIQ_IPI = Dec(i, "ALIQ_IPI"),
                        VL_IPI = Dec(i, "VL_IPI"),
                        CST_PIS = apuracao[k].Pis.Cst,
                        VL_BC_PIS = apuracao[k].Pis.Base,
                        ALIQ_PIS = apuracao[k].Pis.Aliq,
                        VL_PIS = apuracao[k].Pis.Valor,
                        CST_COFINS = apuracao[k].Cofins.Cst,
                        VL_BC_COFINS = apuracao[k].Cofins.Base,
                        ALIQ_COFINS = apuracao[k].Cofins.Aliq,
                        VL_COFINS = apuracao[k].Cofins.Valor
                    }.LINHA;
                    // Only one character is cut, so this holds only while VL_ABAT_NT stays unset
                    // on the RC170.
                    linhas.Add(c170.Substring(0, c170.Length - 1));
                }
                // Added per invoice after its C170 lines, so Itens keeps the order of the file.
                Itens.AddRange(apuracao);
            }
        }

        /// <summary>
        /// An item's PIS and COFINS from the columns CST_PIS, VL_BC_PIS, ALIQ_PIS, ... its query
        /// names; NAT_REC falls back to the product's.
        /// </summary>
        private static ItemApuracao Apuracao(DataRow i, bool entrada)
        {
            // Builds one contribution from the columns with the suffix "PIS" or "COFINS". The ECF
            // and SAT queries have no NAT_BC_CRED, COD_CRED or NAT_REC columns, hence the
            // Columns.Contains checks. NatBcCred is formatted with two digits (3 → "03"). NatRec
            // takes NAT_REC_ first and falls back to NAT_RECEITA_ from ColunasPisCofins when it is
            // missing or null.
            Func<string, Contribuicao> c = t => new Contribuicao
            {
                Cst = Txt(i, "CST_" + t),
                Base = Dec(i, "VL_BC_" + t),
                Aliq = Dec(i, "ALIQ_" + t),
                NatBcCred = i.Table.Columns.Contains("NAT_BC_CRED_" + t) && !(i["NAT_BC_CRED_" + t] is DBNull) ? Int(i, "NAT_BC_CRED_" + t).ToString("00") : null,
                CodCred = i.Table.Columns.Contains("COD_CRED_" + t) ? Txt(i, "COD_CRED_" + t) : null,
                NatRec = (i.Table.Columns.Contains("NAT_REC_" + t) ? Txt(i, "NAT_REC_" + t) : null) ?? Txt(i, "NAT_RECEITA_" + t)
            };
            // VlItem is the item's VL_ITEM, which block M sums as revenue; Entrada decides whether
            // the item counts as a credit or as a sale there.
            return new ItemApuracao { Entrada = entrada, VlItem = Dec(i, "VL_ITEM"), Pis = c("PIS"), Cofins = c("COFINS") };
        }

        private void Produto(DataRow i)
        {
            // Int is applied to CODPROD here, but the records take it as text through Txt.
            Produtos.Add(Int(i, "CODPROD"));
            if (Txt(i, "UNIDADE") != null) Unidades.Add(Txt(i, "UNIDADE"));
        }

        /// <summary>
        /// ECF 2D sales of the store by the Z reduction of their day and equipment, as the
        /// PIS/COFINS reports read them.
        /// </summary>
        private void ECF(List<string> linhas)
        {
            // One row per item of the ECF sales. Each row is tied to its Z reduction by ECF
            // serial, model, PDV and calendar day. Only sales with CODMOVIMENTO 100, TIPO 1 and
            // model 2D are read, and the sale and the item must both be uncancelled. Rows are
            // ordered by ECF, map date and product.
            DataTable t = e.Consultar(
                "SELECT E.NUMECF, E.MODELO, E.NUMSERIE, MP.ID, MP.PDV, MP.DTMAPA, MP.COREINICIO, MP.NRREDUC, MP.COOFINAL, MP.GTTOTAL, MP.TOTBRUTO," +
                " I.CODPROD, I.UNIDADE, I.TOTALITEMLIQ AS VL_ITEM, I.BASEPIS AS VL_BC_PIS, I.PERCPIS AS ALIQ_PIS, I.BASECOFINS AS VL_BC_COFINS, I.PERCCOFINS AS ALIQ_COFINS" +
                ColunasPisCofins + " FROM CDMAPARESUMO MP JOIN CDECFS E ON MP.NRECF = E.NUMECF" +
                " JOIN VDAPDV V ON V.NUMSERIEECF = E.NUMSERIE AND V.MODELOECF = E.MODELO AND V.CODPDV = MP.PDV AND CAST(V.DTMOVTO AS DATE) = CAST(MP.DTMAPA AS DATE)" +
                " JOIN VDAPDVITEM I ON I.IDVDAPDV = V.IDVDAPDV" + JoinsPisCofins +
                " WHERE MP.DTMAPA >= @DTINI AND MP.DTMAPA < @DTFIM AND V.CODLOJA = @CODLOJA AND V.CODMOVIMENTO = 100 AND V.TIPO = 1" +
                " AND V.CANCELADO = 'N' AND I.CANCELADO = 'N' AND V.MODELO_DOC = '2D' ORDER BY E.NUMECF, MP.DTMAPA, I.CODPROD");
            // One C400 per ECF serial; the model and PDV come from the serial's first row.
            foreach (var ecf in t.Rows.Cast<DataRow>().GroupBy(r => Txt(r, "NUMSERIE")))
            {
                DataRow r0 = ecf.First();
                linhas.Add(new IcmsIpi.BLOCO_C.RC400 { COD_MOD = "2D", ECF_MOD = Txt(r0, "MODELO"), ECF_FAB = ecf.Key, ECF_CX = Txt(r0, "PDV") }.LINHA);
                // One C405 per map ID. GroupBy keeps the order in which each key first appears, so
                // the Z reductions follow the query's date order. GT_FIN is turned to text with
                // the current culture.
                foreach (var z in ecf.GroupBy(r => Int(r, "ID")))
                {
                    DataRow m = z.First();
                    linhas.Add(new IcmsIpi.BLOCO_C.RC405
                    {
                        DT_DOC = (DateTime)m["DTMAPA"], CRO = Txt(m, "COREINICIO"), CRZ = Txt(m, "NRREDUC"),
                        NUM_COO_FIN = Txt(m, "COOFINAL"), GT_FIN = Dec(m, "GTTOTAL").ToString(CultureInfo.CurrentCulture), VL_BRT = Dec(m, "TOTBRUTO")
                    }.LINHA);
                    // ToList runs the Select once, so Produto registers each row exactly once
                    // before the C481/C485 lines.
                    var itens = z.Select(i => { Produto(i); return new { Cod = Txt(i, "CODPROD"), a = Apuracao(i, false) }; }).ToList();
                    // The C481 (PIS) lines of a reduction all come before its C485 (COFINS) lines.
                    // One RC481 serves both, and only REG and the contribution read through t2
                    // differ.
                    foreach (string reg in new[] { "C481", "C485" })
                    {
                        Func<ItemApuracao, Contribuicao> t2 = reg == "C481" ? a => a.Pis : a => a.Cofins;
                        // One line per product, CST and rate. VL is computed from the summed base,
                        // not by adding the items' values. For two items with a base of 10.00 each
                        // at 1.65, the line gets VL_BC 20.00 and the Valor of 20.00 at 1.65.
                        foreach (var g in itens.GroupBy(x => new { x.Cod, t2(x.a).Cst, t2(x.a).Aliq }))
                        {
                            var soma = new Contribuicao { Base = g.Sum(x => t2(x.a).Base), Aliq = g.Key.Aliq };
                            linhas.Add(new RC481
                            {
                                REG = reg, CST = g.Key.Cst, VL_ITEM = g.Sum(x => x.a.VlItem), VL_BC = soma.Base, ALIQ = soma.Aliq, VL = soma.Valor, COD_ITEM = g.Key.Cod
                            }.LINHA);
                        }
                    }
                    Itens.AddRange(itens.Select(x => x.a));
                }
            }
        }

        /// <summary>
        /// SAT 59 sales of the store by equipment and day (C860, first and last CF-e) and by item,
        /// CFOP, CSTs and rates (C870).
        /// </summary>
        private void SAT(List<string> linhas)
        {
            // One row per item of the SAT sales, with the same movement, type and cancellation
            // filters as the ECF query but model 59. The rows are grouped here without any
            // Z-reduction table.
            DataTable t = e.Consultar(
                "SELECT V.NUMSERIEECF, V.DTEMISSAO, V.COO, I.CODPROD, I.UNIDADE, I.CODCFOP, I.TOTALITEM AS VL_ITEM, I.VLRDESC, I.BASEPIS AS VL_BC_PIS, I.PERCPIS AS ALIQ_PIS," +
                " I.BASECOFINS AS VL_BC_COFINS, I.PERCCOFINS AS ALIQ_COFINS" +
                ColunasPisCofins + " FROM VDAPDV V JOIN VDAPDVITEM I ON I.IDVDAPDV = V.IDVDAPDV" + JoinsPisCofins +
                " WHERE V.DTEMISSAO >= @DTINI AND V.DTEMISSAO < @DTFIM AND V.CODLOJA = @CODLOJA AND V.CODMOVIMENTO = 100 AND V.TIPO = 1" +
                " AND V.CANCELADO = 'N' AND I.CANCELADO = 'N' AND V.MODELO_DOC = '59' ORDER BY V.NUMSERIEECF, V.DTEMISSAO, I.CODPROD");
            // The key is the SAT serial plus the calendar day of DTEMISSAO, so sales at different
            // times of the same day share a C860.
            foreach (var dia in t.Rows.Cast<DataRow>().GroupBy(r => new { Sat = Txt(r, "NUMSERIEECF"), ((DateTime)r["DTEMISSAO"]).Date }))
            {
                // DT_DOC_INI and DT_DOC_FIN take the smallest and largest COO among the day's item
                // rows.
                linhas.Add(new IcmsIpi.BLOCO_C.RC860
                {
                    COD_MOD = "59", NR_SAT = dia.Key.Sat, DT_DOC = dia.Key.Date, DT_DOC_INI = dia.Min(r => Int(r, "COO")), DT_DOC_FIN = dia.Max(r => Int(r, "COO"))
                }.LINHA);
                var itens = dia.Select(r => new { r, a = Apuracao(r, false) }).ToList();
                // The same product sold with two CFOPs, or with different CSTs or rates, gives
                // separate C870 lines.
                foreach (var g in itens.GroupBy(x => new { Cod = Txt(x.r, "CODPROD"), Cfop = Txt(x.r, "CODCFOP"), x.a.Pis.Cst, x.a.Pis.Aliq, CstC = x.a.Cofins.Cst, AliqC = x.a.Cofins.Aliq }))
                {
                    // As in C481, each contribution comes from the summed base at the group's
                    // rate, and VL_DESC adds up the items' VLRDESC.
                    decimal bcPis = g.Sum(x => x.a.Pis.Base), bcCofins = g.Sum(x => x.a.Cofins.Base);
                    linhas.Add(new RC870
                    {
                        COD_ITEM = g.Key.Cod, CFOP = g.Key.Cfop, VL_ITEM = g.Sum(x => x.a.VlItem), VL_DESC = g.Sum(x => Dec(x.r, "VLRDESC")),
                        CST_PIS = g.Key.Cst, VL_BC_PIS = bcPis, ALIQ_PIS = g.Key.Aliq, VL_PIS = new Contribuicao { Base = bcPis, Aliq = g.Key.Aliq }.Valor,
                        CST_COFINS = g.Key.CstC, VL_BC_COFINS = bcCofins, ALIQ_COFINS = g.Key.AliqC, VL_COFINS = new Contribuicao { Base = bcCofins, Aliq = g.Key.AliqC }.Valor
                    }.LINHA);
                }
                // Products, units and Itens are recorded after the day's C870 lines.
                foreach (var x in itens)
                {
                    Produto(x.r);
                    Itens.Add(x.a);
                }
            }
        }

        #region Registros

        /// <summary>
        /// C010: identificação do estabelecimento; IND_ESCRI 2, documento a documento (C100/C170, C400).
        /// </summary>
        internal struct RC010
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG => "C010";
            [RAttribute(FieldType.Numeric, 14, true)]
            public string CNPJ { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int IND_ESCRI { get; set; }
            /// <summary>
            /// The names passed set the field order of the line; REG is fixed to "C010".
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "CNPJ", "IND_ESCRI");
        }

        /// <summary>
        /// C481 (PIS) and C485 (COFINS): resumo diário dos documentos do ECF por item, CST e alíquota.
        /// </summary>
        internal struct RC481
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string CST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_ITEM { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC { get; set; }
            [RAttribute(FieldType.Numeric, 8, false, 4)]
            public decimal ALIQ { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 3)]
            public decimal? QUANT_BC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 4)]
            public decimal? ALIQ_QUANT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL { get; set; }
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string COD_ITEM { get; set; }
            [RAttribute(FieldType.Alphanumeric, 255)]
            public string COD_CTA { get; set; }
            /// <summary>
            /// QUANT_BC, ALIQ_QUANT and COD_CTA are never set in this class, so they keep their
            /// default values.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "CST", "VL_ITEM", "VL_BC", "ALIQ", "QUANT_BC", "ALIQ_QUANT", "VL", "COD_ITEM", "COD_CTA");
        }

        /// <summary>
        /// C870: resumo diário dos CF-e do equipamento SAT por item, CFOP, CST e alíquota.
        /// </summary>
        internal struct RC870
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG => "C870";
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string COD_ITEM { get; set; }
            [RAttribute(FieldType.Numeric, 4, true)]
            public string CFOP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_ITEM { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_DESC { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string CST_PIS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC_PIS { get; set; }
            [RAttribute(FieldType.Numeric, 8, false, 4)]
            public decimal ALIQ_PIS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_PIS { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string CST_COFINS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BC_COFINS { get; set; }
            [RAttribute(FieldType.Numeric, 8, false, 4)]
            public decimal ALIQ_COFINS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_COFINS { get; set; }
            [RAttribute(FieldType.Alphanumeric, 255)]
            public string COD_CTA { get; set; }
            /// <summary>
            /// REG is fixed to "C870"; COD_CTA is never set here.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "COD_ITEM", "CFOP", "VL_ITEM", "VL_DESC", "CST_PIS", "VL_BC_PIS", "ALIQ_PIS", "VL_PIS",
                "CST_COFINS", "VL_BC_COFINS", "ALIQ_COFINS", "VL_COFINS", "COD_CTA");
        }

        #endregion
    }
}
