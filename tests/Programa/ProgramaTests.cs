/*
 * Runs the program's entry point by reflection and drives the menu items of its main window,
 * answering each dialog through a Ui responder and checking the messages, forms and files that
 * result. Principal signs in and shows frmPrincipal, Item reaches a menu item through its private
 * field, and Menu clicks one with the caller's answers tried first. Janela builds an answer that
 * fills a job's window once and confirms it, and Marco2024 answers the period dialog. Both return
 * false for other forms, so they chain with ||. The constructor seeds a single EMPRESA row, and
 * Dispose closes whatever forms are still open.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using IcmsIpi = Draberix.Beldelin.EFD.IcmsIpi.UI.Forms;
using PisCofins = Draberix.Beldelin.EFD.PisCofins.UI.Forms;

namespace SAF.Tests
{
    /// <summary>
    /// The program: its start up to the licence check, and behind it, as Main would, the main
    /// window and the jobs of its menus.
    /// </summary>
    public class ProgramaTests : IDisposable
    {
        /// <summary>
        /// The assembly that holds frmPrincipal, used to reach SAF.Program and
        /// SAF.Properties.Settings, which the tests cannot name directly.
        /// </summary>
        private static readonly Assembly Saf = typeof(frmPrincipal).Assembly;

        /// <summary>
        /// Every test starts with this one store, whose name, CNPJ, IE and address appear in the
        /// window title and in the files asserted below.
        /// </summary>
        public ProgramaTests()
        {
            Db.Clear("EMPRESA");
            Db.Run("INSERT INTO EMPRESA (CODLOJA, CNPJ, IE, RAZAOSOCIAL, ENDERECO, BAIRRO, CIDADE, ESTADO) " +
                   "VALUES (1, '12.345.678/0001-90', '111.222.333.444', 'LOJA MODELO LTDA', 'RUA A, 10', 'CENTRO', 'SAO PAULO', 'SP')");
        }

        /// <summary>
        /// The open forms are copied to a list first, because closing a form changes
        /// Application.OpenForms while it is being enumerated.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
        }

        /// <summary>
        /// Signs in and opens the main window, as Main does behind the licence check.
        /// </summary>
        internal static frmPrincipal Principal()
        {
            Gbl.Dados = new _Dados(new string[0]);
            // The test fails here if signing in with a null argument does not succeed, before any
            // window is built.
            Assert.True(Gbl.Dados.Lgn.Logar(null));
            var f = new frmPrincipal();
            f.Show();
            return f;
        }

        internal static ToolStripMenuItem Item(frmPrincipal f, string nome)
        {
            // Menu items are private fields of frmPrincipal, so the name must match a field
            // exactly. A wrong name makes GetField return null, and GetValue then throws.
            return (ToolStripMenuItem)typeof(frmPrincipal).GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        /// <summary>
        /// Clicks the main window's menu item with the answers on; the texts of the message boxes
        /// shown.
        /// </summary>
        internal static List<string> Menu(string item, Func<Form, bool> resposta)
        {
            var mensagens = new List<string>();
            // The main window is disposed once the click returns. Any window the caller's answer
            // declines goes to Ui.Mensagem with the list that Menu returns.
            using (var f = Principal())
            using (new Ui(x => resposta(x) || Ui.Mensagem(x, mensagens)))
                Item(f, item).PerformClick();
            return mensagens;
        }

        /// <summary>
        /// The first time the job's window shows: fills it (its controls by name), presses
        /// Confirmar and, once the job's dialogs are answered, closes it.
        /// </summary>
        internal static Func<Form, bool> Janela<T>(Action<Func<string, Control>> preencher)
        {
            // Tracks the forms already handled, so a window of type T is filled and confirmed only
            // on its first showing.
            var feitas = new List<Form>();
            return x =>
            {
                // Returning false for other forms, and for an instance already handled, lets the
                // caller's || chain try its next answer.
                if (!(x is T) || feitas.Contains(x)) return false;
                feitas.Add(x);
                // BeginInvoke queues the filling on the window's message loop, so the responder
                // returns true at once and the controls are set after the window is up.
                x.BeginInvoke((Action)(() =>
                {
                    preencher(nome => Ui.Todos(x).Single(c => c.Name == nome));
                    // The job's own dialogs, such as save or folder dialogs, are raised during
                    // this click and go through the same responder chain before the window is
                    // closed.
                    Ui.Click(x, "Confirmar");
                    x.Close();
                }));
                return true;
            };
        }

        /// <summary>
        /// Runs Main with the arguments; the texts of the message boxes it showed.
        /// </summary>
        private static List<string> Main(params string[] args)
        {
            var mensagens = new List<string>();
            using (new Ui(f => Ui.Mensagem(f, mensagens)))
                Saf.GetType("SAF.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
            return mensagens;
        }

        [Fact]
        public void Main_termina_na_licenca_e_sem_banco_avisa()
        {
            // With no arguments the licence check fails, this is the only message shown, and no
            // main window stays open.
            Assert.Equal(new[] { "Não foi encontrada uma licença válida para este sistema. O sistema será encerrado." }, Main());
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmPrincipal);

            // A database name that does not exist on the configured server, or on loopback when
            // the Server setting is absent, ends with the connection warning alone.
            Assert.Equal(new[] { "O sistema encontrou problemas ao se conectar com o banco de dados" },
                Main("sqlserver", "saf_banco_que_nao_existe", ConfigurationManager.AppSettings["Server"] ?? "127.0.0.1"));
        }

        [Fact]
        public void Janela_principal_mostra_a_loja_e_os_menus_que_as_configuracoes_permitem()
        {
            // The settings object is shared by the whole process, so the finally block sets the
            // value back for later tests.
            var settings = (SettingsBase)Saf.GetType("SAF.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["GeraArquivoNFE"] = false;
            try
            {
                var f = Principal();
                Assert.StartsWith("SAF - Beldelin Arquivos Fiscais - [LOJA MODELO LTDA] - Versão : ", f.Text);
                // With GeraArquivoNFE off, only the FIT item is hidden; the other two stay
                // available.
                Assert.False(Item(f, "gerarArquivoFIT").Available);
                Assert.True(Item(f, "gerarNFPModelo1ToolStripMenuItem").Available);
                Assert.True(Item(f, "mnuiArquivoEFD_PIS_COFINS").Available);
            }
            finally
            {
                settings["GeraArquivoNFE"] = true;
            }
        }

        /// <summary>
        /// Each item, then F4 and F5 (pressed as the window's message loop hands a key on), opens
        /// its form.
        /// </summary>
        [Fact]
        public void Itens_de_menu_abrem_seus_formularios()
        {
            var f = Principal();
            var abertos = new List<Type>();
            // Leaves the main window to the default handling, and records and closes every other
            // form in the order it shows.
            Func<Form, bool> fecha = x =>
            {
                if (x is frmPrincipal) return false;
                abertos.Add(x.GetType());
                x.Close();
                return true;
            };
            using (new Ui(fecha))
            {
                foreach (string item in new[] { "mnuiGerarEFDIcmsIpi", "mnuiGerarEFDPisCofins", "gerarRelatóriosParaContadorToolStripMenuItem",
                                                "validarCadastroBaseToolStripMenuItem", "versõesDeTabelasDoSpedFiscalToolStripMenuItem", "consolidarMatrizEFiliaisToolStripMenuItem",
                                                "sobreToolStripMenuItem", "autorizaçãoDaColetaDeDadosToolStripMenuItem", "termoDeCondiçõesDeUsoToolStripMenuItem" })
                    Item(f, item).PerformClick();
                foreach (Keys tecla in new[] { Keys.F4, Keys.F5 })
                {
                    // 0x100 is the Win32 key-down message. Handing it to PreProcessMessage lets
                    // the form's key handling see F4 and F5 as the message loop would.
                    var m = Message.Create(f.Handle, 0x100, (IntPtr)tecla, IntPtr.Zero);
                    f.PreProcessMessage(ref m);
                }
            }

            // The nine menu items come first, in click order. Then F4 opens the PIS/COFINS
            // generator and F5 the ICMS/IPI one.
            Assert.Equal(new[] { typeof(IcmsIpi.GeradorSped), typeof(PisCofins.GeradorSped), typeof(IcmsIpi.GerarRelatorios), typeof(PisCofins.frmValida),
                                 typeof(PisCofins.VersoesTabelas), typeof(PisCofins.ConsolidacaoEFDPisCofins), typeof(Draberix.Forms.frmAbout), typeof(Draberix.Help.frmAutorizacao),
                                 typeof(Draberix.Beldelin.frmTermoCond), typeof(PisCofins.GeradorSped), typeof(IcmsIpi.GeradorSped) }, abertos);
        }

        /// <summary>
        /// March 2024: a sale of two items on its first day at midnight with a carrier, one of one
        /// item without a delivery address on its last day at 20:00, and a cancelled one.
        /// </summary>
        private static void Notas()
        {
            // Note 55 is at midnight on the first day and note 56 at 20:00 on the last day, so
            // both test the edges of the period. Note 57 has status CA and two empty totals.
            Db.Clear("CDCLIENTES", "NFFAT", "NFFATITEM", "CDCFOP");
            Db.Run("INSERT INTO CDCFOP (CODCFOP, NATUREZA) VALUES (5102, 'VENDA DE MERCADORIA')",
                   "INSERT INTO CDCLIENTES (CODCLI, TIPOJURFIS, CNPJ, CPF, IE) VALUES (1, 'F', '', '123.456.789-01', '')",
                   "INSERT INTO NFFAT (IDNFFAT, CODNOTA, CODCLI, CODLOJASAIDA, STATUS, NOMECLI, DTEMISSAO, DTSAIDA, ENDENTRG, BAIRROENTRG, CIDADEENTRG, UFENTRG, " +
                   "CEPENTRG, TELENTRG, COMPLENTRG, TOTVLRMERCADORIAS, TOTVLRNOTA, OBSNOTA, IETRANS) VALUES " +
                   "(1, 55, 1, 1, 'AB', 'ANA', '01/03/2024 00:00', '05/03/2024 10:00', 'RUA B', 'CENTRO', 'SAO PAULO', 'SP', '01001-000', '', '', 200, 200, 'OBS', '445.566.778.899')," +
                   "(2, 56, 1, 1, 'AB', 'ANA', '31/03/2024 20:00', '31/03/2024 20:00', '', 'CENTRO', 'SAO PAULO', 'SP', '01001-000', '', '', 10, 10, '', '')," +
                   "(3, 57, 1, 1, 'CA', 'ANA', '07/03/2024 10:00', '07/03/2024 10:00', '', '', '', '', '', '', '', 0, 0, '', '')",
                   "INSERT INTO NFFATITEM (IDNFFAT, CODCFOP, CODBARRA, DESCRICAO, UNIDADE, QTDE, PRECOVEND, VLRTOTAL, SITTRIB, ALIQICMS, ALIQIPI) VALUES " +
                   "(1, 5102, '789', 'CANETA', 'UN', 2, 50, 100, '0', 18, 10), (1, 5102, '790', 'LAPIS', 'UN', 4, 25, 100, '0', 18, 0)," +
                   "(2, 5102, '789', 'CANETA', 'UN', 1, 10, 10, '0', 18, 0), (3, 5102, '789', 'CANETA', 'UN', 1, 10, 10, '0', 18, 0)");
        }

        /// <summary>
        /// Answers the period dialog with March 2024, picking the dates as a user would: the
        /// times the dialog starts with stay.
        /// </summary>
        internal static bool Marco2024(Form x)
        {
            // Keeps each picker's starting time of day and replaces only the date, as a user
            // picking from the calendar would.
            if (!(x is frmPeriodo p)) return false;
            p.dtDe.Value = new DateTime(2024, 3, 1) + p.dtDe.Value.TimeOfDay;
            p.dtAte.Value = new DateTime(2024, 3, 31) + p.dtAte.Value.TimeOfDay;
            return Ui.Click(x, "Confirmar");
        }

        /// <summary>
        /// The invoice without a delivery address stops the run with its warning; with it filled
        /// in, the period's file, its first and last day whole, goes through Gbl.Write.
        /// </summary>
        [Fact]
        public void NFP_Modelo1_para_na_nota_sem_endereco_de_entrega_e_grava_o_arquivo_do_periodo_por_Gbl_Write()
        {
            Notas();
            string arquivo = Path.Combine(Ui.TempDir(), "nfp.txt");
            // A local function, so each run clicks the menu afresh with the same period and save
            // path.
            List<string> Gerar() => Menu("mnuiGerarNFPModelo1", x => Marco2024(x) || Ui.SaveAs(x, arquivo));

            // Note 56 has an empty ENDENTRG, so its warning is the only message and no file is
            // written.
            Assert.StartsWith("As informações (Endereço, Bairro, Cidade e UF) não estão corretamente preenchidas na nota : \nCod Nota : 56\n", Assert.Single(Gerar()));
            Assert.False(File.Exists(arquivo));

            Db.Run("UPDATE NFFAT SET ENDENTRG = 'RUA C' WHERE IDNFFAT = 2");
            Assert.Equal(new[] { "Arquivo gerado com sucesso !" }, Gerar());

            string[] linhas = File.ReadAllLines(arquivo);
            Assert.Equal(new[] { "10", "20", "30", "30", "40", "50", "60", "20", "30", "40", "50", "60", "90" }, linhas.Select(l => l.Split('|')[0]));
            // The company CNPJ appears with its punctuation removed, 12.345.678/0001-90 becoming
            // 12345678000190.
            Assert.Equal("10|1,00|12345678000190|01/03/2024|31/03/2024", linhas[0]);
            // The IE, CPF and CEP are written as digits only, and the stored times are written out
            // with seconds.
            Assert.StartsWith("20|I||VENDA DE MERCADORIA|0|55|01/03/2024 00:00:00|05/03/2024 10:00:00|1|5102|111222333444||12345678901|ANA|RUA B|1||CENTRO|SAO PAULO|SP|01001000|Brasil|", linhas[1]);
            Assert.Equal("30|789|CANETA||UN|2,0000|50,0000|100,00|000|18,00|10,00|10,00", linhas[2]);
            Assert.Contains("|445566778899|", linhas[5]);
            Assert.Contains("|31/03/2024 20:00:00|", linhas[7]);
            // The trailer counts the lines by kind: two 20 lines, three 30 lines, and two each of
            // 40, 50 and 60.
            Assert.Equal("90|00002|00003|00002|00002|00002", linhas[12]);
        }

        [Fact]
        public void CAT44_grava_a_posicao_de_estoque_do_dia()
        {
            // Position 1 (10/03) has product 789 in stock type 2 and product 790 in type 1.
            // Position 2 is a different day. Parameter IdCdTipoEstoque is 2, and only the 10 units
            // of 789 appear in the file.
            Db.Clear("CDPRODUTOS", "CDALIQUOTA", "POSICAO_ESTOQUE", "POSICAO_ESTOQUE_ITEM", "PARAMETROS");
            Db.Run("INSERT INTO PARAMETROS (GRUPO, NOME, VALOR) VALUES ('Compras', 'IdCdTipoEstoque', '2')",
                   "INSERT INTO CDALIQUOTA (CODALIQ, PERCENTUAL) VALUES (1, 18)",
                   "INSERT INTO CDPRODUTOS (CODBARRA, DESCRICAO, UNIDADE, CODGRUPOFISCAL, PRECOCUSTO, CODALIQNF, PERCALIQSUBTRIBNF) VALUES " +
                   "('789', 'CANETA', 'UN', '5', 5, 1, 40), ('790', 'LAPIS', 'UN', '5', 2, 1, 40)",
                   "INSERT INTO POSICAO_ESTOQUE (IDPOSESTOQUE, DHEMISSAO) VALUES (1, '10/03/2024 08:00'), (2, '11/03/2024 08:00')",
                   "INSERT INTO POSICAO_ESTOQUE_ITEM (IDPOSESTOQUE, IDCDTIPOESTOQUE, CODBARRA, QTDE) VALUES (1, 2, '789', 10), (1, 1, '790', 3), (2, 2, '790', 4)");
            string arquivo = Path.Combine(Ui.TempDir(), "CAT44.txt");
            // The group range, the instalment count and the date are set on the form. The search
            // press opens an AdvancedQuery that the chain below answers with OK.
            var posicao = Janela<frmPosicaoEstoque>(c =>
            {
                c("txtCodGrupFiscalAte").Text = "10";
                c("txtNrParcelas").Text = "1";
                ((DateTimePicker)c("dtPicker")).Value = new DateTime(2024, 3, 10);
                // The "de" group is picked in the search dialog.
                ((Button)c("btnPesquisaDe")).PerformClick();
            });
            // Answers are tried in order: first the position window, then the save dialog, then
            // the query dialog.
            Menu("mnuiGerarCAT44", x => posicao(x) || Ui.SaveAs(x, arquivo) || (x is Draberix.Dialog.AdvancedQuery && Ui.Click(x, "OK")));

            // The figures fit 10 × 5,00 = 50,00, 50,00 × 18% = 9,00 and 50,00 × 1,40 × 18% =
            // 12,60, with 12,60 − 9,00 = 3,60.
            Assert.Equal(new[] {
                "1|12345678000190|111222333444|LOJA MODELO LTDA|1|1|10/03/2024",
                "2|789|10,000|5,00|50,00|18,00|40,00|0,00|12,60|5|CANETA|UN",
                "3|9,00|12,60|3,60|1" }, File.ReadAllLines(arquivo));
        }

        /// <summary>
        /// CAT130 as the signed-in store, the folder picked in the form's folder dialog: F1, then
        /// an F2 for each of the month's two certificates (April's is left out).
        /// </summary>
        [Fact]
        public void CAT130_grava_F1_do_estabelecimento_credenciado_e_F2_dos_atestados_do_mes()
        {
            // Two certificates fall in March and one in April. The first CNIEE is stored with
            // surrounding spaces, and the second has a NULL DATA_NF.
            Db.Clear("ATESTADOS");
            Db.Run("INSERT INTO ATESTADOS (DT_EMISSAO, CNIEE, NUM_FABRIC, USUARIO, CNPJ_MF, ENDERECO, UF, NUM_NF, DATA_NF, COD_FINALIDADE) VALUES " +
                   "('05/03/2024 10:00', ' 123456 ', 'FAB01', 'LOJA MODELO LTDA', '12345678000190', 'RUA A, 10', 'SP', '777', '01/03/2024', '1'), " +
                   "('20/03/2024', '654321', 'FAB02', 'LOJA MODELO LTDA', '12345678000190', 'RUA A, 10', 'SP', '778', NULL, '2'), " +
                   "('02/04/2024', '999999', 'FAB03', 'LOJA MODELO LTDA', '12345678000190', 'RUA A, 10', 'SP', '779', '02/04/2024', '1')");
            string pasta = Ui.TempDir();
            // The folder dialog this window reaches is answered by Ui.Pasta in the chain below.
            var cat130 = Janela<frmGeraCAT130>(c =>
            {
                c("txtNomeResponsavel").Text = "JOSE";
                ((DateTimePicker)c("txtDataReferencia")).Value = new DateTime(2024, 3, 1);
                ((ComboBox)c("cmbTipoEstabelecimento")).SelectedIndex = 1;
                ((Button)c("button1")).PerformClick();
            });

            Menu("mnuiGerarCAT130", x => cat130(x) || Ui.Pasta(x, pasta));

            // Exactly one file is written, named CAT130_ followed by 14 digits.
            string arquivo = Assert.Single(Directory.GetFiles(pasta, "CAT130_*.txt"));
            Assert.Matches(@"CAT130_\d{14}\.txt$", arquivo);
            string[] linhas = File.ReadAllLines(arquivo);
            Assert.Equal(3, linhas.Length);
            // Month 03 and year 2024 come from the reference date. Names and the address are
            // space-padded to 50.
            Assert.Equal("F12" + "12345678000190" + "LOJA MODELO LTDA".PadRight(50) + "RUA A, 10".PadRight(50) + "SP" + "03" + "2024" + "JOSE".PadRight(50) + "2", linhas[0]);
            string F2(string cniee, string fabric, string nf, string dataNf, string finalidade) =>
                "F2" + cniee.PadRight(20) + fabric.PadRight(20) + new string(' ', 100) + "LOJA MODELO LTDA".PadRight(60) + "12345678000190".PadRight(20) + new string(' ', 20) +
                "RUA A, 10".PadRight(100) + "SP" + new string(' ', 22) + nf.PadRight(10) + dataNf.PadRight(8) + finalidade.PadRight(2) + "  ";
            // The first CNIEE comes out trimmed and its date as 01032024. The NULL date leaves
            // eight blanks, and April's certificate is absent.
            Assert.Equal(new[] { F2("123456", "FAB01", "777", "01032024", "1"), F2("654321", "FAB02", "778", "", "2") }, linhas.Skip(1));
        }
    }
}
