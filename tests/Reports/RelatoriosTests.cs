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
    public class RelatoriosTests
    {
        public RelatoriosTests()
        {
            Programa.NaPastaDosTestes();
        }

        /// <summary>
        /// The text lines of a PDF the report engine wrote.
        /// </summary>
        private static List<string> Pdf(string arquivo)
        {
            string s = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(arquivo));
            return Regex.Matches(s, @"^\((.*)\) Tj T\*$", RegexOptions.Multiline).Cast<Match>()
                .Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1")).ToList();
        }

        /// <summary>
        /// Answers a report's dialog: the dates into its two date pickers, then OK.
        /// </summary>
        private static bool Dialogo(Form f, DateTime inicio, DateTime fim)
        {
            var datas = Ui.Todos(f).OfType<DateTimePicker>().ToList();
            if (datas.Count != 2) return false;
            datas[0].Value = inicio;
            datas[1].Value = fim;
            return Ui.Click(f, "OK");
        }

        /// <summary>
        /// Reads the lines the preview lists, and closes it.
        /// </summary>
        private static bool Preview(Form f, List<string> linhas)
        {
            var lista = Ui.Todos(f).OfType<ListBox>().FirstOrDefault();
            if (lista == null) return false;
            linhas.AddRange(lista.Items.Cast<string>());
            f.Close();
            return true;
        }

        /// <summary>
        /// A DataSet shaped as 016 builds it for a report (DataSet "DBBeldelin", table "Tabela"),
        /// every column text, one row per array.
        /// </summary>
        private static DataSet Dados(string colunas, params string[][] linhas)
        {
            var ds = new DataSet("DBBeldelin");
            var t = ds.Tables.Add("Tabela");
            foreach (string c in colunas.Split(',')) t.Columns.Add(c);
            foreach (var l in linhas) t.Rows.Add(l);
            return ds;
        }

        private static List<string> Exportar(string dll, DataSet ds)
        {
            string pdf = Path.Combine(Ui.TempDir(), "r.pdf");
            Reports.Conectar(new DatabaseConnection());
            Reports.StimulExportDocument(dll, pdf, ds);
            return Pdf(pdf);
        }

        private const string Entradas = "ID,DTENTRADA,DTEMISSAO,NRDOC,MODELO,SERIE,SUBSERIE,SITUACAO,CNPJ_CPF,IE,UF,MUNICIPIO,RAZAO,CST,CFOP,ALIQUOTA,VL_OPR,BASEICMS,VLRICMS,BASEST,VLRST,VLRIPI,VLRREDBASEICMS,RAZAO_EMPRESA,FANTASIA_EMPRESA,CNPJ_EMPRESA,DTINICIAL,DTFINAL";

        [Fact]
        public void Documentos_de_entrada_totalizam_por_situacao_cst_cfop_e_aliquota()
        {
            string[] Linha(string nr, string cst, string cfop, string aliq, string vl, string base_, string icms) =>
                new[] { nr, "05/03/2024", "04/03/2024", nr, "55", "1", "", "00", "11.111.111/0001-11", "", "SP", "SAO PAULO", "FORNECEDOR A", cst, cfop, aliq, vl, base_, icms, "0", "0", "0", "0", "LOJA MODELO LTDA", "MODELO", "12.345.678/0001-90", "01/03/2024", "31/03/2024" };
            var linhas = Exportar("EFD_ICMS_documentos_entradas.dll", Dados(Entradas,
                Linha("101", "000", "1102", "18", "100,00", "100,00", "18,00"),
                Linha("102", "000", "1102", "18", "50,50", "50,50", "9,09"),
                Linha("103", "060", "1403", "0", "30,00", "0", "0")));

            Assert.Contains("000 | 1102 | 18 | 150,50 | 150,50 | 27,09 | 0,00 | 0,00 | 0,00 | 00", linhas);
            Assert.Contains("060 | 1403 | 0 | 30,00 | 0,00 | 0,00 | 0,00 | 0,00 | 0,00 | 00", linhas);
            Assert.Contains("TOTAL | 180,50 | 150,50 | 27,09 | 0,00 | 0,00 | 0,00", linhas);
            Assert.Contains("05/03/2024 | 04/03/2024 | 102 | 55 | 1 | 00 | 11.111.111/0001-11 | SP | SAO PAULO | FORNECEDOR A", linhas);
            Assert.Contains(linhas, l => l.StartsWith("Página 2 de 2"));
        }

        [Fact]
        public void Documentos_de_entrada_de_energia_totalizam_por_cst_e_cfop()
        {
            string[] Linha(string nr, string cst, string cfop, string base_, string icms) =>
                new[] { nr, "05/03/2024", "04/03/2024", nr, "06", "1", "", "00", "22.222.222/0001-22", "", "SP", "SAO PAULO", "ENERGIA SA", cst, cfop, "18", base_, icms, "0", "0", "LOJA MODELO LTDA", "MODELO", "12.345.678/0001-90", "01/03/2024", "31/03/2024" };
            var linhas = Exportar("EFD_ICMS_documentos_entradas_energia.dll", Dados(Entradas.Replace(",VL_OPR", "").Replace(",VLRIPI,VLRREDBASEICMS", ""),
                Linha("7", "000", "1252", "200,00", "36,00"), Linha("8", "000", "1252", "100,00", "18,00")));

            Assert.Contains("000 | 1252 | 18 | 300,00 | 54,00 | 0,00 | 0,00 | 00", linhas);
            Assert.Contains("TOTAL | 300,00 | 54,00 | 0,00 | 0,00", linhas);
            Assert.Contains("000 | 1252 | 18 | 100,00 | 18,00 | 0 | 0", linhas);
        }

        [Fact]
        public void MontarMenu_lista_os_relatorios_e_o_clique_roda_o_0200_pelo_dialogo()
        {
            Db.Clear("EMPRESA", "CDPRODUTOS", "CDALIQUOTA", "CDNCM", "VDAPDV", "VDAPDVITEM", "NFFAT", "NFFATITEM", "CDCFOP", "NFENTRADA", "NFENTRADAITEM");
            Db.Run("INSERT INTO EMPRESA (CODLOJA, RAZAOSOCIAL, FANTASIA, CNPJ) VALUES (1, 'LOJA MODELO LTDA', 'MODELO', '12.345.678/0001-90')",
                "INSERT INTO CDALIQUOTA (CODALIQ, PERCENTUAL) VALUES (1, 18)",
                "INSERT INTO CDNCM (IDNCM, CODNCM) VALUES (1, '22030000')",
                "INSERT INTO CDPRODUTOS (CODPROD, CODBARRA, DESCRICAO, UNIDADE, CODTIPOPRODUTO, IDNCM, CODALIQ) VALUES " +
                "(10, '789', 'CERVEJA', 'UN', 0, 1, 1), (11, '790', 'REFRIGERANTE', 'UN', 4, NULL, NULL), (12, '791', 'FORA', 'UN', 1, NULL, NULL)",
                "INSERT INTO VDAPDV (IDVDAPDV, TIPO, MODELO_DOC, DTMOVTO, CODMOVIMENTO) VALUES (1, 1, '59', '10/03/2024', 100), (2, 1, '59', '10/04/2024', 100)",
                "INSERT INTO VDAPDVITEM (IDVDAPDV, CODPROD, CANCELADO) VALUES (1, 10, 'N'), (1, 11, 'N'), (2, 12, 'N')");
            Reports.Conectar(new DatabaseConnection());
            var menu = new ToolStripMenuItem("Relatórios");

            Reports.MontarMenu(ref menu);

            string pasta = Path.Combine(Application.StartupPath, "Reports", "SQLSERVER");
            Assert.Equal(Directory.GetFiles(pasta, "*.dll").Select(Path.GetFileNameWithoutExtension).Select(n => n.Replace('_', ' ')).OrderBy(n => n),
                menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            var linhas = new List<string>();
            using (new Ui(f => Dialogo(f, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)) || Preview(f, linhas)))
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "EFD PIS COFINS REGISTRO 0200").PerformClick();

            Assert.Contains(linhas, l => l.Contains("01/03/2024") && l.Contains("31/03/2024"));
            Assert.Equal(new[] { "0200|10|789|CERVEJA||UN|99|22030000||22||18,0000", "0200|11|790|REFRIGERANTE||UN|4|||||0" },
                linhas.Where(l => l.StartsWith("0200|")));
        }
    }
}
