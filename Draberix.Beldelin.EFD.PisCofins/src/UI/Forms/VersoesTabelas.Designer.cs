namespace Draberix.Beldelin.EFD.PisCofins.UI.Forms
{
    partial class VersoesTabelas
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvTabelas;
        private System.Windows.Forms.Panel pnlBotoes;
        private System.Windows.Forms.Button btnFechar;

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
            this.dgvTabelas = new System.Windows.Forms.DataGridView();
            this.pnlBotoes = new System.Windows.Forms.Panel();
            this.btnFechar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabelas)).BeginInit();
            this.pnlBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTabelas
            // 
            this.dgvTabelas.AllowUserToAddRows = false;
            this.dgvTabelas.AllowUserToDeleteRows = false;
            this.dgvTabelas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTabelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTabelas.Name = "dgvTabelas";
            this.dgvTabelas.ReadOnly = true;
            this.dgvTabelas.RowHeadersVisible = false;
            this.dgvTabelas.TabIndex = 0;
            // 
            // pnlBotoes
            // 
            this.pnlBotoes.Controls.Add(this.btnFechar);
            this.pnlBotoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotoes.Name = "pnlBotoes";
            this.pnlBotoes.Size = new System.Drawing.Size(440, 36);
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Location = new System.Drawing.Point(344, 6);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(88, 24);
            this.btnFechar.TabIndex = 1;
            this.btnFechar.Text = "Fechar";
            // 
            // VersoesTabelas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(440, 260);
            this.Controls.Add(this.dgvTabelas);
            this.Controls.Add(this.pnlBotoes);
            this.MinimizeBox = false;
            this.Name = "VersoesTabelas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Versões de tabelas de códigos";
            this.Load += new System.EventHandler(this.VersoesTabelas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabelas)).EndInit();
            this.pnlBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
