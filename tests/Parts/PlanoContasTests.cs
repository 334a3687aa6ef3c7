/*
 * Drives the plan-of-accounts menu items of the main window through ProgramaTests.Menu and checks
 * the fixed-width lines each one writes. Each test clears and seeds the tables it reads, so every
 * column is known. Gerar clicks the item, answers the save dialog with a temporary path and reads
 * the file back.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SAF.Tests
{
    /// <summary>
    /// Arquivo Plano de Contas > Cadastro and Lançamento, from the main window.
    /// </summary>
    public class PlanoContasTests
    {
        private static string[] Gerar(string item)
        {
            // Only the save dialog is answered here, and the file is read after Menu has disposed
            // the main window.
            string arquivo = Path.Combine(Ui.TempDir(), "plano.txt");
            ProgramaTests.Menu(item, f => Ui.SaveAs(f, arquivo));
            return File.ReadAllLines(arquivo);
        }

        [Fact]
        public void Cadastro_escreve_HP_CC_PC_e_PR_na_ordem()
        {
            Db.Clear("CDHISTORICOCONTAS", "CDCENTROCUSTO", "PLANO_CTA_CONTABIL");
            Db.Run("INSERT INTO CDHISTORICOCONTAS (IDHISTORICOCONTAS, HISTORICO) VALUES (7, 'PAGTO FORNECEDOR')",
                   "INSERT INTO CDCENTROCUSTO (IDCENTROCUSTO, DESCRICAO) VALUES (3, 'LOJA')",
                   "INSERT INTO PLANO_CTA_CONTABIL (IDPLANO_CTA_CONTABIL, DESCRICAO, CODNATUREZA, IDSUP, CODINSTITUICAO, CODCENTROCUSTO, CODPLANOCONTAS, CODEMPRESA) " +
                   "VALUES (11, 'CAIXA', '01', 1, '9', 3, '1.1.1', 1)");

            string[] linhas = Gerar("cadastroToolStripMenuItem");

            // There is one line per seeded row, and the record kinds come in this order.
            Assert.Equal(new[] { "HP", "CC", "PC", "PR" }, linhas.Select(l => l.Substring(0, 2)));
            Assert.Equal("HP007" + "PAGTO FORNECEDOR".PadRight(255), linhas[0]);
            Assert.Equal("CC0000000003" + "LOJA".PadRight(255), linhas[1]);
            // Worked example: account 11 is zero-padded to 255, CAIXA is space-padded to 255, then
            // nature 01, parent 1 zero-padded to 255, and company 1 as 0001.
            Assert.Equal("PC" + "11".PadLeft(255, '0') + "CAIXA".PadRight(255) + "01" + "1".PadLeft(255, '0') + "0001", linhas[2]);
            Assert.Equal("PR" + "11".PadLeft(255, '0') + "9" + "0000000003" + "1.1.1".PadLeft(255, '0') + "0001", linhas[3]);
        }

        [Fact]
        public void Lancamento_grava_o_debito_e_o_credito_de_cada_lancamento()
        {
            Db.Clear("LANC_CTA_CONTABIL");
            Db.Run("INSERT INTO LANC_CTA_CONTABIL (IDLANC_CTA_CONTABIL, DHEMISSAO, CODORIGEM, CODPLANOCTA_CONTABILDEB, CODPLANOCTA_CONTABILCRED, CODHISTORICO, CODCENTROCUSTO, HISTORICO, VALOR, CODPARTICIPANTE) " +
                   "VALUES (1, '05/03/2024', 'F', 11, 12, 7, 3, 'NF 10', 150.5, 42), (2, '06/03/2024', 'F', 21, 22, 7, 3, 'NF 11', 20, 43)");

            string[] linhas = Gerar("lançamentoToolStripMenuItem");

            // Each entry writes two lines, its debit then its credit, so two entries give four
            // lines.
            Assert.Equal(4, linhas.Length);
            // The entry id is padded to 15 digits, the date is written as ddMMyyyy, and the origin
            // F comes before the debit account 11.
            Assert.StartsWith("LC000000000000001" + "05032024" + "F" + "11".PadLeft(255, '0'), linhas[0]);
            Assert.Contains("NF 10".PadRight(255) + "D", linhas[0]);
            Assert.StartsWith("LC000000000000001" + "05032024" + "F" + "12".PadLeft(255, '0'), linhas[1]);
            Assert.Contains("NF 10".PadRight(255) + "C", linhas[1]);
            Assert.StartsWith("LC000000000000002" + "06032024" + "F" + "21".PadLeft(255, '0'), linhas[2]);
            Assert.StartsWith("LC000000000000002" + "06032024" + "F" + "22".PadLeft(255, '0'), linhas[3]);
            // The value 20 is written with four decimals as 20,0000 and zero-padded to 15, then
            // participant 43 padded to 8, then company 0001.
            Assert.EndsWith("NF 11".PadRight(255) + "C" + "20,0000".PadLeft(15, '0') + "00000043" + "0001", linhas[3]);
        }
    }
}
