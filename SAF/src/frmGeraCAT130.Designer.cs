namespace SAF
{
    partial class frmGeraCAT130
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbTipoEstabelecimento = new Draberix.Controls.kcmCombobox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataReferencia = new System.Windows.Forms.DateTimePicker();
            this.txtNomeResponsavel = new Draberix.Controls.kcmTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPathArquivo = new Draberix.Controls.kcmTextBox(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.fldEscolhePasta = new System.Windows.Forms.FolderBrowserDialog();
            this.tbGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcEdit)).BeginInit();
            this.tcEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.button1);
            this.tbGeneral.Controls.Add(this.txtPathArquivo);
            this.tbGeneral.Controls.Add(this.txtNomeResponsavel);
            this.tbGeneral.Controls.Add(this.txtDataReferencia);
            this.tbGeneral.Controls.Add(this.label2);
            this.tbGeneral.Controls.Add(this.label4);
            this.tbGeneral.Controls.Add(this.label3);
            this.tbGeneral.Controls.Add(this.label1);
            this.tbGeneral.Controls.Add(this.cmbTipoEstabelecimento);
            this.tbGeneral.Size = new System.Drawing.Size(372, 235);
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(380, 261);
            this.tcEdit.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(296, 276);
            this.btnCancelar.TabIndex = 2;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(196, 276);
            this.btnConfirmar.TabIndex = 1;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // cmbTipoEstabelecimento
            // 
            this.cmbTipoEstabelecimento.FormattingEnabled = true;
            this.cmbTipoEstabelecimento.Items.AddRange(new object[] {
            "ESTABELECIMENTO FABRICANTE OU IMPORTADOR DE ECF",
            "EMPRESA INTERVENTORA CREDENCIADA",
            "CONTRIBUINTE USUÁRIO OU PROPRIETÁRIO DE ECF ",
            "ESTABELECIMENTO REVENDEDOR DE ECF"});
            this.cmbTipoEstabelecimento.Location = new System.Drawing.Point(19, 42);
            this.cmbTipoEstabelecimento.Name = "cmbTipoEstabelecimento";
            this.cmbTipoEstabelecimento.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbTipoEstabelecimento.Size = new System.Drawing.Size(333, 21);
            this.cmbTipoEstabelecimento.TabIndex = 1;
            this.cmbTipoEstabelecimento.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tipo Estabelecimento";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mês/Ano Referência";
            // 
            // txtDataReferencia
            // 
            this.txtDataReferencia.CustomFormat = "MM/yyyy";
            this.txtDataReferencia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDataReferencia.Location = new System.Drawing.Point(19, 93);
            this.txtDataReferencia.Name = "txtDataReferencia";
            this.txtDataReferencia.Size = new System.Drawing.Size(76, 20);
            this.txtDataReferencia.TabIndex = 3;
            // 
            // txtNomeResponsavel
            // 
            this.txtNomeResponsavel.AsDateTime = new System.DateTime(2009, 8, 7, 8, 59, 20, 593);
            this.txtNomeResponsavel.AsDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNomeResponsavel.DestacaValorNegativo = true;
            this.txtNomeResponsavel.Location = new System.Drawing.Point(19, 143);
            this.txtNomeResponsavel.MaxLength = 50;
            this.txtNomeResponsavel.Name = "txtNomeResponsavel";
            this.txtNomeResponsavel.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtNomeResponsavel.Size = new System.Drawing.Size(330, 20);
            this.txtNomeResponsavel.TabIndex = 5;
            this.txtNomeResponsavel.UnSelectedColor = System.Drawing.SystemColors.Window;
            this.txtNomeResponsavel.TextChanged += new System.EventHandler(this.kcmTextBox1_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Nome Responsável";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(174, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Caminho para gerar o arquivo";
            // 
            // txtPathArquivo
            // 
            this.txtPathArquivo.AsDateTime = new System.DateTime(2009, 8, 7, 8, 59, 20, 578);
            this.txtPathArquivo.AsDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPathArquivo.DestacaValorNegativo = true;
            this.txtPathArquivo.Location = new System.Drawing.Point(18, 192);
            this.txtPathArquivo.Name = "txtPathArquivo";
            this.txtPathArquivo.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtPathArquivo.Size = new System.Drawing.Size(282, 20);
            this.txtPathArquivo.TabIndex = 7;
            this.txtPathArquivo.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(310, 190);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(41, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmGeraCAT130
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 306);
            this.Name = "frmGeraCAT130";
            this.Text = "GERAR ARQUIVO CAT 130";
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcEdit)).EndInit();
            this.tcEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Draberix.Controls.kcmTextBox txtNomeResponsavel;
        private System.Windows.Forms.DateTimePicker txtDataReferencia;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Draberix.Controls.kcmCombobox cmbTipoEstabelecimento;
        private System.Windows.Forms.Button button1;
        private Draberix.Controls.kcmTextBox txtPathArquivo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FolderBrowserDialog fldEscolhePasta;
    }
}
