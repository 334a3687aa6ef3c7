/*
 * Checks five more report layouts against data each test seeds. Some export straight to a PDF and
 * read its text lines back; others run from the Relatórios menu, with a Ui timer answering the
 * modal dialogs. The RelatoriosTests helpers do the shared work: they seed the March 2024
 * movement, export, answer dialogs and collect preview lines. Their static Legendas is shared
 * state. Each test clears and refills the tables it reads before the report runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Draberix.Database;
using Draberix.Report;
using Xunit;

namespace SAF.Tests
{
    /// <summary>
    /// The reports whose class their files held only in part (009, 013, 006, 007, 004), rendered as 016
    /// and the Relatórios menu run them.
    /// </summary>
    public class RelatoriosCompletadosTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Programa acts
        /// only once per process and only under Mono, which makes Application.StartupPath the
        /// tests' output folder, where the report DLLs are copied.
        /// </summary>
        public RelatoriosCompletadosTests()
        {
            Programa.NaPastaDosTestes();
        }

        [Fact]
        public void Consolidacao_por_CFOP_e_documentos_soma_entradas_emissoes_e_cupons()
        {
            // This Exportar overload takes no DataSet. It refills the database through Movimento
            // and passes March 2024 with every flag set to "S".
            var linhas = RelatoriosTests.Exportar("EFD_ICMS_Consolidacao_Operacoes_CFOP_Documentos.dll");

            // Exactly three CFOP headings, in this order: 1102 from the two entry items, 5102 from
            // the issued invoice and 5405 from the March coupon. The April coupon also uses 5405,
            // but it falls outside the period.
            Assert.Equal(new[] { "CFOP: 1102", "CFOP: 5102", "CFOP: 5405" }, linhas.Where(l => l.StartsWith("CFOP: ")));
            Assert.Contains("- CERVEJA | 18,00 | 00 | 18,00 | %", linhas);
            // 150,00 is the entry items' 100 + 50. 18,00 is 18% of the 100 on CERVEJA, the only
            // entry item with an ICMS rate.
            Assert.Contains("1102 | 150,00 | 100,00 | 18,00 | 150,00", linhas);
            Assert.Contains("18,00 | TOTAL ENTRADA DE NOTA: | 100,00 | 150,00 | 150,00", linhas);
            Assert.Contains("5102 | 200,00 | 200,00 | 36,00 | 200,00", linhas);
            Assert.Contains("Cód: 10 | Produto: CERVEJA | 0,00 | 060 | 0,00 | %", linhas);
            // Only the March coupon's 30 counts. The April coupon's 999 would show here if the
            // period let it in.
            Assert.Contains("0,00 | TOTAL CUPOM FISCAL: | 0,00 | 30,00 | 30,00", linhas);
        }

        /// <summary>
        /// The outgoing documents' DataSet as 016 builds it (CriaDataSetSaidas): a table of text
        /// columns but for the values, which take the formatted amounts of each row.
        /// </summary>
        private static DataSet Saidas(params string[][] linhas)
        {
            // The DataSet and table names are the same ones RelatoriosTests.Dados uses.
            var ds = new DataSet("DBBeldelin");
            var t = ds.Tables.Add("Tabela");
            foreach (string c in "ID,DTSAIDA,DTEMISSAO,NRDOC,INICIAL,FINAL,MODELO,NRCAIXA,ECF,SERIE,SUBSERIE,SITUACAO,CNPJ_CPF,IE,UF,MUNICIPIO,RAZAO,CST,CFOP".Split(','))
                t.Columns.Add(c);
            // These seven amount columns are decimal. The table converts the comma-decimal strings
            // each row passes when the row is added; the other columns keep the text as given.
            foreach (string c in "ALIQUOTA,VL_OPR,BASEICMS,VLRICMS,BASEST,VLRST,VLRIPI".Split(','))
                t.Columns.Add(c, typeof(decimal));
            foreach (string c in "RAZAO_EMPRESA,FANTASIA_EMPRESA,CNPJ_EMPRESA,DTINICIAL,DTFINAL".Split(','))
                t.Columns.Add(c);
            // Each array must hold one value per column in this order: 31 in all (19 text, 7
            // decimal, 5 text).
            foreach (object[] l in linhas) t.Rows.Add(l);
            return ds;
        }

        [Fact]
        public void Documentos_de_saida_totalizam_por_situacao_cst_cfop_e_aliquota()
        {
            // Builds a 31-value row with a fixed issue date, series 1, subseries "-", situation 00
            // and the company fields. FINAL is null whenever INICIAL is, and ECF is null whenever
            // the till is, so the C390_1 rows carry neither.
            string[] Linha(string id, string dtSaida, string nrDoc, string inicial, string modelo, string caixa, string cst, string cfop, string aliq, string vl, string base_, string icms) =>
                new[] { id, dtSaida, "10/03/2024", nrDoc, inicial, inicial == null ? null : "150", modelo, caixa, caixa == null ? null : "ECF-1", "1", "-", "00", "111.222.333-44", null, "SP", "3550308", "CLIENTE A",
                    cst, cfop, aliq, vl, base_, icms, "0,00", "0,00", "0,00", "LOJA MODELO LTDA", "MODELO", "12.345.678/0001-90", "01/03/2024", "31/03/2024" };
            // Two rows share C390_1: CST 000/5102 at 100 and CST 060/5405 at 50. The C490_2 row
            // has no exit date and a range starting at 100 on till 1.
            var linhas = RelatoriosTests.Exportar("EFD_ICMS_documentos_saidas.dll", Saidas(
                Linha("C390_1", "10/03/2024", "901", null, "02", null, "000", "5102", "18,00", "100,00", "100,00", "18,00"),
                Linha("C390_1", "10/03/2024", "901", null, "02", null, "060", "5405", "0,00", "50,00", "0,00", "0,00"),
                Linha("C490_2", null, null, "100", "2D", "1", "000", "5102", "18,00", "200,00", "200,00", "36,00")));

            // CST 000 with CFOP 5102 sums both documents: 100 + 200 = 300 for value and base, and
            // 18 + 36 = 54 of ICMS.
            Assert.Contains("00 | 000 | 5102 | 18,00 | 300,00 | 300,00 | 54,00 | 0,00 | 0,00 | 0,00", linhas);
            Assert.Contains("00 | 060 | 5405 | 0,00 | 50,00 | 0,00 | 0,00 | 0,00 | 0,00 | 0,00", linhas);
            // 350 = 300 + 50 across both groups. Base and ICMS come only from the CST 000 group.
            Assert.Contains("TOTAL | 350,00 | 300,00 | 54,00 | 0,00 | 0,00 | 0,00", linhas);
            // The C490_2 header shows its emission date, INICIAL 100 and the FINAL 150 that Linha
            // filled in.
            Assert.Contains("10/03/2024 | 100 | 150 | 2D | 1 | ECF-1 | 1 | - | 00 | 111.222.333-44 | SP | CLIENTE A", linhas);
            Assert.Contains("000 | 5102 | 18,00 | 200,00 | 200,00 | 36,00 | 0,00 | 0,00 | 0,00", linhas);
        }

        /// <summary>
        /// The report's SQL is plain enough for PostgreSQL as it stands (ISNULL is a function in
        /// db/schema.sql); it needs no T-SQL replacement.
        /// </summary>
        [Fact]
        public void Contribuicoes_por_CST_CFOP_e_aliquota_totaliza_cst_e_tipo()
        {
            // Refills the database through Movimento. CST 01 is the issued invoice, 04 the March
            // coupon and 50 the entry items.
            var linhas = RelatoriosTests.Exportar("EFD_CONTRIBUICOES_Consolidacao_Operacoes_CST_CFOP.dll");

            // The first three CST total labels must come in this order; each line is cut at its
            // first '|' to keep only the label.
            Assert.Equal(new[] { "TOTAL CST 01:", "TOTAL CST 04:", "TOTAL CST 50:" }, linhas.Where(l => l.StartsWith("TOTAL CST ")).Take(3).Select(l => l.Split('|')[0].Trim()));
            Assert.Contains("01 | 5102 | 1,6500 | 7,6000 | 200,00 | 200,00 | 200,00 | 3,30 | 15,20", linhas);
            Assert.Contains("TOTAL CST 04: | 30,00 | 0,00 | 0,00 | 0,00 | 0,00", linhas);
            // 230 = 200 from the invoice + 30 from the coupon. PIS and COFINS come only from the
            // invoice, since the coupon's CST 04 rows carry zero.
            Assert.Contains("TOTAL RECEITAS: | 230,00 | 200,00 | 3,30 | 200,00 | 15,20", linhas);
            // The entry items sum to 150. PIS 2,48 = 1,65 + 0,83 and COFINS 11,40 = 7,60 + 3,80.
            Assert.Contains("50 | 1102 | 1,6500 | 7,6000 | 150,00 | 150,00 | 150,00 | 2,48 | 11,40", linhas);
            Assert.Contains("Tipo Operação: CRÉDITOS         CST: 50   CFOP: 1102   Alíquota Pis: 1,6500%   Alíquota Cofins: 7,6000%", linhas);
        }

        /// <summary>
        /// Run from the Relatórios menu, as no caller names it: its dialog takes the period.
        /// </summary>
        [Fact]
        public void Contribuicoes_por_tipo_de_credito_pelo_menu()
        {
            // Movimento goes first because it truncates and refills the tables that the rows below
            // update or add to.
            RelatoriosTests.Movimento();
            Db.Clear("FIS_TIPO_CREDITO_PIS_COFINS");
            // CERVEJA's entry item gets credit type 1 (code 101) and REFRI's gets type 2 (code
            // 102). NFFAT adds a further document with TIPOES 'E': 40 under CST 99 with credit
            // type 1.
            Db.Run("INSERT INTO FIS_TIPO_CREDITO_PIS_COFINS VALUES (1, '101', 'ALIQUOTA BASICA'), (2, '102', 'ALIQUOTAS DIFERENCIADAS')",
                "UPDATE NFENTRADAITEM SET COD_TIPO_CREDITO_COFINS = CASE CODPROD WHEN 10 THEN 1 ELSE 2 END",
                "INSERT INTO FIS_CST_COFINS (ID_FIS_CST_COFINS, COD_CST_COFINS, DESCRICAO, TIPOOPERACAO) VALUES (99, '99', 'OUTRAS', 'C')",
                "INSERT INTO NFFAT (IDNFFAT, CODNOTA, TIPOES, CODCLI, DTEMISSAO, STATUS, CODSTATUSNFE) VALUES (2, 901, 'E', 1, '12/03/2024', 'OK', 100)",
                "INSERT INTO NFFATITEM (IDNFFAT, CODPROD, DESCRICAO, CODCFOP, VLRTOTAL, CSTPIS, CSTCOFINS, BASEPIS, PERCPIS, VLRPIS, BASECOFINS, PERCCOFINS, VLRCOFINS, COD_TIPO_CREDITO_COFINS) " +
                "VALUES (2, 11, 'REFRI', 1102, 40, 99, 99, 40, 1.65, 0.66, 40, 7.6, 3.04, 1)");
            // The menu is built from Reports alone, without the main window.
            Reports.Conectar(new DatabaseConnection());
            var menu = new ToolStripMenuItem("Relatórios");
            Reports.MontarMenu(ref menu);
            var linhas = new List<string>();

            // While the click runs the report, the Ui timer answers the dialog with March 2024,
            // then reads and closes the preview. Dialogo returns false on any form without exactly
            // two date pickers, so the preview falls through to Preview.
            using (new Ui(f => RelatoriosTests.Dialogo(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)) || RelatoriosTests.Preview(f, linhas)))
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "EFD CONTRIBUICOES Consolidacao Operacoes TIPO CREDITO").PerformClick();

            Assert.Contains(linhas, l => l.Contains("Data De: 01/03/2024 - Até: 31/03/2024     Filtro: Não aplicado"));
            Assert.Equal(new[] { "TOTAL TIPO DE CRÉDITO 101:", "TOTAL TIPO DE CRÉDITO 102:" }, linhas.Where(l => l.StartsWith("TOTAL TIPO")).Take(2).Select(l => l.Split('|')[0].Trim()));
            // Type 101 holds CERVEJA's 100, with PIS 1,65 and COFINS 7,60.
            Assert.Contains("50 | 1102 | 1,6500 | 7,6000 | 100,00 | 100,00 | 100,00 | 1,65 | 7,60", linhas);
            // CST 99 shows the PIS and COFINS values, not their bases.
            Assert.Contains("99 | 1102 | 1,6500 | 7,6000 | 40,00 | 40,00 | 40,00 | 0,66 | 3,04", linhas);
            // Type 102 holds only REFRI: 50, with PIS 0,83 and COFINS 3,80.
            Assert.Contains("TOTAL TIPO DE CRÉDITO 102: | 50,00 | 50,00 | 0,83 | 50,00 | 3,80", linhas);
            Assert.Contains("Tipo de Crédito: 102 - ALIQUOTAS DIFERENCIADAS   CST: 50   CFOP: 1102   Alíquota Pis: 1,6500%   Alíquota Cofins: 7,6000%", linhas);

            // Filtered on credit type 101 in the dialog, the other type drops out.
            bool Filtro(Form f)
            {
                // Returning false when the check box is absent lets the preview form fall through
                // to Preview in the lambda below.
                var tipo = Ui.Todos(f).OfType<CheckBox>().FirstOrDefault(c => c.Text == "Tipo de crédito");
                if (tipo == null) return false;
                tipo.Checked = true;
                // The dialog's last text box in control order receives the filter value.
                Ui.Todos(f).OfType<TextBox>().Last().Text = "101";
                return RelatoriosTests.Dialogo(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            }
            // The same list collects the second run, so the first run's lines are dropped.
            linhas.Clear();
            using (new Ui(f => Filtro(f) || RelatoriosTests.Preview(f, linhas)))
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "EFD CONTRIBUICOES Consolidacao Operacoes TIPO CREDITO").PerformClick();

            Assert.Contains(linhas, l => l.Contains("Filtro:      Tipo de crédito  101"));
            // Distinct is taken over every total label: with the filter on, type 102 must not
            // appear at all.
            Assert.Equal(new[] { "TOTAL TIPO DE CRÉDITO 101:" }, linhas.Where(l => l.StartsWith("TOTAL TIPO")).Select(l => l.Split('|')[0].Trim()).Distinct());
        }

        /// <summary>
        /// From the Relatórios menu, its dialog answered with the period: the
        /// purchase items of base 1 (the item's) and base 13 (its product's) each make a group
        /// with its rates' total, its CST's and its base's.
        /// </summary>
        [Fact]
        public void Contribuicoes_por_base_de_calculo_de_credito_pelo_menu()
        {
            // Base 1 is set on CERVEJA's entry item. REFRI's entry item is not given one, so base
            // 13 goes on its product instead.
            RelatoriosTests.Movimento();
            Db.Run("UPDATE NFENTRADAITEM SET COD_NAT_BC_CRED_PIS = 1 WHERE CODPROD = 10",
                "UPDATE CDPRODUTOS SET COD_NAT_BC_CRED_PIS = 13 WHERE CODPROD = 11");
            var linhas = RelatoriosTests.PeloMenu("EFD CONTRIBUICOES Consolidacao Operacoes BASE CALCULO CREDITO");

            // Each group is its header plus three identical total lines (rates, CST, base),
            // because each group holds a single item. Base 1 shows 100 with 1,65 and 7,60; base 13
            // shows 50 with 0,83 and 3,80.
            Assert.Equal(new[]
            {
                "Base Calc de Crédito: 1   CST: 50   Alíquota Pis: 1,6500%   Alíquota Cofins: 7,6000%",
                "100,00 | 100,00 | 1,65 | 100,00 | 7,60", "100,00 | 100,00 | 1,65 | 100,00 | 7,60", "100,00 | 100,00 | 1,65 | 100,00 | 7,60",
                "Base Calc de Crédito: 13   CST: 50   Alíquota Pis: 1,6500%   Alíquota Cofins: 7,6000%",
                "50,00 | 50,00 | 0,83 | 50,00 | 3,80", "50,00 | 50,00 | 0,83 | 50,00 | 3,80", "50,00 | 50,00 | 0,83 | 50,00 | 3,80"
            }, linhas.Take(8));
        }
    }
}
