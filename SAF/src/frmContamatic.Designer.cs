namespace SAF
{
    partial class frmContamatic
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
            this.lblMes = new System.Windows.Forms.Label();
            this.cmbMes = new Draberix.Controls.kcmCombobox(this.components);
            this.chkEntradas = new System.Windows.Forms.CheckBox();
            this.chkSaidas = new System.Windows.Forms.CheckBox();
            this.tbGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcEdit)).BeginInit();
            this.tcEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.chkSaidas);
            this.tbGeneral.Controls.Add(this.chkEntradas);
            this.tbGeneral.Controls.Add(this.cmbMes);
            this.tbGeneral.Controls.Add(this.lblMes);
            this.tbGeneral.Size = new System.Drawing.Size(232, 94);
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(240, 120);
            this.tcEdit.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(160, 134);
            this.btnCancelar.TabIndex = 2;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(66, 134);
            this.btnConfirmar.TabIndex = 1;
            // 
            // lblMes
            // 
            this.lblMes.AutoSize = true;
            this.lblMes.Location = new System.Drawing.Point(6, 12);
            this.lblMes.Name = "lblMes";
            this.lblMes.Size = new System.Drawing.Size(27, 13);
            this.lblMes.TabIndex = 0;
            this.lblMes.Text = "Mês";
            // 
            // cmbMes
            // 
            this.cmbMes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMes.Location = new System.Drawing.Point(9, 28);
            this.cmbMes.Name = "cmbMes";
            this.cmbMes.SelectedColor = System.Drawing.SystemColors.Info;
            this.cmbMes.Size = new System.Drawing.Size(60, 21);
            this.cmbMes.TabIndex = 1;
            this.cmbMes.UnSelectedColor = System.Drawing.SystemColors.Window;
            // 
            // chkEntradas
            // 
            this.chkEntradas.AutoSize = true;
            this.chkEntradas.Checked = true;
            this.chkEntradas.Location = new System.Drawing.Point(9, 60);
            this.chkEntradas.Name = "chkEntradas";
            this.chkEntradas.Size = new System.Drawing.Size(68, 17);
            this.chkEntradas.TabIndex = 2;
            this.chkEntradas.Text = "Entradas";
            this.chkEntradas.UseVisualStyleBackColor = true;
            // 
            // chkSaidas
            // 
            this.chkSaidas.AutoSize = true;
            this.chkSaidas.Checked = true;
            this.chkSaidas.Location = new System.Drawing.Point(100, 60);
            this.chkSaidas.Name = "chkSaidas";
            this.chkSaidas.Size = new System.Drawing.Size(58, 17);
            this.chkSaidas.TabIndex = 3;
            this.chkSaidas.Text = "Saídas";
            this.chkSaidas.UseVisualStyleBackColor = true;
            // 
            // frmContamatic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 166);
            this.Name = "frmContamatic";
            this.Text = "Arquivo CONTMATIC";
            this.Load += new System.EventHandler(this.frmContamatic_Load);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcEdit)).EndInit();
            this.tcEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblMes;
        private Draberix.Controls.kcmCombobox cmbMes;
        private System.Windows.Forms.CheckBox chkEntradas;
        private System.Windows.Forms.CheckBox chkSaidas;
    }
}
