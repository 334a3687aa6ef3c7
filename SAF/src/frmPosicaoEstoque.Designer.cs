namespace SAF
{
    partial class frmPosicaoEstoque
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosicaoEstoque));
            this.txtCodGrupFiscalDe = new Draberix.Controls.kcmTextBox(this.components);
            this.dtPicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnPesquisaDe = new System.Windows.Forms.Button();
            this.txtNrParcelas = new Draberix.Controls.kcmTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.btnPesquisaAte = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCodGrupFiscalAte = new Draberix.Controls.kcmTextBox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.rbSubstitutivo = new System.Windows.Forms.RadioButton();
            this.tbGeneral.SuspendLayout();
            this.tcEdit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.groupBox1);
            this.tbGeneral.Controls.Add(this.btnPesquisaAte);
            this.tbGeneral.Controls.Add(this.label4);
            this.tbGeneral.Controls.Add(this.txtCodGrupFiscalAte);
            this.tbGeneral.Controls.Add(this.label3);
            this.tbGeneral.Controls.Add(this.txtNrParcelas);
            this.tbGeneral.Controls.Add(this.btnPesquisaDe);
            this.tbGeneral.Controls.Add(this.label2);
            this.tbGeneral.Controls.Add(this.label1);
            this.tbGeneral.Controls.Add(this.dtPicker);
            this.tbGeneral.Controls.Add(this.txtCodGrupFiscalDe);
            this.tbGeneral.Size = new System.Drawing.Size(260, 179);
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(268, 205);
            this.tcEdit.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(199, 214);
            this.btnCancelar.Size = new System.Drawing.Size(82, 23);
            this.btnCancelar.TabIndex = 2;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(110, 214);
            this.btnConfirmar.Size = new System.Drawing.Size(83, 23);
            this.btnConfirmar.TabIndex = 1;
            // 
            // txtCodGrupFiscalDe
            // 
            this.txtCodGrupFiscalDe.AsDateTime = new System.DateTime(2009, 8, 7, 9, 53, 11, 46);
            this.txtCodGrupFiscalDe.AsDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodGrupFiscalDe.DestacaValorNegativo = false;
            this.txtCodGrupFiscalDe.Location = new System.Drawing.Point(15, 42);
            this.txtCodGrupFiscalDe.Name = "txtCodGrupFiscalDe";
            this.txtCodGrupFiscalDe.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtCodGrupFiscalDe.Size = new System.Drawing.Size(80, 20);
            this.txtCodGrupFiscalDe.TabIndex = 2;
            this.txtCodGrupFiscalDe.UnSelectedColor = System.Drawing.SystemColors.Window;
            this.txtCodGrupFiscalDe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodGrupFiscal_KeyDown);
            this.txtCodGrupFiscalDe.Leave += new System.EventHandler(this.txtCodGrupFiscalDe_Leave);
            // 
            // dtPicker
            // 
            this.dtPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dtPicker.CustomFormat = "dd/MM/yyyy";
            this.dtPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPicker.Location = new System.Drawing.Point(132, 88);
            this.dtPicker.Name = "dtPicker";
            this.dtPicker.Size = new System.Drawing.Size(105, 20);
            this.dtPicker.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(129, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Data do Arquivo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Cód.Grupo Fiscal :";
            // 
            // btnPesquisaDe
            // 
            this.btnPesquisaDe.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaDe.Image")));
            this.btnPesquisaDe.Location = new System.Drawing.Point(95, 42);
            this.btnPesquisaDe.Name = "btnPesquisaDe";
            this.btnPesquisaDe.Size = new System.Drawing.Size(28, 21);
            this.btnPesquisaDe.TabIndex = 3;
            this.btnPesquisaDe.Text = "...";
            this.btnPesquisaDe.UseVisualStyleBackColor = true;
            this.btnPesquisaDe.Click += new System.EventHandler(this.btnPesquisaDe_Click);
            // 
            // txtNrParcelas
            // 
            this.txtNrParcelas.AsDateTime = new System.DateTime(2009, 8, 7, 9, 53, 10, 984);
            this.txtNrParcelas.AsDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNrParcelas.AutoFormat = false;
            this.txtNrParcelas.AutoTypeValue = Draberix.Controls.enmAutoTypeValue.Integer;
            this.txtNrParcelas.DestacaValorNegativo = false;
            this.txtNrParcelas.Location = new System.Drawing.Point(15, 89);
            this.txtNrParcelas.Name = "txtNrParcelas";
            this.txtNrParcelas.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtNrParcelas.Size = new System.Drawing.Size(108, 20);
            this.txtNrParcelas.TabIndex = 7;
            this.txtNrParcelas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNrParcelas.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Parcelas";
            // 
            // btnPesquisaAte
            // 
            this.btnPesquisaAte.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaAte.Image")));
            this.btnPesquisaAte.Location = new System.Drawing.Point(209, 42);
            this.btnPesquisaAte.Name = "btnPesquisaAte";
            this.btnPesquisaAte.Size = new System.Drawing.Size(28, 21);
            this.btnPesquisaAte.TabIndex = 5;
            this.btnPesquisaAte.Text = "...";
            this.btnPesquisaAte.UseVisualStyleBackColor = true;
            this.btnPesquisaAte.Click += new System.EventHandler(this.btnPesquisaAte_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(43, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(139, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "de                                   ate";
            // 
            // txtCodGrupFiscalAte
            // 
            this.txtCodGrupFiscalAte.AsDateTime = new System.DateTime(2009, 8, 7, 9, 53, 10, 968);
            this.txtCodGrupFiscalAte.AsDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodGrupFiscalAte.DestacaValorNegativo = false;
            this.txtCodGrupFiscalAte.Location = new System.Drawing.Point(128, 43);
            this.txtCodGrupFiscalAte.Name = "txtCodGrupFiscalAte";
            this.txtCodGrupFiscalAte.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtCodGrupFiscalAte.Size = new System.Drawing.Size(80, 20);
            this.txtCodGrupFiscalAte.TabIndex = 4;
            this.txtCodGrupFiscalAte.UnSelectedColor = System.Drawing.SystemColors.Window;
            this.txtCodGrupFiscalAte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodGrupFiscalAte_KeyDown);
            this.txtCodGrupFiscalAte.Leave += new System.EventHandler(this.txtCodGrupFiscalAte_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSubstitutivo);
            this.groupBox1.Controls.Add(this.rbNormal);
            this.groupBox1.Location = new System.Drawing.Point(15, 114);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 46);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo do Arquivo";
            // 
            // rbNormal
            // 
            this.rbNormal.AutoSize = true;
            this.rbNormal.Checked = true;
            this.rbNormal.Location = new System.Drawing.Point(6, 19);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(58, 17);
            this.rbNormal.TabIndex = 0;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "Normal";
            this.rbNormal.UseVisualStyleBackColor = true;
            // 
            // rbSubstitutivo
            // 
            this.rbSubstitutivo.AutoSize = true;
            this.rbSubstitutivo.Location = new System.Drawing.Point(97, 19);
            this.rbSubstitutivo.Name = "rbSubstitutivo";
            this.rbSubstitutivo.Size = new System.Drawing.Size(79, 17);
            this.rbSubstitutivo.TabIndex = 1;
            this.rbSubstitutivo.TabStop = true;
            this.rbSubstitutivo.Text = "Retificação";
            this.rbSubstitutivo.UseVisualStyleBackColor = true;
            // 
            // frmPosicaoEstoque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 243);
            this.Name = "frmPosicaoEstoque";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Arquivo CAT44";
            this.TopMost = true;
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.tcEdit.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Draberix.Controls.kcmTextBox txtCodGrupFiscalDe;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtPicker;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnPesquisaDe;
        private System.Windows.Forms.Label label3;
        private Draberix.Controls.kcmTextBox txtNrParcelas;
        private System.Windows.Forms.Button btnPesquisaAte;
        private System.Windows.Forms.Label label4;
        private Draberix.Controls.kcmTextBox txtCodGrupFiscalAte;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSubstitutivo;
        private System.Windows.Forms.RadioButton rbNormal;
    }
}
