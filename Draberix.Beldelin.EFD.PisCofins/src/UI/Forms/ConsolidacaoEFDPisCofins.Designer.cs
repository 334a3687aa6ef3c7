namespace Draberix.Beldelin.EFD.PisCofins.UI.Forms
{
    partial class ConsolidacaoEFDPisCofins
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMatriz;
        private System.Windows.Forms.TextBox txtMatriz;
        private System.Windows.Forms.Button btnMatriz;
        private System.Windows.Forms.Label lblFiliais;
        private System.Windows.Forms.ListBox lstFiliais;
        private System.Windows.Forms.Button btnAdicionar;
        private System.Windows.Forms.Button btnRemover;
        private System.Windows.Forms.Label lblArquivo;
        private System.Windows.Forms.TextBox txtArquivo;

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
            this.lblMatriz = new System.Windows.Forms.Label();
            this.txtMatriz = new System.Windows.Forms.TextBox();
            this.btnMatriz = new System.Windows.Forms.Button();
            this.lblFiliais = new System.Windows.Forms.Label();
            this.lstFiliais = new System.Windows.Forms.ListBox();
            this.btnAdicionar = new System.Windows.Forms.Button();
            this.btnRemover = new System.Windows.Forms.Button();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.txtArquivo = new System.Windows.Forms.TextBox();
            this.tbGeneral.SuspendLayout();
            this.tcEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.lblMatriz);
            this.tbGeneral.Controls.Add(this.txtMatriz);
            this.tbGeneral.Controls.Add(this.btnMatriz);
            this.tbGeneral.Controls.Add(this.lblFiliais);
            this.tbGeneral.Controls.Add(this.lstFiliais);
            this.tbGeneral.Controls.Add(this.btnAdicionar);
            this.tbGeneral.Controls.Add(this.btnRemover);
            this.tbGeneral.Controls.Add(this.lblArquivo);
            this.tbGeneral.Controls.Add(this.txtArquivo);
            this.tbGeneral.Size = new System.Drawing.Size(552, 236);
            this.tbGeneral.Text = "Arquivos";
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(560, 262);
            this.tcEdit.TabIndex = 0;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(384, 276);
            this.btnConfirmar.TabIndex = 1;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(478, 276);
            this.btnCancelar.TabIndex = 2;
            // 
            // lblMatriz
            // 
            this.lblMatriz.AutoSize = true;
            this.lblMatriz.Location = new System.Drawing.Point(8, 12);
            this.lblMatriz.Name = "lblMatriz";
            this.lblMatriz.Text = "Arquivo da matriz:";
            // 
            // txtMatriz
            // 
            this.txtMatriz.Location = new System.Drawing.Point(8, 30);
            this.txtMatriz.Name = "txtMatriz";
            this.txtMatriz.ReadOnly = true;
            this.txtMatriz.Size = new System.Drawing.Size(500, 20);
            this.txtMatriz.TabIndex = 0;
            // 
            // btnMatriz
            // 
            this.btnMatriz.Location = new System.Drawing.Point(512, 28);
            this.btnMatriz.Name = "btnMatriz";
            this.btnMatriz.Size = new System.Drawing.Size(32, 23);
            this.btnMatriz.TabIndex = 1;
            this.btnMatriz.Text = "...";
            this.btnMatriz.Click += new System.EventHandler(this.btnMatriz_Click);
            // 
            // lblFiliais
            // 
            this.lblFiliais.AutoSize = true;
            this.lblFiliais.Location = new System.Drawing.Point(8, 60);
            this.lblFiliais.Name = "lblFiliais";
            this.lblFiliais.Text = "Arquivos das filiais:";
            // 
            // lstFiliais
            // 
            this.lstFiliais.HorizontalScrollbar = true;
            this.lstFiliais.Location = new System.Drawing.Point(8, 78);
            this.lstFiliais.Name = "lstFiliais";
            this.lstFiliais.Size = new System.Drawing.Size(440, 95);
            this.lstFiliais.TabIndex = 2;
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.Location = new System.Drawing.Point(456, 78);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(88, 23);
            this.btnAdicionar.TabIndex = 3;
            this.btnAdicionar.Text = "Adicionar";
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // btnRemover
            // 
            this.btnRemover.Location = new System.Drawing.Point(456, 108);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(88, 23);
            this.btnRemover.TabIndex = 4;
            this.btnRemover.Text = "Remover";
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // lblArquivo
            // 
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Location = new System.Drawing.Point(8, 186);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Text = "Arquivo consolidado:";
            // 
            // txtArquivo
            // 
            this.txtArquivo.Location = new System.Drawing.Point(8, 204);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.ReadOnly = true;
            this.txtArquivo.Size = new System.Drawing.Size(536, 20);
            this.txtArquivo.TabStop = false;
            // 
            // ConsolidacaoEFDPisCofins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 310);
            this.Name = "ConsolidacaoEFDPisCofins";
            this.Text = "Consolidar Arquivos Matriz e Filiais - EFD Contribuições";
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.tcEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
