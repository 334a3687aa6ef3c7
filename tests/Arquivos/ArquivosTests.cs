/*
 * Drives the program's Sintegra, Contmatic and NF-e exports through their menu items and checks
 * the text files they write against a fixed set of business data. Each test first calls Movimento
 * to rebuild the company, people, products and notes in the test database. A Sintegra, Contmatic
 * or NF-e helper then fills the forms, and the test reads the output back by fixed positions, by
 * field name from a layout file, or by pipe-separated fields. The forms are filled and the
 * messages collected by handlers given to ProgramaTests.Menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SAF.Tests
{
    /// <summary>
    /// The Sintegra, Contmatic and NF-e files, run from the main window's menus as a user would.
    /// </summary>
    public class ArquivosTests
    {
        /// <summary>
        /// Last year, so March of that year is already over whenever the tests run.
        /// </summary>
        private static readonly int ano = DateTime.Today.Year - 1;

        public ArquivosTests()
        {
            // xUnit builds a new instance for each test, so every test runs after this call.
            Programa.NaPastaDosTestes();
        }

        // The company, two clients (one without CNPJ or CPF), a supplier and three products; a sale
        // to another state (an item at 12% with IPI, one exempt), a purchase with ICMS withheld, a
        // fiscal printer's day (Z reduction and coupon) and a consumer sale note.
        private static void Movimento(int anoNotas)
        {
            // The inserted tables plus LANC_FIN and PARAMETROS, which the Contmatic test and the
            // Sintegra helper fill later, are passed to Db.Clear before the inserts.
            Db.Clear("EMPRESA", "CDCLIENTES", "CDFORNECEDOR", "CDPRODUTOS", "NFFAT", "NFFATITEM", "NFENTRADA", "NFENTRADAITEM", "LANC_FIN",
                     "VDAPDV", "VDAPDVITEM", "CDMAPARESUMO", "CDECFS", "CDALIQUOTA", "PARAMETROS");
            // Dates are dd/MM/yyyy. Note 501 totals 250: goods 200 + 40 = 240 plus IPI 10.
            // Purchase 9001 totals 495: goods 300 + 150 plus ST 30 plus IPI 15. The coupon's COO
            // 1505 lies in the Z reduction's 1500 to 1510 range, and the reduction's gross 65 is
            // the coupon's 45 + 20.
            Db.Run("INSERT INTO EMPRESA (CODLOJA, RAZAOSOCIAL, CNPJ, IE, ENDERECO, NRCASA, COMPLEMENTO, BAIRRO, CIDADE, ESTADO, CEP, FONE, FAX, CONTATO, CODIBGE_MUNICIPIO) " +
                   "VALUES (1, 'MERCADO MODELO LTDA', '12.345.678/0001-95', '110.042.490.114', 'RUA DAS FLORES', '120', 'SALA 2', 'CENTRO', 'SAO PAULO', 'SP', " +
                   "'01001-000', '(11) 3333-4444', '(11) 3333-4445', 'JOAO DA SILVA', '3550308')",
                   "INSERT INTO CDCLIENTES (CODCLI, RAZAOSOCIAL, CNPJ, IE, ENDERECO, NRCASA, BAIRRO, CIDADE, ESTADO, CEP, CODIBGE_MUNICIPIO) VALUES " +
                   "(1, 'CLIENTE RJ LTDA', '98.765.432/0001-10', '12.345.678', 'AV RIO BRANCO', '1', 'CENTRO', 'RIO DE JANEIRO', 'RJ', '20090-000', '3304557'), " +
                   "(2, 'CONSUMIDOR SEM DOCUMENTO', NULL, NULL, 'RUA B', '2', 'CENTRO', 'SAO PAULO', 'SP', '01001-000', '3550308')",
                   "INSERT INTO CDFORNECEDOR (CODFORN, RAZAOSOCIAL, CNPJ, IE, ESTADO) VALUES (1, 'FORNECEDOR SP', '11.222.333/0001-81', '111.222.333.444', 'SP')",
                   "INSERT INTO CDPRODUTOS (CODBARRA, DESCRICAO, UNIDADE, CODNCM, CODCLASIPI, PERCREDUC) VALUES " +
                   "('7891000100103', 'ARROZ 5KG', 'UN', '1006.30.21', 1, 0), ('7891000200200', 'FEIJAO 1KG', 'UN', '0713.33.19', 0, 0), " +
                   "('7891000300307', 'REFRIGERANTE 2L', 'UN', '2202.10.00', 0, 0)",
                   "INSERT INTO NFFAT (IDNFFAT, CODNOTA, SERIE, STATUS, CODCLI, CODLOJASAIDA, DTEMISSAO, DTSAIDA, CODCFOP, TOTBASEICMS, TOTVLRICMS, TOTVLRIPI, TOTVLRMERCADORIAS, TOTVLRNOTA, TOTVLRDESC) " +
                   $"VALUES (1, 501, '1', 'AB', 1, 1, '10/03/{anoNotas}', '11/03/{anoNotas}', 6102, 200, 24, 10, 240, 250, 0)",
                   "INSERT INTO NFFATITEM (IDNFFAT, CODBARRA, DESCRICAO, UNIDADE, CODNCM, CODCFOP, SITTRIB, QTDE, PRECOVEND, VLRTOTAL, ALIQICMS, BASEICMS, VLRICMS, ALIQIPI, BASEIPI, VLRIPI, BASESUBST, VLRSUBST) VALUES " +
                   "(1, '7891000100103', 'ARROZ 5KG', 'UN', '10063021', 6102, '000', 10, 20, 200, 12, 200, 24, 5, 200, 10, 0, 0), " +
                   "(1, '7891000200200', 'FEIJAO 1KG', 'UN', '07133319', 6102, '040', 5, 8, 40, 0, 0, 0, 0, 0, 0, 0, 0)",
                   "INSERT INTO NFENTRADA (IDENF, CODNOTA, SERIE, CODFORN, CODCFOP, DTEMISSAO, DTENTRADA, TOTNOTA, VLRDESC) " +
                   $"VALUES (1, 9001, '1', 1, 1403, '04/03/{anoNotas}', '05/03/{anoNotas}', 495, 0)",
                   "INSERT INTO NFENTRADAITEM (IDENF, CODBARRA, DESCRNF, CODNCM, SITTRIB, QTDE, VLRTOTAL, ALIQICMS, BASEICMS, VLRICMS, ALIQIPI, BASEIPI, VLRIPI, BASESUBS, VLRSUBS) VALUES " +
                   "(1, '7891000300307', 'REFRIGERANTE 2L', '22021000', 60, 100, 300, 0, 0, 0, 0, 0, 0, 250, 30), " +
                   "(1, '7891000100103', 'ARROZ 5KG', '10063021', 0, 10, 150, 18, 150, 27, 10, 150, 15, 0, 0)",
                   "INSERT INTO CDECFS (NUMECF, NUMSERIE, MODELO) VALUES (1, 'BE0910101000112233', 'MP-4000')",
                   "INSERT INTO CDALIQUOTA (DESCRECF, PERCENTUAL) VALUES ('TA', 18), ('TB', 12)",
                   "INSERT INTO CDMAPARESUMO (PDV, NRECF, DTMAPA, COOINICIAL, COOFINAL, COREINICIO, NRREDUC, GTTOTAL, TOTBRUTO, TOTTA, TOTSUBSTRIB) " +
                   $"VALUES (1, 1, '20/03/{anoNotas}', 1500, 1510, 2, 321, 123456.78, 65, 45, 20)",
                   "INSERT INTO VDAPDV (IDVDAPDV, TIPO, CODMOVIMENTO, CANCELADO, DTMOVTO, MODELO_DOC, NUMSERIEECF, COO, SERIE) VALUES " +
                   $"(1, 1, 100, 'N', '20/03/{anoNotas}', '2D', 'BE0910101000112233', 1505, 0), (2, 1, 100, 'N', '21/03/{anoNotas}', '02', NULL, 77, 1)",
                   "INSERT INTO VDAPDVITEM (IDVDAPDV, CODBARRA, QTDE, TOTALITEMLIQ, BASEICMS, PERCICMS, CSTICMS, VLRICMS, CANCELADO) VALUES " +
                   "(1, '7891000100103', 2, 45, 45, 18, '000', 8.10, 'N'), (1, '7891000300307', 4, 20, 0, 0, '060', 0, 'N'), " +
                   "(2, '7891000200200', 3, 24, 24, 18, '000', 4.32, 'N')");
        }

        #region Sintegra

        // The Sintegra window for March, with the nature chosen and every record box as the form
        // leaves it; Confirmar is answered Yes and the message OK.
        private static string[] Sintegra(string natureza)
        {
            // A fresh folder for each call, so files from an earlier run cannot be read back.
            string pasta = Ui.TempDir();
            // The delete keeps a single PathSintegra row when this is called twice in one test.
            Db.Run("DELETE FROM PARAMETROS WHERE NOME = 'PathSintegra'", $"INSERT INTO PARAMETROS (GRUPO, NOME, VALOR) VALUES ('Geral', 'PathSintegra', '{pasta}')");
            // Index 2 of both month boxes gives March to March, the month Movimento's notes fall
            // in.
            var mensagens = ProgramaTests.Menu("mnuiGerarArquivoSintegra", ProgramaTests.Janela<frmGeraArquivo>(c =>
            {
                ((ComboBox)c("cmbMesInicial")).SelectedIndex = 2;
                ((ComboBox)c("cmbMesFinal")).SelectedIndex = 2;
                // Start and end years are the same, so the period is one month.
                c("txtAnoInicial").Text = ano.ToString();
                c("txtAnoFinal").Text = ano.ToString();
                ((ComboBox)c("cmbNatureza")).SelectedItem = natureza;
            }));
            // Only the final message is checked; it reports success.
            Assert.Equal("Arquivo Sintegra gerado com sucesso.", mensagens.Last());
            // The name carries the start and end year and month, here the same.
            string arquivo = Path.Combine(pasta, $"SINTEGRA_{ano}03_{ano}03.txt");
            // A single-byte encoding maps each byte to one character, so the length checks count
            // bytes.
            return File.ReadAllLines(arquivo, System.Text.Encoding.GetEncoding("ISO-8859-1"));
        }

        /// <summary>
        /// All the operations; then the interstate ones alone, only the notes of another state
        /// and no 60 or 61.
        /// </summary>
        [Fact]
        public void Sintegra_do_mes_traz_10_e_11_da_empresa_os_registros_marcados_e_90_com_as_contagens()
        {
            // The notes use the year the form is given.
            Movimento(ano);

            // The first run uses the nature that brings every operation.
            string[] l = Sintegra("Totalidade_Das_Operações");

            // Every record is fixed at 126 characters.
            Assert.All(l, x => Assert.Equal(126, x.Length));
            // Types 60 and 61R are told apart by three characters. The other types use two.
            Assert.Equal(new[] { "10", "11", "50", "50", "50", "50", "51", "51", "53", "54", "54", "54", "54", "60M", "60A", "60A", "60D", "60D", "60I", "60I", "60R", "60R", "61", "61R", "75", "75", "75", "90" },
                l.Select(x => x.StartsWith("60") || x.StartsWith("61R") ? x.Substring(0, 3) : x.Substring(0, 2)));
            // Record 10 takes the CNPJ and IE as digits only, the fax as the phone, and the period
            // as yyyyMMdd. The last three characters hold the codes; in this run the nature code
            // is 3.
            Assert.Equal("10" + "12345678000195" + "110042490114  " + "MERCADO MODELO LTDA".PadRight(35) + "SAO PAULO".PadRight(30) + "SP" + "1133334445" +
                         $"{ano}0301{ano}0331" + "331", l[0]);
            // The house number is zero-padded to five, the CEP loses its dash, and the phone is
            // zero-padded to twelve digits.
            Assert.Equal("11" + "RUA DAS FLORES".PadRight(34) + "00120" + "SALA 2".PadRight(22) + "CENTRO".PadRight(15) + "01001000" +
                         "JOAO DA SILVA".PadRight(28) + "001133334444", l[1]);
            // The sale at 12%: goods 200 plus IPI 10; the exempt item goes to its own line.
            Assert.Equal("50" + "98765432000110" + "12345678      " + $"{ano}0310" + "RJ" + "01" + "1  " + "000501" + "6102" + "P" +
                         "0000000021000" + "0000000020000" + "0000000002400" + "0000000000000" + "0000000001000" + "1200" + "N", l[2]);
            // The exempt FEIJAO line has 40.00 in value, with a zero base and aliquot 0000.
            Assert.EndsWith("0000000004000" + "0000000000000" + "0000" + "N", l[3]);
            // Purchase 9001 gives ST base 250.00 and ST 30.00 from the refrigerant item. The total
            // is 495 and the line closes with 29 spaces.
            Assert.Equal("53" + "11222333000181" + "111222333444  " + $"{ano}0305" + "SP" + "01" + "1  " + "009001" + "1403" + "T" +
                         "0000000025000" + "0000000003000" + "0000000000000" + "N " + new string(' ', 29), l[8]);
            // Quantity 10 is written with three decimals (00000010000) and the unit value 20 with
            // two.
            Assert.Equal("54" + "98765432000110" + "01" + "1  " + "000501" + "6102" + "000" + "001" + "7891000100103 " + "00000010000" +
                         "000000020000" + "000000000000" + "000000020000" + "000000000000" + "000000001000" + "1200", l[9]);
            // The Z reduction gives COO 1500 to 1510, reduction 321 and restart counter 2. Its
            // gross 65.00 and grand total 123456.78 are written as whole cents.
            Assert.Equal("60M" + $"{ano}0320" + "BE0910101000112233  " + "001" + "2D" + "001500" + "001510" + "000321" + "002" +
                         "0000000000006500" + "0000000012345678" + new string(' ', 37), l[13]);
            // Both 60A lines are checked at the same position: the 18% total gives 45.00 and the
            // substitution total (F) gives 20.00, which together make the 65 of the map.
            Assert.Equal(new[] { "1800000000004500", "F   000000002000" }, new[] { l[14], l[15] }.Select(x => x.Substring(31, 16)));
            // Record 75 gives the rice product's IPI 5% as 00500 and ICMS 12% as 1200 over the
            // whole period.
            Assert.Equal("75" + $"{ano}0301{ano}0331" + "7891000100103 " + "10063021" + "ARROZ 5KG".PadRight(53) + "UN    " + "00500" + "1200" + "00000" +
                         "0000000000000", l[24]);
            // The counts are 4 of 50, 2 of 51, 1 of 53, 4 of 54, 9 of 60 (60M, 60A×2, 60D×2,
            // 60I×2, 60R×2), 2 of 61 and 3 of 75. The total of 28 includes 10, 11 and 90, and the
            // final 1 is the number of 90 lines.
            Assert.Equal(("90" + "12345678000195" + "110042490114  " + "5000000004" + "5100000002" + "5300000001" + "5400000004" +
                          "6000000009" + "6100000002" + "7500000003" + "9900000028").PadRight(125) + "1", l[27]);

            // The second run reuses the same data, so only the nature changes.
            l = Sintegra("Interestaduais_Com_Ou_Sem_ST");

            // The in-state purchase (53) and all coupon and consumer-note records (60, 61) drop
            // out, and the counts shrink to match.
            Assert.Equal(new[] { "10", "11", "50", "50", "51", "54", "54", "75", "75", "90" }, l.Select(x => x.Substring(0, 2)));
            // Index 124 is the middle of the three trailing codes of record 10; it was 3 in the
            // first run.
            Assert.Equal('2', l[0][124]);
            // Every 50, 51 and 54 line kept belongs to the RJ client's note.
            Assert.All(l.Skip(2).Take(5), x => Assert.Contains("98765432000110", x));
            // A leap year's February ends on the 29th.
            using (var f = new frmGeraArquivo())
                Assert.Equal(new DateTime(2024, 2, 29), f.montaData(DateTime.DaysInMonth(2024, 2), 2, 2024));
        }

        #endregion

        #region Contmatic

        // CONTMATIC > Configurações takes the folder, the nickname and the taxpayer flag into
        // ConfigContamatic.xml beside the program; Gerar Arquivo then asks the month (of the year
        // before when later than the current one) and the notes. The messages of both.
        private static List<string> Contmatic(string pasta, int mes, bool entradas)
        {
            // The two menus' message lists are joined in order, so the test checks the
            // configuration prompts before the generation message.
            var mensagens = ProgramaTests.Menu("configuracoesToolStripMenuItem", ProgramaTests.Janela<frmConfigContamatic>(c =>
            {
                // Later read back from DiretorioPadrao in ConfigContamatic.xml.
                c("txtDiretorioPadrao").Text = pasta;
                // The nickname becomes the name of the output files, as in 001.E03.
                c("txtApelido").Text = "001";
                ((CheckBox)c("chkContribuinte")).Checked = true;
            }));
            // Sales are always checked. Purchases only when entradas is true, which lets the
            // February call check the message for missing sale notes.
            return mensagens.Concat(ProgramaTests.Menu("gerarArquivoToolStripMenuItem", ProgramaTests.Janela<frmContamatic>(c =>
            {
                ((ComboBox)c("cmbMes")).SelectedIndex = mes - 1;
                ((CheckBox)c("chkEntradas")).Checked = entradas;
                ((CheckBox)c("chkSaidas")).Checked = true;
            }))).ToList();
        }

        // The field's text in a line, where MESTRE.BIN or DIPI.BIN places it.
        private static string Campo(string linha, string layout, string nome)
        {
            // The field's start is the sum of the widths of the layout lines before it.
            int pos = 0;
            // Layout lines are name;width. Blank lines and lines starting with # are skipped, and
            // the file is read from the program's folder.
            foreach (string[] p in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, layout))
                         .Where(x => x.Trim() != "" && !x.StartsWith("#")).Select(x => x.Split(';')))
            {
                // For example, with a first line of width 2, a second field starts at offset 2 and
                // is cut to its own width.
                if (p[0] == nome) return linha.Substring(pos, int.Parse(p[1]));
                // Widths of fields before the one asked for are added to the offset.
                pos += int.Parse(p[1]);
            }
            // A name not found in the layout fails the test here, not with a wrong substring.
            throw new ArgumentException(nome);
        }

        /// <summary>
        /// March: a line per note with its own taxes (a second purchase at 12% keeps none of the
        /// first's 18%; amounts truncated) and the items with IPI; February, without notes, writes
        /// nothing and says what was missing.
        /// </summary>
        [Fact]
        public void Contmatic_do_mes_grava_uma_linha_por_nota_com_seus_impostos_e_os_itens_com_IPI()
        {
            // The last March and February, as the form reckons them.
            int anoMarco = DateTime.Today.AddMonths(-2).Year;
            // The notes get the year the form will choose for March.
            Movimento(anoMarco);
            // The payments for sale 501: 100 settled on the issue date and 150 a month later. They
            // come out as the sale's cash and term amounts. Purchase 9002 has ICMS at 12% and
            // cents that the export drops.
            Db.Run("INSERT INTO LANC_FIN (IDREF, STATUS, DTEMISSAO, DTPGTO, VLRPAGO) VALUES " +
                   $"(1, 'BT', '10/03/{anoMarco}', '10/03/{anoMarco}', 100), (1, 'AB', '10/03/{anoMarco}', '10/04/{anoMarco}', 150)",
                   $"INSERT INTO NFENTRADA (IDENF, CODNOTA, SERIE, CODFORN, CODCFOP, DTEMISSAO, DTENTRADA, TOTNOTA, VLRDESC) VALUES (2, 9002, '1', 1, 1102, '06/03/{anoMarco}', '06/03/{anoMarco}', 153.73, 0)",
                   "INSERT INTO NFENTRADAITEM (IDENF, CODBARRA, DESCRNF, CODNCM, SITTRIB, QTDE, VLRTOTAL, ALIQICMS, BASEICMS, VLRICMS, ALIQIPI, BASEIPI, VLRIPI, BASESUBS, VLRSUBS) " +
                   "VALUES (2, '7891000200200', 'FEIJAO 1KG', '07133319', 0, 10, 149.83, 12, 149.83, 17.98, 10, 49, 4.9, 0, 0)");
            // An empty folder, so the files checked are only those this run writes.
            string pasta = Ui.TempDir();

            // Confirmation, saved notice, then the generation message, in that order.
            Assert.Equal(new[] { "Deseja realmente gravar as configurações?", "Configurações gravadas com sucesso!", "Arquivo gerado com sucesso !" }, Contmatic(pasta, 3, true));

            // The settings file is read from the program's start-up folder, not the output folder.
            var config = XDocument.Load(Path.Combine(Application.StartupPath, "ConfigContamatic.xml")).Root;
            // The flag is stored as lowercase true.
            Assert.Equal(new[] { pasta, "001", "true" }, new[] { "DiretorioPadrao", "Apelido", "Contribuinte" }.Select(n => config.Element(n).Value));
            // File name is the nickname plus E for purchases and the two-digit month.
            string[] e = File.ReadAllLines(Path.Combine(pasta, "001.E03"));
            // Note 9001 gets an R1 and one R2 item line, and note 9002 an R1 only.
            Assert.Equal(new[] { "R1", "R2", "R1" }, e.Select(x => x.Substring(0, 2)));
            // Note 9001's 18% ICMS goes to the third tax slot: base 150.00, rate 018.00 and tax
            // 27.00. IPI is 15.00 on 150.00, and the ST base is 250.00.
            Assert.Equal(new[] { $"0503{anoMarco}", "009001", "00000000049500", "00000000015000", "01800", "00000000002700", "00000000015000", "00000000001500",
                                 "00000000025000", "0", "FORNECEDOR SP".PadRight(35) },
                new[] { "DataCirculacao", "Numero", "ValorContabil", "Base3ICMS", "Aliq3ICMS", "Imposto3ICMS", "BaseIPI", "ImpostoIPI", "BaseCalculoSt",
                        "Contribuinte", "RazaoSocial" }.Select(c => Campo(e[0], "MESTRE.BIN", c)));
            // Note 9002 uses the second slot with 12%. The third slot is all zeros, and amounts
            // lose their cents: 149.83 becomes 149.00, 17.98 becomes 17.00 and 4.90 becomes 4.00.
            Assert.Equal(new[] { "009002", "00000000014900", "01200", "00000000001700", "00000000000000", "00000", "00000000000000", "00000000004900", "00000000000400", "00000000000000" },
                new[] { "Numero", "Base2ICMS", "Aliq2ICMS", "Imposto2ICMS", "Base3ICMS", "Aliq3ICMS", "Imposto3ICMS", "BaseIPI", "ImpostoIPI", "BaseCalculoSt" }
                    .Select(c => Campo(e[2], "MESTRE.BIN", c)));
            // The R2 item: NCM padded to 10, description to 25, then IPI base 150.00 and IPI
            // 15.00.
            Assert.Equal("10063021  " + "ARROZ 5KG".PadRight(25) + "00000000015000" + "00000000001500", e[1].Substring(12, 63));

            // Sales file for the same month.
            string[] s = File.ReadAllLines(Path.Combine(pasta, "001.S03"));
            // A single sale note with one item line.
            Assert.Equal(new[] { "R1", "R2" }, s.Select(x => x.Substring(0, 2)));
            // Accounting value 250.00, ICMS base 200.00 and tax 24.00. Cash 100.00 and term 150.00
            // come from the two payments, and the CGC field carries the company's CNPJ digits.
            Assert.Equal(new[] { "00000000025000", "00000000020000", "00000000002400", "00000000010000", "00000000015000", "12345678000195" },
                new[] { "ValorContabil", "Base2ICMS", "Imposto2ICMS", "ValorVista", "ValorPrazo", "CGC" }.Select(c => Campo(s[0], "MESTRE.BIN", c)));

            // A new empty folder, so the empty-directory check below sees only this second run.
            pasta = Ui.TempDir();
            // February has no notes, and the message names the note type and month/year searched.
            Assert.Equal("O arquivo não foi gerado:\nNenhuma nota foi encontrada: Notas de Saída Data: 02/" + DateTime.Today.AddMonths(-1).Year, Contmatic(pasta, 2, false).Last());
            // Nothing is written when the generation fails.
            Assert.Empty(Directory.GetFiles(pasta));
        }

        #endregion

        #region NF-e

        /// <summary>
        /// The note without the client's document is on the period's last day at 20:00.
        /// </summary>
        [Fact]
        public void NFe_do_periodo_grava_um_arquivo_por_nota_e_lista_a_nota_sem_CNPJ_ou_CPF_do_cliente()
        {
            // A fixed year, because the access key and date stamps below are written out in full.
            Movimento(2024);
            // Note 502 falls on 31/03/2024 at 20:00, so a period ending that day must take in its
            // evening. Its client has no CNPJ or CPF.
            Db.Run("INSERT INTO NFFAT (IDNFFAT, CODNOTA, SERIE, STATUS, CODCLI, CODLOJASAIDA, DTEMISSAO) VALUES (2, 502, '1', 'AB', 2, 1, '31/03/2024 20:00')",
                   "INSERT INTO NFFATITEM (IDNFFAT, CODBARRA, DESCRICAO, UNIDADE, CODNCM, CODCFOP, SITTRIB, QTDE, PRECOVEND, VLRTOTAL) " +
                   "VALUES (2, '7891000200200', 'FEIJAO 1KG', 'UN', '07133319', 5102, '040', 1, 8, 8)");
            // Empty output folder, so the single-file check counts only this run's files.
            string pasta = Ui.TempDir();
            // Collects the lines shown by the error list window.
            var erros = new List<string>();
            // Handles only frmErrorList: it copies the one ListBox's items and closes with Sair.
            // Other windows go to the next handler.
            Func<Form, bool> lista = x =>
            {
                if (!(x is frmErrorList)) return false;
                erros.AddRange(Ui.Todos(x).OfType<ListBox>().Single().Items.Cast<string>());
                return Ui.Click(x, "Sair");
            };

            // || stops at the first handler that returns true, so each window is dealt with by
            // only one of them.
            ProgramaTests.Menu("mnuiGerarArquivoNFe", x => ProgramaTests.Marco2024(x) || Ui.Pasta(x, pasta) || lista(x));

            // Note 502 is listed as an error instead of being written.
            Assert.Equal(new[] { "NF 502: o cliente 2 - CONSUMIDOR SEM DOCUMENTO não tem CNPJ nem CPF." }, erros);
            // Only note 501 produces a file.
            string arquivo = Assert.Single(Directory.GetFiles(pasta));
            // The access key holds the company's CNPJ digits and note number 501.
            string chave = "35240312345678000195550010000005011000000013";
            // File name is NFe plus the key.
            Assert.Equal("NFe" + chave + ".txt", Path.GetFileName(arquivo));
            // Read as ISO-8859-1, one character per byte.
            string[] l = File.ReadAllLines(arquivo, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            // One H to S07 group per item. The taxed rice item has N02 and an IPI block (O, O07,
            // O10); the exempt beans item has N06 and no IPI.
            Assert.Equal(new[] { "NOTAFISCAL", "A", "B", "C", "C02", "C05", "E", "E02", "E05", "H", "I", "M", "N", "N02", "O", "O07", "O10", "Q", "Q05", "Q07", "S", "S05", "S07",
                                 "H", "I", "M", "N", "N06", "Q", "Q05", "Q07", "S", "S05", "S07", "W", "W02", "X" }, l.Select(x => x.Split('|')[0]));
            // Layout version 4.00 and the key prefixed by NFe.
            Assert.Equal("A|4.00|NFe" + chave + "|", l[1]);
            // Issue 10/03 and exit 11/03 are written as ISO dates at midnight with a -03:00
            // offset.
            Assert.StartsWith("B|35|00000001|VENDA|55|1|501|" + "2024-03-10T00:00:00-03:00|2024-03-11T00:00:00-03:00|1|2|3550308|1|1|3|1|1|", l[2]);
            // The client's IE loses its dots: 12.345.678 becomes 12345678.
            Assert.Equal("E|CLIENTE RJ LTDA|1|12345678||||", l[6]);
            // The client's CNPJ as digits only.
            Assert.Equal("E02|98765432000110|", l[7]);
            // Quantity and unit price take four decimals and the total two, and the barcode fills
            // both product and tax-unit codes.
            Assert.Equal("I|7891000100103|7891000100103|ARROZ 5KG|10063021|||6102|UN|10.0000|20.0000|200.00|7891000100103|UN|10.0000|20.0000|||||1||||", l[10]);
            // Origin 0 and CST 00. Base 200.00 at 12.00% gives 24.00.
            Assert.Equal("N02|0|00|3|200.00|12.00|24.00|||", l[13]);
            // IPI CST 50 with 10.00, as in the note's total.
            Assert.Equal("O07|50|10.00|", l[15]);
            // The exempt item's CST 40 carries no base or value.
            Assert.Equal("N06|0|40|||", l[27]);
            // Totals: ICMS base 200.00, ICMS 24.00, goods 240.00, IPI 10.00, note 250.00.
            Assert.Equal("W02|200.00|24.00|0.00||||0.00|0.00|0.00|0.00|0.00|240.00|0.00|0.00|0.00|0.00|10.00|0.00|0.00|0.00|0.00|250.00|0.00|", l[35]);
            // Freight mode 9, written after the totals.
            Assert.Equal("X|9|", l[36]);
        }

        #endregion
    }
}
