using System;
using System.Data;
using System.Windows.Forms;
using Draberix.Beldelin.Entity.Contexts;
using Draberix.Beldelin.EFD.IcmsIpi.Services;
using Draberix.Dialog;
using Draberix.Database;
using Draberix.Report;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    public class ucValidaCadBase : UserControl
    {
        #region " Variables "

        DataSet dsClientes = new DataSet("Clientes");
        DataSet dsFornecedores = new DataSet("Fornecedores");
        DataSet dsProdutos = new DataSet("Produtos");
        DataSet dsTransportadoras = new DataSet("Transportadoras");
        DataSet dsAdministradoras = new DataSet("Administradoras");
        DataSet dsEmpresa = new DataSet("Empresa");
        DataSet dsErrados = new DataSet("DBBeldelin");
        Validacao Valida = new Validacao(null);

        int valMin = 0;
        int valMax = 0;
        #endregion

        #region " Functions "
        public ucValidaCadBase(DatabaseConnection dbConnection, int CodLoja)
        {
            InitializeComponent();
            //Globais
            Globals.CodLoJa = CodLoja;
            Globals.db = dbConnection;
            Globals.dbu = new dbUtils(dbConnection);
            Globals.DBSOLUS = new DBSOLUSContext(Globals.db.BaseType, Globals.db.ServerName, Globals.db.Database, Globals.db.ConnectionParams[3], Globals.db.ConnectionParams[4]);
        }
        private void IniciaValidacao()
        {
            //Limpa Datasets de resultado
            LimpaDatasets();
            //Limpa Quantidade de Erro
            LimpaQntErros();
            //Bloqueia de controles
            EnabledControls(false, false, false, false, false, false, false);
            //Oculta os campos de resultado
            VisibleControls(false, false);
            //Configura barra
            setBarraProgress(0, (valMax * 100), 100);
            //Inicia barra de progresso
            infoProgresso(valMin.ToString() + " / " + valMax.ToString(), "", false);
            prgValidacao.Value = 0;
            limpaInfItems();

            if (Validar())
            {
                infoProgresso("", "Validação concluída!", false);
                prgValidacao.Value = 0;
                //Habilita os checkbox
                EnabledControls(true, true, true, true, true, false, true);
                //Exibição do resultado
                string Informe = "";
                if (dsClientes.Tables.Count > 0)
                    if (dsClientes.Tables[0].Rows.Count > 0)
                        Informe += " - Cadastro de clientes errado(s): " + dsClientes.Tables[0].Rows.Count.ToString() + "; \n";
                if (dsFornecedores.Tables.Count > 0)
                    if (dsFornecedores.Tables[0].Rows.Count > 0)
                        Informe += " - Cadastro de fornecedores errado(s): " + dsFornecedores.Tables[0].Rows.Count.ToString() + "; \n";
                if (dsProdutos.Tables.Count > 0)
                    if (dsProdutos.Tables[0].Rows.Count > 0)
                        Informe += " - Cadastro de produtos errado(s): " + dsProdutos.Tables[0].Rows.Count.ToString() + ";\n";
                if (dsTransportadoras.Tables.Count > 0)
                    if (dsTransportadoras.Tables[0].Rows.Count > 0)
                        Informe += " - Cadastro de transportadoras errado(s): " + dsTransportadoras.Tables[0].Rows.Count.ToString() + ";\n";
                if (dsAdministradoras.Tables.Count > 0)
                    if (dsAdministradoras.Tables[0].Rows.Count > 0)
                        Informe += " - Cadastro de administradoras errado(s): " + dsAdministradoras.Tables[0].Rows.Count.ToString() + ";\n";
                if (dsEmpresa.Tables.Count > 0)
                    if (dsEmpresa.Tables[0].Rows.Count > 0)
                        Informe += " - Cadastro de Empresa errado(s): " + dsEmpresa.Tables[0].Rows.Count.ToString() + ";\n";

                if (!string.IsNullOrEmpty(Informe))
                {
                    Msg.Information("Validação Concluída: \n" + Informe);
                    EnabledControls(this.chkCliente.Enabled, this.chkFornecedor.Enabled, this.chkProduto.Enabled, this.chkTransportadora.Enabled, this.btnIniciar.Enabled, true, true);
                    VisibleControls(true, true);
                    ExibeRelatorio();
                }
                else
                {
                    Msg.Information("Todos os registro validados \n com sucesso!");
                }
            }
            else
            {
                Msg.Error("Erro ao validar registros! \n Log de erro foi gerado.");
                //Habilita os checkbox
                EnabledControls(true, true, true, true, true, false, true);
                VisibleControls(false, false);
            }
        }
        private bool Validar()
        {
            try
            {
                bool res = true;
                //configura o datagrid
                CriaTabela();
                if (chkCliente.Checked && res)
                    res = ValidaCliente();
                limpaInfItems();
                if (chkFornecedor.Checked && res)
                    res = ValidaFornecedor();
                limpaInfItems();
                if (chkProduto.Checked && res)
                    res = ValidaProdutos();
                limpaInfItems();
                if (chkTransportadora.Checked && res)
                    res = ValidaTransportadora();
                limpaInfItems();
                if (chkAdm.Checked && res)
                    res = ValidaAdministradora();
                limpaInfItems();
                return res;
            }
            catch
            {
                return false;
            }
        }
        private bool ValidaCliente()
        {
            try
            {
                valMin++;
                string txt = (valMin - 1).ToString() + " / " + valMax.ToString();
                infoProgresso(txt, "Validando: Cadastro de Clientes...Aguarde", true);
                //Verifica Cliente cadastro
                dsClientes = Valida.ValidaCadastro(Validacao.enmCadastro.Cliente, prgItem, lblItem, lblQntItem, chkInativo.Checked, false);

                if (dsClientes.Tables.Count > 0)
                {
                    if (dsClientes.Tables[0].Rows.Count > 0)
                        foreach (DataRow row in dsClientes.Tables[0].Rows)
                            dsErrados.Tables[0].Rows.Add(row.ItemArray);
                    lblQntCli.Text = dsClientes.Tables[0].Rows.Count.ToString() + " Erro(s)";
                }
                Application.DoEvents();
                return true;
            }
            catch (Exception exc)
            {
                Globals.gravaLog(exc);
                return false;
            }
        }
        private bool ValidaFornecedor()
        {
            try
            {
                valMin++;
                string txt = (valMin - 1).ToString() + " / " + valMax.ToString();
                infoProgresso(txt, "Validando: Cadastro de Fornecedores...Aguarde", true);
                //Verifica Fornecedor cadastro
                dsFornecedores = Valida.ValidaCadastro(Validacao.enmCadastro.Fornecedor, prgItem, lblItem, lblQntItem, chkInativo.Checked, false);

                if (dsFornecedores.Tables.Count > 0)
                {
                    if (dsFornecedores.Tables[0].Rows.Count > 0)
                        foreach (DataRow row in dsFornecedores.Tables[0].Rows)
                            dsErrados.Tables[0].Rows.Add(row.ItemArray);
                    lblQntForn.Text = dsFornecedores.Tables[0].Rows.Count.ToString() + " Erro(s)";
                }
                Application.DoEvents();
                return true;
            }
            catch (Exception exc)
            {
                Globals.gravaLog(exc);
                return false;
            }
        }
        private bool ValidaProdutos()
        {
            try
            {
                //Verifica Cadastro da empresa
                if (EmpresaValida())
                {
                    valMin++;
                    string txt = (valMin - 1).ToString() + " / " + valMax.ToString();
                    infoProgresso(txt, "Validando: Cadastro de Produtos...Aguarde", true);
                    //Verifica Produto cadastro
                    dsProdutos = Valida.ValidaCadastro(Validacao.enmCadastro.Produto, prgItem, lblItem, lblQntItem, chkInativo.Checked, false);

                    if (dsProdutos.Tables.Count > 0)
                    {
                        if (dsProdutos.Tables[0].Rows.Count > 0)
                            foreach (DataRow row in dsProdutos.Tables[0].Rows)
                                dsErrados.Tables[0].Rows.Add(row.ItemArray);
                        lblQntProd.Text = dsProdutos.Tables[0].Rows.Count.ToString() + " Erro(s)";
                    }
                }
                Application.DoEvents();
                return true;
            }
            catch (Exception exc)
            {
                Globals.gravaLog(exc);
                return false;
            }
        }
        private bool ValidaTransportadora()
        {
            try
            {
                valMin++;
                string txt = (valMin - 1).ToString() + " / " + valMax.ToString();
                infoProgresso(txt, "Validando: Cadastro de Transportadoras...Aguarde", true);
                //Verifica Transportadora cadastro
                dsTransportadoras = Valida.ValidaCadastro(Validacao.enmCadastro.Transportadora, prgItem, lblItem, lblQntItem, chkInativo.Checked, false);

                if (dsTransportadoras.Tables.Count > 0)
                {
                    if (dsTransportadoras.Tables[0].Rows.Count > 0)
                        foreach (DataRow row in dsTransportadoras.Tables[0].Rows)
                            dsErrados.Tables[0].Rows.Add(row.ItemArray);
                    lblQntTrans.Text = dsTransportadoras.Tables[0].Rows.Count.ToString() + " Erro(s)";
                }
                Application.DoEvents();
                return true;
            }
            catch (Exception exc)
            {
                Globals.gravaLog(exc);
                return false;
            }
        }
        private bool ValidaAdministradora()
        {
            try
            {
                valMin++;
                string txt = (valMin - 1).ToString() + " / " + valMax.ToString();
                infoProgresso(txt, "Validando: Cadastro de Administradoras...Aguarde", true);
                //Verifica Administradora cadastro
                dsAdministradoras = Valida.ValidaCadastro(Validacao.enmCadastro.Administradora, prgItem, lblItem, lblQntItem, chkInativo.Checked, false);

                if (dsAdministradoras.Tables.Count > 0)
                {
                    if (dsAdministradoras.Tables[0].Rows.Count > 0)
                        foreach (DataRow row in dsAdministradoras.Tables[0].Rows)
                            dsErrados.Tables[0].Rows.Add(row.ItemArray);
                    lblQntAdm.Text = dsAdministradoras.Tables[0].Rows.Count.ToString() + " Erro(s)";
                }
                Application.DoEvents();
                return true;
            }
            catch (Exception exc)
            {
                Globals.gravaLog(exc);
                return false;
            }
        }
        private bool EmpresaValida()
        {
            valMin++;
            string txt = (valMin - 1).ToString() + " / " + valMax.ToString();
            infoProgresso(txt, "Validando: Cadastro da Empresa...Aguarde", true);
            //Verifica Empresa cadastro
            dsEmpresa = Valida.ValidaCadastro(Validacao.enmCadastro.Empresa, prgItem, lblItem, lblQntItem, true,true);

            if (dsEmpresa.Tables.Count > 0 && dsEmpresa.Tables[0].Rows.Count > 0)
            {
                if (dsEmpresa.Tables[0].Rows.Count > 0)
                    foreach (DataRow row in dsEmpresa.Tables[0].Rows)
                        dsErrados.Tables[0].Rows.Add(row.ItemArray);
                lblQntEmpresa.Text = dsEmpresa.Tables[0].Rows.Count.ToString() + " Erro(s)";
                Application.DoEvents();
                return false;
            }
            Application.DoEvents();
            return true;
        }
        private void CriaTabela()
        {
            //Configura dataset do grid
            LimpaDatasets(false, false, false, true,true);
            //Cria Dataset Base
            dsErrados = Valida.CriaDataSet();
        }
        #endregion

        #region " Form "
        private void ExibeRelatorio()
        {
            //Exibe o relatório
            Reports.Conectar(Globals.db);
            Reports.Exibir("Erros_Preenchimento_EFD_ICMS.dll", dsErrados);
        }

        //Limpa Todos os datasets
        private void LimpaDatasets(bool dstCli = true, bool dtsForn = true, bool dstProd = true, bool dstErros = true, bool dstTransportadora = true)
        {
            if (dstCli)
                if (dsClientes.Tables.Count > 0)
                    dsClientes.Tables.Clear();
            if (dtsForn)
                if (dsFornecedores.Tables.Count > 0)
                    dsFornecedores.Tables.Clear();
            if (dstProd)
                if (dsProdutos.Tables.Count > 0)
                    dsProdutos.Tables.Clear();
            if (dstTransportadora)
                if (dsTransportadoras.Tables.Count > 0)
                    dsTransportadoras.Tables.Clear();
            if (dstProd)
                if (dsEmpresa.Tables.Count > 0)
                    dsEmpresa.Tables.Clear();
            if (dsAdministradoras.Tables.Count > 0)
                dsAdministradoras.Tables.Clear();
            if (dstErros)
                if (dsErrados.Tables.Count > 0)
                    dsErrados.Tables.Clear();
        }
        //Limpa os itens da progress bar 
        private void limpaInfItems()
        {
            lblItem.Text = "";
            lblItem.Refresh();
            lblQntItem.Text = "";
            lblQntItem.Refresh();
            prgItem.Value = 0;
            prgItem.Refresh();
            Application.DoEvents();
        }
        //Limpa Quantidade de Erros Exibidos
        private void LimpaQntErros()
        {
            lblQntCli.Text = "0 Erro(s)";
            lblQntForn.Text = "0 Erro(s)";
            lblQntProd.Text = "0 Erro(s)";
            lblQntTrans.Text = "0 Erro(s)";
            lblQntAdm.Text = "0 Erro(s)";
            lblQntEmpresa.Text = "0 Erro(s)";
        }
        //informação da barra de progresso
        private void infoProgresso(string Status, string Validando, bool PerformStep)
        {
            //Limpa a Label Status
            lblStatus.Text = Status;
            lblStatus.Refresh();

            //Limpa a label Validando
            lblValidando.Text = Validando;
            lblValidando.Refresh();
            if (PerformStep)
                prgValidacao.PerformStep();
        }
        //Configurar progress bar
        private void setBarraProgress(int minimo, int maximo, int step)
        {
            prgValidacao.Minimum = minimo;
            prgValidacao.Maximum = maximo;
            prgValidacao.Step = step;
        }
        //exibe txt
        private void VisibleControls(bool grpResult = false, bool btnRelat = false)
        {
            //Resultado
            this.grpResultado.Visible = grpResult;

            //Bnt exibir Relatório
            this.btnRelatorio.Visible = btnRelat;
        }
        private void EnabledControls(bool chkCli, bool chkForn, bool chkProd, bool chkCfp, bool btnIni, bool btRelat, bool btnSa)
        {
            //Cliente
            this.chkCliente.Enabled = chkCli;

            //Fornecedores
            this.chkFornecedor.Enabled = chkForn;

            //Produtos
            this.chkProduto.Enabled = chkProd;

            //Transportadora
            this.chkTransportadora.Enabled = chkCfp;

            //Validar Inativos
            this.chkInativo.Enabled = btnIni;

            //Inicia
            this.btnIniciar.Enabled = btnIni;

            //Relatorio
            this.btnRelatorio.Enabled = btRelat;

            //Sair
            this.btnSair.Enabled = btnSa;
        }
        //Verifica a validação do checkbox: ao menos um deve estar marcado
        private bool validacaoSelecionada()
        {
            valMin = 0;
            valMax = 0;
            if (chkCliente.Checked)
                valMax++;
            if (chkFornecedor.Checked)
                valMax++;
            if (chkProduto.Checked)
                valMax = valMax + 2;
            if (chkTransportadora.Checked)
                valMax++;
            if (chkAdm.Checked)
                valMax++;
            if (valMax > 0)
                valMin = 1;
            return valMin > 0;
        }
        #endregion

        #region " Controles "
        private void ucValidaCadBase_Load(object sender, EventArgs e)
        {
            //Limpa apenas a barra de progresso item
            limpaInfItems();
            this.lblStatus.Text = "";
            lblValidando.Text = "";
        }
        private void btnIniciar_Click(object sender, EventArgs e)
        {
            if (validacaoSelecionada())
            {
                //Validação
                IniciaValidacao();
            }
            else
            {
                Msg.Information("Selecione o cadastro que deseja validar!");
            }
        }
        private void btnRelatorio_Click(object sender, EventArgs e)
        {
            ExibeRelatorio();
        }
        private void btnSair_Click(object sender, EventArgs e)
        {
            Dispose();
        }
        #endregion

        #region " Gerado Automaticamente "
        private System.Windows.Forms.ProgressBar prgValidacao;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblValidando;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.Button btnRelatorio;
        private System.Windows.Forms.GroupBox grpCadastros;
        private System.Windows.Forms.CheckBox chkProduto;
        private System.Windows.Forms.CheckBox chkFornecedor;
        private System.Windows.Forms.CheckBox chkCliente;

        private System.Windows.Forms.GroupBox grpResultado;
        private System.Windows.Forms.Label lblQntProd;
        private System.Windows.Forms.Label lblQntForn;
        private System.Windows.Forms.Label lblQntCli;
        private System.Windows.Forms.Label lblProdutos;
        private System.Windows.Forms.Label lblFornecedor;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.ProgressBar prgItem;
        private System.Windows.Forms.Label lblQntItem;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label lblQntTrans;
        private System.Windows.Forms.Label lblCFOP;
        private System.Windows.Forms.CheckBox chkTransportadora;
        private System.Windows.Forms.Label lblQntEmpresa;
        private System.Windows.Forms.Label lblEmp;

        //UserControl remove components indevidamente
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.prgValidacao = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblValidando = new System.Windows.Forms.Label();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.btnRelatorio = new System.Windows.Forms.Button();
            this.grpCadastros = new System.Windows.Forms.GroupBox();
            this.chkAdm = new System.Windows.Forms.CheckBox();
            this.chkTransportadora = new System.Windows.Forms.CheckBox();
            this.chkProduto = new System.Windows.Forms.CheckBox();
            this.chkFornecedor = new System.Windows.Forms.CheckBox();
            this.chkCliente = new System.Windows.Forms.CheckBox();
            this.grpResultado = new System.Windows.Forms.GroupBox();
            this.lblQntAdm = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblQntEmpresa = new System.Windows.Forms.Label();
            this.lblEmp = new System.Windows.Forms.Label();
            this.lblQntTrans = new System.Windows.Forms.Label();
            this.lblCFOP = new System.Windows.Forms.Label();
            this.lblQntProd = new System.Windows.Forms.Label();
            this.lblQntForn = new System.Windows.Forms.Label();
            this.lblQntCli = new System.Windows.Forms.Label();
            this.lblProdutos = new System.Windows.Forms.Label();
            this.lblFornecedor = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.prgItem = new System.Windows.Forms.ProgressBar();
            this.lblQntItem = new System.Windows.Forms.Label();
            this.btnSair = new System.Windows.Forms.Button();
            this.chkInativo = new System.Windows.Forms.CheckBox();
            this.grpCadastros.SuspendLayout();
            this.grpResultado.SuspendLayout();
            this.SuspendLayout();
            // 
            // prgValidacao
            // 
            this.prgValidacao.Location = new System.Drawing.Point(4, 74);
            this.prgValidacao.Name = "prgValidacao";
            this.prgValidacao.Size = new System.Drawing.Size(402, 23);
            this.prgValidacao.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(376, 58);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(30, 13);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "0 / 0";
            // 
            // lblValidando
            // 
            this.lblValidando.AutoSize = true;
            this.lblValidando.Location = new System.Drawing.Point(8, 58);
            this.lblValidando.Name = "lblValidando";
            this.lblValidando.Size = new System.Drawing.Size(35, 13);
            this.lblValidando.TabIndex = 3;
            this.lblValidando.Text = "label1";
            // 
            // btnIniciar
            // 
            this.btnIniciar.Location = new System.Drawing.Point(331, 158);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(75, 23);
            this.btnIniciar.TabIndex = 7;
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // btnRelatorio
            // 
            this.btnRelatorio.Location = new System.Drawing.Point(157, 320);
            this.btnRelatorio.Name = "btnRelatorio";
            this.btnRelatorio.Size = new System.Drawing.Size(102, 23);
            this.btnRelatorio.TabIndex = 8;
            this.btnRelatorio.Text = "Exibir Relatório";
            this.btnRelatorio.UseVisualStyleBackColor = true;
            this.btnRelatorio.Visible = false;
            this.btnRelatorio.Click += new System.EventHandler(this.btnRelatorio_Click);
            // 
            // grpCadastros
            // 
            this.grpCadastros.Controls.Add(this.chkAdm);
            this.grpCadastros.Controls.Add(this.chkTransportadora);
            this.grpCadastros.Controls.Add(this.chkProduto);
            this.grpCadastros.Controls.Add(this.chkFornecedor);
            this.grpCadastros.Controls.Add(this.chkCliente);
            this.grpCadastros.Location = new System.Drawing.Point(4, 4);
            this.grpCadastros.Name = "grpCadastros";
            this.grpCadastros.Size = new System.Drawing.Size(402, 43);
            this.grpCadastros.TabIndex = 9;
            this.grpCadastros.TabStop = false;
            this.grpCadastros.Text = "Cadastro de";
            // 
            // chkAdm
            // 
            this.chkAdm.AutoSize = true;
            this.chkAdm.Location = new System.Drawing.Point(331, 19);
            this.chkAdm.Name = "chkAdm";
            this.chkAdm.Size = new System.Drawing.Size(68, 17);
            this.chkAdm.TabIndex = 4;
            this.chkAdm.Text = "Administ.";
            this.chkAdm.UseVisualStyleBackColor = true;
            // 
            // chkTransportadora
            // 
            this.chkTransportadora.AutoSize = true;
            this.chkTransportadora.Location = new System.Drawing.Point(226, 19);
            this.chkTransportadora.Name = "chkTransportadora";
            this.chkTransportadora.Size = new System.Drawing.Size(98, 17);
            this.chkTransportadora.TabIndex = 3;
            this.chkTransportadora.Text = "Transportadora";
            this.chkTransportadora.UseVisualStyleBackColor = true;
            // 
            // chkProduto
            // 
            this.chkProduto.AutoSize = true;
            this.chkProduto.Location = new System.Drawing.Point(157, 19);
            this.chkProduto.Name = "chkProduto";
            this.chkProduto.Size = new System.Drawing.Size(63, 17);
            this.chkProduto.TabIndex = 2;
            this.chkProduto.Text = "Produto";
            this.chkProduto.UseVisualStyleBackColor = true;
            // 
            // chkFornecedor
            // 
            this.chkFornecedor.AutoSize = true;
            this.chkFornecedor.Location = new System.Drawing.Point(71, 19);
            this.chkFornecedor.Name = "chkFornecedor";
            this.chkFornecedor.Size = new System.Drawing.Size(80, 17);
            this.chkFornecedor.TabIndex = 1;
            this.chkFornecedor.Text = "Fornecedor";
            this.chkFornecedor.UseVisualStyleBackColor = true;
            // 
            // chkCliente
            // 
            this.chkCliente.AutoSize = true;
            this.chkCliente.Location = new System.Drawing.Point(7, 19);
            this.chkCliente.Name = "chkCliente";
            this.chkCliente.Size = new System.Drawing.Size(58, 17);
            this.chkCliente.TabIndex = 0;
            this.chkCliente.Text = "Cliente";
            this.chkCliente.UseVisualStyleBackColor = true;
            // 
            // grpResultado
            // 
            this.grpResultado.Controls.Add(this.lblQntAdm);
            this.grpResultado.Controls.Add(this.label2);
            this.grpResultado.Controls.Add(this.lblQntEmpresa);
            this.grpResultado.Controls.Add(this.lblEmp);
            this.grpResultado.Controls.Add(this.lblQntTrans);
            this.grpResultado.Controls.Add(this.lblCFOP);
            this.grpResultado.Controls.Add(this.lblQntProd);
            this.grpResultado.Controls.Add(this.lblQntForn);
            this.grpResultado.Controls.Add(this.lblQntCli);
            this.grpResultado.Controls.Add(this.lblProdutos);
            this.grpResultado.Controls.Add(this.lblFornecedor);
            this.grpResultado.Controls.Add(this.lblCliente);
            this.grpResultado.Location = new System.Drawing.Point(11, 183);
            this.grpResultado.Name = "grpResultado";
            this.grpResultado.Size = new System.Drawing.Size(395, 131);
            this.grpResultado.TabIndex = 10;
            this.grpResultado.TabStop = false;
            this.grpResultado.Text = "Resultado";
            this.grpResultado.Visible = false;
            // 
            // lblQntAdm
            // 
            this.lblQntAdm.AutoSize = true;
            this.lblQntAdm.Location = new System.Drawing.Point(296, 43);
            this.lblQntAdm.Name = "lblQntAdm";
            this.lblQntAdm.Size = new System.Drawing.Size(40, 13);
            this.lblQntAdm.TabIndex = 11;
            this.lblQntAdm.Text = "0 Erros";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(203, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Administradoras:";
            // 
            // lblQntEmpresa
            // 
            this.lblQntEmpresa.AutoSize = true;
            this.lblQntEmpresa.Location = new System.Drawing.Point(296, 66);
            this.lblQntEmpresa.Name = "lblQntEmpresa";
            this.lblQntEmpresa.Size = new System.Drawing.Size(40, 13);
            this.lblQntEmpresa.TabIndex = 9;
            this.lblQntEmpresa.Text = "0 Erros";
            // 
            // lblEmp
            // 
            this.lblEmp.AutoSize = true;
            this.lblEmp.Location = new System.Drawing.Point(203, 66);
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Size = new System.Drawing.Size(51, 13);
            this.lblEmp.TabIndex = 8;
            this.lblEmp.Text = "Empresa:";
            // 
            // lblQntTrans
            // 
            this.lblQntTrans.AutoSize = true;
            this.lblQntTrans.Location = new System.Drawing.Point(296, 20);
            this.lblQntTrans.Name = "lblQntTrans";
            this.lblQntTrans.Size = new System.Drawing.Size(40, 13);
            this.lblQntTrans.TabIndex = 7;
            this.lblQntTrans.Text = "0 Erros";
            // 
            // lblCFOP
            // 
            this.lblCFOP.AutoSize = true;
            this.lblCFOP.Location = new System.Drawing.Point(203, 20);
            this.lblCFOP.Name = "lblCFOP";
            this.lblCFOP.Size = new System.Drawing.Size(87, 13);
            this.lblCFOP.TabIndex = 6;
            this.lblCFOP.Text = "Transportadoras:";
            // 
            // lblQntProd
            // 
            this.lblQntProd.AutoSize = true;
            this.lblQntProd.Location = new System.Drawing.Point(83, 66);
            this.lblQntProd.Name = "lblQntProd";
            this.lblQntProd.Size = new System.Drawing.Size(40, 13);
            this.lblQntProd.TabIndex = 5;
            this.lblQntProd.Text = "0 Erros";
            // 
            // lblQntForn
            // 
            this.lblQntForn.AutoSize = true;
            this.lblQntForn.Location = new System.Drawing.Point(83, 43);
            this.lblQntForn.Name = "lblQntForn";
            this.lblQntForn.Size = new System.Drawing.Size(35, 13);
            this.lblQntForn.TabIndex = 4;
            this.lblQntForn.Text = "0 Erro";
            // 
            // lblQntCli
            // 
            this.lblQntCli.AutoSize = true;
            this.lblQntCli.Location = new System.Drawing.Point(83, 20);
            this.lblQntCli.Name = "lblQntCli";
            this.lblQntCli.Size = new System.Drawing.Size(40, 13);
            this.lblQntCli.TabIndex = 3;
            this.lblQntCli.Text = "0 Erros";
            // 
            // lblProdutos
            // 
            this.lblProdutos.AutoSize = true;
            this.lblProdutos.Location = new System.Drawing.Point(7, 66);
            this.lblProdutos.Name = "lblProdutos";
            this.lblProdutos.Size = new System.Drawing.Size(52, 13);
            this.lblProdutos.TabIndex = 2;
            this.lblProdutos.Text = "Produtos:";
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Location = new System.Drawing.Point(7, 43);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Size = new System.Drawing.Size(75, 13);
            this.lblFornecedor.TabIndex = 1;
            this.lblFornecedor.Text = "Fornecedores:";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(7, 20);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(47, 13);
            this.lblCliente.TabIndex = 0;
            this.lblCliente.Text = "Clientes:";
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(8, 130);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(302, 18);
            this.lblItem.TabIndex = 11;
            this.lblItem.Text = "label1";
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prgItem
            // 
            this.prgItem.Location = new System.Drawing.Point(4, 104);
            this.prgItem.Name = "prgItem";
            this.prgItem.Size = new System.Drawing.Size(402, 23);
            this.prgItem.TabIndex = 12;
            // 
            // lblQntItem
            // 
            this.lblQntItem.Location = new System.Drawing.Point(316, 133);
            this.lblQntItem.Name = "lblQntItem";
            this.lblQntItem.Size = new System.Drawing.Size(90, 15);
            this.lblQntItem.TabIndex = 13;
            this.lblQntItem.Text = "0 / 0";
            this.lblQntItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(11, 158);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 23);
            this.btnSair.TabIndex = 14;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // chkInativo
            // 
            this.chkInativo.AutoSize = true;
            this.chkInativo.Location = new System.Drawing.Point(217, 162);
            this.chkInativo.Name = "chkInativo";
            this.chkInativo.Size = new System.Drawing.Size(93, 17);
            this.chkInativo.TabIndex = 4;
            this.chkInativo.Text = "Validar Inativo";
            this.chkInativo.UseVisualStyleBackColor = true;
            // 
            // ucValidaCadBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkInativo);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.lblQntItem);
            this.Controls.Add(this.prgItem);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.grpResultado);
            this.Controls.Add(this.grpCadastros);
            this.Controls.Add(this.btnRelatorio);
            this.Controls.Add(this.btnIniciar);
            this.Controls.Add(this.lblValidando);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.prgValidacao);
            this.Name = "ucValidaCadBase";
            this.Size = new System.Drawing.Size(417, 346);
            this.Load += new System.EventHandler(this.ucValidaCadBase_Load);
            this.grpCadastros.ResumeLayout(false);
            this.grpCadastros.PerformLayout();
            this.grpResultado.ResumeLayout(false);
            this.grpResultado.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chkInativo;
        private System.Windows.Forms.CheckBox chkAdm;
        private System.Windows.Forms.Label lblQntAdm;
        private System.Windows.Forms.Label label2;
        #endregion
    }
}
