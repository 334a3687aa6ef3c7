namespace Draberix.Beldelin.EFD.PisCofins.UI.Forms
{
    partial class GeradorSped
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLoja;
        private System.Windows.Forms.Label lblDataInicial;
        private System.Windows.Forms.DateTimePicker dtpDataInicial;
        private System.Windows.Forms.Label lblDataFinal;
        private System.Windows.Forms.DateTimePicker dtpDataFinal;
        private System.Windows.Forms.Label lblTipoEscrituracao;
        private System.Windows.Forms.ComboBox cboTipoEscrituracao;
        private System.Windows.Forms.Label lblReciboAnterior;
        private System.Windows.Forms.TextBox txtReciboAnterior;
        private System.Windows.Forms.Label lblIndicadorAtividade;
        private System.Windows.Forms.ComboBox cboIndicadorAtividade;
        private System.Windows.Forms.Button btnGerarEscrituracao;
        private System.Windows.Forms.ProgressBar pgbEtapaGeral;
        private System.Windows.Forms.Label lblPercEtapaGeral;
        private System.Windows.Forms.Label lblInfoUsuario;
        private System.Windows.Forms.Label lblArquivo;
        private System.Windows.Forms.TextBox txtArquivo;
        private System.Windows.Forms.RichTextBox rtxtErros;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblLoja = new System.Windows.Forms.Label();
            this.lblDataInicial = new System.Windows.Forms.Label();
            this.dtpDataInicial = new System.Windows.Forms.DateTimePicker();
            this.lblDataFinal = new System.Windows.Forms.Label();
            this.dtpDataFinal = new System.Windows.Forms.DateTimePicker();
            this.lblTipoEscrituracao = new System.Windows.Forms.Label();
            this.cboTipoEscrituracao = new System.Windows.Forms.ComboBox();
            this.lblReciboAnterior = new System.Windows.Forms.Label();
            this.txtReciboAnterior = new System.Windows.Forms.TextBox();
            this.lblIndicadorAtividade = new System.Windows.Forms.Label();
            this.cboIndicadorAtividade = new System.Windows.Forms.ComboBox();
            this.btnGerarEscrituracao = new System.Windows.Forms.Button();
            this.pgbEtapaGeral = new System.Windows.Forms.ProgressBar();
            this.lblPercEtapaGeral = new System.Windows.Forms.Label();
            this.lblInfoUsuario = new System.Windows.Forms.Label();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.txtArquivo = new System.Windows.Forms.TextBox();
            this.rtxtErros = new System.Windows.Forms.RichTextBox();
            this.tbGeneral.SuspendLayout();
            this.tcEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.lblLoja);
            this.tbGeneral.Controls.Add(this.lblDataInicial);
            this.tbGeneral.Controls.Add(this.dtpDataInicial);
            this.tbGeneral.Controls.Add(this.lblDataFinal);
            this.tbGeneral.Controls.Add(this.dtpDataFinal);
            this.tbGeneral.Controls.Add(this.lblTipoEscrituracao);
            this.tbGeneral.Controls.Add(this.cboTipoEscrituracao);
            this.tbGeneral.Controls.Add(this.lblReciboAnterior);
            this.tbGeneral.Controls.Add(this.txtReciboAnterior);
            this.tbGeneral.Controls.Add(this.lblIndicadorAtividade);
            this.tbGeneral.Controls.Add(this.cboIndicadorAtividade);
            this.tbGeneral.Controls.Add(this.btnGerarEscrituracao);
            this.tbGeneral.Controls.Add(this.pgbEtapaGeral);
            this.tbGeneral.Controls.Add(this.lblPercEtapaGeral);
            this.tbGeneral.Controls.Add(this.lblInfoUsuario);
            this.tbGeneral.Controls.Add(this.lblArquivo);
            this.tbGeneral.Controls.Add(this.txtArquivo);
            this.tbGeneral.Controls.Add(this.rtxtErros);
            this.tbGeneral.Size = new System.Drawing.Size(552, 296);
            this.tbGeneral.Text = "Escrituração";
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(560, 322);
            this.tcEdit.TabIndex = 0;
            // 
            // btnConfirmar, btnCancelar: the form closes from its title bar or Esc.
            // 
            this.btnConfirmar.Visible = false;
            this.btnCancelar.Visible = false;
            // 
            // lblLoja
            // 
            this.lblLoja.AutoSize = true;
            this.lblLoja.Location = new System.Drawing.Point(8, 10);
            this.lblLoja.Name = "lblLoja";
            this.lblLoja.Text = "Loja";
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Location = new System.Drawing.Point(8, 40);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Text = "Data Inicial:";
            // 
            // dtpDataInicial
            // 
            this.dtpDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataInicial.Location = new System.Drawing.Point(90, 36);
            this.dtpDataInicial.Name = "dtpDataInicial";
            this.dtpDataInicial.Size = new System.Drawing.Size(100, 20);
            this.dtpDataInicial.TabIndex = 1;
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Location = new System.Drawing.Point(210, 40);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Text = "Data Final:";
            // 
            // dtpDataFinal
            // 
            this.dtpDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataFinal.Location = new System.Drawing.Point(280, 36);
            this.dtpDataFinal.Name = "dtpDataFinal";
            this.dtpDataFinal.Size = new System.Drawing.Size(100, 20);
            this.dtpDataFinal.TabIndex = 2;
            // 
            // lblTipoEscrituracao
            // 
            this.lblTipoEscrituracao.AutoSize = true;
            this.lblTipoEscrituracao.Location = new System.Drawing.Point(8, 72);
            this.lblTipoEscrituracao.Name = "lblTipoEscrituracao";
            this.lblTipoEscrituracao.Text = "Escrituração:";
            // 
            // cboTipoEscrituracao
            // 
            this.cboTipoEscrituracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoEscrituracao.Items.AddRange(new object[] { "0 - Original", "1 - Retificadora" });
            this.cboTipoEscrituracao.Location = new System.Drawing.Point(90, 68);
            this.cboTipoEscrituracao.Name = "cboTipoEscrituracao";
            this.cboTipoEscrituracao.Size = new System.Drawing.Size(130, 21);
            this.cboTipoEscrituracao.TabIndex = 3;
            this.cboTipoEscrituracao.SelectedIndexChanged += new System.EventHandler(this.cboTipoEscrituracao_SelectedIndexChanged);
            // 
            // lblReciboAnterior
            // 
            this.lblReciboAnterior.AutoSize = true;
            this.lblReciboAnterior.Location = new System.Drawing.Point(230, 72);
            this.lblReciboAnterior.Name = "lblReciboAnterior";
            this.lblReciboAnterior.Text = "Recibo anterior:";
            // 
            // txtReciboAnterior
            // 
            this.txtReciboAnterior.Location = new System.Drawing.Point(320, 68);
            this.txtReciboAnterior.MaxLength = 41;
            this.txtReciboAnterior.Name = "txtReciboAnterior";
            this.txtReciboAnterior.ReadOnly = true;
            this.txtReciboAnterior.Size = new System.Drawing.Size(220, 20);
            this.txtReciboAnterior.TabIndex = 4;
            // 
            // lblIndicadorAtividade
            // 
            this.lblIndicadorAtividade.AutoSize = true;
            this.lblIndicadorAtividade.Location = new System.Drawing.Point(8, 104);
            this.lblIndicadorAtividade.Name = "lblIndicadorAtividade";
            this.lblIndicadorAtividade.Text = "Atividade:";
            // 
            // cboIndicadorAtividade
            // 
            this.cboIndicadorAtividade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndicadorAtividade.Items.AddRange(new object[]
            {
                "0 - Industrial ou equiparado", "1 - Prestador de serviços", "2 - Atividade de comércio", "3 - Pessoas jurídicas referidas nos §§ 6º, 8º e 9º do art. 3º da Lei nº 9.718/1998",
                "4 - Atividade imobiliária", "9 - Outros"
            });
            this.cboIndicadorAtividade.Location = new System.Drawing.Point(90, 100);
            this.cboIndicadorAtividade.Name = "cboIndicadorAtividade";
            this.cboIndicadorAtividade.Size = new System.Drawing.Size(290, 21);
            this.cboIndicadorAtividade.TabIndex = 5;
            // 
            // btnGerarEscrituracao
            // 
            this.btnGerarEscrituracao.Location = new System.Drawing.Point(420, 98);
            this.btnGerarEscrituracao.Name = "btnGerarEscrituracao";
            this.btnGerarEscrituracao.Size = new System.Drawing.Size(120, 26);
            this.btnGerarEscrituracao.TabIndex = 6;
            this.btnGerarEscrituracao.Text = "Escriturar";
            this.btnGerarEscrituracao.Click += new System.EventHandler(this.btnGerarEscrituracao_Click);
            // 
            // pgbEtapaGeral
            // 
            this.pgbEtapaGeral.Location = new System.Drawing.Point(8, 140);
            this.pgbEtapaGeral.Maximum = 5;
            this.pgbEtapaGeral.Name = "pgbEtapaGeral";
            this.pgbEtapaGeral.Size = new System.Drawing.Size(480, 20);
            // 
            // lblPercEtapaGeral
            // 
            this.lblPercEtapaGeral.AutoSize = true;
            this.lblPercEtapaGeral.Location = new System.Drawing.Point(496, 143);
            this.lblPercEtapaGeral.Name = "lblPercEtapaGeral";
            this.lblPercEtapaGeral.Text = "0 %";
            // 
            // lblInfoUsuario
            // 
            this.lblInfoUsuario.AutoSize = true;
            this.lblInfoUsuario.Location = new System.Drawing.Point(8, 166);
            this.lblInfoUsuario.Name = "lblInfoUsuario";
            this.lblInfoUsuario.Text = "";
            // 
            // lblArquivo
            // 
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Location = new System.Drawing.Point(8, 192);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Text = "Arquivo:";
            // 
            // txtArquivo
            // 
            this.txtArquivo.Location = new System.Drawing.Point(90, 188);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.ReadOnly = true;
            this.txtArquivo.Size = new System.Drawing.Size(450, 20);
            this.txtArquivo.TabStop = false;
            // 
            // rtxtErros
            // 
            this.rtxtErros.ForeColor = System.Drawing.Color.Red;
            this.rtxtErros.Location = new System.Drawing.Point(8, 216);
            this.rtxtErros.Name = "rtxtErros";
            this.rtxtErros.ReadOnly = true;
            this.rtxtErros.Size = new System.Drawing.Size(532, 70);
            this.rtxtErros.Visible = false;
            // 
            // GeradorSped
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 338);
            this.Name = "GeradorSped";
            this.Text = "EFD Contribuições - PIS/PASEP e COFINS";
            this.Load += new System.EventHandler(this.GeradorSped_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeradorSped_FormClosing);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.tcEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
