namespace SAF
{
    partial class frmConfigContamatic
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigContamatic));
            this.lblApelido = new System.Windows.Forms.Label();
            this.txtApelido = new Draberix.Controls.kcmTextBox(this.components);
            this.chkContribuinte = new System.Windows.Forms.CheckBox();
            this.chkContabilidade = new System.Windows.Forms.CheckBox();
            this.lblDiretorioPadrao = new System.Windows.Forms.Label();
            this.txtDiretorioPadrao = new Draberix.Controls.kcmTextBox(this.components);
            this.btnDiretorioPadrao = new System.Windows.Forms.Button();
            this.tbGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcEdit)).BeginInit();
            this.tcEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.btnDiretorioPadrao);
            this.tbGeneral.Controls.Add(this.lblApelido);
            this.tbGeneral.Controls.Add(this.txtApelido);
            this.tbGeneral.Controls.Add(this.chkContribuinte);
            this.tbGeneral.Controls.Add(this.chkContabilidade);
            this.tbGeneral.Controls.Add(this.lblDiretorioPadrao);
            this.tbGeneral.Controls.Add(this.txtDiretorioPadrao);
            this.tbGeneral.Size = new System.Drawing.Size(468, 121);
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(476, 147);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(396, 158);
            this.btnCancelar.TabIndex = 4;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(302, 158);
            this.btnConfirmar.TabIndex = 3;
            // 
            // lblApelido
            // 
            this.lblApelido.AutoSize = true;
            this.lblApelido.Location = new System.Drawing.Point(3, 55);
            this.lblApelido.Name = "lblApelido";
            this.lblApelido.Size = new System.Drawing.Size(98, 13);
            this.lblApelido.TabIndex = 13;
            this.lblApelido.Text = "Apelido Contamatic";
            // 
            // txtApelido
            // 
            this.txtApelido.AsDateTime = new System.DateTime(2010, 3, 5, 9, 22, 18, 656);
            this.txtApelido.AsDecimal = ((decimal)(resources.GetObject("txtApelido.AsDecimal")));
            this.txtApelido.AsInt = ((int)(resources.GetObject("txtApelido.AsInt")));
            this.txtApelido.DestacaValorNegativo = true;
            this.txtApelido.Location = new System.Drawing.Point(107, 52);
            this.txtApelido.MaxLength = 20;
            this.txtApelido.Name = "txtApelido";
            this.txtApelido.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtApelido.Size = new System.Drawing.Size(201, 20);
            this.txtApelido.TabIndex = 2;
            this.txtApelido.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // chkContribuinte
            // 
            this.chkContribuinte.AutoSize = true;
            this.chkContribuinte.Location = new System.Drawing.Point(6, 101);
            this.chkContribuinte.Name = "chkContribuinte";
            this.chkContribuinte.Size = new System.Drawing.Size(82, 17);
            this.chkContribuinte.TabIndex = 4;
            this.chkContribuinte.Text = "Contribuinte";
            this.chkContribuinte.UseVisualStyleBackColor = true;
            this.chkContribuinte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkContribuinte_KeyDown);
            // 
            // chkContabilidade
            // 
            this.chkContabilidade.AutoSize = true;
            this.chkContabilidade.Location = new System.Drawing.Point(6, 78);
            this.chkContabilidade.Name = "chkContabilidade";
            this.chkContabilidade.Size = new System.Drawing.Size(171, 17);
            this.chkContabilidade.TabIndex = 3;
            this.chkContabilidade.Text = "Realiza contabilidade analítica";
            this.chkContabilidade.UseVisualStyleBackColor = true;
            this.chkContabilidade.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkContabilidade_KeyDown);
            // 
            // lblDiretorioPadrao
            // 
            this.lblDiretorioPadrao.AutoSize = true;
            this.lblDiretorioPadrao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiretorioPadrao.Location = new System.Drawing.Point(3, 8);
            this.lblDiretorioPadrao.Name = "lblDiretorioPadrao";
            this.lblDiretorioPadrao.Size = new System.Drawing.Size(143, 13);
            this.lblDiretorioPadrao.TabIndex = 7;
            this.lblDiretorioPadrao.Text = "Caminho Arquivo Contamatic";
            // 
            // txtDiretorioPadrao
            // 
            this.txtDiretorioPadrao.AsDateTime = new System.DateTime(2010, 3, 5, 9, 20, 34, 734);
            this.txtDiretorioPadrao.AsDecimal = ((decimal)(resources.GetObject("txtDiretorioPadrao.AsDecimal")));
            this.txtDiretorioPadrao.AsInt = ((int)(resources.GetObject("txtDiretorioPadrao.AsInt")));
            this.txtDiretorioPadrao.AutoSelectNextControl = false;
            this.txtDiretorioPadrao.DestacaValorNegativo = true;
            this.txtDiretorioPadrao.Location = new System.Drawing.Point(6, 24);
            this.txtDiretorioPadrao.MaxLength = 60;
            this.txtDiretorioPadrao.Name = "txtDiretorioPadrao";
            this.txtDiretorioPadrao.SelectedColor = System.Drawing.SystemColors.Info;
            this.txtDiretorioPadrao.Size = new System.Drawing.Size(424, 20);
            this.txtDiretorioPadrao.TabIndex = 0;
            this.txtDiretorioPadrao.UnSelectedColor = System.Drawing.SystemColors.Window;
            this.txtDiretorioPadrao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiretorioPadrao_KeyDown);
            this.txtDiretorioPadrao.Leave += new System.EventHandler(this.txtDiretorioPadrao_Leave);
            // 
            // btnDiretorioPadrao
            // 
            this.btnDiretorioPadrao.Image = ((System.Drawing.Image)(resources.GetObject("btnDiretorioPadrao.Image")));
            this.btnDiretorioPadrao.Location = new System.Drawing.Point(436, 21);
            this.btnDiretorioPadrao.Name = "btnDiretorioPadrao";
            this.btnDiretorioPadrao.Size = new System.Drawing.Size(26, 23);
            this.btnDiretorioPadrao.TabIndex = 1;
            this.btnDiretorioPadrao.UseVisualStyleBackColor = true;
            this.btnDiretorioPadrao.Click += new System.EventHandler(this.btnDiretorioPadrao_Click);
            // 
            // frmConfigContamatic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 187);
            this.Name = "frmConfigContamatic";
            this.Text = "Configuração - Contamatic";
            this.Load += new System.EventHandler(this.frmConfigContamatic_Load);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcEdit)).EndInit();
            this.tcEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblApelido;
        private Draberix.Controls.kcmTextBox txtApelido;
        private System.Windows.Forms.CheckBox chkContribuinte;
        private System.Windows.Forms.CheckBox chkContabilidade;
        private System.Windows.Forms.Label lblDiretorioPadrao;
        private Draberix.Controls.kcmTextBox txtDiretorioPadrao;
        private System.Windows.Forms.Button btnDiretorioPadrao;
    }
}
