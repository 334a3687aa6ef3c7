/*
 * Tests the EFD PIS/COFINS file of one store and month, the block M arithmetic under both regimes,
 * the consolidation of head office and branch, and two related forms. Every Fact first calls
 * Movimento to seed the March 2022 rows, then changes only what its case needs. A file is produced
 * either through the GeradorSped form (Escriturar) or straight from the service (Gerar), and read
 * back with Ler. Comecam picks registers out of the file, and Contagens checks the counting
 * registers. The tests share one database, so no Fact relies on rows left by another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Draberix.Beldelin.EFD.IcmsIpi.UI.Controls;
using Draberix.Beldelin.EFD.PisCofins.UI.Forms;
using Draberix.Beldelin.Param;
using Draberix.Database;
using Xunit;

namespace SAF.Tests
{
    public class PisCofinsTests
    {
        /// <summary>
        /// Every table Movimento writes, plus VERSAO_TABELAS, which only the versions test fills;
        /// the list is handed to Db.Clear at the start of Movimento.
        /// </summary>
        private static readonly string[] Tabelas =
        {
            "EMPRESA", "CDCONTABILISTAS", "CDCLIENTES", "CDFORNECEDOR", "CDTIPOPRODUTO", "CDUNIDADES", "CDNCM", "CDPRODUTOS", "FIS_DOC_ICMS",
            "CDFORMULARIOS", "FIS_CST_PIS", "FIS_CST_COFINS", "FIS_TIPO_CREDITO_PIS_COFINS", "NFFAT", "NFFATITEM", "NFENTRADA", "NFENTRADAITEM",
            "VDAPDV", "VDAPDVITEM", "CDECFS", "CDMAPARESUMO", "LANC_FIN", "CDMUNICIPIOS", "VERSAO_TABELAS"
        };

        /// <summary>
        /// March 2022 of the head office (store 1) and a branch (store 2). Store 1: a sales invoice
        /// with a taxed item (CST 01) and items at zero rate (06), single-phase (04) and exempt (07),
        /// a purchase with credit (CST 50), an ECF sale (taxed and exempt) and two SAT sales of the same
        /// item. Store 2: a taxed sale
        /// and a purchase with credit. The CST ids are the codes.
        /// </summary>
        private static void Movimento()
        {
            Db.Clear(Tabelas);
            // The figures are chosen so the tests can work the totals by hand: store 1's CST 01
            // bases are 1000 (invoice), 60 (ECF) and 40 + 20 (SAT), so 1120 at 1,65% gives PIS
            // 18,48 and at 7,6% gives COFINS 85,12. The purchase base of 500 gives credits of 8,25
            // and 38,00. Dates are dd/MM/yyyy text. Store 2's invoice 3001 has no access key. The
            // two SAT coupons share one serial and one date.
            Db.Run(
                "INSERT INTO EMPRESA (CODLOJA, RAZAOSOCIAL, CNPJ, IE, ESTADO, CODIBGE_MUNICIPIO, REGIME_INCIDENCIA) VALUES " +
                "(1, 'LOJA MODELO LTDA', '12.345.678/0001-95', '110.042.490.114', 'SP', '3550308', 1), (2, 'LOJA MODELO LTDA FILIAL', '12.345.678/0002-76', '110.042.490.115', 'SP', '3509502', 1)",
                "INSERT INTO CDCONTABILISTAS (DESCRICAO, CPF, CRC, CEP, ENDERECO, NUMERO, BAIRRO, FONE, EMAIL, CODIBGE_MUNICIPIO, INATIVO) " +
                "VALUES ('JOSE CONTADOR', '111.444.777-35', 'SP123456', '01001000', 'RUA B', '20', 'CENTRO', '(11) 2222-3333', 'jose@contador.br', '3550308', 'N')",
                "INSERT INTO CDCLIENTES (CODCLI, TIPOJURFIS, RAZAOSOCIAL, CNPJ, IE, ENDERECO, NRCASA, BAIRRO, ESTADO, INATIVO, CODIBGE_MUNICIPIO, CODBACEN) " +
                "VALUES (1, 'J', 'CLIENTE COMPRADOR SA', '11.222.333/0001-81', 'ISENTO', 'RUA C', '30', 'BELA VISTA', 'SP', 'N', '3550308', 1058)",
                "INSERT INTO CDFORNECEDOR (CODFORN, TIPOJURFIS, RAZAOSOCIAL, CNPJ, IE, ENDERECO, NRCASA, BAIRRO, ESTADO, INATIVO, CODIBGE_MUNICIPIO, CODBACEN) " +
                "VALUES (1, 'J', 'FORNECEDOR DE MERCADORIAS LTDA', '33.000.167/0001-01', '110.042.490.114', 'RUA D', '40', 'LAPA', 'SP', 'N', '3550308', 1058)",
                "INSERT INTO CDTIPOPRODUTO (CODTIPOPRODUTO, DESCRICAO, TIPO_ITEM) VALUES (1, 'MERCADORIA PARA REVENDA', '00')",
                "INSERT INTO CDUNIDADES (UNIDADE, DESCRICAO) VALUES ('UN', 'UNIDADE'), ('KG', 'QUILOGRAMA')",
                "INSERT INTO CDNCM (IDNCM, CODNCM) VALUES (1, '61091000')",
                "INSERT INTO CDPRODUTOS (CODPROD, CODBARRA, DESCRICAO, UNIDADE, CODTIPOPRODUTO, IDNCM, NAT_RECEITA_PIS, NAT_RECEITA_COFINS) VALUES " +
                "(1, '7890000000017', 'CAMISETA BRANCA', 'UN', 1, 1, NULL, NULL), (2, '7890000000024', 'LIVRO', 'UN', 1, NULL, 101, 101), " +
                "(3, '7890000000031', 'CERVEJA', 'UN', 1, NULL, 201, 201), (4, '7890000000048', 'ARROZ', 'KG', 1, NULL, 119, 119)",
                "INSERT INTO FIS_DOC_ICMS (ID_FIS_DOC_ICMS, COD_DOC_ICMS) VALUES (1, '55')",
                "INSERT INTO CDFORMULARIOS (CODFORM, ID_FIS_DOC_ICMS) VALUES (1, 1)",
                "INSERT INTO FIS_CST_PIS (ID_FIS_CST_PIS, COD_CST_PIS) VALUES (1, '01'), (4, '04'), (6, '06'), (7, '07'), (50, '50')",
                "INSERT INTO FIS_CST_COFINS (ID_FIS_CST_COFINS, COD_CST_COFINS) VALUES (1, '01'), (4, '04'), (6, '06'), (7, '07'), (50, '50')",
                "INSERT INTO NFFAT (IDNFFAT, CODNOTA, CODFORM, SERIE, STATUS, CODSTATUSNFE, CODLOJASAIDA, CODCLI, DTEMISSAO, DTSAIDA, CONTAFRETE, TOTVLRMERCADORIAS, TOTVLRNOTA, " +
                "TOTBASEICMS, TOTVLRICMS, CHAVEACESSO) VALUES " +
                "(1, 1001, 1, '1', 'N', 100, 1, 1, '10/03/2022', '10/03/2022', 9, 1350, 1350, 1000, 180, '35220312345678000195550010000010011000010015'), " +
                "(2, 3001, 1, '1', 'N', 100, 2, 1, '11/03/2022', '11/03/2022', 9, 300, 300, 0, 0, NULL)",
                "INSERT INTO NFFATITEM (IDNFFATITEM, IDNFFAT, CODPROD, UNIDADE, CODCFOP, SITTRIB, QTDE, VLRTOTAL, ALIQICMS, BASEICMS, VLRICMS, " +
                "CSTPIS, BASEPIS, PERCPIS, CSTCOFINS, BASECOFINS, PERCCOFINS, NAT_RECEITA_PIS, NAT_RECEITA_COFINS) VALUES " +
                "(1, 1, 1, 'UN', 5102, '000', 10, 1000, 18, 1000, 180, 1, 1000, 1.65, 1, 1000, 7.6, NULL, NULL), " +
                "(2, 1, 2, 'UN', 5102, '040', 4, 200, 0, 0, 0, 6, 0, 0, 6, 0, 0, NULL, NULL), " +
                "(3, 1, 3, 'UN', 5405, '060', 5, 100, 0, 0, 0, 4, 0, 0, 4, 0, 0, 201, 201), " +
                "(4, 1, 4, 'KG', 5102, '040', 10, 50, 0, 0, 0, 7, 0, 0, 7, 0, 0, NULL, NULL), " +
                "(5, 2, 1, 'UN', 5102, '000', 3, 300, 0, 0, 0, 1, 300, 1.65, 1, 300, 7.6, NULL, NULL)",
                "INSERT INTO NFENTRADA (IDENF, CODNOTA, CODFORN, CODLOJA, ID_FIS_DOC_ICMS, SERIE, STATUS_NF, DTEMISSAO, DTENTRADA, TOTNOTA, TOTBASEICMS, TOTICMS, CONTAFRETE) VALUES " +
                "(1, 5005, 1, 1, 1, '1', 'N', '02/03/2022', '03/03/2022', 500, 500, 60, 1), (2, 7007, 1, 2, 1, '1', 'N', '04/03/2022', '04/03/2022', 100, 0, 0, 1)",
                "INSERT INTO NFENTRADAITEM (IDENFITENS, IDENF, CODPROD, UNIDADE, CFOP_ENTRADA, SITTRIBSAIDA, QTDE, VLRTOTAL, VLRDESC, ALIQICMS, BASEICMS, VLRICMS, " +
                "CSTPIS, BASEPISCRED, PERCPISCRED, CSTCOFINS, BASECOFINSCRED, PERCCOFINSCRED, COD_NAT_BC_CRED_PIS, COD_NAT_BC_CRED_COFINS) VALUES " +
                "(1, 1, 1, 'UN', 1102, '000', 50, 500, 0, 12, 500, 60, 50, 500, 1.65, 50, 500, 7.6, 1, 1), " +
                "(2, 2, 1, 'UN', 1102, '000', 10, 100, 0, 0, 0, 0, 50, 100, 1.65, 50, 100, 7.6, 1, 1)",
                "INSERT INTO CDECFS (IDECF, NUMECF, NUMSERIE, MARCA, MODELO) VALUES (1, 1, 'BE091010100011254011', 'BEMATECH', 'MP-4000 TH FI')",
                "INSERT INTO VDAPDV (IDVDAPDV, CODLOJA, CODPDV, CODMOVIMENTO, TIPO, COO, DTEMISSAO, DTMOVTO, CANCELADO, VLRTOTAL, MODELOECF, NUMSERIEECF, MODELO_DOC) " +
                "VALUES (1, 1, 1, 100, 1, 501, '15/03/2022', '15/03/2022', 'N', 100, 'MP-4000 TH FI', 'BE091010100011254011', '2D'), " +
                "(2, 1, 2, 100, 1, 900, '20/03/2022 10:00', '20/03/2022', 'N', 40, NULL, '000123456', '59'), (3, 1, 2, 100, 1, 905, '20/03/2022 18:00', '20/03/2022', 'N', 20, NULL, '000123456', '59')",
                "INSERT INTO VDAPDVITEM (IDVDAPDVITEM, IDVDAPDV, CODPROD, UNIDADE, CANCELADO, QTDE, TOTALITEM, TOTALITEMLIQ, CODCFOP, CSTPIS, BASEPIS, PERCPIS, CSTCOFINS, BASECOFINS, PERCCOFINS) VALUES " +
                "(1, 1, 1, 'UN', 'N', 1, 60, 60, 5102, 1, 60, 1.65, 1, 60, 7.6), (2, 1, 4, 'KG', 'N', 8, 40, 40, 5102, 7, 0, 0, 7, 0, 0), " +
                "(3, 2, 1, 'UN', 'N', 2, 40, 40, 5102, 1, 40, 1.65, 1, 40, 7.6), (4, 3, 1, 'UN', 'N', 1, 20, 20, 5102, 1, 20, 1.65, 1, 20, 7.6)",
                "INSERT INTO CDMAPARESUMO (ID, PDV, NRECF, DTMAPA, COOINICIAL, COOFINAL, COREINICIO, NRREDUC, GTTOTAL, TOTBRUTO) VALUES (1, 1, 1, '15/03/2022', 501, 501, 1, 35, 15100, 100)");
        }

        /// <summary>
        /// Returns one element per line of the file, read as ISO-8859-1. The file must end in CRLF;
        /// that final CRLF is cut before splitting, so the array has no trailing empty element and
        /// its Length equals the file's line count used by 9999.
        /// </summary>
        private static string[] Ler(string arquivo)
        {
            string texto = File.ReadAllText(arquivo, Encoding.GetEncoding("ISO-8859-1"));
            Assert.EndsWith("\r\n", texto);
            return texto.Substring(0, texto.Length - 2).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Matches a control by Name or by its Text with '&amp;' removed, so buttons can be found
        /// by caption, e.g. "&amp;Escriturar" as "Escriturar". First throws if no control matches,
        /// which fails the test at that point.
        /// </summary>
        private static Control Controle(Form f, string nome)
        {
            return Ui.Todos(f).First(c => c.Name == nome || c.Text.Replace("&", "") == nome);
        }

        /// <summary>
        /// Keeps whole lines whose register code is one of registros, in file order rather than in
        /// the order of the arguments. The bars around the code keep, e.g., "C10" from matching
        /// "C100" lines.
        /// </summary>
        private static string[] Comecam(string[] linhas, params string[] registros)
        {
            return linhas.Where(l => registros.Any(r => l.StartsWith("|" + r + "|"))).ToArray();
        }

        /// <summary>
        /// As the user does it: the generator of the store for March 2022, "Escriturar", the
        /// message that tells where the file went; the path the form shows.
        /// </summary>
        private static string Escriturar(int loja)
        {
            Programa.NaPastaDosTestes();
            var db = new DatabaseConnection();
            string caminho;
            using (var f = new GeradorSped(db, new Parametros(db), loja))
            using (var ui = new Ui(x => Ui.Click(x, "OK")))
            {
                f.Show();
                ((DateTimePicker)Controle(f, "dtpDataInicial")).Value = new DateTime(2022, 3, 1);
                ((DateTimePicker)Controle(f, "dtpDataFinal")).Value = new DateTime(2022, 3, 31);
                ((Button)Controle(f, "Escriturar")).PerformClick();
                // The loop pumps Windows messages so the generation and its dialog can proceed. It
                // stops at the first of three conditions: ui.Respondidos leaving zero, the error
                // box becoming visible, or 60 seconds passing.
                var erros = Controle(f, "rtxtErros");
                for (DateTime fim = DateTime.Now.AddSeconds(60); ui.Respondidos == 0 && !erros.Visible && DateTime.Now < fim;)
                    Application.DoEvents();
                // The error box's text is the assertion message, so a failing generation shows
                // what the generator reported.
                Assert.False(erros.Visible, erros.Text);
                caminho = Controle(f, "txtArquivo").Text;
                f.Close();
            }
            // The name carries the period as yyMMdd start and end plus the store's CNPJ digits;
            // store 1 gives EFD_PIS_COFINS_220301_220331_12345678000195.txt.
            Assert.Equal(Path.Combine(Application.StartupPath, "Arquivos", "EFD", "EFD_PIS_COFINS_220301_220331_" + (loja == 1 ? "12345678000195" : "12345678000276") + ".txt"), caminho);
            return caminho;
        }

        /// <summary>
        /// Block 9 counts each register written and the lines of the file; each X990 the lines of its block.
        /// </summary>
        private static void Contagens(string[] linhas)
        {
            // The key is the four characters after the leading bar, the register code. The count
            // therefore includes 9900, 9990 and 9999 themselves, which the file's own 9900 lines
            // must also list.
            var contagem = linhas.GroupBy(l => l.Substring(1, 4)).ToDictionary(g => g.Key, g => g.Count());
            var q9900 = linhas.Where(l => l.StartsWith("|9900|")).Select(l => l.Split('|')).ToList();
            // The registers named in 9900 (field 2) must be exactly the set present in the file,
            // no more and no fewer.
            Assert.Equal(contagem.Keys.OrderBy(k => k), q9900.Select(c => c[2]).OrderBy(k => k));
            // Field 3 of each 9900 must equal that register's line count.
            Assert.All(q9900, c => Assert.Equal(contagem[c[2]].ToString(), c[3]));
            // Groups by the block letter at index 1. Single requires exactly one X990 per block,
            // and it must count every line of its block, itself included.
            foreach (var bloco in linhas.GroupBy(l => l[1]))
                Assert.Equal("|" + bloco.Key + "990|" + bloco.Count() + "|", bloco.Single(l => l.Substring(2, 3) == "990"));
            // 9999 is the last line and holds the total line count.
            Assert.Equal("|9999|" + linhas.Length + "|", linhas.Last());
        }

        [Fact]
        public void Escriturar_escreve_o_arquivo_do_mes_da_loja()
        {
            Movimento();
            string[] linhas = Ler(Escriturar(1));

            // The header carries the period 01032022 to 31032022 and store 1's name, CNPJ digits,
            // state and municipality.
            Assert.Equal("|0000|006|0|||01032022|31032022|LOJA MODELO LTDA|12345678000195|SP|3550308||00|2|", linhas[0]);
            // Distinct block letters in order of first appearance, so this also checks the block
            // order 0, A, C, D, F, M, 1, 9.
            Assert.Equal("0ACDFM19", string.Concat(linhas.Select(l => l[1]).Distinct()));
            Assert.Equal(new[] { "|0110|1|1|1||", "|0140|1|LOJA MODELO LTDA|12345678000195|SP|110042490114|3550308|||" }, Comecam(linhas, "0110", "0140"));
            // Only store 1's documents (store 2's note 3001 and purchase 7007 stay out).
            Assert.Equal(new[] { "|C010|12345678000195|2|" }, Comecam(linhas, "C010"));
            // Splitting on '|' puts an empty string at index 0 and the register at 1, so index 8
            // is field 08, the document number: invoice 1001 and purchase 5005.
            Assert.Equal(new[] { "1001", "5005" }, Comecam(linhas, "C100").Select(l => l.Split('|')[8]));
            // The taxed invoice item in full: 1000,00 × 1,65% = 16,50 PIS and 1000,00 × 7,6% =
            // 76,00 COFINS.
            Assert.Contains("|C170|1|1||10,00000|UN|1000,00|0,00|0|000|5102||1000,00|18,00|180,00|0,00|0,00|0,00||||0,00|0,00|0,00|01|1000,00|1,6500|||16,50|01|1000,00|7,6000|||76,00||", linhas);
            // Index 25 is the PIS CST. Past the first C170 (CST 01), the others follow in file
            // order: the three untaxed invoice items, then the purchase item with 50.
            Assert.Equal(new[] { "06", "04", "07", "50" }, Comecam(linhas, "C170").Skip(1).Select(l => l.Split('|')[25]));
            // The ECF day: CST 01 base 60,00 gives 0,99 PIS and 4,56 COFINS. The exempt 40,00 has
            // no base and no value.
            Assert.Equal(new[]
            {
                "|C400|2D|MP-4000 TH FI|BE091010100011254011|1|", "|C405|15032022|1|35|501|15100,00|100,00|",
                "|C481|01|60,00|60,00|1,6500|||0,99|1||", "|C481|07|40,00|0,00|0,0000|||0,00|4||", "|C485|01|60,00|60,00|7,6000|||4,56|1||", "|C485|07|40,00|0,00|0,0000|||0,00|4||"
            }, Comecam(linhas, "C400", "C405", "C481", "C485"));
            // The two SAT coupons (900 and 905) of the same serial and day become one C860 with
            // that range. Their single C870 sums 40,00 + 20,00 = 60,00.
            Assert.Equal(new[] { "|C860|59|000123456|20032022|900|905|", "|C870|1|5102|60,00|0,00|01|60,00|1,6500|0,99|01|60,00|7,6000|4,56||" }, Comecam(linhas, "C860", "C870"));
            // The purchase's credit; the contribution of the CST 01 sales (invoice 1000,00, ECF
            // 60,00 and SAT 60,00) less it; the sales without contribution by CST and nature of revenue.
            Assert.Equal(new[]
            {
                "|M100|101|0|500,00|1,6500|||8,25|0,00|0,00|0,00|8,25|0|8,25|0,00|", "|M105|01|50|500,00||500,00|500,00||||",
                "|M200|18,48|8,25|0,00|10,23|0,00|0,00|10,23|0,00|0,00|0,00|0,00|10,23|", "|M205|08|691201|10,23|",
                "|M210|01|1120,00|1120,00|0,00|0,00|1120,00|1,6500|||18,48|0,00|0,00|0,00|0,00|18,48|",
                "|M400|04|100,00|||", "|M410|201|100,00|||", "|M400|06|200,00|||", "|M410|101|200,00|||", "|M400|07|90,00|||", "|M410|119|90,00|||"
            }, Comecam(linhas, "M100", "M105", "M200", "M205", "M210", "M400", "M410"));
            // COFINS follows the same path: 1120,00 × 7,6% = 85,12, less the purchase credit
            // 500,00 × 7,6% = 38,00, leaves 47,12 to pay under 585601.
            Assert.Equal(new[]
            {
                "|M600|85,12|38,00|0,00|47,12|0,00|0,00|47,12|0,00|0,00|0,00|0,00|47,12|", "|M605|08|585601|47,12|",
                "|M610|01|1120,00|1120,00|0,00|0,00|1120,00|7,6000|||85,12|0,00|0,00|0,00|0,00|85,12|"
            }, Comecam(linhas, "M600", "M605", "M610"));
            Contagens(linhas);
        }

        /// <summary>
        /// Calls the service directly, without the form, for March 2022. The progress callback is
        /// ignored, and the returned string is the path that Ler opens.
        /// </summary>
        private static string Gerar(int loja)
        {
            Programa.NaPastaDosTestes();
            return new Draberix.Beldelin.EFD.PisCofins.Services.PisCofins(new DatabaseConnection(), loja, new DateTime(2022, 3, 1), new DateTime(2022, 3, 31))
                .GerarArquivoDigital(etapa => { });
        }

        /// <summary>
        /// Credits above the non-cumulative contribution are used up to it and the rest stays as
        /// balance, with nothing to pay; under the cumulative regime the sales are COD_CONT 51, in
        /// M200's fields 09 and 12 and paid under code 8109-02.
        /// </summary>
        [Fact]
        public void Bloco_M_credito_acima_da_contribuicao_e_regime_cumulativo()
        {
            Movimento();
            // A base of 5000 makes the PIS credit 5000 × 1,65% = 82,50, above the contribution
            // 18,48. M100 shows 18,48 used and 82,50 − 18,48 = 64,02 carried, and M200 ends with
            // nothing to pay, so no M205 is expected.
            Db.Run("UPDATE NFENTRADAITEM SET BASEPISCRED = 5000, BASECOFINSCRED = 5000 WHERE IDENF = 1");
            string[] linhas = Ler(Gerar(1));
            Assert.Equal(new[]
            {
                "|M100|101|0|5000,00|1,6500|||82,50|0,00|0,00|0,00|82,50|1|18,48|64,02|",
                "|M200|18,48|18,48|0,00|0,00|0,00|0,00|0,00|0,00|0,00|0,00|0,00|0,00|"
            }, Comecam(linhas, "M100", "M200", "M205"));

            // The expected list below has no M100, so with the purchase tables passed to Db.Clear
            // the month carries no credit.
            Db.Clear("NFENTRADA", "NFENTRADAITEM");
            // Regime 2 with cumulative rates: 1120,00 × 0,65% = 7,28 PIS, paid under 810902, and
            // 1120,00 × 3% = 33,60 COFINS, under 217201.
            Db.Run("UPDATE EMPRESA SET REGIME_INCIDENCIA = 2", "UPDATE NFFATITEM SET PERCPIS = 0.65, PERCCOFINS = 3 WHERE CSTPIS = 1",
                "UPDATE VDAPDVITEM SET PERCPIS = 0.65, PERCCOFINS = 3 WHERE CSTPIS = 1");
            linhas = Ler(Gerar(1));
            Assert.Equal(new[]
            {
                "|0110|2||1|9|", "|M200|0,00|0,00|0,00|0,00|0,00|0,00|0,00|7,28|0,00|0,00|7,28|7,28|", "|M205|12|810902|7,28|",
                "|M210|51|1120,00|1120,00|0,00|0,00|1120,00|0,6500|||7,28|0,00|0,00|0,00|0,00|7,28|", "|M605|12|217201|33,60|"
            }, Comecam(linhas, "0110", "M100", "M200", "M205", "M210", "M605"));
        }

        /// <summary>
        /// As the user does it: the head office's file, a branch's, Confirmar and the message
        /// (answered by resposta); the path the form shows.
        /// </summary>
        private static string Consolidar(string matriz, string filial, Func<Form, bool> resposta)
        {
            using (var f = new ConsolidacaoEFDPisCofins())
            {
                f.Show();
                using (new Ui(x => Ui.SaveAs(x, matriz))) ((Button)Controle(f, "btnMatriz")).PerformClick();
                using (new Ui(x => Ui.SaveAs(x, filial))) ((Button)Controle(f, "Adicionar")).PerformClick();
                using (new Ui(resposta)) ((Button)Controle(f, "Confirmar")).PerformClick();
                // The path is read after Confirmar; the refused case expects it to be empty.
                return Controle(f, "txtArquivo").Text;
            }
        }

        /// <summary>
        /// The head office's contribution passes its credit (PIS 18,48 and 8,25), the branch's
        /// credit passes its contribution (6,60 and 4,95): the company's credit is used whole.
        /// </summary>
        [Fact]
        public void Consolidacao_junta_matriz_e_filial_e_soma_o_bloco_M()
        {
            Movimento();
            string matriz = Gerar(1);
            // The branch purchase is raised to 400, so its PIS credit 400 × 1,65% = 6,60 exceeds
            // its contribution 300 × 1,65% = 4,95, leaving 1,65 carried in its own file.
            Db.Run("UPDATE NFENTRADAITEM SET VLRTOTAL = 400, BASEPISCRED = 400, BASECOFINSCRED = 400 WHERE IDENF = 2");
            string filial = Gerar(2);
            Assert.Contains("|M100|101|0|400,00|1,6500|||6,60|0,00|0,00|0,00|6,60|1|4,95|1,65|", Ler(filial));
            string caminho = Consolidar(matriz, filial, x => Ui.Click(x, "OK"));
            // The consolidated name uses the head office's CNPJ.
            Assert.Equal(Path.Combine(Application.StartupPath, "Arquivos", "EFD", "EFD_PIS_COFINS_CONSOLIDADO_220301_220331_12345678000195.txt"), caminho);
            string[] linhas = Ler(caminho);

            // The header is taken unchanged from the head office's file.
            Assert.Equal(Ler(matriz)[0], linhas[0]);
            // Fields 1 and 2 only: each establishment's 0140 followed by its own participants C1
            // and F1, head office first.
            Assert.Equal(new[] { "0140|1|", "0150|C1|", "0150|F1|", "0140|2|", "0150|C1|", "0150|F1|" },
                Comecam(linhas, "0140", "0150").Select(l => string.Join("|", l.Split('|').Skip(1).Take(2)) + "|"));
            // Each establishment's documents under its own C010.
            Assert.Equal(new[] { "C010|12345678000195", "C100|1001", "C100|5005", "C010|12345678000276", "C100|3001", "C100|7007" },
                Comecam(linhas, "C010", "C100").Select(l => l.Split('|')).Select(c => c[1] + "|" + (c[1] == "C010" ? c[2] : c[8])));
            // Sums of both stores: credit base 500 + 400 = 900 gives 14,85. Sales base 1120 + 300
            // = 1420 gives 23,43 PIS, so 23,43 − 14,85 = 8,58 is due. COFINS gives 107,92 − 68,40
            // = 39,52. The branch's whole credit is used here.
            Assert.Equal(new[]
            {
                "|M100|101|0|900,00|1,6500|||14,85|0,00|0,00|0,00|14,85|0|14,85|0,00|", "|M105|01|50|900,00||900,00|900,00||||",
                "|M200|23,43|14,85|0,00|8,58|0,00|0,00|8,58|0,00|0,00|0,00|0,00|8,58|", "|M205|08|691201|8,58|",
                "|M210|01|1420,00|1420,00|0,00|0,00|1420,00|1,6500|||23,43|0,00|0,00|0,00|0,00|23,43|",
                "|M600|107,92|68,40|0,00|39,52|0,00|0,00|39,52|0,00|0,00|0,00|0,00|39,52|",
                "|M610|01|1420,00|1420,00|0,00|0,00|1420,00|7,6000|||107,92|0,00|0,00|0,00|0,00|107,92|"
            }, Comecam(linhas, "M100", "M105", "M200", "M205", "M210", "M600", "M610"));
            Contagens(linhas);

            // A branch's file of another month is refused, and nothing is written.
            File.Delete(caminho);
            string outro = Path.Combine(Ui.TempDir(), "abril.txt");
            var avisos = new List<string>();
            // Only the header's period is changed to April; every other line stays the branch's
            // March content.
            File.WriteAllLines(outro, Ler(filial).Select((l, i) => i == 0 ? l.Replace("|01032022|31032022|", "|01042022|30042022|") : l));
            // avisos goes to Ui.Mensagem along with each dialog. An empty path means Confirmar
            // produced no file.
            Assert.Equal("", Consolidar(matriz, outro, x => Ui.Mensagem(x, avisos)));
            Assert.Equal(new[] { "Os arquivos devem ser do mesmo período e da mesma empresa da matriz." }, avisos);
            // The earlier File.Delete removed the March consolidation, so any file here would come
            // from the refused run.
            Assert.False(File.Exists(caminho));
        }

        /// <summary>
        /// The versions of the code tables; the validation control of 016 in frmValida, its result
        /// (the client with a wrong CNPJ) and its report, and the dialog's close button.
        /// </summary>
        [Fact]
        public void VersoesTabelas_e_frmValida_com_a_validacao_do_cadastro()
        {
            Movimento();
            // Only two tables get a version row. The client's CNPJ is replaced by one that the
            // cadastre validation must report.
            Db.Run("INSERT INTO VERSAO_TABELAS (TABELA, VERSAO, DTVERSAO) VALUES ('FIS_CST_PIS', '1.02', '01/01/2022'), ('CDNCM', '2022.1', '01/04/2022')",
                "UPDATE CDCLIENTES SET CNPJ = '11.222.333/0001-00'");
            using (var f = new VersoesTabelas())
            {
                f.Show();
                var tabelas = ((DataGridView)Controle(f, "dgvTabelas")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToList();
                // The grid lists seven tables in this fixed order. Tables without a VERSAO_TABELAS
                // row show an empty version, hence the trailing space.
                Assert.Equal(new[] { "FIS_CST_PIS 1.02", "FIS_CST_COFINS ", "FIS_TIPO_CREDITO_PIS_COFINS ", "FIS_DOC_ICMS ", "CDNCM 2022.1", "CDUNIDADES ", "CDTIPOPRODUTO " }, tabelas);
            }
            var relatorio = new List<string>();
            using (var f = new frmValida(new ucValidaCadBase(new DatabaseConnection(), 1)))
            {
                f.Show();
                ((CheckBox)Controle(f, "chkCliente")).Checked = true;
                // Both handlers are tried for each dialog the run opens; the report lines are
                // collected into relatorio.
                using (new Ui(x => Ui.Click(x, "OK") || RelatoriosTests.Preview(x, relatorio))) ((Button)Controle(f, "Iniciar")).PerformClick();
                // Only the client check was ticked, and the one client has the altered CNPJ, so
                // one error is expected.
                Assert.Equal("1 Erro(s)", Controle(f, "lblQntCli").Text);
                ((Button)Controle(f, "Fechar")).PerformClick();
                Assert.False(f.Visible);
            }
            // The report names the failing client by its number and company name.
            Assert.Contains(relatorio, l => l.StartsWith("1 - CLIENTE COMPRADOR SA"));
        }
    }
}
