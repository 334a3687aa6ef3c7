using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SAF.Tests
{
    /// <summary>
    /// The program: its start up to the licence check, and behind it, as Main would, the main
    /// window and the jobs of its menus.
    /// </summary>
    public class ProgramaTests : IDisposable
    {
        private static readonly Assembly Saf = typeof(frmPrincipal).Assembly;

        public ProgramaTests()
        {
            Db.Clear("EMPRESA");
            Db.Run("INSERT INTO EMPRESA (CODLOJA, CNPJ, IE, RAZAOSOCIAL, ENDERECO, BAIRRO, CIDADE, ESTADO) " +
                   "VALUES (1, '12.345.678/0001-90', '111.222.333.444', 'LOJA MODELO LTDA', 'RUA A, 10', 'CENTRO', 'SAO PAULO', 'SP')");
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
        }

        /// <summary>
        /// Signs in and opens the main window, as Main does behind the licence check.
        /// </summary>
        private static frmPrincipal Principal()
        {
            Gbl.Dados = new _Dados(new string[0]);
            Assert.True(Gbl.Dados.Lgn.Logar(null));
            var f = new frmPrincipal();
            f.Show();
            return f;
        }

        private static ToolStripMenuItem Item(frmPrincipal f, string nome)
        {
            return (ToolStripMenuItem)typeof(frmPrincipal).GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        private static T Campo<T>(Form f, string nome)
        {
            return (T)f.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
        }

        /// <summary>
        /// Runs Main with the arguments; the texts of the message boxes it showed.
        /// </summary>
        private static List<string> Main(params string[] args)
        {
            var mensagens = new List<string>();
            using (new Ui(f => f.GetType().Name == "MessageBoxForm" && Add(mensagens, Ui.Texto(f)) && Ui.Click(f, "OK")))
                Saf.GetType("SAF.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
            return mensagens;
        }

        private static bool Add(List<string> lista, string texto)
        {
            lista.Add(texto);
            return true;
        }

        [Fact]
        public void Main_termina_na_licenca_e_sem_banco_avisa()
        {
            Assert.Equal(new[] { "Não foi encontrada uma licença válida para este sistema. O sistema será encerrado." }, Main());
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmPrincipal);

            Assert.Equal(new[] { "O sistema encontrou problemas ao se conectar com o banco de dados" },
                Main("sqlserver", "saf_banco_que_nao_existe", ConfigurationManager.AppSettings["Server"] ?? "127.0.0.1"));
        }

        [Fact]
        public void Janela_principal_mostra_a_loja_e_os_menus_que_as_configuracoes_permitem()
        {
            var settings = (SettingsBase)Saf.GetType("SAF.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["GeraArquivoNFE"] = false;
            try
            {
                var f = Principal();
                Assert.StartsWith("SAF - Beldelin Arquivos Fiscais - [LOJA MODELO LTDA] - Versão : ", f.Text);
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
        /// Each item opens its form (CAT130 also writes its file, as the signed-in store).
        /// </summary>
        [Fact]
        public void Itens_de_menu_abrem_seus_formularios()
        {
            var f = Principal();
            string pasta = Ui.TempDir();
            var abertos = new List<string>();
            Func<Form, bool> fecha = x =>
            {
                if (x is frmPrincipal || x.GetType().Name == "MessageBoxForm" || Ui.FileDialogOf(x) != null) return false;
                abertos.Add(x.GetType().Name);
                if (x is frmGeraCAT130)
                {
                    Campo<TextBox>(x, "txtPathArquivo").Text = pasta;
                    return Ui.Click(x, "Confirmar");
                }
                x.Close();
                return true;
            };
            using (new Ui(x => fecha(x) || Ui.SaveAs(x, Path.Combine(pasta, "plano.txt")) || Ui.Click(x, "OK")))
                foreach (string item in new[] { "mnuiGerarCAT130", "gerarArquivoToolStripMenuItem", "cadastroToolStripMenuItem", "gerarArquivoToolStripMenuItem1", "gerarRelatóriosParaContadorToolStripMenuItem",
                                                "sobreToolStripMenuItem", "autorizaçãoDaColetaDeDadosToolStripMenuItem", "termoDeCondiçõesDeUsoToolStripMenuItem" })
                    Item(f, item).PerformClick();

            Assert.Equal(new[] { "frmGeraCAT130", "frmContamatic", "GeradorSped", "GerarRelatorios", "frmAbout", "frmAutorizacao", "frmTermoCond" }, abertos);
            Assert.Single(Directory.GetFiles(pasta, "CAT130_*.txt"));
            Assert.True(File.Exists(Path.Combine(pasta, "plano.txt")));
        }

        private static void Notas(string enderecoSegunda)
        {
            Db.Clear("CDCLIENTES", "NFFAT", "NFFATITEM", "CDCFOP");
            Db.Run("INSERT INTO CDCFOP (CODCFOP, NATUREZA) VALUES (5102, 'VENDA DE MERCADORIA')",
                   "INSERT INTO CDCLIENTES (CODCLI, TIPOJURFIS, CNPJ, CPF, IE) VALUES (1, 'F', '', '123.456.789-01', '')",
                   "INSERT INTO NFFAT (IDNFFAT, CODNOTA, CODCLI, CODLOJASAIDA, STATUS, NOMECLI, DTEMISSAO, DTSAIDA, ENDENTRG, BAIRROENTRG, CIDADEENTRG, UFENTRG, " +
                   "CEPENTRG, TELENTRG, COMPLENTRG, TOTVLRMERCADORIAS, TOTVLRNOTA, OBSNOTA) VALUES " +
                   "(1, 55, 1, 1, 'AB', 'ANA', '05/03/2024 10:00', '05/03/2024 10:00', 'RUA B', 'CENTRO', 'SAO PAULO', 'SP', '01001-000', '', '', 200, 200, 'OBS')," +
                   "(2, 56, 1, 1, 'AB', 'ANA', '06/03/2024 10:00', '06/03/2024 10:00', '" + enderecoSegunda + "', 'CENTRO', 'SAO PAULO', 'SP', '01001-000', '', '', 10, 10, '')," +
                   "(3, 57, 1, 1, 'CA', 'ANA', '07/03/2024 10:00', '07/03/2024 10:00', '', '', '', '', '', '', '', 0, 0, '')",
                   "INSERT INTO NFFATITEM (IDNFFAT, CODCFOP, CODBARRA, DESCRICAO, UNIDADE, QTDE, PRECOVEND, VLRTOTAL, SITTRIB, ALIQICMS, ALIQIPI) VALUES " +
                   "(1, 5102, '789', 'CANETA', 'UN', 2, 50, 100, '0', 18, 10), (1, 5102, '790', 'LAPIS', 'UN', 4, 25, 100, '0', 18, 0)," +
                   "(2, 5102, '789', 'CANETA', 'UN', 1, 10, 10, '0', 18, 0), (3, 5102, '789', 'CANETA', 'UN', 1, 10, 10, '0', 18, 0)");
        }

        /// <summary>
        /// Answers the period (March 2024), the save dialog and the message boxes of the NFP job.
        /// </summary>
        private static List<string> GerarNFP(string arquivo)
        {
            var f = Principal();
            var mensagens = new List<string>();
            Func<Form, bool> periodo = x =>
            {
                if (!(x is frmPeriodo p)) return false;
                p.dtDe.Value = new DateTime(2024, 3, 1);
                p.dtAte.Value = new DateTime(2024, 3, 31, 23, 59, 0);
                return Ui.Click(x, "Confirmar");
            };
            using (new Ui(x => periodo(x) || Ui.SaveAs(x, arquivo) || (x.GetType().Name == "MessageBoxForm" && Add(mensagens, Ui.Texto(x)) && Ui.Click(x, "OK"))))
                Item(f, "mnuiGerarNFPModelo1").PerformClick();
            return mensagens;
        }

        [Fact]
        public void NFP_Modelo1_grava_o_arquivo_do_periodo_por_Gbl_Write()
        {
            Notas("RUA C");
            string arquivo = Path.Combine(Ui.TempDir(), "nfp.txt");

            Assert.Equal(new[] { "Arquivo gerado com sucesso !" }, GerarNFP(arquivo));

            string[] linhas = File.ReadAllLines(arquivo);
            Assert.Equal(new[] { "10", "20", "30", "30", "40", "50", "60", "20", "30", "40", "50", "60", "90" }, linhas.Select(l => l.Split('|')[0]));
            Assert.Equal("10|1,00|12345678000190|01/03/2024|31/03/2024", linhas[0]);
            Assert.StartsWith("20|I||VENDA DE MERCADORIA|0|55|05/03/2024 10:00:00|05/03/2024 10:00:00|1|5102|111222333444||123.456.789-01|ANA|RUA B|1||CENTRO|SAO PAULO|SP|01001000|Brasil|", linhas[1]);
            Assert.Equal("30|789|CANETA||UN|2,0000|50,0000|100,00|000|18,00|10,00|10,00", linhas[2]);
            Assert.Equal("90|00002|00003|00002|00002|00002", linhas[12]);
        }

        [Fact]
        public void NFP_Modelo1_para_na_nota_sem_endereco_de_entrega()
        {
            Notas("");
            string arquivo = Path.Combine(Ui.TempDir(), "nfp.txt");

            string aviso = Assert.Single(GerarNFP(arquivo));

            Assert.StartsWith("As informações (Endereço, Bairro, Cidade e UF) não estão corretamente preenchidas na nota : \nCod Nota : 56\n", aviso);
            Assert.False(File.Exists(arquivo));
        }

        [Fact]
        public void CAT44_grava_a_posicao_de_estoque_do_dia()
        {
            Db.Clear("CDPRODUTOS", "CDALIQUOTA", "POSICAO_ESTOQUE", "POSICAO_ESTOQUE_ITEM", "PARAMETROS");
            Db.Run("INSERT INTO PARAMETROS (GRUPO, NOME, VALOR) VALUES ('Compras', 'IdCdTipoEstoque', '2')",
                   "INSERT INTO CDALIQUOTA (CODALIQ, PERCENTUAL) VALUES (1, 18)",
                   "INSERT INTO CDPRODUTOS (CODBARRA, DESCRICAO, UNIDADE, CODGRUPOFISCAL, PRECOCUSTO, CODALIQNF, PERCALIQSUBTRIBNF) VALUES " +
                   "('789', 'CANETA', 'UN', '5', 5, 1, 40), ('790', 'LAPIS', 'UN', '5', 2, 1, 40)",
                   "INSERT INTO POSICAO_ESTOQUE (IDPOSESTOQUE, DHEMISSAO) VALUES (1, '10/03/2024 08:00'), (2, '11/03/2024 08:00')",
                   "INSERT INTO POSICAO_ESTOQUE_ITEM (IDPOSESTOQUE, IDCDTIPOESTOQUE, CODBARRA, QTDE) VALUES (1, 2, '789', 10), (1, 1, '790', 3), (2, 2, '790', 4)");
            var f = Principal();
            string arquivo = Path.Combine(Ui.TempDir(), "CAT44.txt");
            bool confirmado = false;
            Func<Form, bool> posicao = x =>
            {
                if (!(x is frmPosicaoEstoque) || confirmado) return false;
                confirmado = true;
                Campo<TextBox>(x, "txtCodGrupFiscalAte").Text = "5";
                Campo<TextBox>(x, "txtNrParcelas").Text = "1";
                Campo<DateTimePicker>(x, "dtPicker").Value = new DateTime(2024, 3, 10);
                // The "de" group is picked in the search dialog.
                x.BeginInvoke((Action)(() => { Campo<Button>(x, "btnPesquisaDe").PerformClick(); Ui.Click(x, "Confirmar"); }));
                return true;
            };
            using (new Ui(x => posicao(x) || Ui.SaveAs(x, arquivo) || Ui.Click(x, "Yes") || (x is Draberix.Dialog.AdvancedQuery && Ui.Click(x, "OK"))))
                Item(f, "mnuiGerarCAT44").PerformClick();

            Assert.Equal(new[] {
                "1|12345678000190|111222333444|LOJA MODELO LTDA|1|1|10/03/2024",
                "2|789|10,000|5,00|50,00|18,00|40,00|0,00|12,60|5|CANETA|UN",
                "3|9,00|12,60|3,60|1" }, File.ReadAllLines(arquivo));
        }
    }
}
