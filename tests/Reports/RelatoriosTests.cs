using System;
using System.Collections.Generic;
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
