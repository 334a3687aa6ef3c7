using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;


namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Forms
{
    public class GeradorSped : Draberix.Models.mdlBaseEdit
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Declaração de Objetos necessários
        Draberix.Forms.ucItemList itemListaCarregandoDados;
        Draberix.Forms.ucItemList itemListaValidacaoDadosBase;
        Draberix.Forms.ucItemList itemListaValidacaoDadosInfo;
        Draberix.Forms.ucItemList itemListaPreparacaoDados;
        Draberix.Forms.ucItemList itemListaValidandoTotalizadores;
        Draberix.Forms.ucItemList itemListaSolicitaInformacoes;
        Draberix.Forms.ucItemList itemListaBloco_0;
        Draberix.Forms.ucItemList itemListaBloco_C;
        Draberix.Forms.ucItemList itemListaBloco_B;
        Draberix.Forms.ucItemList itemListaBloco_D;
        Draberix.Forms.ucItemList itemListaBloco_E;
        Draberix.Forms.ucItemList itemListaBloco_G;
        Draberix.Forms.ucItemList itemListaBloco_H;
        Draberix.Forms.ucItemList itemListaBloco_K;
        Draberix.Forms.ucItemList itemListaBloco_1;
        Draberix.Forms.ucItemList itemListaBloco_9;
        Draberix.Forms.ucItemList itemListaGeraTxt;
        Draberix.Forms.ucItemList itemListaSetaNull;
        Draberix.Forms.ucItemList itemListaSolicitaInformacoesInventario;
        Draberix.Forms.ucItemList itemListaRegistroH001;
        Draberix.Forms.ucItemList itemListaRegistroH005;
        Draberix.Forms.ucItemList itemListaRegistroH010;
        Draberix.Forms.ucItemList itemListaRegistroH020;
        Draberix.Forms.ucItemList itemListaRegistroH990;
        Draberix.Forms.ucItemList itemListaGeraTxtInventario;
        Draberix.Forms.ucItemList itemListaValidacaoInventario;

        TabPage[] controlesTab = new TabPage[] { };
        private bool IsExecuting = false;
        Thread th2;
        Controls.ucPopulaDados pd;
        #endregion
        private Label lblInfoUsuario;
        private ProgressBar pgbEtapaGeral;
        private Button btnGerarEscrituracao;
        private Label lblDataFinal;
        private DateTimePicker dtpDataInicial;
        private DateTimePicker dtpDataFinal;
        private Label lblDataInicial;
        private ImageList imglstStatusEtapa;
        private Panel pnlEtapas;
        private TabPage tbTipoDocumento;
        private Label label1;
        private Label lblPercEtapaGeral;
        private Panel panel1;
        private TabPage tbNotaEntrada;
        private Draberix.Controls.kcmTabControl kcmTabControl1;
        private TabPage tcTipoDoc;
        private TabPage tbChaveAcesso;
        private TabPage tbIdentificaEcf;
        private Panel ucProcessos;
        private RichTextBox rtxtErros;
        private Controls.ucChaveAcesso ucChaveAcesso1;
        private Controls.ucTipoDocumento ucTipoDocumento1;
        private Controls.ucDeterminaEcf ucDeterminaEcf1;
        private TabPage tabInventario;
        private Panel panel2;
        private Panel pnlInventario;
        private RichTextBox rtxtErrosInventario;
        private Label label2;
        private Label lblPercEtapaInventario;
        private Panel pnlEtapasInventario;
        private ProgressBar pgbEtapaInventario;
        private Label label4;
        private Button btnGerarInventario;
        private CheckBox chkSetaTodosParaNull;


        /// <summary>
        /// Propriedade para tratar se é possível ou não fechar formulário de escrituração.
        /// </summary>
        private bool CanCloseForm
        {
            get
            {
                return btnGerarEscrituracao.Enabled;
            }
        }

        List<Draberix.Forms.ucItemList> list = new List<Draberix.Forms.ucItemList>();

        #region Métodos de inicialização de controles
        public GeradorSped()
        {

            InitializeComponent();
        }

        public GeradorSped(Draberix.Database.DatabaseConnection dbConnection, Draberix.Beldelin.Param.Parametros param, int CodLoja)
        {
            InitializeComponent();
            Globals.CodLoJa = CodLoja;
            Globals.db = dbConnection;
            Globals.dbu = new Draberix.Database.dbUtils(dbConnection);
            Globals.par = param;
            controlesTab = new TabPage[]
            {
                    this.tcEdit.TabPages[tbNotaEntrada.Name],
                    this.tcEdit.TabPages[tbIdentificaEcf.Name]
            };
        }

        private void InitializeControlsEscrituracao()
        {
            int heightDescItem = 20;

            this.itemListaSetaNull = new Draberix.Forms.ucItemList(6, "Limpando informações", DockStyle.Top, "", null, true);
            this.itemListaSetaNull.ItemDescriptionHeigth = heightDescItem;

            this.itemListaCarregandoDados = new Draberix.Forms.ucItemList(6, "Carregando Dados", DockStyle.Top, "", null, true);
            this.itemListaCarregandoDados.ItemDescriptionHeigth = heightDescItem;

            this.itemListaValidacaoDadosBase = new Draberix.Forms.ucItemList(6, "Validando Cadastros", DockStyle.Top, "", null, true);
            this.itemListaValidacaoDadosBase.ItemDescriptionHeigth = heightDescItem;

            this.itemListaPreparacaoDados = new Draberix.Forms.ucItemList(6, "Preparando Dados", DockStyle.Top, "", null, true);
            this.itemListaPreparacaoDados.ItemDescriptionHeigth = heightDescItem;

            this.itemListaValidacaoDadosInfo = new Draberix.Forms.ucItemList(6, "Validando Registros", DockStyle.Top, "", null, true);
            this.itemListaValidacaoDadosInfo.ItemDescriptionHeigth = heightDescItem;

            this.itemListaValidandoTotalizadores = new Draberix.Forms.ucItemList(6, "Validando Totalizadores", DockStyle.Top, "", null, true);
            this.itemListaValidandoTotalizadores.ItemDescriptionHeigth = heightDescItem;

            this.itemListaSolicitaInformacoes = new Draberix.Forms.ucItemList(6, "Solicitando Dados", DockStyle.Top, "", null, true);
            this.itemListaSolicitaInformacoes.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_0 = new Draberix.Forms.ucItemList(6, "Escriturando Bloco 0", DockStyle.Top, "", null, true);
            this.itemListaBloco_0.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_B = new Draberix.Forms.ucItemList(6, "Escriturando Bloco B", DockStyle.Top, "", null, true);
            this.itemListaBloco_B.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_C = new Draberix.Forms.ucItemList(6, "Escriturando Bloco C", DockStyle.Top, "", null, true);
            this.itemListaBloco_C.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_D = new Draberix.Forms.ucItemList(6, "Escriturando Bloco D", DockStyle.Top, "", null, true);
            this.itemListaBloco_D.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_E = new Draberix.Forms.ucItemList(6, "Escriturando Bloco E", DockStyle.Top, "", null, true);
            this.itemListaBloco_E.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_G = new Draberix.Forms.ucItemList(6, "Escriturando Bloco G", DockStyle.Top, "", null, true);
            this.itemListaBloco_G.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_H = new Draberix.Forms.ucItemList(6, "Escriturando Bloco H", DockStyle.Top, "", null, true);
            this.itemListaBloco_H.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_K = new Draberix.Forms.ucItemList(6, "Escriturando Bloco K", DockStyle.Top, "", null, true);
            this.itemListaBloco_K.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_1 = new Draberix.Forms.ucItemList(6, "Escriturando Bloco 1", DockStyle.Top, "", null, true);
            this.itemListaBloco_1.ItemDescriptionHeigth = heightDescItem;

            this.itemListaBloco_9 = new Draberix.Forms.ucItemList(6, "Escriturando Bloco 9", DockStyle.Top, "", null, true);
            this.itemListaBloco_9.ItemDescriptionHeigth = heightDescItem;

            this.itemListaGeraTxt = new Draberix.Forms.ucItemList(6, "Finalizando Escrituração", DockStyle.Top, "", null, true);
            this.itemListaGeraTxt.ItemDescriptionHeigth = heightDescItem;
        }

        private void InitializeControlsInventario()
        {
            int heightDescItem = 30;

            itemListaSolicitaInformacoesInventario = new Draberix.Forms.ucItemList(6, "Solicitando Dados", DockStyle.Top, "", null, true);
            itemListaSolicitaInformacoesInventario.ItemDescriptionHeigth = heightDescItem;

            itemListaValidacaoInventario = new Draberix.Forms.ucItemList(6, "Validando Cadastros", DockStyle.Top, "", null, true);
            itemListaValidacaoInventario.ItemDescriptionHeigth = heightDescItem;

            itemListaRegistroH001 = new Draberix.Forms.ucItemList(6, "Escriturando Registro H001", DockStyle.Top, "", null, true);
            itemListaRegistroH001.ItemDescriptionHeigth = heightDescItem;

            itemListaRegistroH005 = new Draberix.Forms.ucItemList(6, "Escriturando Registro H005", DockStyle.Top, "", null, true);
            itemListaRegistroH005.ItemDescriptionHeigth = heightDescItem;

            itemListaRegistroH010 = new Draberix.Forms.ucItemList(6, "Escriturando Registro H010", DockStyle.Top, "", null, true);
            itemListaRegistroH010.ItemDescriptionHeigth = heightDescItem;

            itemListaRegistroH020 = new Draberix.Forms.ucItemList(6, "Escriturando Registro H020", DockStyle.Top, "", null, true);
            itemListaRegistroH020.ItemDescriptionHeigth = heightDescItem;

            itemListaRegistroH990 = new Draberix.Forms.ucItemList(6, "Escriturando Registro H990", DockStyle.Top, "", null, true);
            itemListaRegistroH990.ItemDescriptionHeigth = heightDescItem;

            itemListaGeraTxtInventario = new Draberix.Forms.ucItemList(6, "Gerando arquivo txt", DockStyle.Top, "", null, true);
            itemListaGeraTxtInventario.ItemDescriptionHeigth = heightDescItem;
        }
        #endregion

        #region Métodos auxiliares
        private void MostrarMensagemErro(string mensagem)
        {
            try
            {
                rtxtErros.Clear();
                rtxtErros.AppendText(mensagem);
                rtxtErros.Visible = true;
            }
            catch
            {
            }
        }

        private void MostrarMensagemErroInventario(string mensagem)
        {
            try
            {
                rtxtErrosInventario.Clear();
                rtxtErrosInventario.AppendText(mensagem);
                rtxtErrosInventario.Visible = true;
            }
            catch
            {
            }
        }

        private void IncrementarBarraProgressoGeral(int valueToIncrement)
        {
            try
            {
                Thread t = new Thread(() =>
                   {
                       Action acao = new Action(() =>
                                          {
                                              pgbEtapaGeral.Increment(valueToIncrement);
                                              int progresso = Draberix.Class.ConvertValue.ToInt(pgbEtapaGeral.Value);
                                              int total = pgbEtapaGeral.Maximum;
                                              lblPercEtapaGeral.Text = ((progresso * 100) / total) + " %";
                                              GC.Collect();
                                              GC.WaitForPendingFinalizers();
                                              GC.Collect();
                                              this.Refresh();

                                              if (th2 != null)
                                                  if (!th2.IsAlive)
                                                      if ((progresso == total))
                                                          EnabledBotaoGerar(true);
                                          });
                       this.Invoke(acao);
                   });
                t.Start();
            }
            catch { }
        }

        private void IncrementarBarraProgressoInventario(int valueToIncrement)
        {
            try
            {
                Thread t = new Thread(() =>
                {
                    Action acao = new Action(() =>
                    {
                        pgbEtapaInventario.Increment(valueToIncrement);
                        int progresso = Draberix.Class.ConvertValue.ToInt(pgbEtapaInventario.Value);
                        int total = pgbEtapaInventario.Maximum;
                        lblPercEtapaInventario.Text = ((progresso * 100) / total) + " %";
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        this.Refresh();

                        if (th2 != null)
                            if (!th2.IsAlive)
                                EnabledBotaoGerarInventario(true);
                    });
                    this.Invoke(acao);
                });
                t.Start();
            }
            catch { }
        }

        private void EnabledBotaoGerar(bool enabled)
        {
            this.lblInfoUsuario.Visible = !enabled;
            this.btnGerarEscrituracao.Enabled = enabled;
            this.dtpDataInicial.Enabled = this.dtpDataFinal.Enabled = enabled;
            chkSetaTodosParaNull.Enabled = enabled;

            if (enabled) { chkSetaTodosParaNull.Checked = false; }

            try
            {
                if (enabled)
                {
                    if (this.tcEdit.TabPages.IndexOf(this.tbNotaEntrada) < 0)
                    {
                        this.tcEdit.TabPages.Add(controlesTab.FirstOrDefault(c => c.Name.Equals(this.tbNotaEntrada.Name)));
                    }

                    if (this.tcEdit.TabPages.IndexOf(this.tbIdentificaEcf) < 0)
                    {
                        this.tcEdit.TabPages.Add(controlesTab.FirstOrDefault(c => c.Name.Equals(this.tbIdentificaEcf.Name)));
                    }
                }
                else
                {
                    if (this.tcEdit.TabPages.IndexOf(this.tbNotaEntrada) >= 0)
                    {
                        this.tcEdit.TabPages.Remove(this.tcEdit.TabPages[tbNotaEntrada.Name]);
                    }

                    if (this.tcEdit.TabPages.IndexOf(this.tbIdentificaEcf) >= 0)
                    {
                        this.tcEdit.TabPages.Remove(this.tcEdit.TabPages[tbIdentificaEcf.Name]);
                    }
                }
            }
            catch
            { }
        }

        private void EnabledBotaoGerarInventario(bool enabled)
        {
            this.btnGerarInventario.Enabled = enabled;
        }

        private void GerarEscrituracao()
        {

            if (validaPeriodo())
            {
                if (!IsExecuting)
                {
                    IsExecuting = true;
                    InitializeControlsEscrituracao();
                    Globals.DtInicial = dtpDataInicial.Value.Date;
                    Globals.DtFinal = dtpDataFinal.Value.Date;

                    pnlEtapas.Controls.Clear();

                    itemListaPreparacaoDados.ImageIndex = 6;
                    itemListaValidacaoDadosBase.ImageIndex = 6;
                    itemListaSolicitaInformacoes.ImageIndex = 6;

                    System.Windows.Forms.Application.DoEvents();

                    rtxtErros.Visible = false;

                    pgbEtapaGeral.Maximum = 16;
                    pgbEtapaGeral.Value = 0;
                    lblPercEtapaGeral.Text = "0 %";

                    ucProcessos.Controls.Clear();

                    pnlEtapas.Controls.AddRange(new Control[]
                    {
                            itemListaGeraTxt,
                            itemListaBloco_9,
                            itemListaBloco_1,
                            itemListaBloco_K,
                            itemListaBloco_H,
                            itemListaBloco_G,
                            itemListaBloco_E,
                            itemListaBloco_D,
                            itemListaBloco_C,
                            itemListaBloco_B,
                            itemListaBloco_0,
                            itemListaValidandoTotalizadores,
                            itemListaValidacaoDadosInfo,
                            itemListaPreparacaoDados,
                            itemListaValidacaoDadosBase,
                            itemListaCarregandoDados,
                            itemListaSetaNull,
                            itemListaSolicitaInformacoes
                    });

                    try
                    {
                        Globals.DBSOLUS.Refresh();
                        Globals.DBSOLUSQueries.Refresh();
                        Globals.acao = enmTipoAcao.AGUARDAR;
                        itemListaSolicitaInformacoes.ImageIndex = 4;
                        ucProcessos.Controls.Clear();
                        System.Windows.Forms.Application.DoEvents();
                        list.Clear();
                        list.AddRange(new Draberix.Forms.ucItemList[]
                        {
                                itemListaGeraTxt,
                                itemListaBloco_9,
                                itemListaBloco_1,
                                itemListaBloco_K,
                                itemListaBloco_H,
                                itemListaBloco_G,
                                itemListaBloco_E,
                                itemListaBloco_D,
                                itemListaBloco_C,
                                itemListaBloco_B,
                                itemListaBloco_0,
                                itemListaPreparacaoDados,
                                itemListaValidacaoDadosBase,
                                itemListaCarregandoDados,
                                itemListaSetaNull,
                                itemListaSolicitaInformacoes
                        });
                        Controls.ucBloco0 ucb0 = new Controls.ucBloco0(list, IncrementarBarraProgressoGeral, EnabledBotaoGerar, ExecutarSegundaEtapaEscrituracao, PreencherRegistros);
                        ucb0.DefineDataInicioFimEscrituracao = DefineDataInicioFimEscrituracao;
                        ucb0.Dock = DockStyle.Top;
                        ucProcessos.Controls.Add(ucb0);

                        System.Windows.Forms.Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        EnabledBotaoGerar(true);
                        Globals.log.Save(ex);
                        MostrarMensagemErro(ex.Message);
                    }

                    IsExecuting = false;
                }
            }
        }

        public void DefineDataInicioFimEscrituracao()
        {
            Globals.DtInicial = dtpDataInicial.Value.Date;
            Globals.DtFinal = dtpDataFinal.Value.Date;
        }

        private void GerarInventario()
        {
            if (!IsExecuting)
            {
                IsExecuting = true;
                InitializeControlsInventario();

                //Limpar os controles na área das itens
                pnlEtapasInventario.Controls.Clear();
                //Setar o status das itens para escriturar dados
                itemListaRegistroH001.ImageIndex = 6;
                itemListaRegistroH005.ImageIndex = 6;
                itemListaRegistroH010.ImageIndex = 6;
                itemListaRegistroH020.ImageIndex = 6;
                itemListaRegistroH990.ImageIndex = 6;
                Application.DoEvents();

                rtxtErrosInventario.Visible = false;
                pgbEtapaInventario.Maximum = 6;
                pgbEtapaInventario.Value = 0;

                lblPercEtapaInventario.Text = "0 %";

                pnlInventario.Controls.Clear();

                pnlEtapasInventario.Controls.AddRange(new Control[]
                    {
                        itemListaGeraTxtInventario,
                        itemListaRegistroH990,
                        itemListaRegistroH020,
                        itemListaRegistroH005,
                        itemListaRegistroH010,
                        itemListaRegistroH001,
                        itemListaValidacaoInventario,
                        itemListaSolicitaInformacoesInventario
                    });
                try
                {
                    Globals.DBSOLUS.Refresh();
                    Globals.DBSOLUSQueries.Refresh();
                    Globals.acao = enmTipoAcao.AGUARDAR;
                    itemListaSolicitaInformacoesInventario.ImageIndex = 4;
                    pnlInventario.Controls.Clear();
                    Application.DoEvents();
                    list.Clear();
                    list.AddRange(new Draberix.Forms.ucItemList[]
                        {
                            itemListaGeraTxtInventario,
                            itemListaRegistroH990,
                            itemListaRegistroH020,
                            itemListaRegistroH005,
                            itemListaRegistroH010,
                            itemListaRegistroH001,
                            itemListaValidacaoInventario,
                            itemListaSolicitaInformacoesInventario
                        });
                    Controls.ucInventario ucInventario = new Controls.ucInventario(list, IncrementarBarraProgressoInventario, EnabledBotaoGerarInventario, ExecutarSegundaEtapaInventario, PreencherRegistrosInventario);
                    ucInventario.Dock = DockStyle.Top;
                    pnlInventario.Controls.Add(ucInventario);
                    Application.DoEvents();
                }
                catch (Exception er)
                {
                    Globals.log.Save(er);
                    MostrarMensagemErroInventario(er.Message);
                }

                IsExecuting = false;
            }
        }

        private void VerificarConexaoBanco()
        {
            Globals.db.TableExists("");
            if (Globals.db.ErrorInSql)
            {
                throw new ArgumentException("Não foi possível se conectar com a base de dados.\r\n");
            }
        }

        private bool ExecutarSegundaEtapaEscrituracao()
        {
            try
            {
                VerificarConexaoBanco();
                SetaParaNULL();

                IncrementarBarraProgressoGeral(1);

                ValidaModeloDoc(dtpDataInicial.Text, dtpDataFinal.Text);

                CarregarDados();

                IncrementarBarraProgressoGeral(1);

                VerificarConexaoBanco();
                // Carregar listas de códigos do sistema que participarão da validacao de dados base e escrita do arquivo.
                pd = new Controls.ucPopulaDados(dtpDataInicial.Value, dtpDataFinal.Value, itemListaPreparacaoDados, "");

                //Verificar se todos os registros estão dentro do padrão de validação exigido pelo Fisco
                DataSet dsErros = new DataSet();
                bool AllRegistersExists = ValidarIntegridadeDadosBase(out dsErros);

                IncrementarBarraProgressoGeral(1);

                if (!AllRegistersExists)
                {
                    EnabledBotaoGerar(true);
                    return false;
                }

                VerificarConexaoBanco();
                //Preparar informações para lancar em notas fiscais
                if (pd.MustExecute)
                {
                    bool prepararDados = PreparaDados();
                    IncrementarBarraProgressoGeral(1);
                    if (!prepararDados)
                    {
                        EnabledBotaoGerar(true);
                        return false;
                    }
                }
                else
                {
                    IncrementarBarraProgressoGeral(1);
                    itemListaPreparacaoDados.ImageIndex = 0;
                }
                VerificarConexaoBanco();

                //Verificar dados lançados pelo usuário
                dsErros = new DataSet();
                bool DataExists = ValidarIntegridadeDadosInfo(out dsErros);

                IncrementarBarraProgressoGeral(1);

                if (!DataExists)
                {
                    EnabledBotaoGerar(true);
                    return false;
                }

                VerificarConexaoBanco();

                //Verificar os totalizadores para duplicidade de registros
                if (!ValidarTotalizadores())
                {
                    EnabledBotaoGerar(true);
                    return false;
                }

                IncrementarBarraProgressoGeral(1);

                return true;
            }
            catch (Exception er)
            {
                EnabledBotaoGerar(true);
                Globals.log.Save(er);
                MostrarMensagemErro(er.Message);
            }
            return false;
        }

        private void ValidaModeloDoc(string dataInicial, string dataFinal)
        {
            try
            {
                dataInicial = (dataInicial ?? "").Replace("'", "''");
                dataFinal = (dataFinal ?? "").Replace("'", "''");
                string sqlCF = "update VDAPDV set MODELO_DOC = '2D' where (MODELO_DOC = '' or MODELO_DOC IS NULL)  and coo > 0 and tipo = 1 and CODMOVIMENTO = 100 and DTEMISSAO >= '" + dataInicial + "' and DTEMISSAO <= '" + dataFinal + "' and (CHAVE_ACESSO = '' or CHAVE_ACESSO is null)";
                string sqlNFC = "update VDAPDV set MODELO_DOC = '59' where (MODELO_DOC = '' or MODELO_DOC IS NULL) and coo > 0 and tipo = 1 and CODMOVIMENTO = 100 and DTEMISSAO >= '" + dataInicial + "' and DTEMISSAO <= '" + dataFinal + "' and LEN(CHAVE_ACESSO) > 1 and SERIE < 1";
                string sqlNFCE = "update VDAPDV set MODELO_DOC = '65' where (MODELO_DOC = '' or MODELO_DOC IS NULL) and coo > 0 and tipo = 1 and CODMOVIMENTO = 100 and DTEMISSAO >= '" + dataInicial + "' and DTEMISSAO <= '" + dataFinal + "' and LEN(CHAVE_ACESSO) > 1 and SERIE > 1";
                Globals.DBSOLUS.ExecuteNonQuery(sqlCF);
                Globals.DBSOLUS.ExecuteNonQuery(sqlNFC);
                Globals.DBSOLUS.ExecuteNonQuery(sqlNFCE);
            }
            catch (Exception ex)
            {
                Globals.gravaLog("Erro no método ValidaModeloDoc" + ex.Message);
            }
        }

        private bool ExecutarSegundaEtapaInventario()
        {
            try
            {
                VerificarConexaoBanco();

                //Verificar se todos os registros estão dentro do padrão de validação exigido pelo Fisco
                DataSet dsErros = new DataSet();
                bool AllRegistersExists = ValidarIntegridadeDadosInventario(out dsErros);

                IncrementarBarraProgressoInventario(1);

                if (!AllRegistersExists)
                {
                    EnabledBotaoGerarInventario(true);
                    return false;
                }

                return true;
            }
            catch (Exception er)
            {
                EnabledBotaoGerarInventario(true);
                Globals.log.Save(er);
                MostrarMensagemErroInventario(er.Message);
            }
            return false;
        }

        private bool ValidarIntegridadeDadosInfo(out DataSet dsRelatorioErros)
        {
            dsRelatorioErros = new DataSet();
            try
            {
                itemListaValidacaoDadosInfo.ImageIndex = 4;
                ucProcessos.Controls.Clear();
                System.Windows.Forms.Application.DoEvents();

                Controls.ucValidaInfo ucValida = new Controls.ucValidaInfo(dtpDataInicial.Value, dtpDataFinal.Value, itemListaValidacaoDadosInfo, "");
                ucValida.Dock = DockStyle.Top;
                ucProcessos.Controls.Add(ucValida);
                System.Windows.Forms.Application.DoEvents();

                dsRelatorioErros.Clear();
                if (ucValida.ValidarInformacoes(out dsRelatorioErros))
                {
                    itemListaValidacaoDadosInfo.ImageIndex = 0;
                    return true;
                }
                itemListaValidacaoDadosInfo.ImageIndex = 2;

                string msg = " Existem erros de validação, deseja exibir o relatório? \n";
                if (dsRelatorioErros.Tables[0].Rows.Count > 50000)
                {
                    msg += " O número máximo de 50.000 erros foi atingido. ";
                }

                if (Draberix.Dialog.Msg.Question(msg))
                {
                    if (dsRelatorioErros.Tables[0].Rows.Count > 50000)
                    {
                        Draberix.Beldelin.EFD.IcmsIpi.Services.ValidaInfo services = new Services.ValidaInfo();
                        DataSet dsReport = new DataSet();
                        dsReport = services.CriaDataSet();
                        for (int i = 0; i < 49999; i++)
                        {
                            System.Data.DataRow dr = dsRelatorioErros.Tables[0].Rows[i];
                            dsReport.Tables[0].Rows.Add(dr.ItemArray);
                        }
                        this.ExibeRelatorio(dsReport);
                    }
                    else
                    {
                        ExibeRelatorio(dsRelatorioErros);
                    }
                }
                ucValida.MostrarRelatorio += new Controls.ucValidaInfo.RelatorioClick(ExibeRelatorio);
                ucValida.SetEnableBotaorelatorio(true);

                return false;
            }
            catch (Exception er)
            {
                itemListaValidacaoDadosInfo.ImageIndex = 1;
                Globals.log.Save(er);
                MostrarMensagemErro(er.Message);
            }
            return false;
        }

        private bool ValidarIntegridadeDadosInventario(out DataSet dsRelatorioErros)
        {
            dsRelatorioErros = new DataSet();
            try
            {
                itemListaValidacaoInventario.ImageIndex = 4;
                pnlInventario.Controls.Clear();
                Application.DoEvents();

                Controls.ucValidaInfo ucValida = new Controls.ucValidaInfo(dtpDataInicial.Value, dtpDataFinal.Value, itemListaValidacaoInventario, "");
                ucValida.Dock = DockStyle.Top;
                pnlInventario.Controls.Add(ucValida);
                Application.DoEvents();

                dsRelatorioErros.Clear();
                if (ucValida.ValidarInventario(out dsRelatorioErros))
                {
                    itemListaValidacaoInventario.ImageIndex = 0;
                    return true;
                }
                itemListaValidacaoInventario.ImageIndex = 2;

                string msg = " Existem erros de validação, deseja exibir o relatório? \n";
                if (dsRelatorioErros.Tables[0].Rows.Count > 50000)
                {
                    msg += " O número máximo de 50.000 erros foi atingido. ";
                }

                if (Draberix.Dialog.Msg.Question(msg))
                {
                    if (dsRelatorioErros.Tables[0].Rows.Count > 50000)
                    {
                        Draberix.Beldelin.EFD.IcmsIpi.Services.ValidaInfo services = new Services.ValidaInfo();
                        DataSet dsReport = new DataSet();
                        dsReport = services.CriaDataSet();
                        DataRow dr;
                        for (int i = 0; i < 49999; i++)
                        {
                            dr = dsRelatorioErros.Tables[0].Rows[i];
                            dsReport.Tables[0].Rows.Add(dr.ItemArray);
                        }
                        this.ExibeRelatorio(dsReport);
                    }
                    else
                    {
                        ExibeRelatorio(dsRelatorioErros);
                    }
                }
                ucValida.MostrarRelatorio += new Controls.ucValidaInfo.RelatorioClick(ExibeRelatorio);
                ucValida.SetEnableBotaorelatorio(true);

                return false;
            }
            catch (Exception er)
            {
                itemListaValidacaoInventario.ImageIndex = 1;
                Globals.log.Save(er);
                MostrarMensagemErroInventario(er.Message);
            }
            return false;
        }

        private bool ValidarIntegridadeDadosBase(out DataSet dsRelatorioErros)
        {
            dsRelatorioErros = new DataSet();
            try
            {
                itemListaValidacaoDadosBase.ImageIndex = 4;

                pd.CarregarListasQuery();

                ucProcessos.Controls.Clear();
                System.Windows.Forms.Application.DoEvents();

                Controls.ucValidaInfo ucValida = new Controls.ucValidaInfo(dtpDataInicial.Value, dtpDataFinal.Value, itemListaValidacaoDadosBase, "");
                ucValida.Dock = DockStyle.Top;
                ucProcessos.Controls.Add(ucValida);
                System.Windows.Forms.Application.DoEvents();

                dsRelatorioErros.Clear();
                if (ucValida.ValidarCadastroBase(out dsRelatorioErros, ""))
                {
                    itemListaValidacaoDadosBase.ImageIndex = 0;
                    return true;
                }
                itemListaValidacaoDadosBase.ImageIndex = 2;

                if (Draberix.Dialog.Msg.Question("Existem erros no cadastro base, deseja exibir o relatório?"))
                {
                    ExibeRelatorio(dsRelatorioErros);
                }
                ucValida.MostrarRelatorio += new Controls.ucValidaInfo.RelatorioClick(ExibeRelatorio);
                ucValida.SetEnableBotaorelatorio(true);

                return false;
            }
            catch (Exception er)
            {
                itemListaValidacaoDadosBase.ImageIndex = 1;
                Globals.log.Save(er);
                MostrarMensagemErro(er.Message);
            }
            return false;
        }

        private bool ValidarTotalizadores()
        {
            try
            {
                itemListaValidandoTotalizadores.ImageIndex = 4;

                ucProcessos.Controls.Clear();
                System.Windows.Forms.Application.DoEvents();

                Controls.ucValidaTotalizadores ucValidaTotalizador = new Controls.ucValidaTotalizadores(dtpDataInicial.Value, dtpDataFinal.Value, itemListaValidandoTotalizadores);
                ucValidaTotalizador.Dock = DockStyle.Top;
                ucProcessos.Controls.Add(ucValidaTotalizador);
                Application.DoEvents();

                ucValidaTotalizador.ValidarInformacoes();

                while (Globals.acao == enmTipoAcao.AGUARDAR)
                {
                    Application.DoEvents();
                }

                if (Globals.acao == enmTipoAcao.SEM_ERRO)
                {
                    itemListaValidandoTotalizadores.ImageIndex = 0;
                    return true;
                }
                else if (Globals.acao == enmTipoAcao.CONTINUAR)
                {
                    itemListaValidandoTotalizadores.ImageIndex = 2;
                    return true;
                }
                else if (Globals.acao == enmTipoAcao.PARAR)
                {
                    itemListaValidandoTotalizadores.ImageIndex = 5;
                    return false;
                }

                return false;
            }
            catch (Exception er)
            {
                itemListaValidandoTotalizadores.ImageIndex = 1;
                Globals.log.Save(er);
                MostrarMensagemErro(er.Message);
                return false;
            }
        }

        private void ExibeRelatorio(DataSet dsRelatorio)
        {
            Draberix.Report.Reports.Conectar(Globals.db);
            Draberix.Report.Reports.Exibir("Erros_Preenchimento_ICMS_IPI.dll", dsRelatorio);
        }

        private void CarregarDados()
        {
            try
            {
                ucProcessos.Controls.Clear();
                Application.DoEvents();

                Controls.ucCarregandoDados ucCarregando = new Controls.ucCarregandoDados(itemListaCarregandoDados);
                ucCarregando.Dock = DockStyle.Top;
                ucProcessos.Controls.Add(ucCarregando);
                Application.DoEvents();

                ucCarregando.CarregarDados(null, null, null);

                ucProcessos.Controls.Clear();
            }
            catch (Exception er)
            {
                Globals.log.Save(er);
                MostrarMensagemErro(er.Message);
                throw;
            }
        }

        private bool PreparaDados()
        {
            try
            {
                ucProcessos.Controls.Clear();
                System.Windows.Forms.Application.DoEvents();

                pd.Dock = DockStyle.Top;
                ucProcessos.Controls.Add(pd);
                System.Windows.Forms.Application.DoEvents();

                pd.PopularDados();
                if (!String.IsNullOrEmpty(pd.Avisos))
                {
                    MostrarMensagemErro(pd.Avisos);
                }

                ucProcessos.Controls.Clear();

                return true;
            }
            catch (Exception er)
            {
                Globals.log.Save(er);
                MostrarMensagemErro(er.Message);
            }
            return false;
        }

        private void OnLoad()
        {
            try
            {
                pnlEtapas.Controls.Clear();

                InitializeControlsEscrituracao();
                pnlEtapas.Controls.AddRange(new Control[]
                {
                        itemListaGeraTxt,
                        itemListaBloco_9,
                        itemListaBloco_1,
                        itemListaBloco_K,
                        itemListaBloco_H,
                        itemListaBloco_G,
                        itemListaBloco_E,
                        itemListaBloco_D,
                        itemListaBloco_C,
                        itemListaBloco_B,
                        itemListaBloco_0,
                        itemListaValidandoTotalizadores,
                        itemListaValidacaoDadosInfo,
                        itemListaPreparacaoDados,
                        itemListaValidacaoDadosBase,
                        itemListaCarregandoDados,
                        itemListaSetaNull,
                        itemListaSolicitaInformacoes
                });

                pnlEtapasInventario.Controls.Clear();
                InitializeControlsInventario();
                pnlEtapasInventario.Controls.AddRange(new Control[]
                    {
                        itemListaGeraTxtInventario,
                        itemListaRegistroH990,
                        itemListaRegistroH020,
                        itemListaRegistroH005,
                        itemListaRegistroH010,
                        itemListaRegistroH001,
                        itemListaValidacaoInventario,
                        itemListaSolicitaInformacoesInventario
                    });

                var data = Globals.db.DateTimeServer();
                dtpDataInicial.Value = data;
                dtpDataFinal.Value = data;
                dtpDataInicial.Select();
                lblInfoUsuario.Visible = false;

                Globals.DBSOLUS = new Draberix.Beldelin.Entity.Contexts.DBSOLUSContext(
                    Globals.db.BaseType,
                    Globals.db.ServerName,
                    Globals.db.Database,
                    Globals.db.ConnectionParams[3],
                    Globals.db.ConnectionParams[4]);

                Globals.par.Vendas.Open();

                AssemblyInfo ai = new AssemblyInfo();
                this.Text += " - Versão : " + ai.Version;
            }
            catch (Exception ex)
            {
                Globals.log.Save(ex);
                return;
            }
        }
        #endregion

        private void solicitaSenha()
        {
            LoginAdm f = new LoginAdm(Globals.db, Globals.dbu);
            if (!f.Show())
            {
                chkSetaTodosParaNull.Checked = false;
            }

            if (btnGerarEscrituracao.CanSelect)
                btnGerarEscrituracao.Select();
        }

        private void SetaParaNULL()
        {
            try
            {
                ucProcessos.Controls.Clear();
                Application.DoEvents();

                Controls.ucSetaParaNULL ucSNull = new Controls.ucSetaParaNULL(Globals.DtInicial, Globals.DtFinal, itemListaSetaNull);
                ucSNull.Dock = DockStyle.Top;
                ucProcessos.Controls.Add(ucSNull);
                Application.DoEvents();

                if (!ucSNull.SetarInformacoes(chkSetaTodosParaNull.Checked))
                    throw new ArgumentException("Não foi possível limpar os dados do período.\r\n");
                ucProcessos.Controls.Clear();
            }
            catch (Exception er)
            {
                Globals.log.Save(er);
                MostrarMensagemErro(er.Message);
                throw;
            }
        }

        private bool validaPeriodo()
        {
            bool result = true;
            if (dtpDataInicial.Value.Date > dtpDataFinal.Value.Date)
            {
                Draberix.Dialog.Msg.Warning("A data inicial deve ser menor ou igual a data final.");
                return false;
            }
            else if (dtpDataInicial.Value.Year != dtpDataFinal.Value.Year)
            {
                Draberix.Dialog.Msg.Warning("A data inicial e final devem pertencer ao mesmo ano.");
                return false;
            }

            return result;
        }

        private bool PreencherRegistros()
        {
            VerificarConexaoBanco();
            Action acao = new Action(() =>
            {
                Draberix.Beldelin.EFD.IcmsIpi.Services.IcmsIpi b = new Services.IcmsIpi(Globals.db);
                b.OutInstaceForm = this;
                b.GerarArquivoDigital(list, this.IncrementarBarraProgressoGeral);
            });

            th2 = new Thread(new ThreadStart(() => { acao.Invoke(); }));

            th2.Start();
            return true;
        }

        private bool PreencherRegistrosInventario()
        {
            VerificarConexaoBanco();
            Action acao = new Action(() =>
            {
                Draberix.Beldelin.EFD.IcmsIpi.Services.IcmsIpi b = new Services.IcmsIpi(Globals.db);
                b.OutInstaceForm = this;
                b.GerarInventario(list, this.IncrementarBarraProgressoInventario);
            });

            th2 = new Thread(new ThreadStart(() => { acao.Invoke(); }));

            th2.Start();
            return true;
        }

        #region Métodos da classe Dialog

        public override void ToConfirm()
        {
        }

        public override void ToCancel()
        {
        }
        #endregion

        #region Eventos
        private void GeradorSped_Load(object sender, EventArgs e)
        {

            OnLoad();

        }

        private void btnGerarEscrituracao_Click(object sender, EventArgs e)
        {
            GerarEscrituracao();
        }

        private void dtpDataInicial_ValueChanged(object sender, EventArgs e)
        {
            this.dtpDataFinal.MinDate = this.dtpDataInicial.Value;
        }

        private void GeradorSped_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !this.CanCloseForm;
        }

        private void chkSetaTodosParaNull_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSetaTodosParaNull.Checked)
            {
                solicitaSenha();
            }
        }

        private void btnGerarInventario_Click(object sender, EventArgs e)
        {
            GerarInventario();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblInfoUsuario = new System.Windows.Forms.Label();
            this.pgbEtapaGeral = new System.Windows.Forms.ProgressBar();
            this.imglstStatusEtapa = new System.Windows.Forms.ImageList(this.components);
            this.btnGerarEscrituracao = new System.Windows.Forms.Button();
            this.lblDataFinal = new System.Windows.Forms.Label();
            this.dtpDataInicial = new System.Windows.Forms.DateTimePicker();
            this.dtpDataFinal = new System.Windows.Forms.DateTimePicker();
            this.lblDataInicial = new System.Windows.Forms.Label();
            this.pnlEtapas = new System.Windows.Forms.Panel();
            this.lblPercEtapaGeral = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucProcessos = new System.Windows.Forms.Panel();
            this.rtxtErros = new System.Windows.Forms.RichTextBox();
            this.tbNotaEntrada = new System.Windows.Forms.TabPage();
            this.kcmTabControl1 = new Draberix.Controls.kcmTabControl();
            this.tcTipoDoc = new System.Windows.Forms.TabPage();
            this.ucTipoDocumento1 = new Draberix.Beldelin.EFD.IcmsIpi.UI.Controls.ucTipoDocumento();
            this.tbChaveAcesso = new System.Windows.Forms.TabPage();
            this.ucChaveAcesso1 = new Draberix.Beldelin.EFD.IcmsIpi.UI.Controls.ucChaveAcesso();
            this.tbIdentificaEcf = new System.Windows.Forms.TabPage();
            this.ucDeterminaEcf1 = new Draberix.Beldelin.EFD.IcmsIpi.UI.Controls.ucDeterminaEcf();
            this.tabInventario = new System.Windows.Forms.TabPage();
            this.btnGerarInventario = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlInventario = new System.Windows.Forms.Panel();
            this.rtxtErrosInventario = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPercEtapaInventario = new System.Windows.Forms.Label();
            this.pnlEtapasInventario = new System.Windows.Forms.Panel();
            this.pgbEtapaInventario = new System.Windows.Forms.ProgressBar();
            this.chkSetaTodosParaNull = new System.Windows.Forms.CheckBox();
            this.tbGeneral.SuspendLayout();
            this.tcEdit.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tbNotaEntrada.SuspendLayout();
            this.kcmTabControl1.SuspendLayout();
            this.tcTipoDoc.SuspendLayout();
            this.tbChaveAcesso.SuspendLayout();
            this.tbIdentificaEcf.SuspendLayout();
            this.tabInventario.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.chkSetaTodosParaNull);
            this.tbGeneral.Controls.Add(this.panel1);
            this.tbGeneral.Controls.Add(this.label1);
            this.tbGeneral.Controls.Add(this.lblPercEtapaGeral);
            this.tbGeneral.Controls.Add(this.pnlEtapas);
            this.tbGeneral.Controls.Add(this.lblInfoUsuario);
            this.tbGeneral.Controls.Add(this.pgbEtapaGeral);
            this.tbGeneral.Controls.Add(this.btnGerarEscrituracao);
            this.tbGeneral.Controls.Add(this.lblDataFinal);
            this.tbGeneral.Controls.Add(this.dtpDataInicial);
            this.tbGeneral.Controls.Add(this.dtpDataFinal);
            this.tbGeneral.Controls.Add(this.lblDataInicial);
            this.tbGeneral.Location = new System.Drawing.Point(4, 25);
            this.tbGeneral.Margin = new System.Windows.Forms.Padding(5);
            this.tbGeneral.Padding = new System.Windows.Forms.Padding(5);
            this.tbGeneral.Size = new System.Drawing.Size(943, 620);
            this.tbGeneral.Text = "Escrituração";
            // 
            // tcEdit
            // 
            this.tcEdit.Controls.Add(this.tbNotaEntrada);
            this.tcEdit.Controls.Add(this.tbIdentificaEcf);
            this.tcEdit.Controls.Add(this.tabInventario);
            this.tcEdit.Margin = new System.Windows.Forms.Padding(5);
            this.tcEdit.Size = new System.Drawing.Size(951, 649);
            this.tcEdit.TabIndex = 0;
            this.tcEdit.Controls.SetChildIndex(this.tabInventario, 0);
            this.tcEdit.Controls.SetChildIndex(this.tbIdentificaEcf, 0);
            this.tcEdit.Controls.SetChildIndex(this.tbNotaEntrada, 0);
            this.tcEdit.Controls.SetChildIndex(this.tbGeneral, 0);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Enabled = false;
            this.btnCancelar.Location = new System.Drawing.Point(847, 626);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Visible = false;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Enabled = false;
            this.btnConfirmar.Location = new System.Drawing.Point(719, 626);
            this.btnConfirmar.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.btnConfirmar.TabIndex = 1;
            this.btnConfirmar.Visible = false;
            // 
            // lblInfoUsuario
            // 
            this.lblInfoUsuario.AutoSize = true;
            this.lblInfoUsuario.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblInfoUsuario.Location = new System.Drawing.Point(13, 593);
            this.lblInfoUsuario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoUsuario.Name = "lblInfoUsuario";
            this.lblInfoUsuario.Size = new System.Drawing.Size(654, 17);
            this.lblInfoUsuario.TabIndex = 7;
            this.lblInfoUsuario.Text = "Aguarde enquanto o processo de escrituração é realizado. Este processo pode levar" +
    " algumas horas...";
            // 
            // pgbEtapaGeral
            // 
            this.pgbEtapaGeral.Location = new System.Drawing.Point(17, 528);
            this.pgbEtapaGeral.Margin = new System.Windows.Forms.Padding(4);
            this.pgbEtapaGeral.Name = "pgbEtapaGeral";
            this.pgbEtapaGeral.Size = new System.Drawing.Size(907, 30);
            this.pgbEtapaGeral.TabIndex = 6;
            // 
            // imglstStatusEtapa
            // 
            this.imglstStatusEtapa.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglstStatusEtapa.ImageSize = new System.Drawing.Size(16, 16);
            this.imglstStatusEtapa.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnGerarEscrituracao
            // 
            this.btnGerarEscrituracao.BackColor = System.Drawing.SystemColors.Control;
            this.btnGerarEscrituracao.Location = new System.Drawing.Point(763, 581);
            this.btnGerarEscrituracao.Margin = new System.Windows.Forms.Padding(4);
            this.btnGerarEscrituracao.Name = "btnGerarEscrituracao";
            this.btnGerarEscrituracao.Size = new System.Drawing.Size(161, 28);
            this.btnGerarEscrituracao.TabIndex = 8;
            this.btnGerarEscrituracao.Text = "Escriturar";
            this.btnGerarEscrituracao.UseVisualStyleBackColor = false;
            this.btnGerarEscrituracao.Click += new System.EventHandler(this.btnGerarEscrituracao_Click);
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Location = new System.Drawing.Point(252, 12);
            this.lblDataFinal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Size = new System.Drawing.Size(76, 17);
            this.lblDataFinal.TabIndex = 2;
            this.lblDataFinal.Text = "Data Final:";
            // 
            // dtpDataInicial
            // 
            this.dtpDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataInicial.Location = new System.Drawing.Point(103, 11);
            this.dtpDataInicial.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDataInicial.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dtpDataInicial.Name = "dtpDataInicial";
            this.dtpDataInicial.Size = new System.Drawing.Size(124, 22);
            this.dtpDataInicial.TabIndex = 1;
            this.dtpDataInicial.Value = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dtpDataInicial.ValueChanged += new System.EventHandler(this.dtpDataInicial_ValueChanged);
            // 
            // dtpDataFinal
            // 
            this.dtpDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataFinal.Location = new System.Drawing.Point(337, 10);
            this.dtpDataFinal.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDataFinal.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dtpDataFinal.Name = "dtpDataFinal";
            this.dtpDataFinal.Size = new System.Drawing.Size(124, 22);
            this.dtpDataFinal.TabIndex = 3;
            this.dtpDataFinal.Value = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Location = new System.Drawing.Point(13, 12);
            this.lblDataInicial.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Size = new System.Drawing.Size(81, 17);
            this.lblDataInicial.TabIndex = 0;
            this.lblDataInicial.Text = "Data Inicial:";
            // 
            // pnlEtapas
            // 
            this.pnlEtapas.BackColor = System.Drawing.Color.White;
            this.pnlEtapas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEtapas.Location = new System.Drawing.Point(17, 46);
            this.pnlEtapas.Margin = new System.Windows.Forms.Padding(4);
            this.pnlEtapas.Name = "pnlEtapas";
            this.pnlEtapas.Size = new System.Drawing.Size(266, 452);
            this.pnlEtapas.TabIndex = 4;
            // 
            // lblPercEtapaGeral
            // 
            this.lblPercEtapaGeral.AutoSize = true;
            this.lblPercEtapaGeral.Location = new System.Drawing.Point(891, 508);
            this.lblPercEtapaGeral.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPercEtapaGeral.Name = "lblPercEtapaGeral";
            this.lblPercEtapaGeral.Size = new System.Drawing.Size(32, 17);
            this.lblPercEtapaGeral.TabIndex = 9;
            this.lblPercEtapaGeral.Text = "0 %";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 508);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 17);
            this.label1.TabIndex = 10;
            this.label1.Text = "Progresso da Escrituração";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ucProcessos);
            this.panel1.Controls.Add(this.rtxtErros);
            this.panel1.Location = new System.Drawing.Point(288, 46);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 452);
            this.panel1.TabIndex = 11;
            // 
            // ucProcessos
            // 
            this.ucProcessos.BackColor = System.Drawing.Color.White;
            this.ucProcessos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProcessos.Location = new System.Drawing.Point(0, 0);
            this.ucProcessos.Margin = new System.Windows.Forms.Padding(4);
            this.ucProcessos.Name = "ucProcessos";
            this.ucProcessos.Size = new System.Drawing.Size(633, 358);
            this.ucProcessos.TabIndex = 9;
            // 
            // rtxtErros
            // 
            this.rtxtErros.BackColor = System.Drawing.Color.White;
            this.rtxtErros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtErros.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtxtErros.ForeColor = System.Drawing.Color.Red;
            this.rtxtErros.Location = new System.Drawing.Point(0, 358);
            this.rtxtErros.Margin = new System.Windows.Forms.Padding(4);
            this.rtxtErros.Name = "rtxtErros";
            this.rtxtErros.ShortcutsEnabled = false;
            this.rtxtErros.Size = new System.Drawing.Size(633, 92);
            this.rtxtErros.TabIndex = 8;
            this.rtxtErros.Text = "- Erros";
            this.rtxtErros.Visible = false;
            // 
            // tbNotaEntrada
            // 
            this.tbNotaEntrada.Controls.Add(this.kcmTabControl1);
            this.tbNotaEntrada.Location = new System.Drawing.Point(4, 25);
            this.tbNotaEntrada.Margin = new System.Windows.Forms.Padding(4);
            this.tbNotaEntrada.Name = "tbNotaEntrada";
            this.tbNotaEntrada.Padding = new System.Windows.Forms.Padding(4);
            this.tbNotaEntrada.Size = new System.Drawing.Size(943, 620);
            this.tbNotaEntrada.TabIndex = 1;
            this.tbNotaEntrada.Text = "Nota de Entrada";
            this.tbNotaEntrada.UseVisualStyleBackColor = true;
            // 
            // kcmTabControl1
            // 
            this.kcmTabControl1.Controls.Add(this.tcTipoDoc);
            this.kcmTabControl1.Controls.Add(this.tbChaveAcesso);
            this.kcmTabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.kcmTabControl1.Location = new System.Drawing.Point(4, 7);
            this.kcmTabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.kcmTabControl1.Name = "kcmTabControl1";
            this.kcmTabControl1.SelectedIndex = 0;
            this.kcmTabControl1.Size = new System.Drawing.Size(928, 597);
            this.kcmTabControl1.TabIndex = 0;
            // 
            // tcTipoDoc
            // 
            this.tcTipoDoc.Controls.Add(this.ucTipoDocumento1);
            this.tcTipoDoc.Location = new System.Drawing.Point(4, 25);
            this.tcTipoDoc.Margin = new System.Windows.Forms.Padding(4);
            this.tcTipoDoc.Name = "tcTipoDoc";
            this.tcTipoDoc.Padding = new System.Windows.Forms.Padding(4);
            this.tcTipoDoc.Size = new System.Drawing.Size(920, 568);
            this.tcTipoDoc.TabIndex = 0;
            this.tcTipoDoc.Text = "Documento Fiscal";
            this.tcTipoDoc.UseVisualStyleBackColor = true;
            // 
            // ucTipoDocumento1
            // 
            this.ucTipoDocumento1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTipoDocumento1.Location = new System.Drawing.Point(4, 4);
            this.ucTipoDocumento1.Margin = new System.Windows.Forms.Padding(5);
            this.ucTipoDocumento1.Name = "ucTipoDocumento1";
            this.ucTipoDocumento1.Size = new System.Drawing.Size(912, 560);
            this.ucTipoDocumento1.TabIndex = 0;
            // 
            // tbChaveAcesso
            // 
            this.tbChaveAcesso.Controls.Add(this.ucChaveAcesso1);
            this.tbChaveAcesso.Location = new System.Drawing.Point(4, 25);
            this.tbChaveAcesso.Margin = new System.Windows.Forms.Padding(4);
            this.tbChaveAcesso.Name = "tbChaveAcesso";
            this.tbChaveAcesso.Padding = new System.Windows.Forms.Padding(4);
            this.tbChaveAcesso.Size = new System.Drawing.Size(920, 568);
            this.tbChaveAcesso.TabIndex = 1;
            this.tbChaveAcesso.Text = "Chave de Acesso";
            this.tbChaveAcesso.UseVisualStyleBackColor = true;
            // 
            // ucChaveAcesso1
            // 
            this.ucChaveAcesso1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChaveAcesso1.Location = new System.Drawing.Point(4, 4);
            this.ucChaveAcesso1.Margin = new System.Windows.Forms.Padding(5);
            this.ucChaveAcesso1.Name = "ucChaveAcesso1";
            this.ucChaveAcesso1.Size = new System.Drawing.Size(912, 560);
            this.ucChaveAcesso1.TabIndex = 0;
            // 
            // tbIdentificaEcf
            // 
            this.tbIdentificaEcf.Controls.Add(this.ucDeterminaEcf1);
            this.tbIdentificaEcf.Location = new System.Drawing.Point(4, 25);
            this.tbIdentificaEcf.Margin = new System.Windows.Forms.Padding(4);
            this.tbIdentificaEcf.Name = "tbIdentificaEcf";
            this.tbIdentificaEcf.Padding = new System.Windows.Forms.Padding(4);
            this.tbIdentificaEcf.Size = new System.Drawing.Size(943, 620);
            this.tbIdentificaEcf.TabIndex = 2;
            this.tbIdentificaEcf.Text = "Identifica ECF";
            this.tbIdentificaEcf.UseVisualStyleBackColor = true;
            // 
            // ucDeterminaEcf1
            // 
            this.ucDeterminaEcf1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDeterminaEcf1.Location = new System.Drawing.Point(4, 4);
            this.ucDeterminaEcf1.Margin = new System.Windows.Forms.Padding(5);
            this.ucDeterminaEcf1.Name = "ucDeterminaEcf1";
            this.ucDeterminaEcf1.Size = new System.Drawing.Size(935, 612);
            this.ucDeterminaEcf1.TabIndex = 0;
            // 
            // tabInventario
            // 
            this.tabInventario.Controls.Add(this.btnGerarInventario);
            this.tabInventario.Controls.Add(this.label4);
            this.tabInventario.Controls.Add(this.panel2);
            this.tabInventario.Controls.Add(this.label2);
            this.tabInventario.Controls.Add(this.lblPercEtapaInventario);
            this.tabInventario.Controls.Add(this.pnlEtapasInventario);
            this.tabInventario.Controls.Add(this.pgbEtapaInventario);
            this.tabInventario.Location = new System.Drawing.Point(4, 25);
            this.tabInventario.Margin = new System.Windows.Forms.Padding(4);
            this.tabInventario.Name = "tabInventario";
            this.tabInventario.Padding = new System.Windows.Forms.Padding(4);
            this.tabInventario.Size = new System.Drawing.Size(943, 620);
            this.tabInventario.TabIndex = 3;
            this.tabInventario.Text = "Inventário";
            this.tabInventario.UseVisualStyleBackColor = true;
            // 
            // btnGerarInventario
            // 
            this.btnGerarInventario.BackColor = System.Drawing.SystemColors.Control;
            this.btnGerarInventario.Location = new System.Drawing.Point(763, 581);
            this.btnGerarInventario.Margin = new System.Windows.Forms.Padding(4);
            this.btnGerarInventario.Name = "btnGerarInventario";
            this.btnGerarInventario.Size = new System.Drawing.Size(161, 28);
            this.btnGerarInventario.TabIndex = 23;
            this.btnGerarInventario.Text = "Escriturar";
            this.btnGerarInventario.UseVisualStyleBackColor = false;
            this.btnGerarInventario.Click += new System.EventHandler(this.btnGerarInventario_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(320, 17);
            this.label4.TabIndex = 22;
            this.label4.Text = "Escrituração somente do Bloco H para arquivo txt";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.pnlInventario);
            this.panel2.Controls.Add(this.rtxtErrosInventario);
            this.panel2.Location = new System.Drawing.Point(289, 46);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(635, 452);
            this.panel2.TabIndex = 21;
            // 
            // pnlInventario
            // 
            this.pnlInventario.BackColor = System.Drawing.Color.White;
            this.pnlInventario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInventario.Location = new System.Drawing.Point(0, 0);
            this.pnlInventario.Margin = new System.Windows.Forms.Padding(4);
            this.pnlInventario.Name = "pnlInventario";
            this.pnlInventario.Size = new System.Drawing.Size(633, 358);
            this.pnlInventario.TabIndex = 9;
            // 
            // rtxtErrosInventario
            // 
            this.rtxtErrosInventario.BackColor = System.Drawing.Color.White;
            this.rtxtErrosInventario.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtErrosInventario.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtxtErrosInventario.ForeColor = System.Drawing.Color.Red;
            this.rtxtErrosInventario.Location = new System.Drawing.Point(0, 358);
            this.rtxtErrosInventario.Margin = new System.Windows.Forms.Padding(4);
            this.rtxtErrosInventario.Name = "rtxtErrosInventario";
            this.rtxtErrosInventario.ShortcutsEnabled = false;
            this.rtxtErrosInventario.Size = new System.Drawing.Size(633, 92);
            this.rtxtErrosInventario.TabIndex = 8;
            this.rtxtErrosInventario.Text = "- Erros";
            this.rtxtErrosInventario.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 508);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 17);
            this.label2.TabIndex = 20;
            this.label2.Text = "Progresso do Inventário";
            // 
            // lblPercEtapaInventario
            // 
            this.lblPercEtapaInventario.AutoSize = true;
            this.lblPercEtapaInventario.Location = new System.Drawing.Point(892, 508);
            this.lblPercEtapaInventario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPercEtapaInventario.Name = "lblPercEtapaInventario";
            this.lblPercEtapaInventario.Size = new System.Drawing.Size(32, 17);
            this.lblPercEtapaInventario.TabIndex = 19;
            this.lblPercEtapaInventario.Text = "0 %";
            // 
            // pnlEtapasInventario
            // 
            this.pnlEtapasInventario.BackColor = System.Drawing.Color.White;
            this.pnlEtapasInventario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEtapasInventario.Location = new System.Drawing.Point(19, 46);
            this.pnlEtapasInventario.Margin = new System.Windows.Forms.Padding(4);
            this.pnlEtapasInventario.Name = "pnlEtapasInventario";
            this.pnlEtapasInventario.Size = new System.Drawing.Size(266, 452);
            this.pnlEtapasInventario.TabIndex = 17;
            // 
            // pgbEtapaInventario
            // 
            this.pgbEtapaInventario.Location = new System.Drawing.Point(19, 528);
            this.pgbEtapaInventario.Margin = new System.Windows.Forms.Padding(4);
            this.pgbEtapaInventario.Name = "pgbEtapaInventario";
            this.pgbEtapaInventario.Size = new System.Drawing.Size(907, 30);
            this.pgbEtapaInventario.TabIndex = 18;
            // 
            // chkSetaTodosParaNull
            // 
            this.chkSetaTodosParaNull.AutoSize = true;
            this.chkSetaTodosParaNull.Location = new System.Drawing.Point(624, 11);
            this.chkSetaTodosParaNull.Margin = new System.Windows.Forms.Padding(4);
            this.chkSetaTodosParaNull.Name = "chkSetaTodosParaNull";
            this.chkSetaTodosParaNull.Size = new System.Drawing.Size(299, 21);
            this.chkSetaTodosParaNull.TabIndex = 12;
            this.chkSetaTodosParaNull.Text = "Escriturar arquivo conforme cadastro atual";
            this.chkSetaTodosParaNull.UseVisualStyleBackColor = true;
            this.chkSetaTodosParaNull.CheckedChanged += new System.EventHandler(this.chkSetaTodosParaNull_CheckedChanged);
            // 
            // GeradorSped
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 662);
            this.Margin = new System.Windows.Forms.Padding(12, 9, 12, 9);
            this.Name = "GeradorSped";
            this.Text = "GERADOR DE ESCRITURAÇÃO FISCAL DIGITAL DE ICMS / IPI";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeradorSped_FormClosing);
            this.Load += new System.EventHandler(this.GeradorSped_Load);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.tcEdit.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tbNotaEntrada.ResumeLayout(false);
            this.kcmTabControl1.ResumeLayout(false);
            this.tcTipoDoc.ResumeLayout(false);
            this.tbChaveAcesso.ResumeLayout(false);
            this.tbIdentificaEcf.ResumeLayout(false);
            this.tabInventario.ResumeLayout(false);
            this.tabInventario.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
