using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Beldelin.EFD.IcmsIpi.UI.Forms;
using Draberix.Beldelin.Param;
using Draberix.Database;
using Xunit;

namespace SAF.Tests
{
    /// <summary>
    /// The generator's screen as a user drives it: the period, "Escriturar", the first step's
    /// choices and "Continuar", the prompts answered; then what it wrote.
    /// </summary>
    public class GeradorSpedTests
    {
        /// <summary>
        /// IcmsIpiTests' month, with the registry the checks ask for: places, CFOPs, tax codes,
        /// the company's settings and the card administrator's payment form. The path of its EFD
        /// file, which is not there yet.
        /// </summary>
        private static string MesValido()
        {
            Programa.NaPastaDosTestes();
            IcmsIpiTests.Movimento();
            Db.Clear("CDMUNICIPIOS", "CDCFOP", "CDTRIBUTACAO", "PARAMETROS", "CDALTERPRODUTOS");
            Db.Run(
                "INSERT INTO CDMUNICIPIOS (CODIBGE, MUNICIPIO) VALUES ('3550308', 'SAO PAULO')",
                "INSERT INTO CDCFOP (CODCFOP, TIPOES) VALUES (5102, 'S'), (1102, 'E')",
                "INSERT INTO CDTRIBUTACAO (CODTRIB, DESCRICAO, SITTRIB) VALUES (1, 'TRIBUTADO', 0)",
                "UPDATE CDPRODUTOS SET CODCFOP_ENTRADA = 1102",
                "UPDATE EMPRESA SET REGIME_INCIDENCIA = 1, CODCLASSE_ENERGIA_GAS = 1, CODTIPO_LIG_ENERGIA = 1, CODGRUPO_TENSAO_ENERGIA = 1",
                "UPDATE CDADMINISTRADORAS SET CODFORMAPGTO = 1",
                "UPDATE NFENTRADA SET DESTFRETE = 'N'",
                "UPDATE NFENTRADAITEM SET VLRDESPFIN = 0, VLRTOTFCPST = 0");
            string arquivo = Path.Combine(Application.StartupPath, "Arquivos", "EFD", "EFD_ICMS_IPI_220301_220331_12345678000195.txt");
            if (File.Exists(arquivo)) File.Delete(arquivo);
            return arquivo;
        }

        private static T Controle<T>(Control c, string nome) where T : Control
        {
            return Ui.Todos(c).OfType<T>().First(x => x.Name == nome);
        }

        /// <summary>
        /// Pumps the form's messages until the condition holds.
        /// </summary>
        private static void Esperar(Func<bool> condicao, int segundos = 120)
        {
            DateTime fim = DateTime.Now.AddSeconds(segundos);
            while (!condicao())
            {
                Assert.True(DateTime.Now < fim, "tempo esgotado");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Opens the generator as frmPrincipal does, sets March 2022 and clicks "Escriturar", then
        /// answers the first step (original file, "outros", no reports unless asked) with
        /// "Continuar"; every window, the generator's own included, goes to the answer. The messages
        /// shown, in order.
        /// </summary>
        private static List<string> Escriturar(Func<Form, bool> resposta, bool relatorios = false, Action<GeradorSped> antes = null,
            Action<GeradorSped> depois = null)
        {
            var db = new DatabaseConnection();
            var mensagens = new List<string>();
            using (var f = new GeradorSped(db, new Parametros(db), 1))
            {
                f.Show();
                Application.DoEvents();
                Controle<DateTimePicker>(f, "dtpDataInicial").Value = new DateTime(2022, 3, 1);
                Controle<DateTimePicker>(f, "dtpDataFinal").Value = new DateTime(2022, 3, 31);
                antes?.Invoke(f);
                Controle<Button>(f, "btnGerarEscrituracao").PerformClick();
                Application.DoEvents();

                Controle<ComboBox>(f, "cmbTipoEscrituracao").SelectedIndex = 0;
                Controle<ComboBox>(f, "cmbIndTipoAtiv").SelectedIndex = 1;
                Controle<CheckBox>(f, "chkInventario").Checked = false;
                Controle<CheckBox>(f, "chkGerarReports").Checked = relatorios;
                Controle<CheckBox>(f, "chkGerarDipam").Checked = false;
                var escriturar = Controle<Button>(f, "btnGerarEscrituracao");
                using (new Ui(d =>
                {
                    if (d != f) mensagens.Add(Ui.Texto(d));
                    return resposta(d);
                }))
                {
                    Controle<Button>(f, "btnProsseguir").PerformClick();
                    Esperar(() => escriturar.Enabled);
                }
                depois?.Invoke(f);
                f.Hide();
            }
            return mensagens;
        }

        [Fact]
        public void Escriturar_um_mes_valido_grava_o_arquivo()
        {
            string arquivo = MesValido();
            // The coupon item's ICMS is derived again from its rate; a description change ends on
            // the period's last day.
            Db.Run("UPDATE VDAPDVITEM SET VLRICMS = NULL",
                "INSERT INTO CDALTERPRODUTOS (CODPROD, DESCRICAOANT, DTINICIAL, DTFINAL) VALUES (2, 'CAMISETA AZUL CLARA', '10/03/2022', '31/03/2022')");
            // "Escriturar arquivo conforme cadastro atual": the administrator's Cancelar refuses it,
            // OK lets the derived columns be cleared and filled again from the registry.
            var mensagens = Escriturar(d => Ui.Click(d, "OK"), antes: f =>
            {
                var chk = Controle<CheckBox>(f, "chkSetaTodosParaNull");
                using (new Ui(d => Ui.Click(d, "Cancelar")))
                    chk.Checked = true;
                Assert.False(chk.Checked);
                using (new Ui(d => Ui.Click(d, "OK")))
                    chk.Checked = true;
                Assert.True(chk.Checked);
            });
            Assert.Equal(new[] { "Arquivo de escrituração gerado em:\r\n" + Path.GetDirectoryName(arquivo) }, mensagens);
            string[] linhas = File.ReadAllLines(arquivo, Encoding.GetEncoding("ISO-8859-1"));
            Assert.Equal("0BCDEGHK19", string.Concat(linhas.Select(l => l[1]).Distinct()));
            Assert.Equal("|0000|016|0|01032022|31032022|LOJA MODELO LTDA|12345678000195||SP|110042490114|3550308|||A|1|", linhas[0]);
            Assert.Contains("|0150|C1|CLIENTE COMPRADOR SA|1058|11222333000181|||3550308||RUA C|30||BELA VISTA|", linhas);
            Assert.Contains("|0205|CAMISETA AZUL CLARA|10032022|31032022||", linhas);
            Assert.Contains("|C490|000|5102|18,00|60,00|60,00|10,80||", linhas);
            Assert.Equal(10.8m, Db.Scalar("SELECT VLRICMS FROM VDAPDVITEM"));
            // One C190 per note, the two items of the sale summed.
            Assert.Equal(new[] { "|C190|000|1102|12,00|500,00|500,00|60,00|0,00|0,00|0,00|0,00||", "|C190|000|5102|18,00|300,00|300,00|54,00|0,00|0,00|0,00|0,00||" },
                linhas.Where(l => l.StartsWith("|C190|")));
            // Debits of the sales (54,00 + 10,80) and credit of the purchase; the balance, 4,80, is
            // the ICMS to pay.
            Assert.Equal("|E110|64,80|0,00|0,00|0,00|60,00|0,00|0,00|0,00|0,00|4,80|0,00|4,80|0,00|0,00|", linhas.Single(l => l.StartsWith("|E110|")));
            Assert.Contains("|1601|F2||60,00|0,00|0,00|", linhas);
            // 9900 counts each register written, 9999 all the lines.
            var contagem = linhas.GroupBy(l => l.Split('|')[1]).ToDictionary(g => g.Key, g => g.Count());
            var q9900 = linhas.Where(l => l.StartsWith("|9900|")).Select(l => l.Split('|')).ToList();
            Assert.Equal(contagem.Keys.OrderBy(k => k), q9900.Select(c => c[2]).OrderBy(k => k));
            Assert.All(q9900, c => Assert.Equal(contagem[c[2]].ToString(), c[3]));
            Assert.Equal("|9999|" + linhas.Length + "|", linhas.Last());
            // The first step offers the choices made.
            using (var f = new Form())
            {
                f.Controls.Add(new Draberix.Beldelin.EFD.IcmsIpi.UI.Controls.ucBloco0());
                f.Show();
                Assert.Equal("1 - Outros", Controle<ComboBox>(f, "cmbIndTipoAtiv").Text);
            }
        }
    
        /// <summary>
        /// Answers the prompts with Yes/OK and keeps the lines of the report previews it closes.
        /// </summary>
        private static Func<Form, bool> LendoRelatorios(List<string> linhas)
        {
            return d =>
            {
                var lista = Ui.Todos(d).OfType<ListBox>().FirstOrDefault();
                if (lista == null) return Ui.Click(d, "Yes") || Ui.Click(d, "OK");
                linhas.AddRange(lista.Items.Cast<string>());
                d.Close();
                return true;
            };
        }

        [Fact]
        public void Escriturar_para_no_cliente_sem_CNPJ_e_mostra_o_relatorio()
        {
            string arquivo = MesValido();
            Db.Run("UPDATE CDCLIENTES SET CNPJ = NULL");
            var relatorio = new List<string>();
            var mensagens = Escriturar(LendoRelatorios(relatorio));
            Assert.Contains("Existem erros no cadastro base, deseja exibir o relatório?", mensagens);
            Assert.Contains("1 - CLIENTE COMPRADOR SA:  CNPJ Inválido", relatorio);
            Assert.False(File.Exists(arquivo));
        }
    
        /// <summary>
        /// Presses the visible button of that name, as the user would.
        /// </summary>
        private static bool Clicar(Control c, string nome)
        {
            var b = Ui.Todos(c).OfType<Button>().FirstOrDefault(x => x.Name == nome && x.Visible);
            b?.PerformClick();
            return b != null;
        }

        /// <summary>
        /// Opens the tabs that hold the control.
        /// </summary>
        private static void Abrir(Control controle)
        {
            for (Control c = controle; c != null; c = c.Parent)
                if (c is TabPage aba) ((TabControl)aba.Parent).SelectedTab = aba;
            Application.DoEvents();
        }

        /// <summary>
        /// A tab's editor: its tab opened, the period searched, the value typed in the first row's
        /// edited cell, and "Gravar".
        /// </summary>
        private static void Editar(Control editor, string coluna, object valor)
        {
            Abrir(editor);
            Controle<DateTimePicker>(editor, "dtpInicial").Value = new DateTime(2022, 3, 1);
            Controle<DateTimePicker>(editor, "dtpFinal").Value = new DateTime(2022, 3, 31);
            Clicar(editor, "btnPesquisar");
            var grade = Controle<DataGridView>(editor, "grdRegistros");
            grade.Rows[0].Cells[grade.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == coluna).Index].Value = valor;
            using (new Ui(d => Ui.Click(d, "OK")))
                Clicar(editor, "btnGravar");
        }

        /// <summary>
        /// An entry NF-e without its key and a coupon of an unregistered ECF stop the run at
        /// "Validando Registros", whose report lists both; the tabs then put them right, and the
        /// entry's document type is changed.
        /// </summary>
        [Fact]
        public void Escriturar_para_nos_registros_invalidos_que_as_abas_corrigem()
        {
            MesValido();
            // The NF-e key service is down: the preparation ends with a warning and the run goes on,
            // still marked as running.
            Db.Run("UPDATE NFENTRADA SET CHAVEACESSO = NULL", "UPDATE VDAPDV SET NUMSERIEECF = 'XYZ'", "INSERT INTO FIS_DOC_ICMS (ID_FIS_DOC_ICMS, COD_DOC_ICMS) VALUES (2, '01')",
                "UPDATE NFFAT SET OBSNOTA = 'ENTREGA'", "INSERT INTO PARAMETROS (GRUPO, NOME, VALOR) VALUES ('Vendas', 'GeraNFE', 'S'), ('Vendas', 'UrlNFEWebService', 'http://127.0.0.1:9/wsNFe/Service1.asmx')");
            const string chave = "35220333000167000101550010000050051987654321";
            var relatorio = new List<string>();
            var ler = LendoRelatorios(relatorio);
            bool? aguarde = null;
            var mensagens = Escriturar(d =>
            {
                if (aguarde == null && Ui.Texto(d).Contains("erros de validação"))
                    aguarde = Controle<Label>(Application.OpenForms.OfType<GeradorSped>().First(), "lblInfoUsuario").Visible;
                return ler(d);
            }, depois: f =>
            {
                Editar(Controle<Control>(f, "ucChaveAcesso1"), "CHAVEACESSO", chave);
                Editar(Controle<Control>(f, "ucDeterminaEcf1"), "NUMSERIEECF", "BE091010100011254011");
                Editar(Controle<Control>(f, "ucTipoDocumento1"), "ID_FIS_DOC_ICMS", 2);
            });
            Assert.Contains(" Existem erros de validação, deseja exibir o relatório? \n", mensagens);
            Assert.True(aguarde);
            Assert.Equal(new[] { "ENTRADA DE NOTA", "1 - Nota 5005 série 1:  Chave de Acesso Inválida", "Registros com erro: 1",
                "VENDA", "1 - PDV 1 COO 501:  ECF não cadastrado", "Registros com erro: 1" }, relatorio.Skip(1));
            Assert.Equal(chave + "|2", Db.Scalar("SELECT CHAVEACESSO || '|' || ID_FIS_DOC_ICMS FROM NFENTRADA"));
            Assert.Equal("BE091010100011254011|MP-4000 TH FI", Db.Scalar("SELECT NUMSERIEECF || '|' || MODELOECF FROM VDAPDV"));
        }

        /// <summary>
        /// The reduction Z's TA differs from the day's items by more than the tolerance, and a day
        /// of sales has no reduction Z: the totalizers' report shows both, and "Cancelar" ends the
        /// run without a file.
        /// </summary>
        [Fact]
        public void Escriturar_mostra_a_diferenca_dos_totalizadores_e_cancela()
        {
            string arquivo = MesValido();
            Db.Run("UPDATE CDMAPARESUMO SET TOTTA = 70.5",
                "INSERT INTO VDAPDV (IDVDAPDV, CODLOJA, CODPDV, CODMOVIMENTO, TIPO, COO, DTEMISSAO, DTMOVTO, CANCELADO, VLRTOTAL, MODELOECF, NUMSERIEECF) " +
                "SELECT 2, CODLOJA, CODPDV, CODMOVIMENTO, TIPO, 502, '16/03/2022', '16/03/2022', 'N', 20, MODELOECF, NUMSERIEECF FROM VDAPDV");
            var relatorio = new List<string>();
            var ler = LendoRelatorios(relatorio);
            var mensagens = Escriturar(d => d is GeradorSped ? relatorio.Count > 0 && Clicar(d, "btnCancelarEscrituracao") : ler(d));
            Assert.Contains(" Existem erros de totalizadores, deseja exibir o relatório? \n", mensagens);
            Assert.Equal(new[] { "1 | 15/03/2022 | TOTTA | 70,50 | 60,00 | -10,50", "1 | 16/03/2022 | MAPA RESUMO FALTANTE | 0,00 | 20,00 | 20,00" },
                relatorio.Skip(2));
            Assert.False(File.Exists(arquivo));
        }
    
        /// <summary>
        /// "Preparando Dados" fills what PopulaDadosBO derives: the operation value of an invoice
        /// item, the coupon item's product, CST, CFOP and its share of the coupon's discount (the
        /// C425/C490 values), and the first COO of a reduction Z from the one before it.
        /// </summary>
        [Fact]
        public void Escriturar_prepara_os_dados_de_origem()
        {
            MesValido();
            Db.Run("UPDATE NFFATITEM SET VL_OPR = NULL, VLRFRETE = 5 WHERE IDNFFATITEM = 1",
                "UPDATE NFENTRADA SET TOTBASESUBST = NULL", "UPDATE NFENTRADAITEM SET BASESUBS = 10",
                "UPDATE VDAPDVITEM SET CODPROD = NULL, CSTICMS = NULL, CODCFOP = NULL, BASEICMS = NULL, VLRICMS = NULL, TOTALITEMLIQ = NULL, VLRDESC = NULL, PERCPIS = 1.65, PERCCOFINS = 7.6",
                "UPDATE VDAPDV SET VLRDESC = 6, VLRTOTAL = 54, NUMSERIEECF = NULL",
                "DELETE FROM CAD_SAT", "INSERT INTO CAD_SAT (ID_SAT, MODELO, NUM_SERIE) VALUES (1, 'SAT-1', '900000001')",
                "INSERT INTO PARAM_PDV (PDV, PDVNF, IDECF, ID_SAT) VALUES (2, 0, 1, 1)",
                "INSERT INTO VDAPDV (IDVDAPDV, CODLOJA, CODPDV, CODMOVIMENTO, TIPO, COO, SERIE, DTEMISSAO, DTMOVTO, CANCELADO, VLRCOMPRA, VLRDESC, VLRACRES, VLRTOTAL, MODELO_DOC, CHAVE_ACESSO) " +
                "VALUES (2, 1, 2, 100, 1, 7, 0, '16/03/2022', '16/03/2022', 'N', 10, 0, 0, 10, '59', '35220312345678000195590009000000010000070001')",
                "UPDATE CDMAPARESUMO SET TOTLIQ = 54, TOTTA = 54, TOTDESC = 6",
                "INSERT INTO CDMAPARESUMO (ID, PDV, NRECF, DTMAPA, COOINICIAL, COOFINAL, COREINICIO, NRREDUC, GTTOTAL, TOTBRUTO, TOTLIQ) " +
                "VALUES (2, 1, 1, '16/03/2022', 0, 510, 1, 36, 15060, 0, 0)");
            var mensagens = Escriturar(d => Ui.Click(d, "OK"));
            Assert.Contains(mensagens, m => m.StartsWith("Arquivo de escrituração gerado em"));
            Assert.Equal(205m, Db.Scalar("SELECT VL_OPR FROM NFFATITEM WHERE IDNFFATITEM = 1"));
            Assert.Equal("2|0|5102|54.0000|6.0000|54.0000|9.7200",
                Db.Scalar("SELECT CODPROD || '|' || CSTICMS || '|' || CODCFOP || '|' || TOTALITEMLIQ || '|' || VLRDESC || '|' || BASEICMS || '|' || VLRICMS FROM VDAPDVITEM"));
            Assert.Equal("0.8910|4.1040", Db.Scalar("SELECT VLRPIS || '|' || VLRCOFINS FROM VDAPDVITEM"));
            Assert.Equal(502, Db.Scalar("SELECT COOINICIAL FROM CDMAPARESUMO WHERE ID = 2"));
            Assert.Equal(10m, Db.Scalar("SELECT TOTBASESUBST FROM NFENTRADA"));
            // The ECF's device data goes to the 2D sale, the SAT's to the model 59 one.
            Assert.Equal("MP-4000 TH FI|BE091010100011254011 SAT-1|900000001", Db.Scalar("SELECT STRING_AGG(MODELOECF || '|' || NUMSERIEECF, ' ' ORDER BY IDVDAPDV) FROM VDAPDV"));
        }

        /// <summary>
        /// With GeraNFE set, the keys of the company's NF-e come from the service the parameter
        /// UrlNFEWebService names and land in NFFAT, and so in the file's C100.
        /// </summary>
        [Fact]
        public void Escriturar_com_GeraNFE_traz_as_chaves_do_servico()
        {
            string arquivo = MesValido();
            var livre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            livre.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)livre.LocalEndpoint).Port + "/wsNFe/Service1.asmx";
            livre.Stop();
            const string chave = "35220312345678000195550010000010011123456785";
            Db.Run("UPDATE NFFAT SET CHAVEACESSO = NULL",
                "INSERT INTO PARAMETROS (GRUPO, NOME, VALOR) VALUES ('Vendas', 'GeraNFE', 'S'), ('Vendas', 'CodFormNfe', '1'), ('Vendas', 'UrlNFEWebService', '" + url + "')");
            List<string> mensagens;
            using (var servico = new NFeWebService.ServicoChaves(url))
            {
                servico.Adicionar("12345678000195", "1001", chave);
                mensagens = Escriturar(d => Ui.Click(d, "OK"));
            }
            Assert.Contains(mensagens, m => m.StartsWith("Arquivo de escrituração gerado em"));
            Assert.Equal(chave, Db.Scalar("SELECT CHAVEACESSO FROM NFFAT"));
            Assert.Contains(File.ReadLines(arquivo), l => l.StartsWith("|C100|1|") && l.Contains("|" + chave + "|"));
        }
    
        /// <summary>
        /// The Inventário tab's "Escriturar": an inventory item of an unregistered product stops
        /// at its check, with the report; without it the inventory file is written.
        /// </summary>
        [Fact]
        public void Inventario_valida_os_itens_e_grava_o_arquivo()
        {
            MesValido();
            Db.Run("INSERT INTO INVENTARIO (DATA, CODPROD, UNIDADE, ESTOQUE, VLRCUSTOUNIT, CSTICMS, ALIQICMS) VALUES ('28/02/2022', 9, 'UN', 1, 1, '000', 18)");
            var relatorio = new List<string>();
            var mensagens = new List<string>();
            var db = new DatabaseConnection();
            using (var f = new GeradorSped(db, new Parametros(db), 1))
            {
                f.Show();
                Application.DoEvents();
                var escriturar = Controle<Button>(f, "btnGerarInventario");
                Abrir(escriturar);
                var ler = LendoRelatorios(relatorio);
                foreach (bool invalido in new[] { true, false })
                {
                    if (!invalido) Db.Run("DELETE FROM INVENTARIO WHERE CODPROD = 9");
                    escriturar.PerformClick();
                    Controle<CheckBox>(f, "chkInventario").Checked = true;
                    Controle<ComboBox>(f, "cmbMotivoInventario").SelectedIndex = 0;
                    using (new Ui(d => { if (d != f) mensagens.Add(Ui.Texto(d)); return ler(d); }))
                    {
                        Clicar(f, "btnContinuar");
                        Esperar(() => escriturar.Enabled);
                    }
                }
                // The inventory's steps move its own bar, not the bookkeeping one.
                Assert.Equal(0, Controle<ProgressBar>(f, "pgbEtapaGeral").Value);
                f.Hide();
            }
            Assert.Contains("3 - Produto 9:  Produto não cadastrado", relatorio);
            string arquivo = mensagens.Last().Replace("O arquivo do inventário foi gerado em:\r\n", "");
            Assert.EndsWith("EFD_ICMS_IPI_INVENTARIO_220228_12345678000195.txt", arquivo);
            Assert.Equal(new[]
            {
                "|H001|0|",
                "|H005|28022022|650,00|01|",
                "|H010|1|UN|40,000|10,000000|400,00|0|||1.1.3.01|400,00|",
                "|H020|000|400,00|72,00|",
                "|H010|2|UN|20,000|12,500000|250,00|0|||1.1.3.01|250,00|",
                "|H020|000|250,00|45,00|",
                "|H990|7|"
            }, File.ReadAllLines(arquivo));
        }

        /// <summary>
        /// "Validação de cadastros" (ucValidaCadBase): "Iniciar" lists the invalid clients,
        /// suppliers, products and card administrators in its report.
        /// </summary>
        [Fact]
        public void ValidaCadBase_lista_os_cadastros_invalidos()
        {
            MesValido();
            Db.Run("UPDATE CDCLIENTES SET CNPJ = NULL, CODIBGE_MUNICIPIO = '3599999'", "UPDATE CDFORNECEDOR SET ENDERECO = '' WHERE CODFORN = 2",
                "UPDATE CDPRODUTOS SET UNIDADE = 'CX' WHERE CODPROD = 2", "UPDATE CDADMINISTRADORAS SET CODFORN = NULL");
            var relatorio = new List<string>();
            var mensagens = new List<string>();
            var ler = LendoRelatorios(relatorio);
            using (var f = new Form())
            {
                f.Controls.Add(new Draberix.Beldelin.EFD.IcmsIpi.UI.Controls.ucValidaCadBase(new DatabaseConnection(), 1));
                f.Show();
                foreach (string chk in new[] { "chkCliente", "chkFornecedor", "chkProduto", "chkTransportadora", "chkAdm" })
                    Controle<CheckBox>(f, chk).Checked = true;
                using (new Ui(d => { if (d != f) mensagens.Add(Ui.Texto(d)); return ler(d); }))
                {
                    Clicar(f, "btnIniciar");
                    // Run again without the administrators: the summary leaves them out.
                    Controle<CheckBox>(f, "chkAdm").Checked = false;
                    Clicar(f, "btnIniciar");
                }
                f.Hide();
            }
            Assert.StartsWith("Validação Concluída: ", mensagens.First());
            var resumos = mensagens.Where(m => m.StartsWith("Validação Concluída: ")).ToList();
            Assert.Equal(2, resumos.Count);
            Assert.Contains("administradoras", resumos[0]);
            Assert.DoesNotContain("administradoras", resumos[1]);
            Assert.Equal(new[]
            {
                "ADMINISTRADORA", "1 - CARTAO CREDITO:  Fornecedor não determinado", "Registros com erro: 1",
                "CLIENTE", "1 - CLIENTE COMPRADOR SA:  CNPJ Inválido, Município Inválido", "Registros com erro: 1",
                "FORNECEDOR", "2 - ADMINISTRADORA DE CARTOES SA:  Endereço vazio", "Registros com erro: 1",
                "PRODUTO", "2 - CAMISETA AZUL:  Unidade", "Registros com erro: 1"
            }, relatorio.Skip(1).Take(12));
        }

        /// <summary>
        /// "Gerar relatórios" on the first step: the accountant's reports, zipped beside the file.
        /// </summary>
        [Fact]
        public void Escriturar_com_relatorios_grava_o_zip()
        {
            MesValido();
            string zip = Path.Combine(Application.StartupPath, "Arquivos", "EFD", "RELATORIOS_EFD_ICMS_IPI_220301_220331_12345678000195.zip");
            if (File.Exists(zip)) File.Delete(zip);
            var mensagens = Escriturar(d => Ui.Click(d, "OK"), relatorios: true);
            Assert.Contains(mensagens, m => m.StartsWith("Arquivos de escrituração e relatórios gerados em"));
            using (var z = System.IO.Compression.ZipFile.OpenRead(zip))
                Assert.Equal(12, z.Entries.Count);
        }
    }
}
