/*
 * Builds a Sintegra file in memory as a list of fixed-width lines, then writes it. gerarArquivo
 * resets all state, reads the company and runs one step per requested record type, each step
 * appending to linhas. Notas and Vendas query their rows once per run and cache them for later
 * steps. The item-level steps register product codes in produtos, which Registro75 then describes.
 * Registro90 counts the lines written before it, so it must run last. gravarArquivo must follow
 * gerarArquivo, since it uses the period and lines that run set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Draberix.Beldelin;
using Draberix.Class;
using Draberix.Database;
using Draberix.Functions;

namespace Draberix.Arquivos
{
    /// <summary>
    /// The Sintegra file of a period (Convênio ICMS 57/95): records 10 and 11 of the company, the
    /// record types asked for from the invoices, purchases, point-of-sale sales and Z reductions,
    /// 75 for the products they name and 90 with the counts. Every line has 126 characters.
    /// </summary>
    public class SINTEGRA
    {
        /// <summary>
        /// Static, so every instance shares them and a listener subscribed once hears any run.
        /// progressRegistro reports within a step; progressSintegra reports across steps.
        /// </summary>
        public static ProgressoArquivo progressRegistro = new ProgressoArquivo();
        public static ProgressoArquivo progressSintegra = new ProgressoArquivo();

        /// <summary>
        /// Written as the last character of record 10.
        /// </summary>
        public string CodFinalidade { get; set; } = "1";
        /// <summary>
        /// "3" keeps every invoice and enables records 61 and 61R; any other value filters invoices
        /// in Informar.
        /// </summary>
        public string CodNatureza { get; set; } = "3";

        private readonly DatabaseConnection db;
        private readonly Beldelin.LogEvents log;
        private readonly List<string> linhas = new List<string>();
        // Código do produto -> alíquotas de ICMS e IPI, para o registro 75.
        private readonly SortedDictionary<string, decimal[]> produtos = new SortedDictionary<string, decimal[]>(StringComparer.Ordinal);
        private DataRow empresa;
        private DateTime dtIni, dtFim;
        private stcRegSintegra regs;
        /// <summary>
        /// Filled by Notas on first use in a run; null means the rows are not loaded yet.
        /// </summary>
        private List<List<DataRow>> notas;
        /// <summary>
        /// Holds both document models, loaded once per run; each Vendas call filters it.
        /// </summary>
        private List<DataRow> vendas;

        public SINTEGRA(DatabaseConnection db, Beldelin.LogEvents logEvents)
        {
            this.db = db;
            log = logEvents;
        }

        /// <summary>
        /// The record types the file will hold: 10, 11, 75 and 90 always, and those asked for.
        /// </summary>
        public static int getQtdeRegistros(stcRegSintegra r)
        {
            // Each flag counts once. For example, R50, R54 and R60M give 4 + 3 = 7, even though
            // one step writes all the 60 subtypes.
            return 4 + new[] { r.R50, r.R51, r.R53, r.R54, r.R60M, r.R60A, r.R60D, r.R60I, r.R60R, r.R61, r.R61R }.Count(b => b);
        }

        /// <summary>
        /// Builds the lines; false when a record type could not be built (the others stay).
        /// </summary>
        public bool gerarArquivo(DateTime dataInicial, DateTime dataFinal, stcRegSintegra registros)
        {
            // Lines, products and both caches are cleared, so a reused instance carries no rows
            // from an earlier period.
            linhas.Clear();
            produtos.Clear();
            notas = null;
            vendas = null;
            dtIni = dataInicial.Date;
            dtFim = dataFinal.Date;
            regs = registros;
            try
            {
                // The company with the lowest CODLOJA is used. A query error or an empty table
                // stops the run before any line is written.
                empresa = Consulta("SELECT * FROM EMPRESA ORDER BY CODLOJA").FirstOrDefault();
                if (empresa == null) throw new InvalidOperationException("Nenhuma empresa cadastrada.");
            }
            catch (Exception ex)
            {
                log.Save("Sintegra: empresa", ex);
                return false;
            }

            // Order matters: record types ascend, and 75 and 90 come last because they read what
            // the earlier steps left in produtos and linhas.
            var etapas = new List<Action> { Registro10, Registro11 };
            if (regs.R50) etapas.Add(Registro50);
            if (regs.R51) etapas.Add(Registro51);
            if (regs.R53) etapas.Add(Registro53);
            if (regs.R54) etapas.Add(Registro54);
            // One step writes all four 60 subtypes, each checked against its own flag inside.
            if (regs.R60M || regs.R60A || regs.R60D || regs.R60I) etapas.Add(Registro60);
            if (regs.R60R) etapas.Add(Registro60R);
            if (regs.R61) etapas.Add(Registro61);
            if (regs.R61R) etapas.Add(Registro61R);
            etapas.Add(Registro75);
            etapas.Add(Registro90);

            bool ok = true;
            // A failing step is logged under its method name and the later steps still run. Lines
            // that step appended before it failed stay in linhas.
            for (int i = 0; i < etapas.Count; i++)
            {
                progressSintegra.Informar(0, etapas.Count, i);
                try
                {
                    etapas[i]();
                }
                catch (Exception ex)
                {
                    log.Save("Sintegra: " + etapas[i].Method.Name, ex);
                    ok = false;
                }
            }
            // The final report has value equal to max, so listeners can show completion.
            progressSintegra.Informar(0, etapas.Count, etapas.Count);
            return ok;
        }

        /// <summary>
        /// Writes SINTEGRA_yyyyMM_yyyyMM.txt (ISO-8859-1, CRLF) into the folder.
        /// </summary>
        public bool gravarArquivo(string pasta)
        {
            try
            {
                // Example: dtIni in month 01 and dtFim in month 03 of a year give
                // SINTEGRA_<year>01_<year>03.txt. An existing file of that name is overwritten.
                string arquivo = Path.Combine(pasta, "SINTEGRA_" + dtIni.ToString("yyyyMM") + "_" + dtFim.ToString("yyyyMM") + ".txt");
                using (var sw = new StreamWriter(arquivo, false, Encoding.GetEncoding("ISO-8859-1")))
                {
                    // CRLF is set explicitly, so line endings do not depend on the platform
                    // default.
                    sw.NewLine = "\r\n";
                    foreach (string linha in linhas) sw.WriteLine(linha);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Save("Sintegra: gravação em " + pasta, ex);
                return false;
            }
        }

        #region Registros

        private void Registro10()
        {
            // Widths add to 126: 2+14+14+35+30+2+10+8+8+1+1+1. A company with no IE digits gets
            // ISENTO.
            linhas.Add("10" + Num(Utils.Digitos(Txt(empresa, "CNPJ")), 14) + Alfa(IE(Txt(empresa, "IE")), 14) + Alfa(Txt(empresa, "RAZAOSOCIAL"), 35)
                + Alfa(Txt(empresa, "CIDADE"), 30) + Alfa(Txt(empresa, "ESTADO"), 2) + Num(Utils.Digitos(Txt(empresa, "FAX")), 10)
                + Data(dtIni) + Data(dtFim) + "3" + Alfa(CodNatureza, 1) + Alfa(CodFinalidade, 1));
        }

        private void Registro11()
        {
            // Widths add to 126: 2+34+5+22+15+8+28+12. Num keeps only digits, so a house number
            // like "12A" becomes 00012.
            linhas.Add("11" + Alfa(Txt(empresa, "ENDERECO"), 34) + Num(Utils.Digitos(Txt(empresa, "NRCASA")), 5) + Alfa(Txt(empresa, "COMPLEMENTO"), 22)
                + Alfa(Txt(empresa, "BAIRRO"), 15) + Num(Utils.Digitos(Txt(empresa, "CEP")), 8) + Alfa(Txt(empresa, "CONTATO"), 28)
                + Num(Utils.Digitos(Txt(empresa, "FONE")), 12));
        }

        // One per invoice, CFOP and ICMS rate.
        private void Registro50()
        {
            // Items of one invoice are grouped by CFOP and rate, so an invoice with two ICMS rates
            // yields two lines.
            foreach (var nota in Progresso(Notas()))
                foreach (var g in nota.GroupBy(i => Txt(i, "CFOP") + "|" + Val(i, "ALIQICMS")))
                {
                    DataRow r = g.First();
                    // Sums each item's accounting value. Whatever lies outside the ICMS base is
                    // never negative. Example: total 150 and base 100 leave 50.
                    decimal total = g.Sum(Valor), bc = g.Sum(i => Val(i, "BASEICMS")), resto = Math.Max(0, total - bc);
                    // The remainder goes to the first of the two fields only for a zero rate with
                    // CST ending in 40 or 41; otherwise it goes to the second. Cst compares the
                    // last two digits.
                    bool isenta = Val(r, "ALIQICMS") == 0 && (Cst(r) == "40" || Cst(r) == "41");
                    // EMITENTE is 'P' for issued invoices and 'T' for purchases, as set by the two
                    // queries in Notas.
                    linhas.Add("50" + Participante(r) + Data(Dt(r, "DATA")) + Alfa(Txt(r, "UF"), 2) + Modelo(r) + Alfa(Txt(r, "SERIE"), 3)
                        + Num(Txt(r, "CODNOTA"), 6) + Num(Txt(r, "CFOP"), 4) + Txt(r, "EMITENTE") + Num(total, 13, 2) + Num(bc, 13, 2)
                        + Num(g.Sum(i => Val(i, "VLRICMS")), 13, 2) + Num(isenta ? resto : 0, 13, 2) + Num(isenta ? 0 : resto, 13, 2)
                        + Num(Val(r, "ALIQICMS"), 4, 2) + "N");
                }
        }

        // One per invoice and CFOP that carries IPI.
        private void Registro51()
        {
            // Only CFOP groups whose IPI sums above zero are written. The field after the IPI
            // total sums the accounting value of the items carrying no IPI.
            foreach (var nota in Progresso(Notas()))
                foreach (var g in nota.GroupBy(i => Txt(i, "CFOP")).Where(g => g.Sum(i => Val(i, "VLRIPI")) > 0))
                {
                    DataRow r = g.First();
                    linhas.Add("51" + Participante(r) + Data(Dt(r, "DATA")) + Alfa(Txt(r, "UF"), 2) + Alfa(Txt(r, "SERIE"), 3)
                        + Num(Txt(r, "CODNOTA"), 6) + Num(g.Key, 4) + Num(g.Sum(Valor), 13, 2) + Num(g.Sum(i => Val(i, "VLRIPI")), 13, 2)
                        + Num(g.Where(i => Val(i, "VLRIPI") == 0).Sum(Valor), 13, 2) + Num(0, 13, 2) + Alfa("", 20) + "N");
                }
        }

        // One per invoice and CFOP with ICMS withheld by tax substitution.
        private void Registro53()
        {
            // Only groups with a positive substitution base are written; DESPESAS is freight plus
            // insurance, as computed in the queries.
            foreach (var nota in Progresso(Notas()))
                foreach (var g in nota.GroupBy(i => Txt(i, "CFOP")).Where(g => g.Sum(i => Val(i, "BASESUBST")) > 0))
                {
                    DataRow r = g.First();
                    linhas.Add("53" + Participante(r) + Data(Dt(r, "DATA")) + Alfa(Txt(r, "UF"), 2) + Modelo(r) + Alfa(Txt(r, "SERIE"), 3)
                        + Num(Txt(r, "CODNOTA"), 6) + Num(g.Key, 4) + Txt(r, "EMITENTE") + Num(g.Sum(i => Val(i, "BASESUBST")), 13, 2)
                        + Num(g.Sum(i => Val(i, "VLRSUBST")), 13, 2) + Num(g.Sum(i => Val(i, "DESPESAS")), 13, 2) + "N" + " " + Alfa("", 29));
                }
        }

        // One per item of each invoice.
        private void Registro54()
        {
            // k is the item's position within its invoice, written as 3 digits from 001. Past 999,
            // Num keeps the last three digits, so item 1000 becomes 000.
            foreach (var nota in Progresso(Notas()))
                for (int k = 0; k < nota.Count; k++)
                {
                    DataRow r = nota[k];
                    // Registers the product for record 75 with this row's rates, unless the code
                    // was already seen.
                    Produto(Txt(r, "CODBARRA"), Val(r, "ALIQICMS"), Val(r, "ALIQIPI"));
                    linhas.Add("54" + Num(Documento(r), 14) + Modelo(r) + Alfa(Txt(r, "SERIE"), 3) + Num(Txt(r, "CODNOTA"), 6)
                        + Num(Txt(r, "CFOP"), 4) + Num(Txt(r, "CST"), 3) + Num(k + 1, 3) + Alfa(Txt(r, "CODBARRA"), 14)
                        + Num(Val(r, "QTDE"), 11, 3) + Num(Val(r, "VLRTOTAL"), 12, 2) + Num(Val(r, "DESCONTO"), 12, 2)
                        + Num(Val(r, "BASEICMS"), 12, 2) + Num(Val(r, "BASESUBST"), 12, 2) + Num(Val(r, "VLRIPI"), 12, 2)
                        + Num(Val(r, "ALIQICMS"), 4, 2));
                }
        }

        // 60M, 60A, 60D and 60I by day and fiscal printer (ECF), from the Z reductions and the coupons.
        private void Registro60()
        {
            // The upper bound is the day after dtFim, compared with <, so any time on the last day
            // is included.
            var mapas = Consulta("SELECT M.*, E.NUMSERIE FROM CDMAPARESUMO M LEFT JOIN CDECFS E ON E.NUMECF = M.NRECF " +
                "WHERE M.DTMAPA >= @p0 AND M.DTMAPA < @p1 ORDER BY M.DTMAPA, M.NRECF", dtIni, dtFim.AddDays(1));
            var cupons = Vendas("2D");
            // Days are the union of Z-reduction days and coupon days per printer serial, so a day
            // with coupons but no Z reduction still gets 60D and 60I lines. Days are ordered by
            // date, then serial.
            var dias = mapas.Select(m => Tuple.Create(Dt(m, "DTMAPA").Date, Txt(m, "NUMSERIE")))
                .Concat(cupons.Select(v => Tuple.Create(Dt(v, "DTMOVTO").Date, Txt(v, "NUMSERIEECF"))))
                .Distinct().OrderBy(d => d.Item1).ThenBy(d => d.Item2, StringComparer.Ordinal).ToList();
            // Percentages keyed by the upper-cased printer code; when codes repeat, the first row
            // wins.
            var aliquotas = Consulta("SELECT DESCRECF, PERCENTUAL FROM CDALIQUOTA")
                .GroupBy(a => Txt(a, "DESCRECF").ToUpperInvariant()).ToDictionary(g => g.Key, g => Val(g.First(), "PERCENTUAL"));

            foreach (var dia in Progresso(dias))
            {
                string cab = Data(dia.Item1) + Alfa(dia.Item2, 20);
                // The Z reduction for this day and printer, if any; only 60M and 60A need it.
                DataRow z = mapas.FirstOrDefault(m => Dt(m, "DTMAPA").Date == dia.Item1 && Txt(m, "NUMSERIE") == dia.Item2);
                if (z != null && regs.R60M)
                    linhas.Add("60M" + cab + Num(Txt(z, "NRECF"), 3) + "2D" + Num(Txt(z, "COOINICIAL"), 6) + Num(Txt(z, "COOFINAL"), 6)
                        + Num(Txt(z, "NRREDUC"), 6) + Num(Txt(z, "COREINICIO"), 3) + Num(Val(z, "TOTBRUTO"), 16, 2)
                        + Num(Val(z, "GTTOTAL"), 16, 2) + Alfa("", 37));
                if (z != null && regs.R60A)
                    foreach (var t in Totalizadores(z, aliquotas))
                        linhas.Add("60A" + cab + Alfa(t.Key, 4) + Num(t.Value, 12, 2) + Alfa("", 79));

                var itens = cupons.Where(v => Dt(v, "DTMOVTO").Date == dia.Item1 && Txt(v, "NUMSERIEECF") == dia.Item2).ToList();
                // 60D groups the day's items by product and tax situation, summing quantity, net
                // total, base and ICMS.
                if (regs.R60D)
                    foreach (var g in itens.GroupBy(i => Txt(i, "CODBARRA") + "|" + SitTrib(i)))
                    {
                        DataRow r = g.First();
                        Produto(Txt(r, "CODBARRA"), Val(r, "PERCICMS"), 0);
                        linhas.Add("60D" + cab + Alfa(Txt(r, "CODBARRA"), 14) + Num(g.Sum(i => Val(i, "QTDE")), 13, 3)
                            + Num(g.Sum(i => Val(i, "TOTALITEMLIQ")), 16, 2) + Num(g.Sum(i => Val(i, "BASEICMS")), 16, 2)
                            + Alfa(SitTrib(r), 4) + Num(g.Sum(i => Val(i, "VLRICMS")), 13, 2) + Alfa("", 19));
                    }
                if (regs.R60I)
                    foreach (var cupom in itens.GroupBy(i => Txt(i, "IDVDAPDV")))
                    {
                        // Item numbering restarts at 1 for each coupon.
                        int k = 0;
                        foreach (DataRow r in cupom)
                        {
                            decimal qtde = Val(r, "QTDE");
                            Produto(Txt(r, "CODBARRA"), Val(r, "PERCICMS"), 0);
                            // The unit price is net total over quantity, or 0 when the quantity is
                            // 0. Example: 3 units totalling 10.00 give 3.33.
                            linhas.Add("60I" + cab + "2D" + Num(Txt(r, "COO"), 6) + Num(++k, 3) + Alfa(Txt(r, "CODBARRA"), 14)
                                + Num(qtde, 13, 3) + Num(qtde == 0 ? 0 : Val(r, "TOTALITEMLIQ") / qtde, 13, 2)
                                + Num(Val(r, "BASEICMS"), 12, 2) + Alfa(SitTrib(r), 4) + Num(Val(r, "VLRICMS"), 12, 2) + Alfa("", 16));
                        }
                    }
            }
        }

        // Monthly totals per item of the fiscal printers' coupons.
        private void Registro60R()
        {
            // Groups all coupons of the period by month, product and tax situation; the month
            // field takes the form MMyyyy.
            foreach (var g in Progresso(Vendas("2D").GroupBy(i => Dt(i, "DTMOVTO").ToString("MMyyyy") + "|" + Txt(i, "CODBARRA") + "|" + SitTrib(i)).ToList()))
            {
                DataRow r = g.First();
                Produto(Txt(r, "CODBARRA"), Val(r, "PERCICMS"), 0);
                linhas.Add("60R" + Dt(r, "DTMOVTO").ToString("MMyyyy") + Alfa(Txt(r, "CODBARRA"), 14) + Num(g.Sum(i => Val(i, "QTDE")), 13, 3)
                    + Num(g.Sum(i => Val(i, "TOTALITEMLIQ")), 16, 2) + Num(g.Sum(i => Val(i, "BASEICMS")), 16, 2)
                    + Alfa(SitTrib(r), 4) + Alfa("", 54));
            }
        }

        // Consumer sale notes (model 02) by day, series and rate; they are in-state, so only in a
        // file of all operations.
        private void Registro61()
        {
            // Any nature other than "3" writes no 61 lines, even when R61 was asked for.
            if (CodNatureza != "3") return;
            foreach (var g in Progresso(Vendas("02").GroupBy(i => Data(Dt(i, "DTMOVTO")) + "|" + Txt(i, "SERIE") + "|" + Val(i, "PERCICMS")).ToList()))
            {
                DataRow r = g.First();
                decimal total = g.Sum(i => Val(i, "TOTALITEMLIQ")), bc = g.Sum(i => Val(i, "BASEICMS")), resto = Math.Max(0, total - bc);
                bool isenta = Val(r, "PERCICMS") == 0 && (SitTrib(r) == "I" || SitTrib(r) == "N");
                // The coupon range is the lowest and highest COO in the group.
                linhas.Add("61" + Alfa("", 14) + Alfa("", 14) + Data(Dt(r, "DTMOVTO")) + "02" + Alfa(Txt(r, "SERIE"), 3) + Alfa("", 2)
                    + Num(g.Min(i => Val(i, "COO")), 6) + Num(g.Max(i => Val(i, "COO")), 6) + Num(total, 13, 2) + Num(bc, 13, 2)
                    + Num(g.Sum(i => Val(i, "VLRICMS")), 12, 2) + Num(isenta ? resto : 0, 13, 2) + Num(isenta ? 0 : resto, 13, 2)
                    + Num(Val(r, "PERCICMS"), 4, 2) + " ");
            }
        }

        private void Registro61R()
        {
            if (CodNatureza != "3") return;
            foreach (var g in Progresso(Vendas("02").GroupBy(i => Dt(i, "DTMOVTO").ToString("MMyyyy") + "|" + Txt(i, "CODBARRA") + "|" + Val(i, "PERCICMS")).ToList()))
            {
                DataRow r = g.First();
                Produto(Txt(r, "CODBARRA"), Val(r, "PERCICMS"), 0);
                linhas.Add("61R" + Dt(r, "DTMOVTO").ToString("MMyyyy") + Alfa(Txt(r, "CODBARRA"), 14) + Num(g.Sum(i => Val(i, "QTDE")), 13, 3)
                    + Num(g.Sum(i => Val(i, "TOTALITEMLIQ")), 16, 2) + Num(g.Sum(i => Val(i, "BASEICMS")), 16, 2)
                    + Num(Val(r, "PERCICMS"), 4, 2) + Alfa("", 54));
            }
        }

        // The products named by records 54, 60D, 60I, 60R and 61R.
        private void Registro75()
        {
            foreach (var p in Progresso(produtos.ToList()))
            {
                // A code missing from CDPRODUTOS leaves r null. Txt and Val then give empty text
                // and zero, so the line is still written.
                DataRow r = Consulta("SELECT CODNCM, DESCRICAO, UNIDADE, PERCREDUC FROM CDPRODUTOS WHERE CODBARRA = @p0", p.Key).FirstOrDefault();
                // The IPI rate (Value[1]) comes before the ICMS rate (Value[0]) in this record.
                linhas.Add("75" + Data(dtIni) + Data(dtFim) + Alfa(p.Key, 14) + Alfa(Utils.Digitos(Txt(r, "CODNCM")), 8) + Alfa(Txt(r, "DESCRICAO"), 53)
                    + Alfa(Txt(r, "UNIDADE"), 6) + Num(p.Value[1], 5, 2) + Num(p.Value[0], 4, 2) + Num(Val(r, "PERCREDUC"), 5, 2) + Num(0, 13, 2));
            }
        }

        // Counts by record type (60 and 61 with their subtypes), then 99 with every line of the file.
        private void Registro90()
        {
            // The type is the first two characters, so 60M, 60A, 60D, 60I and 60R all count as 60,
            // and 61R counts as 61. Groups follow first appearance in linhas. Example: 40 lines of
            // type 54 give "54" followed by "00000040".
            string contagem = string.Concat(linhas.Select(l => l.Substring(0, 2)).Where(t => t != "10" && t != "11")
                .GroupBy(t => t).Select(g => g.Key + Num(g.Count(), 8)));
            // 99 carries linhas.Count + 1, so the 90 line itself is included in the total.
            string linha = "90" + Num(Utils.Digitos(Txt(empresa, "CNPJ")), 14) + Alfa(IE(Txt(empresa, "IE")), 14) + contagem + "99" + Num(linhas.Count + 1, 8);
            // Padded to 125 characters and closed with "1", for 126 in all.
            linhas.Add(linha.PadRight(125) + "1");
        }

        #endregion

        #region Dados

        private List<DataRow> Consulta(string sql, params object[] valores)
        {
            DataSet ds = db.AsDataset(sql, valores);
            // Errors reported through ErrorInSql become exceptions, so the calling step fails and
            // gerarArquivo logs it.
            if (db.ErrorInSql) throw new InvalidOperationException("Erro na consulta: " + sql);
            return ds.Tables[0].Rows.Cast<DataRow>().ToList();
        }

        // The period's issued invoices and then its purchases, each a list of its item rows, in
        // the operations CodNatureza asks for.
        private List<List<DataRow>> Notas()
        {
            // Cached, so records 50, 51, 53 and 54 share one pair of queries per run.
            if (notas != null) return notas;
            // Issued invoices come only with STATUS 'AB'. Grouping by ID keeps the query's order
            // of first appearance: date, then invoice number.
            var itens = Consulta(
                "SELECT N.IDNFFAT AS ID, N.CODNOTA, N.SERIE, N.DTEMISSAO AS DATA, N.CHAVEACESSO, C.CNPJ, C.CPF, C.IE, C.ESTADO AS UF, " +
                "'P' AS EMITENTE, I.CODCFOP AS CFOP, I.SITTRIB AS CST, I.CODBARRA, I.QTDE, I.VLRTOTAL, I.VLRDESCUNIT * I.QTDE AS DESCONTO, " +
                "ISNULL(I.VLRFRETE, 0) + ISNULL(I.VLRSEGURO, 0) AS DESPESAS, I.ALIQICMS, I.BASEICMS, I.VLRICMS, I.ALIQIPI, I.VLRIPI, " +
                "I.BASESUBST, I.VLRSUBST FROM NFFAT N INNER JOIN NFFATITEM I ON I.IDNFFAT = N.IDNFFAT " +
                "LEFT JOIN CDCLIENTES C ON C.CODCLI = N.CODCLI WHERE N.STATUS = 'AB' AND N.DTEMISSAO >= @p0 AND N.DTEMISSAO < @p1 " +
                "ORDER BY N.DTEMISSAO, N.CODNOTA, I.IDNFFATITEM", dtIni, dtFim.AddDays(1)).GroupBy(i => Txt(i, "ID")).ToList();
            // Purchases are added after the issued invoices. Their CFOP comes from the invoice
            // header, so every item of a purchase shares it.
            itens.AddRange(Consulta(
                "SELECT N.IDENF AS ID, N.CODNOTA, N.SERIE, N.DTENTRADA AS DATA, N.CHAVEACESSO, F.CNPJ, F.CPF, F.IE, F.ESTADO AS UF, " +
                "'T' AS EMITENTE, N.CODCFOP AS CFOP, I.SITTRIB AS CST, I.CODBARRA, I.QTDE, I.VLRTOTAL, I.VLRDESC AS DESCONTO, " +
                "ISNULL(I.VLRFRETE, 0) + ISNULL(I.VLRSEGUR, 0) AS DESPESAS, I.ALIQICMS, I.BASEICMS, I.VLRICMS, I.ALIQIPI, I.VLRIPI, " +
                "I.BASESUBS AS BASESUBST, I.VLRSUBS AS VLRSUBST FROM NFENTRADA N INNER JOIN NFENTRADAITEM I ON I.IDENF = N.IDENF " +
                "LEFT JOIN CDFORNECEDOR F ON F.CODFORN = N.CODFORN WHERE N.DTENTRADA >= @p0 AND N.DTENTRADA < @p1 " +
                "ORDER BY N.DTENTRADA, N.CODNOTA, I.IDENFITENS", dtIni, dtFim.AddDays(1)).GroupBy(i => Txt(i, "ID")));
            // Informar keeps or drops each invoice as a whole.
            notas = itens.Select(g => g.ToList()).Where(Informar).ToList();
            return notas;
        }

        private bool Informar(List<DataRow> nota)
        {
            // Nature "3" keeps every invoice. Otherwise only interstate ones are kept, judged by
            // the first item's UF, and natures other than "2" also require withheld ICMS.
            if (CodNatureza == "3") return true;
            bool interestadual = Txt(nota[0], "UF") != Txt(empresa, "ESTADO");
            return interestadual && (CodNatureza == "2" || nota.Sum(i => Val(i, "VLRSUBST")) > 0);
        }

        // The period's point-of-sale items of the document model asked for (2D: fiscal printer
        // coupon, 02: consumer sale note).
        private List<DataRow> Vendas(string modelo)
        {
            // One query loads both models, so records 60, 60R, 61 and 61R read the database once
            // per run.
            if (vendas == null)
                vendas = Consulta(
                    "SELECT V.IDVDAPDV, V.DTMOVTO, V.MODELO_DOC, V.NUMSERIEECF, V.COO, V.SERIE, I.CODBARRA, I.QTDE, I.TOTALITEMLIQ, " +
                    "I.BASEICMS, I.PERCICMS, I.CSTICMS, I.VLRICMS FROM VDAPDV V INNER JOIN VDAPDVITEM I ON I.IDVDAPDV = V.IDVDAPDV " +
                    "WHERE V.TIPO = 1 AND V.CODMOVIMENTO = 100 AND V.CANCELADO = 'N' AND I.CANCELADO = 'N' " +
                    "AND V.DTMOVTO >= @p0 AND V.DTMOVTO < @p1 ORDER BY V.DTMOVTO, V.NUMSERIEECF, V.COO, I.IDVDAPDVITEM",
                    dtIni, dtFim.AddDays(1));
            // Each call returns a new list filtered to one model.
            return vendas.Where(v => Txt(v, "MODELO_DOC") == modelo).ToList();
        }

        // The Z reduction's partial totals: the rates (TA..TP, whose percentage CDALIQUOTA gives),
        // then F, I, N, CANC and DESC; zero totals are left out.
        private static Dictionary<string, decimal> Totalizadores(DataRow z, Dictionary<string, decimal> aliquotas)
        {
            var totais = new Dictionary<string, decimal>();
            Action<string, decimal> somar = (codigo, valor) =>
            {
                // Zero and negative totals are left out.
                if (valor <= 0) return;
                totais.TryGetValue(codigo, out decimal atual);
                totais[codigo] = atual + valor;
            };
            // Slots TA to TP are keyed by their percentage as 4 digits, so 18.00 gives "1800". A
            // slot with no CDALIQUOTA row gets "0000", and slots sharing a percentage add into one
            // total.
            for (char c = 'A'; c <= 'P'; c++)
            {
                aliquotas.TryGetValue("T" + c, out decimal perc);
                somar(Num(perc, 4, 2), Val(z, "TOTT" + c));
            }
            somar("F", Val(z, "TOTSUBSTRIB"));
            somar("I", Val(z, "TOTISENTO"));
            somar("N", Val(z, "TOTNTRIB"));
            somar("CANC", Val(z, "TOTCANCEL"));
            somar("DESC", Val(z, "TOTDESC"));
            return totais;
        }

        private void Produto(string codigo, decimal aliqIcms, decimal aliqIpi)
        {
            // The first occurrence wins, so later rows with other rates for the same code do not
            // change record 75.
            if (!produtos.ContainsKey(codigo)) produtos[codigo] = new[] { aliqIcms, aliqIpi };
        }

        /// <summary>
        /// Lazy: progress is reported as each item is taken, so it follows the step's own loop.
        /// </summary>
        private IEnumerable<T> Progresso<T>(List<T> itens)
        {
            for (int i = 0; i < itens.Count; i++)
            {
                progressRegistro.Informar(0, itens.Count, i);
                yield return itens[i];
            }
            // Math.Max keeps an empty list reporting 1 of 1, a finished step, rather than 0 of 0.
            progressRegistro.Informar(0, Math.Max(1, itens.Count), Math.Max(1, itens.Count));
        }

        #endregion

        #region Campos

        private static string Txt(DataRow r, string coluna)
        {
            // A null row gives empty text, as after a product lookup that finds nothing.
            return r == null ? "" : ConvertValue.ToString(r[coluna]).Trim();
        }

        private static decimal Val(DataRow r, string coluna)
        {
            return r == null ? 0 : ConvertValue.ToDecimal(r[coluna]);
        }

        private static DateTime Dt(DataRow r, string coluna)
        {
            return ConvertValue.ToDateTime(r[coluna]);
        }

        private static string IE(string ie)
        {
            string d = Utils.Digitos(ie);
            // No digits at all gives ISENTO.
            return d == "" ? "ISENTO" : d;
        }

        // The participant's CNPJ, or CPF, in 14 digits.
        private static string Documento(DataRow r)
        {
            string cnpj = Utils.Digitos(Txt(r, "CNPJ"));
            // The CPF is used only when the CNPJ has no digits; Num then pads it to 14.
            return cnpj != "" ? cnpj : Utils.Digitos(Txt(r, "CPF"));
        }

        private static string Participante(DataRow r)
        {
            return Num(Documento(r), 14) + Alfa(IE(Txt(r, "IE")), 14);
        }

        // 55 for an electronic invoice (it has an access key), 01 otherwise.
        private static string Modelo(DataRow r)
        {
            // Only a key of exactly 44 digits counts.
            return Utils.Digitos(Txt(r, "CHAVEACESSO")).Length == 44 ? "55" : "01";
        }

        private static string Cst(DataRow r)
        {
            // The CST is padded to 3 digits and the first is dropped: "040" and "40" both give
            // "40", and "0" gives "00".
            return Num(Txt(r, "CST"), 3).Substring(1);
        }

        // The accounting value of an item: goods, IPI, ICMS withheld and expenses, less discount.
        private static decimal Valor(DataRow i)
        {
            return Val(i, "VLRTOTAL") + Val(i, "VLRIPI") + Val(i, "VLRSUBST") + Val(i, "DESPESAS") - Val(i, "DESCONTO");
        }

        // The tax situation of a coupon item: F (substitution), I (exempt), N (not taxed) or the rate.
        private static string SitTrib(DataRow r)
        {
            string cst = Num(Txt(r, "CSTICMS"), 3).Substring(1);
            if (cst == "60") return "F";
            if (cst == "40") return "I";
            if (cst == "41" || cst == "50" || cst == "51") return "N";
            // Taxed items show the rate as 4 digits, so 18.00 gives "1800". A zero rate under any
            // other CST gives N.
            return Val(r, "PERCICMS") > 0 ? Num(Val(r, "PERCICMS"), 4, 2) : "N";
        }

        private static string Data(DateTime d)
        {
            return d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        // Text field: left-aligned, padded with spaces, cut to the width.
        private static string Alfa(string texto, int tamanho)
        {
            return ConvertValue.ToString(texto, tamanho);
        }

        // Number field: digits only, right-aligned with zeros; a longer number keeps its last digits.
        private static string Num(string digitos, int tamanho)
        {
            digitos = Utils.Digitos(digitos ?? "");
            // Example: "12345" at width 3 gives "345", and "7" gives "007".
            return digitos.Length > tamanho ? digitos.Substring(digitos.Length - tamanho) : digitos.PadLeft(tamanho, '0');
        }

        private static string Num(decimal valor, int tamanho, int casas = 0)
        {
            // The sign is dropped and the decimals shifted in: 12.345 with 2 places is 1234.5,
            // which rounds away from zero to 1235 and is then zero-padded.
            decimal v = Math.Round(Math.Abs(valor) * (decimal)Math.Pow(10, casas), 0, MidpointRounding.AwayFromZero);
            return Num(v.ToString("0", CultureInfo.InvariantCulture), tamanho);
        }

        #endregion
    }
}
