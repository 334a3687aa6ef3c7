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
        /// the company's settings and the card administrator's payment form.
        /// </summary>
        private static void MesValido()
        {
            Programa.NaPastaDosTestes();
            IcmsIpiTests.Movimento();
            Db.Clear("CDMUNICIPIOS", "CDCFOP", "CDTRIBUTACAO", "PARAMETROS");
            Db.Run(
                "INSERT INTO CDMUNICIPIOS (CODIBGE, MUNICIPIO) VALUES ('3550308', 'SAO PAULO')",
                "INSERT INTO CDCFOP (CODCFOP, TIPOES) VALUES (5102, 'S'), (1102, 'E')",
                "INSERT INTO CDTRIBUTACAO (CODTRIB, DESCRICAO, SITTRIB) VALUES (1, 'TRIBUTADO', 0)",
                "UPDATE CDPRODUTOS SET CODCFOP_ENTRADA = 1102",
                "UPDATE EMPRESA SET REGIME_INCIDENCIA = 1, CODCLASSE_ENERGIA_GAS = 1, CODTIPO_LIG_ENERGIA = 1, CODGRUPO_TENSAO_ENERGIA = 1",
                "UPDATE CDADMINISTRADORAS SET CODFORMAPGTO = 1",
                "UPDATE NFENTRADA SET DESTFRETE = 'N'",
                "UPDATE NFENTRADAITEM SET VLRDESPFIN = 0, VLRTOTFCPST = 0");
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
        /// "Continuar"; every dialog goes to the answer. The messages shown, in order.
        /// </summary>
        private static List<string> Escriturar(Func<Form, bool> resposta, bool relatorios = false, Action<GeradorSped> antes = null)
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
                    if (d == f) return false;
                    mensagens.Add(Ui.Texto(d));
                    return resposta(d);
                }))
                {
                    Controle<Button>(f, "btnProsseguir").PerformClick();
                    Esperar(() => escriturar.Enabled);
                }
                f.Hide();
            }
            return mensagens;
        }

        [Fact]
        public void Escriturar_um_mes_valido_grava_o_arquivo()
        {
            MesValido();
            string arquivo = Path.Combine(Application.StartupPath, "Arquivos", "EFD", "EFD_ICMS_IPI_220301_220331_12345678000195.txt");
            if (File.Exists(arquivo)) File.Delete(arquivo);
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
            Assert.Equal("|0000|016|0|01032022|31032022|LOJA MODELO LTDA|12345678000195||SP|110042490114|3550308|||A|1|", linhas[0]);
            Assert.Contains("|C490|000|5102|18,00|60,00|60,00|10,80||", linhas);
            Assert.Equal(new[] { "|C190|000|1102|12,00|500,00|500,00|60,00|0,00|0,00|0,00|0,00||", "|C190|000|5102|18,00|300,00|300,00|54,00|0,00|0,00|0,00|0,00||" },
                linhas.Where(l => l.StartsWith("|C190|")));
            Assert.StartsWith("|E110|64,80|0,00|0,00|0,00|60,00|", linhas.Single(l => l.StartsWith("|E110|")));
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
            MesValido();
            Db.Run("UPDATE CDCLIENTES SET CNPJ = NULL");
            string arquivo = Path.Combine(Application.StartupPath, "Arquivos", "EFD", "EFD_ICMS_IPI_220301_220331_12345678000195.txt");
            if (File.Exists(arquivo)) File.Delete(arquivo);
            var relatorio = new List<string>();
            var mensagens = Escriturar(LendoRelatorios(relatorio));
            Assert.Contains("Existem erros no cadastro base, deseja exibir o relatório?", mensagens);
            Assert.Contains("1 - CLIENTE COMPRADOR SA:  CNPJ Inválido", relatorio);
            Assert.False(File.Exists(arquivo));
        }
    }
}
