using System;
using System.Windows.Forms;
using System.Data;
using Draberix.Dialog;
using Draberix.Class;
using Draberix.Controls;
using System.Collections.Generic;
using Draberix.Forms;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls {
    /// <summary>
    /// Controle com as informações do período
    /// </summary>
    public class ucInventario : UserControl {
        /// <summary>
        /// Ação que incrementa o progresso do Progressbar principal do formulário DRABERIX de Geração de relatórios
        /// </summary>
        private Action<int> IncrementaProgresso; 

        /// <summary>
        /// Ação que habilita o botão principal do formulário DRABERIX de geração de relatórios
        /// </summary>
        private Action<bool> HabilitaBtnGerar;

        /// <summary>
        /// Função que inicia o processamento da segunda parte da montagem do registro 0200
        /// Foi necessário fazer essa função para que o usuario escolha se será escriturado ou não o inventário
        /// </summary>
        private Func<bool> execSegundaParte;

        /// <summary>
        /// Função que inicia o processamento da montagem do registro E500
        /// </summary>
        private Func<bool> execPreencherRegistros;

        private System.Windows.Forms.Button btnContinuar;
        private System.Windows.Forms.GroupBox grpInventario;
        private System.Windows.Forms.CheckBox chkInventario;
        private System.Windows.Forms.ComboBox cmbDatas;
        private System.Windows.Forms.Label label1;
        private Draberix.Controls.kcmCombobox cmbMotivoInventario;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Lista resposável pelo status de seleção das etapas de geração de relatório
        /// </summary>
        private List<ucItemList> listaUcItem = new List<ucItemList>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cria uma nova instância da classe
        /// </summary>
        public ucInventario() {
            InitializeComponent();
        }

        /// <summary>
        /// Habilita o botão passado como parametro do formulário Draberix.
        /// </summary>
        /// <param name="habilitar">Parametro que ao chamar o parametro true habilita botão e ao chamar o parametro false desabilita o botão</param>
        private void HabilitaBotaoGerar(bool habilitar) {
            Action hab = new Action(() => {
                HabilitaBtnGerar(habilitar);
            });
            // Invoke runs the delegate on the thread that owns this control's handle, so the
            // handle must already exist.
            this.Invoke(hab);
        }

        /// <summary>
        /// Cria uma nova instância da classe
        /// </summary>
        /// <param name="list">Lista dos controles UcItem a serem usados</param>
        /// <param name="increment">Ação que incrementa o progresso Draberix</param>
        /// <param name="EnabledBotao">Ação que habilita o botão Draberix principal</param>
        /// <param name="execucaoSegundaParte">Função que inicia o processamento da segunda parte da montagem do registro 0200. Foi necessário fazer essa função para que o usuario escolha se será escriturado ou não o inventário</param>
        /// <param name="execucaoPreencherRegistros">Função que inicia o processamento da montagem do registro E500</param>
        public ucInventario(List<ucItemList> list, Action<int> increment, Action<bool> EnabledBotao, Func<bool> execucaoSegundaParte, Func<bool> execucaoPreencherRegistros) {
            // Only this constructor sets the step list and the delegates, and the Continuar flow
            // calls all of them.
            InitializeComponent();
            IncrementaProgresso = increment;
            HabilitaBtnGerar = EnabledBotao;
            listaUcItem = list;
            execSegundaParte = execucaoSegundaParte;
            execPreencherRegistros = execucaoPreencherRegistros;
            
        }

        private void ucInventario_Load(object sender, EventArgs e) {
            CarregaInventarios();
        }

        /// <summary>
        /// Faz a validação dos campos
        /// </summary>
        private void btnProsseguir_Click(object sender, EventArgs e) {
            // Despite its name, FaltaPreencher returns true when nothing is missing.
            if (FaltaPreencher()) {
                try {
                    // desabilita botão Gerar
                    HabilitaBotaoGerar(false);
                    // oculta a tela de período
                    this.Visible = false;
                    // preenche variaveis globais com os campos do período
                    PreencheGlobal();
                    // The list must hold an item described exactly "Solicitando Dados". Otherwise
                    // FindIndex gives -1, and the next call throws into the catch below.
                    int index = listaUcItem.FindIndex(uc => uc.DescricaoItem == "Solicitando Dados");

                    AtualizarEtapaBloco(index, 0);                    

                    // incrementa barra de processamento
                    IncrementaProgresso(1);
                    // executa a segunda parte de processamento na função interna
                    // a intenção dessa chamada de função foi para poder atender a 
                    // opção do usuário de escolher se gera o inventário                    
                    if(execSegundaParte()) {
                        // executa processamento do registro E500 na função interna
                        execPreencherRegistros();
                    }

                    
                } catch (Exception ex) {
                    // habilita botão gerar
                    HabilitaBotaoGerar(true);
                    ///grava log de erro
                    Globals.log.Save(ex);
                    Msg.Error(ex.Message);
                }
            }
        }

        private void chkInventario_CheckedChanged(object sender, EventArgs e) {
            cmbDatas.Enabled = chkInventario.Checked;
            cmbMotivoInventario.Enabled = chkInventario.Checked;
            // Continuar can be clicked only while the box is checked.
            btnContinuar.Enabled = chkInventario.Checked;
        }
        /// <summary>
        /// Função responsável por verificar fazer a alteração das Imagens de Status de todas as Etapas
        /// </summary>
        /// <param name="indexControle">Index do controle USERCONTROL que será alterado</param>
        /// <param name="indexImage">Imagem de status a ser modificada</param>
        private void AtualizarEtapaBloco(int indexControle, int indexImage) {
            listaUcItem[indexControle].ImageIndex = indexImage;
            // DoEvents lets the new status image paint while processing continues on the UI
            // thread. Pending clicks and other queued events also run at this point.
            Application.DoEvents();            
        }

        /// <summary>
        /// Faz a validação dos campos
        /// </summary>
        /// <returns>true se todos os campos obrigatórios estiverem preenchidos.</returns>
        private Boolean FaltaPreencher() {
            string msg = null;
            // msg stays null until the first missing field is found, so focus goes to that field.
            // Using += on a null string starts from an empty string.
            if (chkInventario.Checked && this.cmbDatas.SelectedIndex == -1) {
                if (msg == null) {
                    cmbDatas.Select();
                }
                msg += " - Data do inventário a ser escriturado;\n";
            }
            if (chkInventario .Checked && this.cmbMotivoInventario.SelectedIndex == -1) {
                if (msg == null) {
                    cmbMotivoInventario.Select();
                }
                msg += " - Motivo do inventário a ser escriturado;\n";
            }
            if (!string.IsNullOrEmpty(msg)) {
                Msg.Information("Falta preencher: \n" + msg);
            }            
            return string.IsNullOrEmpty(msg);
        }

        /// <summary>
        /// Verifica se é possivel se conectar com a base de dados
        /// </summary>
        private void VerificarConexaoBanco() {
            // TableExists is called only for its effect on ErrorInSql, which is read right after.
            Globals.db.TableExists("");
            if (Globals.db.ErrorInSql) {
                throw new ArgumentException("Não foi possível se conectar com a base de dados.\r\n");
            }
        }

        /// <summary>
        /// Preenche as variáveis globais com os campos do formulário
        /// </summary>
        private void PreencheGlobal() {
            // When the box is unchecked, only GerarInventario is written. DtInventario and
            // MotivoInventario keep whatever values they already held.
            Globals.GerarInventario = chkInventario.Checked;
            if (chkInventario.Checked) {
                Globals.DtInventario = Convert.ToDateTime(cmbDatas.SelectedItem);
                // The reason code is the first character of the item text, so "3 - Na
                // solicitação…" gives 3. Every item must therefore start with a single digit.
                Globals.MotivoInventario = Convert.ToInt32(cmbMotivoInventario.SelectedItem.ToString().Substring(0, 1));
            }
        }

        /// <summary>
        /// Carrega as datas de inventário
        /// </summary>
        private bool CarregaInventarios() {
            try {
                cmbDatas.Items.Clear();
                // Both combos stay disabled until the checkbox is checked, even after the dates
                // load.
                cmbDatas.Enabled = false;
                cmbMotivoInventario.Enabled = false;

                // DESC puts the most recent inventory date at index 0.
                DataSet ds = Globals.db.AsDataset("SELECT DISTINCT DATA FROM INVENTARIO ORDER BY DATA DESC");

                List<DateTime> validos = new List<DateTime>();

                if (ds.Tables.Count > 0) {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                        validos.Add(ConvertValue.ToDateTime("DATA", i, ds));
                        cmbDatas.Items.Add(ConvertValue.ToDateTime("DATA", i, ds));
                    }
                    if (cmbDatas.Items.Count > 0) {
                        // Preselecting the latest date lets validation pass without a manual
                        // choice. With no dates, SelectedIndex stays -1 and validation blocks
                        // Continuar.
                        cmbDatas.SelectedIndex = 0;
                    }
                }
            } catch (Exception ex) {
                // A load failure is only logged, and the date combo stays empty.
                Globals.gravaLog(ex);
            }
            // This always returns false, and Load ignores the result.
            return false;
        }        

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnContinuar = new System.Windows.Forms.Button();
            this.grpInventario = new System.Windows.Forms.GroupBox();
            this.cmbMotivoInventario = new Draberix.Controls.kcmCombobox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDatas = new System.Windows.Forms.ComboBox();
            this.chkInventario = new System.Windows.Forms.CheckBox();
            this.grpInventario.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnContinuar
            // 
            this.btnContinuar.BackColor = System.Drawing.SystemColors.Control;
            this.btnContinuar.Enabled = false;
            this.btnContinuar.Location = new System.Drawing.Point(366, 230);
            this.btnContinuar.Name = "btnContinuar";
            this.btnContinuar.Size = new System.Drawing.Size(75, 23);
            this.btnContinuar.TabIndex = 8;
            this.btnContinuar.Text = "Continuar";
            this.btnContinuar.UseVisualStyleBackColor = false;
            this.btnContinuar.Click += new System.EventHandler(this.btnProsseguir_Click);
            // 
            // grpInventario
            // 
            this.grpInventario.Controls.Add(this.cmbMotivoInventario);
            this.grpInventario.Controls.Add(this.label2);
            this.grpInventario.Controls.Add(this.label1);
            this.grpInventario.Controls.Add(this.cmbDatas);
            this.grpInventario.Controls.Add(this.chkInventario);
            this.grpInventario.Location = new System.Drawing.Point(13, 48);
            this.grpInventario.Name = "grpInventario";
            this.grpInventario.Size = new System.Drawing.Size(428, 64);
            this.grpInventario.TabIndex = 9;
            this.grpInventario.TabStop = false;
            // 
            // cmbMotivoInventario
            // 
            this.cmbMotivoInventario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotivoInventario.DropDownWidth = 400;
            this.cmbMotivoInventario.FormattingEnabled = true;
            this.cmbMotivoInventario.Items.AddRange(new object[] {
            "1 - No final no período",
            "2 - Na mudança de forma de tributação da mercadoria (ICMS)",
            "3 - Na solicitação da baixa cadastral, paralisação temporária e outras situações",
            "4 - Na alteração de regime de pagamento - condição do contribuinte",
            "5 - Por determinação dos fiscos"});
            this.cmbMotivoInventario.Location = new System.Drawing.Point(192, 36);
            this.cmbMotivoInventario.Name = "cmbMotivoInventario";
            this.cmbMotivoInventario.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbMotivoInventario.Size = new System.Drawing.Size(230, 21);
            this.cmbMotivoInventario.TabIndex = 14;
            this.cmbMotivoInventario.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(189, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Motivo da escrituração do inventário:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Data do inventário:";
            // 
            // cmbDatas
            // 
            this.cmbDatas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatas.FormattingEnabled = true;
            this.cmbDatas.Location = new System.Drawing.Point(10, 36);
            this.cmbDatas.Name = "cmbDatas";
            this.cmbDatas.Size = new System.Drawing.Size(121, 21);
            this.cmbDatas.TabIndex = 11;
            // 
            // chkInventario
            // 
            this.chkInventario.AutoSize = true;
            this.chkInventario.Location = new System.Drawing.Point(10, 0);
            this.chkInventario.Name = "chkInventario";
            this.chkInventario.Size = new System.Drawing.Size(119, 17);
            this.chkInventario.TabIndex = 0;
            this.chkInventario.Text = "Escriturar inventário";
            this.chkInventario.UseVisualStyleBackColor = true;
            this.chkInventario.CheckedChanged += new System.EventHandler(this.chkInventario_CheckedChanged);
            // 
            // ucInventario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpInventario);
            this.Controls.Add(this.btnContinuar);
            this.Name = "ucInventario";
            this.Size = new System.Drawing.Size(451, 262);
            this.Load += new System.EventHandler(this.ucInventario_Load);
            this.grpInventario.ResumeLayout(false);
            this.grpInventario.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
