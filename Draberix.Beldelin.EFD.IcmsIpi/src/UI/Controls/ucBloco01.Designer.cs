namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls {
    partial class ucBloco0 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblTipoEscrituracao = new System.Windows.Forms.Label();
            this.lblIndicadorTipoAtiv = new System.Windows.Forms.Label();
            this.cmbTipoEscrituracao = new Draberix.Controls.kcmCombobox(this.components);
            this.cmbIndTipoAtiv = new Draberix.Controls.kcmCombobox(this.components);
            this.btnProsseguir = new System.Windows.Forms.Button();
            this.grpInventario = new System.Windows.Forms.GroupBox();
            this.cmbMotivoInventario = new Draberix.Controls.kcmCombobox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDatas = new System.Windows.Forms.ComboBox();
            this.chkInventario = new System.Windows.Forms.CheckBox();
            this.chkGerarReports = new System.Windows.Forms.CheckBox();
            this.chkGerarDipam = new System.Windows.Forms.CheckBox();
            this.txtCodIPM_ProdutorRural = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpInventario.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTipoEscrituracao
            // 
            this.lblTipoEscrituracao.AutoSize = true;
            this.lblTipoEscrituracao.Location = new System.Drawing.Point(13, 5);
            this.lblTipoEscrituracao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoEscrituracao.Name = "lblTipoEscrituracao";
            this.lblTipoEscrituracao.Size = new System.Drawing.Size(123, 17);
            this.lblTipoEscrituracao.TabIndex = 0;
            this.lblTipoEscrituracao.Text = "Tipo Escrituração:";
            // 
            // lblIndicadorTipoAtiv
            // 
            this.lblIndicadorTipoAtiv.AutoSize = true;
            this.lblIndicadorTipoAtiv.Location = new System.Drawing.Point(269, 5);
            this.lblIndicadorTipoAtiv.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIndicadorTipoAtiv.Name = "lblIndicadorTipoAtiv";
            this.lblIndicadorTipoAtiv.Size = new System.Drawing.Size(184, 17);
            this.lblIndicadorTipoAtiv.TabIndex = 2;
            this.lblIndicadorTipoAtiv.Text = "Indicador Tipo de Atividade:";
            // 
            // cmbTipoEscrituracao
            // 
            this.cmbTipoEscrituracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoEscrituracao.FormattingEnabled = true;
            this.cmbTipoEscrituracao.Items.AddRange(new object[] {
            "0 - Original",
            "1 - Substituto"});
            this.cmbTipoEscrituracao.Location = new System.Drawing.Point(17, 26);
            this.cmbTipoEscrituracao.Margin = new System.Windows.Forms.Padding(4);
            this.cmbTipoEscrituracao.Name = "cmbTipoEscrituracao";
            this.cmbTipoEscrituracao.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbTipoEscrituracao.Size = new System.Drawing.Size(173, 24);
            this.cmbTipoEscrituracao.TabIndex = 4;
            this.cmbTipoEscrituracao.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // cmbIndTipoAtiv
            // 
            this.cmbIndTipoAtiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndTipoAtiv.FormattingEnabled = true;
            this.cmbIndTipoAtiv.Items.AddRange(new object[] {
            "0 - Industrial ou equiparado a industrial",
            "1 - Outros"});
            this.cmbIndTipoAtiv.Location = new System.Drawing.Point(273, 26);
            this.cmbIndTipoAtiv.Margin = new System.Windows.Forms.Padding(4);
            this.cmbIndTipoAtiv.Name = "cmbIndTipoAtiv";
            this.cmbIndTipoAtiv.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbIndTipoAtiv.Size = new System.Drawing.Size(305, 24);
            this.cmbIndTipoAtiv.TabIndex = 6;
            this.cmbIndTipoAtiv.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // btnProsseguir
            // 
            this.btnProsseguir.BackColor = System.Drawing.SystemColors.Control;
            this.btnProsseguir.Location = new System.Drawing.Point(488, 283);
            this.btnProsseguir.Margin = new System.Windows.Forms.Padding(4);
            this.btnProsseguir.Name = "btnProsseguir";
            this.btnProsseguir.Size = new System.Drawing.Size(100, 28);
            this.btnProsseguir.TabIndex = 8;
            this.btnProsseguir.Text = "Continuar";
            this.btnProsseguir.UseVisualStyleBackColor = false;
            this.btnProsseguir.Click += new System.EventHandler(this.btnProsseguir_Click);
            // 
            // grpInventario
            // 
            this.grpInventario.Controls.Add(this.cmbMotivoInventario);
            this.grpInventario.Controls.Add(this.label2);
            this.grpInventario.Controls.Add(this.label1);
            this.grpInventario.Controls.Add(this.cmbDatas);
            this.grpInventario.Controls.Add(this.chkInventario);
            this.grpInventario.Location = new System.Drawing.Point(17, 59);
            this.grpInventario.Margin = new System.Windows.Forms.Padding(4);
            this.grpInventario.Name = "grpInventario";
            this.grpInventario.Padding = new System.Windows.Forms.Padding(4);
            this.grpInventario.Size = new System.Drawing.Size(571, 79);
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
            this.cmbMotivoInventario.Location = new System.Drawing.Point(256, 44);
            this.cmbMotivoInventario.Margin = new System.Windows.Forms.Padding(4);
            this.cmbMotivoInventario.Name = "cmbMotivoInventario";
            this.cmbMotivoInventario.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbMotivoInventario.Size = new System.Drawing.Size(305, 24);
            this.cmbMotivoInventario.TabIndex = 14;
            this.cmbMotivoInventario.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 23);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(241, 17);
            this.label2.TabIndex = 13;
            this.label2.Text = "Motivo da escrituração do inventário:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 17);
            this.label1.TabIndex = 12;
            this.label1.Text = "Data do inventário:";
            // 
            // cmbDatas
            // 
            this.cmbDatas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatas.FormattingEnabled = true;
            this.cmbDatas.Location = new System.Drawing.Point(13, 44);
            this.cmbDatas.Margin = new System.Windows.Forms.Padding(4);
            this.cmbDatas.Name = "cmbDatas";
            this.cmbDatas.Size = new System.Drawing.Size(160, 24);
            this.cmbDatas.TabIndex = 11;
            // 
            // chkInventario
            // 
            this.chkInventario.AutoSize = true;
            this.chkInventario.Location = new System.Drawing.Point(13, 0);
            this.chkInventario.Margin = new System.Windows.Forms.Padding(4);
            this.chkInventario.Name = "chkInventario";
            this.chkInventario.Size = new System.Drawing.Size(157, 21);
            this.chkInventario.TabIndex = 0;
            this.chkInventario.Text = "Escriturar inventário";
            this.chkInventario.UseVisualStyleBackColor = true;
            this.chkInventario.CheckedChanged += new System.EventHandler(this.chkInventario_CheckedChanged);
            // 
            // chkGerarReports
            // 
            this.chkGerarReports.AutoSize = true;
            this.chkGerarReports.Checked = true;
            this.chkGerarReports.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGerarReports.Location = new System.Drawing.Point(17, 145);
            this.chkGerarReports.Margin = new System.Windows.Forms.Padding(4);
            this.chkGerarReports.Name = "chkGerarReports";
            this.chkGerarReports.Size = new System.Drawing.Size(130, 21);
            this.chkGerarReports.TabIndex = 10;
            this.chkGerarReports.Text = "Gerar relatórios";
            this.chkGerarReports.UseVisualStyleBackColor = true;
            // 
            // chkGerarDipam
            // 
            this.chkGerarDipam.AutoSize = true;
            this.chkGerarDipam.Checked = true;
            this.chkGerarDipam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGerarDipam.Location = new System.Drawing.Point(7, 28);
            this.chkGerarDipam.Margin = new System.Windows.Forms.Padding(4);
            this.chkGerarDipam.Name = "chkGerarDipam";
            this.chkGerarDipam.Size = new System.Drawing.Size(365, 21);
            this.chkGerarDipam.TabIndex = 11;
            this.chkGerarDipam.Text = "NFe de emissão própria de entrada de produtor rural";
            this.chkGerarDipam.UseVisualStyleBackColor = true;
            // 
            // txtCodIPM_ProdutorRural
            // 
            this.txtCodIPM_ProdutorRural.Location = new System.Drawing.Point(86, 56);
            this.txtCodIPM_ProdutorRural.Name = "txtCodIPM_ProdutorRural";
            this.txtCodIPM_ProdutorRural.Size = new System.Drawing.Size(286, 22);
            this.txtCodIPM_ProdutorRural.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkGerarDipam);
            this.groupBox1.Controls.Add(this.txtCodIPM_ProdutorRural);
            this.groupBox1.Location = new System.Drawing.Point(16, 173);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(389, 90);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Índice de Participação dos Municípios";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 59);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 14;
            this.label3.Text = "Código";
            // 
            // ucBloco0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkGerarReports);
            this.Controls.Add(this.grpInventario);
            this.Controls.Add(this.btnProsseguir);
            this.Controls.Add(this.cmbIndTipoAtiv);
            this.Controls.Add(this.cmbTipoEscrituracao);
            this.Controls.Add(this.lblIndicadorTipoAtiv);
            this.Controls.Add(this.lblTipoEscrituracao);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucBloco0";
            this.Size = new System.Drawing.Size(601, 322);
            this.Load += new System.EventHandler(this.ucBloco0_Load);
            this.grpInventario.ResumeLayout(false);
            this.grpInventario.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Draberix.Controls.kcmCombobox cmbTipoEscrituracao;
        private Draberix.Controls.kcmCombobox cmbIndTipoAtiv;
        private System.Windows.Forms.Button btnProsseguir;
        private System.Windows.Forms.Label lblTipoEscrituracao;
        private System.Windows.Forms.Label lblIndicadorTipoAtiv;
        private System.Windows.Forms.GroupBox grpInventario;
        private System.Windows.Forms.CheckBox chkInventario;
        private System.Windows.Forms.ComboBox cmbDatas;
        private System.Windows.Forms.Label label1;
        private Draberix.Controls.kcmCombobox cmbMotivoInventario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkGerarReports;
        private System.Windows.Forms.CheckBox chkGerarDipam;
        private System.Windows.Forms.TextBox txtCodIPM_ProdutorRural;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
    }
}
