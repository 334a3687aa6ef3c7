/*
 * Tests report DLLs by exporting them to PDF or running them from the Relatórios menu, then
 * comparing their text lines with the data each test puts in. There are two input paths. One
 * builds a DataSet in memory and passes it to StimulExportDocument. The other seeds PostgreSQL
 * through Movimento and lets the report's own query read it with period parameters. Menu runs use
 * a Ui timer that tries Dialogo, then Preview, on each open form; Dialogo fills the static
 * Legendas, which PeloMenu checks once the click returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Draberix.Database;
using Draberix.Report;
using Xunit;

namespace SAF.Tests
{
    /// <summary>
    /// Holds the report tests and the internal helpers that RelatoriosCompletadosTests also calls.
    /// The helpers are static; Legendas is the only state they keep between calls.
    /// </summary>
    public class RelatoriosTests
    {
        public RelatoriosTests()
        {
            // Every test instance repeats this call; Programa skips it after the first time.
            Programa.NaPastaDosTestes();
        }

        /// <summary>
        /// The text lines of a PDF the report engine wrote.
        /// </summary>
        internal static List<string> Pdf(string arquivo)
        {
            // ISO-8859-1 maps each byte to one char, so the whole file becomes a string without
            // decoding errors. Accented text such as "Página" reads back as written.
            string s = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(arquivo));
            // Keeps only lines made wholly of a parenthesised string followed by Tj T*, giving one
            // entry per text line. The replace then unescapes each backslash pair, so \( becomes (
            // and \\ becomes \. Text written in any other form is not returned.
            return Regex.Matches(s, @"^\((.*)\) Tj T\*$", RegexOptions.Multiline).Cast<Match>()
                .Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1")).ToList();
        }

        /// <summary>
        /// The last dialog answered: its title, then the text of each label, box and button.
        /// </summary>
        internal static List<string> Legendas = new List<string>();

        /// <summary>
        /// Answers a report's dialog: the dates into its two date pickers, then OK.
        /// </summary>
        internal static bool Dialogo(Form f, DateTime inicio, DateTime fim)
        {
            // A form counts as a report dialog only if it has exactly two DateTimePickers. Any
            // other form returns false, so the next answer in the chain can try it.
            var datas = Ui.Todos(f).OfType<DateTimePicker>().ToList();
            if (datas.Count != 2) return false;
            // Captions are kept before the dates change and before OK closes the form. Labels,
            // group boxes and anything derived from ButtonBase, such as buttons and check boxes,
            // all count.
            Legendas = new[] { f.Text }.Concat(Ui.Todos(f).Where(c => c is Label || c is ButtonBase || c is GroupBox).Select(c => c.Text)).ToList();
            // The first picker in control order gets the start date, the second the end date.
            datas[0].Value = inicio;
            datas[1].Value = fim;
            // If the dialog has no OK button yet this returns false, and the next tick, 200 ms
            // later, offers the form again.
            return Ui.Click(f, "OK");
        }

        /// <summary>
        /// Reads the lines the preview lists, and closes it.
        /// </summary>
        internal static bool Preview(Form f, List<string> linhas)
        {
            // The preview is recognised by its first ListBox; forms without one return false.
            var lista = Ui.Todos(f).OfType<ListBox>().FirstOrDefault();
            if (lista == null) return false;
            // Each list item is cast to string, so every item must be a string.
            linhas.AddRange(lista.Items.Cast<string>());
            // Returning true after closing stops the chain for this form and counts it in
            // Ui.Respondidos.
            f.Close();
            return true;
        }

        /// <summary>
        /// A DataSet shaped as 016 builds it for a report (DataSet "DBBeldelin", table "Tabela"),
        /// every column text, one row per array.
        /// </summary>
        private static DataSet Dados(string colunas, params string[][] linhas)
        {
            // Every column is text, so values print exactly as passed. That is why the energy
            // test's detail line shows "0 | 0" while its sums show "0,00".
            var ds = new DataSet("DBBeldelin");
            var t = ds.Tables.Add("Tabela");
            foreach (string c in colunas.Split(',')) t.Columns.Add(c);
            // Each array needs one string per column, in the order given by colunas.
            foreach (var l in linhas) t.Rows.Add(l);
            return ds;
        }

        /// <summary>
        /// Clicks the report's item of the Relatórios menu, answers its dialog with March 2024 and
        /// its other defaults; the lines the preview lists.
        /// </summary>
        internal static List<string> PeloMenu(string item)
        {
            // Each menu item runs its report through this connection, against whatever the test
            // seeded.
            Reports.Conectar(new DatabaseConnection());
            var menu = new ToolStripMenuItem("Relatórios");
            Reports.MontarMenu(ref menu);
            var linhas = new List<string>();
            // Cleared so the checks below see only this run's dialog.
            Legendas.Clear();
            // On each tick the lambda tries the dialog first, then the preview, on every open
            // form. The using stops the timer once the click returns.
            using (new Ui(f => Dialogo(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)) || Preview(f, linhas)))
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            // The dialog must have been answered and must carry this title, and none of its
            // captions may be empty.
            Assert.Equal("Informe os critérios", Legendas.FirstOrDefault());
            Assert.DoesNotContain("", Legendas);
            return linhas;
        }

        internal static List<string> Exportar(string dll, DataSet ds)
        {
            // Each call writes to a fresh temp folder, so PDFs from other tests cannot be read by
            // mistake. This overload does not call Movimento.
            string pdf = Path.Combine(Ui.TempDir(), "r.pdf");
            Reports.Conectar(new DatabaseConnection());
            Reports.StimulExportDocument(dll, pdf, ds);
            return Pdf(pdf);
        }

        /// <summary>
        /// The 28 entry columns. The energy report drops VL_OPR, VLRIPI and VLRREDBASEICMS, leaving
        /// 25.
        /// </summary>
        private const string Entradas = "ID,DTENTRADA,DTEMISSAO,NRDOC,MODELO,SERIE,SUBSERIE,SITUACAO,CNPJ_CPF,IE,UF,MUNICIPIO,RAZAO,CST,CFOP,ALIQUOTA,VL_OPR,BASEICMS,VLRICMS,BASEST,VLRST,VLRIPI,VLRREDBASEICMS,RAZAO_EMPRESA,FANTASIA_EMPRESA,CNPJ_EMPRESA,DTINICIAL,DTFINAL";

        [Fact]
        public void Documentos_de_entrada_totalizam_por_situacao_cst_cfop_e_aliquota()
        {
            // Builds 28 values in Entradas order: entered 05/03, issued 04/03, model 55, situation
            // 00, then "0" for BASEST, VLRST, VLRIPI and VLRREDBASEICMS, then the company and the
            // period.
            string[] Linha(string nr, string cst, string cfop, string aliq, string vl, string base_, string icms) =>
                new[] { nr, "05/03/2024", "04/03/2024", nr, "55", "1", "", "00", "11.111.111/0001-11", "", "SP", "SAO PAULO", "FORNECEDOR A", cst, cfop, aliq, vl, base_, icms, "0", "0", "0", "0", "LOJA MODELO LTDA", "MODELO", "12.345.678/0001-90", "01/03/2024", "31/03/2024" };
            var linhas = Exportar("EFD_ICMS_documentos_entradas.dll", Dados(Entradas,
                Linha("101", "000", "1102", "18", "100,00", "100,00", "18,00"),
                Linha("102", "000", "1102", "18", "50,50", "50,50", "9,09"),
                Linha("103", "060", "1403", "0", "30,00", "0", "0")));

            // Documents 101 and 102 share CST 000 and CFOP 1102. That gives 100,00 + 50,50 =
            // 150,50, with ICMS 18,00 + 9,09 = 27,09; the rate prints "18" as given because the
            // column is text.
            Assert.Contains("000 | 1102 | 18 | 150,50 | 150,50 | 27,09 | 0,00 | 0,00 | 0,00 | 00", linhas);
            Assert.Contains("060 | 1403 | 0 | 30,00 | 0,00 | 0,00 | 0,00 | 0,00 | 0,00 | 00", linhas);
            // 180,50 = 150,50 + 30,00 from document 103.
            Assert.Contains("TOTAL | 180,50 | 150,50 | 27,09 | 0,00 | 0,00 | 0,00", linhas);
            Assert.Contains("05/03/2024 | 04/03/2024 | 102 | 55 | 1 | 00 | 11.111.111/0001-11 | SP | SAO PAULO | FORNECEDOR A", linhas);
            // The footer must number the pages out of 2.
            Assert.Contains(linhas, l => l.StartsWith("Página 2 de 2"));
        }

        [Fact]
        public void Documentos_de_entrada_de_energia_totalizam_por_cst_e_cfop()
        {
            // Builds 25 values: model 06 and rate 18, then base and ICMS, with no operation value.
            string[] Linha(string nr, string cst, string cfop, string base_, string icms) =>
                new[] { nr, "05/03/2024", "04/03/2024", nr, "06", "1", "", "00", "22.222.222/0001-22", "", "SP", "SAO PAULO", "ENERGIA SA", cst, cfop, "18", base_, icms, "0", "0", "LOJA MODELO LTDA", "MODELO", "12.345.678/0001-90", "01/03/2024", "31/03/2024" };
            var linhas = Exportar("EFD_ICMS_documentos_entradas_energia.dll", Dados(Entradas.Replace(",VL_OPR", "").Replace(",VLRIPI,VLRREDBASEICMS", ""),
                Linha("7", "000", "1252", "200,00", "36,00"), Linha("8", "000", "1252", "100,00", "18,00")));

            // 200 + 100 = 300 of base, and 36 + 18 = 54 of ICMS.
            Assert.Contains("000 | 1252 | 18 | 300,00 | 54,00 | 0,00 | 0,00 | 00", linhas);
            Assert.Contains("TOTAL | 300,00 | 54,00 | 0,00 | 0,00", linhas);
            Assert.Contains("000 | 1252 | 18 | 100,00 | 18,00 | 0 | 0", linhas);
        }

        /// <summary>
        /// March 2024: one entry invoice (two items), one issued invoice and one coupon (SAT);
        /// another coupon in April stays out of the period.
        /// </summary>
        internal static void Movimento()
        {
            // Truncating every table first lets the same fixed keys be inserted on every call.
            Db.Clear("EMPRESA", "CDPRODUTOS", "CDGENEROS", "CDGRUPOS", "CDSUBGRUPOS", "CDFORNECEDOR", "CDCLIENTES", "CDCFOP", "FIS_CST_COFINS", "NFENTRADA", "NFENTRADAITEM", "NFFAT", "NFFATITEM", "VDAPDV", "VDAPDVITEM", "CDECFS", "CDMAPARESUMO");
            // Dates are dd/MM/yyyy strings, read through the DMY DateStyle that Db.Run sets. The
            // supplier is in MG while the client and company are in SP, which the UF report splits
            // on. CERVEJA enters at 100 with 18% ICMS, PIS 1,65 and COFINS 7,60; REFRI enters at
            // 50 with PIS 0,83 and COFINS 3,80. The April coupon carries 999, so any total that
            // took it in would show it.
            Db.Run("INSERT INTO EMPRESA (CODLOJA, RAZAOSOCIAL, FANTASIA, CNPJ, ESTADO) VALUES (1, 'LOJA MODELO LTDA', 'MODELO', '12.345.678/0001-90', 'SP')",
                "INSERT INTO CDGENEROS VALUES (1, 'GERAL')", "INSERT INTO CDGRUPOS VALUES (1, 1, 'GERAL')", "INSERT INTO CDSUBGRUPOS VALUES (1, 1, 1, 'GERAL')",
                "INSERT INTO CDPRODUTOS (CODPROD, CODBARRA, DESCRICAO, CODGENERO, CODGRUPO, CODSUBGRUPO) VALUES (10, '789', 'CERVEJA', 1, 1, 1), (11, '790', 'REFRI', 1, 1, 1)",
                "INSERT INTO CDFORNECEDOR (CODFORN, FANTASIA, ESTADO) VALUES (1, 'FORN A', 'MG')",
                "INSERT INTO CDCLIENTES (CODCLI, FANTASIA, ESTADO) VALUES (1, 'CLIENTE A', 'SP')",
                "INSERT INTO CDCFOP (CODCFOP, NATUREZA, TIPOES, TIPOOPERACAO) VALUES (1102, 'COMPRA', 'E', 'C'), (5102, 'VENDA', 'S', 'D'), (5405, 'VENDA ST', 'S', 'D')",
                "INSERT INTO FIS_CST_COFINS (ID_FIS_CST_COFINS, COD_CST_COFINS, DESCRICAO, TIPOOPERACAO) VALUES (1, '01', 'TRIBUTAVEL', 'D'), (50, '50', 'CREDITO', 'C'), (4, '04', 'MONOFASICA', 'D')",
                "INSERT INTO NFENTRADA (IDENF, CODNOTA, CODFORN, DTENTRADA, DTEMISSAO, STATUS_NF, BLOCO_EFD_PIS_COFINS) VALUES (1, 500, 1, '05/03/2024', '04/03/2024', 'OK', 'C')",
                "INSERT INTO NFENTRADAITEM (IDENF, CODPROD, DESCRNF, CFOP_ENTRADA, SITTRIBSAIDA, PERCICMSCR, VLRTOTAL, VL_OPR, BASEICMS, CSTCOFINS, CSTPIS, BASEPISCRED, PERCPISCRED, VLRPISCRED, BASECOFINSCRED, PERCCOFINSCRED, VLRCOFINSCRED) VALUES " +
                "(1, 10, 'CERVEJA', 1102, '0', 18, 100, 100, 100, 50, 50, 100, 1.65, 1.65, 100, 7.6, 7.6), (1, 11, 'REFRI', 1102, '60', 0, 50, 50, 50, 50, 50, 50, 1.65, 0.83, 50, 7.6, 3.8)",
                "INSERT INTO NFFAT (IDNFFAT, CODNOTA, TIPOES, CODCLI, DTEMISSAO, STATUS, CODSTATUSNFE) VALUES (1, 900, 'S', 1, '10/03/2024', 'OK', 100)",
                "INSERT INTO NFFATITEM (IDNFFAT, CODPROD, DESCRICAO, CODCFOP, SITTRIB, ALIQICMS, VLRTOTAL, VL_OPR, BASEICMS, CSTPIS, CSTCOFINS, BASEPIS, PERCPIS, VLRPIS, BASECOFINS, PERCCOFINS, VLRCOFINS) VALUES " +
                "(1, 10, 'CERVEJA', 5102, '000', 18, 200, 200, 200, 1, 1, 200, 1.65, 3.3, 200, 7.6, 15.2)",
                "INSERT INTO VDAPDV (IDVDAPDV, CODMOVIMENTO, TIPO, MODELO_DOC, DTMOVTO, DTEMISSAO, CANCELADO) VALUES (1, 100, 1, '59', '15/03/2024', '15/03/2024', 'N'), (2, 100, 1, '59', '15/04/2024', '15/04/2024', 'N')",
                "INSERT INTO VDAPDVITEM (IDVDAPDV, CODPROD, DESCRICAO, CODCFOP, CSTICMS, PERCICMS, TOTALITEMLIQ, CANCELADO, CSTPIS, CSTCOFINS, BASEPIS, PERCPIS, VLRPIS, BASECOFINS, PERCCOFINS, VLRCOFINS) VALUES " +
                "(1, 10, 'CERVEJA', 5405, '060', 0, 30, 'N', 4, 4, 0, 0, 0, 0, 0, 0), (2, 10, 'CERVEJA', 5405, '060', 0, 999, 'N', 4, 4, 0, 0, 0, 0, 0, 0)");
        }

        /// <summary>
        /// Parameter names, in the order Exportar passes their values. Index 4 is gerarCupom, the
        /// one dropped when comCupom is false.
        /// </summary>
        private static readonly string[] Periodo = { "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarCupom", "gerarItem" };

        /// <summary>
        /// Exports the report with the parameters Relatorios passes for March 2024 (the analytic PDF).
        /// </summary>
        internal static List<string> Exportar(string dll, bool comCupom = true)
        {
            // Refills the database so every export sees the same movement.
            Movimento();
            string pdf = Path.Combine(Ui.TempDir(), "r.pdf");
            Reports.Conectar(new DatabaseConnection());
            // The dates go as short date strings in the current culture; every flag is "S".
            var valores = new List<object> { new DateTime(2024, 3, 1).ToShortDateString(), new DateTime(2024, 3, 31).ToShortDateString(), "S", "S", "S", "S" };
            var nomes = Periodo.ToList();
            // The entry is removed from both lists at the same index, so names and values stay
            // paired.
            if (!comCupom) { nomes.RemoveAt(4); valores.RemoveAt(4); }
            Reports.StimulExportDocument(dll, pdf, nomes.ToArray(), valores.ToArray());
            return Pdf(pdf);
        }

        [Fact]
        public void Consolidacao_por_CFOP_CST_e_aliquota_soma_entradas_emissoes_e_cupons()
        {
            var linhas = Exportar("EFD_ICMS_Consolidacao_Operacoes_CFOP.dll");

            Assert.Contains("- CERVEJA", linhas);
            // The two entry items print on separate lines, CST 00 at 18% and CST 60 at 0%.
            Assert.Contains("1102 | 00 | 18,0000 | 100,00 | 100,00 | 18,00 | 100,00", linhas);
            Assert.Contains("1102 | 60 | 0,0000 | 50,00 | 0,00 | 0,00 | 50,00", linhas);
            Assert.Contains("18,00 | TOTAL ENTRADA DE NOTA: | 100,00 | 150,00 | 150,00", linhas);
            Assert.Contains("5102 | 000 | 18,0000 | 200,00 | 200,00 | 36,00 | 200,00", linhas);
            // Only the March coupon's 30 appears; the April coupon's 999 is outside the period.
            Assert.Contains("TOTAL CUPOM FISCAL: | R$ 30,00 | R$ 30,00 | R$ 0,00 | R$ 0,00", linhas);
        }

        [Fact]
        public void Consolidacao_por_CFOP_UF_e_documentos_separa_operacoes_internas_e_interestaduais()
        {
            // With comCupom false, gerarCupom is left out of the parameters.
            var linhas = Exportar("EFD_ICMS_Consolidacao_Operacoes_CFOP_UF_Documentos.dll", false);

            Assert.Contains("- CERVEJA | 18,00 | 00 | 18,00 | %", linhas);
            // The entry from the MG supplier prints under MG, in the interstate group.
            Assert.Contains("MG | 150,00 | 100,00 | 18,00 | 150,00 | 1102", linhas);
            Assert.Contains("18,00 | TOTAL INTERESTADUAIS: | 100,00 | 150,00 | 150,00", linhas);
            Assert.Contains("SP | 200,00 | 200,00 | 36,00 | 200,00 | 5102", linhas);
            // The invoice to the SP client is the only internal operation: 200 of value and base,
            // 36 of ICMS.
            Assert.Contains("36,00 | TOTAL INTERNAS: | 200,00 | 200,00 | 200,00", linhas);
        }

        [Fact]
        public void Contribuicoes_por_CFOP_CST_e_aliquota()
        {
            var linhas = Exportar("EFD_CONTRIBUICOES_Consolidacao_Operacoes_CFOP_CST.dll");

            // The invoice's 200 at PIS 1,65% and COFINS 7,60% gives 3,30 and 15,20.
            Assert.Contains("5102 | 01 | 1,6500 | 7,6000 | 200,00 | 200,00 | 200,00 | 3,30 | 15,20", linhas);
            Assert.Contains("5405 | 04 | 0,0000 | 0,0000 | 30,00 | 0,00 | 0,00 | 0,00 | 0,00", linhas);
            Assert.Contains("TOTAL RECEITAS: | 230,00 | 200,00 | 3,30 | 200,00 | 15,20", linhas);
            // The 1102 entries total 150, with PIS 1,65 + 0,83 = 2,48 and COFINS 7,60 + 3,80 =
            // 11,40.
            Assert.Contains("1102 | 50 | 1,6500 | 7,6000 | 150,00 | 150,00 | 150,00 | 2,48 | 11,40", linhas);

            // From the menu, its dialog's defaults show every origin.
            Assert.Contains("5102 | 01 | 1,6500 | 7,6000 | 200,00 | 200,00 | 200,00 | 3,30 | 15,20", PeloMenu("EFD CONTRIBUICOES Consolidacao Operacoes CFOP CST"));
        }

        [Fact]
        public void Contribuicoes_por_CST_totaliza_cst_tipo_e_geral()
        {
            var linhas = Exportar("EFD_CONTRIBUICOES_Consolidacao_Operacoes_CST.dll");

            Assert.Contains("3,30 | 15,20 | 200,00 | 200,00 | 200,00 | TRIBUTAVEL | 01", linhas);
            Assert.Contains("2,48 | 11,40 | 150,00 | 150,00 | 150,00 | CREDITO | 50", linhas);
            Assert.Contains("Totalizadores..: | 3,30 | 15,20 | 200,00 | 230,00 | 200,00", linhas);
            // 380 = 150 entries + 200 invoice + 30 coupon. PIS 5,78 = 3,30 + 2,48 and COFINS 26,60
            // = 15,20 + 11,40; 350 = 200 + 150, since the coupon adds no base.
            Assert.Contains("Totalizadores..: | 380,00 | 5,78 | 26,60 | 350,00 | 350,00", linhas);
            // The menu run, with its dialog's defaults, must give the same grand total as the
            // direct export.
            Assert.Contains("Totalizadores..: | 380,00 | 5,78 | 26,60 | 350,00 | 350,00", PeloMenu("EFD CONTRIBUICOES Consolidacao Operacoes CST"));
        }

        [Fact]
        public void Contribuicoes_por_produto_e_aliquota_soma_por_produto()
        {
            var linhas = Exportar("EFD_CONTRIBUICOES_Consolidacao_Operacoes_PRODUTO_ALIQUOTA.dll");

            Assert.Contains(linhas, l => l.Contains("CERVEJA") && l.Contains("3,30") && l.Contains("15,20"));
            Assert.Contains(linhas, l => l.Contains("REFRI") && l.Contains("0,83") && l.Contains("3,80"));
            // Credits are the entry items' 150; receipts are 200 + 30.
            Assert.Contains(linhas, l => l.StartsWith("TOTAL CRÉDITOS: | 150,00"));
            Assert.Contains(linhas, l => l.StartsWith("TOTAL RECEITAS: | 230,00"));
        }

        [Fact]
        public void Consolidacao_por_CST_CFOP_e_aliquota_soma_cada_grupo()
        {
            var linhas = Exportar("EFD_ICMS_Consolidacao_Operacoes_CFOP_CST.dll");

            // CST headings appear as each source stores them: entry items '0' and '60', invoice
            // '000', coupon '060'. That gives four headings, in this order.
            Assert.Equal(new[] { "CST: 0", "CST: 000", "CST: 060", "CST: 60" }, linhas.Where(l => l.StartsWith("CST: ")));
            Assert.Contains("- Entrada de Nota: CERVEJA | 100,00 | 100,00 | 18,00", linhas);
            Assert.Contains("CST 000 | CFOP 5102 | 18,00% | 200,00 | 200,00 | 36,00", linhas);
            Assert.Contains("CST 060 | CFOP 5405 | 0,00% | 30,00 | 0,00 | 0,00", linhas);
            // 380 = 150 + 200 + 30. The base 350 = 100 + 50 + 200, and ICMS 54 = 18 + 36.
            Assert.Contains("TOTAL | 380,00 | 350,00 | 54,00", linhas);

            // From the menu, its dialog asks the period.
            Assert.Contains("TOTAL | 380,00 | 350,00 | 54,00", PeloMenu("EFD ICMS Consolidacao Operacoes CFOP CST"));
        }

        [Fact]
        public void Operacoes_com_cartoes_somam_por_administradora()
        {
            Movimento();
            // Movimento does not truncate the card tables, so they are cleared here.
            Db.Clear("CDADMINISTRADORAS", "VDAFORMAPGTO");
            // Coupon 1 (March) pays 20 with card A and 10 with card B. Coupon 2 (April) pays 999
            // with card A and must stay out.
            Db.Run("INSERT INTO CDADMINISTRADORAS (CODADMINISTRADORA, NOME) VALUES (1, 'CARTAO A'), (2, 'CARTAO B')",
                "INSERT INTO VDAFORMAPGTO (IDVDAPDV, VLRFORMAPGTO, CODADMINISTRADORA) VALUES (1, 20, 1), (1, 10, 2), (2, 999, 1)");
            string pdf = Path.Combine(Ui.TempDir(), "r.pdf");
            Reports.Conectar(new DatabaseConnection());

            // This report takes only the two dates, passed as literal dd/MM/yyyy strings.
            Reports.StimulExportDocument("EFD_ICMS_operacoes_cartoes.dll", pdf, new[] { "DtInicial", "DtFinal" }, new object[] { "01/03/2024", "31/03/2024" });

            // Skip(1) drops the first line. The rest must be exactly the two cards and their
            // total, 20 + 10 = 30.
            Assert.Equal(new[] { "CARTAO A | 20,00", "CARTAO B | 10,00", "TOTAL: 30,00" }, Pdf(pdf).Skip(1));
            Assert.Equal(new[] { "CARTAO A | 20,00", "CARTAO B | 10,00", "TOTAL: 30,00" }, PeloMenu("EFD ICMS operacoes cartoes").Skip(1));
        }

        [Fact]
        public void Erros_de_preenchimento_mostram_os_registros_por_tipo()
        {
            var ds = new DataSet("DBBeldelin");
            var t = ds.Tables.Add("Tabela");
            t.Columns.Add("TIPO");
            t.Columns.Add("ID", typeof(int));
            t.Columns.AddRange(new[] { new DataColumn("NOME"), new DataColumn("CAMPOSINVALIDO"), new DataColumn("NOMECOLUNAS") });
            // Rows arrive in the order CLIENTE, PRODUTO, CLIENTE; the report groups them by TIPO,
            // with a count per group.
            t.Rows.Add("CLIENTE", 7, "JOSE", "CPF, CEP", "");
            t.Rows.Add("PRODUTO", 3, "CERVEJA", "NCM", "");
            t.Rows.Add("CLIENTE", 9, "MARIA", "IE", "");
            var linhas = new List<string>();
            Reports.Conectar(new DatabaseConnection());

            // Exibir shows a preview instead of writing a file, so Ui reads its list box.
            using (new Ui(f => Preview(f, linhas)))
                Reports.Exibir("Erros_Preenchimento_EFD_ICMS.dll", ds);

            // The CLIENTE group holds JOSE and MARIA, count 2; the PRODUTO group holds CERVEJA,
            // count 1.
            Assert.Equal(new[] { "CLIENTE", "7 - JOSE: CPF, CEP", "9 - MARIA: IE", "Registros com erro: 2", "PRODUTO", "3 - CERVEJA: NCM", "Registros com erro: 1" }, linhas.Skip(1));
        }

        [Fact]
        public void Erros_dos_totalizadores_listam_as_diferencas()
        {
            var ds = new DataSet("DBBeldelin");
            // Here the table is named DBBeldelin, like the DataSet, not Tabela.
            var t = ds.Tables.Add("DBBeldelin");
            t.Columns.Add("PDV", typeof(int));
            t.Columns.Add("DATA");
            t.Columns.Add("TOTALIZADOR");
            foreach (string c in new[] { "MAPARESUMO", "VENDAS", "DIFERENCA" }) t.Columns.Add(c, typeof(decimal));
            t.Rows.Add(1, "10/03/2024", "T18,00", 100m, 90.5m, 9.5m);

            // The last line is the single row, with its decimals printed to two places.
            Assert.Equal("1 | 10/03/2024 | T18,00 | 100,00 | 90,50 | 9,50", Exportar("Erros_Totalizadores_ICMS_IPI.dll", ds).Last());
        }

        [Fact]
        public void Menu_Relatorios_da_janela_principal_lista_os_relatorios_e_o_clique_roda_o_0200_pelo_dialogo()
        {
            // Seeds three products: CERVEJA with NCM and rate, REFRIGERANTE without either, and
            // FORA sold only on the April coupon.
            Db.Clear("EMPRESA", "CDPRODUTOS", "CDALIQUOTA", "CDNCM", "VDAPDV", "VDAPDVITEM", "NFFAT", "NFFATITEM", "CDCFOP", "NFENTRADA", "NFENTRADAITEM");
            Db.Run("INSERT INTO EMPRESA (CODLOJA, RAZAOSOCIAL, FANTASIA, CNPJ) VALUES (1, 'LOJA MODELO LTDA', 'MODELO', '12.345.678/0001-90')",
                "INSERT INTO CDALIQUOTA (CODALIQ, PERCENTUAL) VALUES (1, 18)",
                "INSERT INTO CDNCM (IDNCM, CODNCM) VALUES (1, '22030000')",
                "INSERT INTO CDPRODUTOS (CODPROD, CODBARRA, DESCRICAO, UNIDADE, CODTIPOPRODUTO, IDNCM, CODALIQ) VALUES " +
                "(10, '789', 'CERVEJA', 'UN', 0, 1, 1), (11, '790', 'REFRIGERANTE', 'UN', 4, NULL, NULL), (12, '791', 'FORA', 'UN', 1, NULL, NULL)",
                "INSERT INTO VDAPDV (IDVDAPDV, TIPO, MODELO_DOC, DTMOVTO, CODMOVIMENTO) VALUES (1, 1, '59', '10/03/2024', 100), (2, 1, '59', '10/04/2024', 100)",
                "INSERT INTO VDAPDVITEM (IDVDAPDV, CODPROD, CANCELADO) VALUES (1, 10, 'N'), (1, 11, 'N'), (2, 12, 'N')");
            Reports.Conectar(new DatabaseConnection());
            var linhas = new List<string>();

            // ProgramaTests.Principal supplies the main window whose menu is used; the window is
            // disposed after the click.
            using (var principal = ProgramaTests.Principal())
            {
                var menu = ProgramaTests.Item(principal, "mnRelatorios");
                // StartupPath is the tests' folder, set through Programa.NaPastaDosTestes.
                string pasta = Path.Combine(Application.StartupPath, "Reports", "SQLSERVER");
                // The menu must list one item per DLL, with underscores turned into spaces, sorted
                // by name.
                Assert.Equal(Directory.GetFiles(pasta, "*.dll").Select(Path.GetFileNameWithoutExtension).Select(n => n.Replace('_', ' ')).OrderBy(n => n),
                    menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                using (new Ui(f => Dialogo(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)) || Preview(f, linhas)))
                    menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "EFD PIS COFINS REGISTRO 0200").PerformClick();
            }

            // The period chosen in the dialog appears in the preview.
            Assert.Contains(linhas, l => l.Contains("01/03/2024") && l.Contains("31/03/2024"));
            // Only the products on the March coupon get a 0200 line; FORA, sold in April, does
            // not.
            Assert.Equal(new[] { "0200|10|789|CERVEJA||UN|99|22030000||22||18,0000", "0200|11|790|REFRIGERANTE||UN|4|||||0" },
                linhas.Where(l => l.StartsWith("0200|")));
        }
    }
}
