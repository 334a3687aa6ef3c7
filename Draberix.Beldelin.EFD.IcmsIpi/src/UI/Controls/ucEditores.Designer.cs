namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    partial class ucEditorPeriodo
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlPeriodo;
        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.DateTimePicker dtpInicial;
        private System.Windows.Forms.DateTimePicker dtpFinal;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView grdRegistros;
        private System.Windows.Forms.Panel pnlBotoes;
        private System.Windows.Forms.Button btnGravar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes
        private void InitializeComponent()
        {
            this.pnlPeriodo = new System.Windows.Forms.Panel();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.dtpInicial = new System.Windows.Forms.DateTimePicker();
            this.dtpFinal = new System.Windows.Forms.DateTimePicker();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.grdRegistros = new System.Windows.Forms.DataGridView();
            this.pnlBotoes = new System.Windows.Forms.Panel();
            this.btnGravar = new System.Windows.Forms.Button();
            this.pnlPeriodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRegistros)).BeginInit();
            this.pnlBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPeriodo
            // 
            this.pnlPeriodo.Controls.Add(this.lblPeriodo);
            this.pnlPeriodo.Controls.Add(this.dtpInicial);
            this.pnlPeriodo.Controls.Add(this.dtpFinal);
            this.pnlPeriodo.Controls.Add(this.btnPesquisar);
            this.pnlPeriodo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPeriodo.Name = "pnlPeriodo";
            this.pnlPeriodo.Size = new System.Drawing.Size(600, 36);
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Location = new System.Drawing.Point(6, 10);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Text = "Período:";
            // 
            // dtpInicial
            // 
            this.dtpInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicial.Location = new System.Drawing.Point(70, 6);
            this.dtpInicial.Name = "dtpInicial";
            this.dtpInicial.Size = new System.Drawing.Size(110, 22);
            // 
            // dtpFinal
            // 
            this.dtpFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFinal.Location = new System.Drawing.Point(190, 6);
            this.dtpFinal.Name = "dtpFinal";
            this.dtpFinal.Size = new System.Drawing.Size(110, 22);
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(310, 5);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(100, 25);
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // grdRegistros
            // 
            this.grdRegistros.AllowUserToAddRows = false;
            this.grdRegistros.AllowUserToDeleteRows = false;
            this.grdRegistros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRegistros.Name = "grdRegistros";
            this.grdRegistros.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdRegistros_DataError);
            // 
            // pnlBotoes
            // 
            this.pnlBotoes.Controls.Add(this.btnGravar);
            this.pnlBotoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotoes.Name = "pnlBotoes";
            this.pnlBotoes.Size = new System.Drawing.Size(600, 36);
            // 
            // btnGravar
            // 
            this.btnGravar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnGravar.Location = new System.Drawing.Point(494, 5);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(100, 25);
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // ucEditorPeriodo
            // 
            this.Controls.Add(this.grdRegistros);
            this.Controls.Add(this.pnlBotoes);
            this.Controls.Add(this.pnlPeriodo);
            this.Name = "ucEditorPeriodo";
            this.Size = new System.Drawing.Size(600, 400);
            this.pnlPeriodo.ResumeLayout(false);
            this.pnlPeriodo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRegistros)).EndInit();
            this.pnlBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
