namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    partial class ucValidaInfo
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProgressInfo = new System.Windows.Forms.Label();
            this.lblStatusEtapa = new System.Windows.Forms.Label();
            this.btnAbrirRelatorio = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlEtapas = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProgressInfo
            // 
            this.lblProgressInfo.Location = new System.Drawing.Point(332, 185);
            this.lblProgressInfo.Name = "lblProgressInfo";
            this.lblProgressInfo.Size = new System.Drawing.Size(90, 15);
            this.lblProgressInfo.TabIndex = 24;
            this.lblProgressInfo.Text = "0 %";
            this.lblProgressInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatusEtapa
            // 
            this.lblStatusEtapa.Location = new System.Drawing.Point(10, 183);
            this.lblStatusEtapa.Name = "lblStatusEtapa";
            this.lblStatusEtapa.Size = new System.Drawing.Size(302, 18);
            this.lblStatusEtapa.TabIndex = 22;
            this.lblStatusEtapa.Text = "Etapa atual";
            this.lblStatusEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAbrirRelatorio
            // 
            this.btnAbrirRelatorio.BackColor = System.Drawing.SystemColors.Control;
            this.btnAbrirRelatorio.Enabled = false;
            this.btnAbrirRelatorio.Location = new System.Drawing.Point(308, 232);
            this.btnAbrirRelatorio.Name = "btnAbrirRelatorio";
            this.btnAbrirRelatorio.Size = new System.Drawing.Size(113, 23);
            this.btnAbrirRelatorio.TabIndex = 26;
            this.btnAbrirRelatorio.Text = "Exibir Relatório";
            this.btnAbrirRelatorio.UseVisualStyleBackColor = false;
            this.btnAbrirRelatorio.Click += new System.EventHandler(this.btnAbrirRelatorio_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(19, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(259, 13);
            this.lblTitulo.TabIndex = 27;
            this.lblTitulo.Text = "Realizando validação da integridade das informações";
            // 
            // pnlEtapas
            // 
            this.pnlEtapas.Location = new System.Drawing.Point(13, 28);
            this.pnlEtapas.Name = "pnlEtapas";
            this.pnlEtapas.Size = new System.Drawing.Size(409, 152);
            this.pnlEtapas.TabIndex = 28;
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Location = new System.Drawing.Point(19, 232);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(283, 53);
            this.lblInfo.TabIndex = 29;
            this.lblInfo.Text = "Não será possível continuar o processo de escrituração enquanto não forem corrigi" +
    "das as informações no sistema. \r\nClique na opção ao lado para visualizar os resu" +
    "ltados da validação.";
            // 
            // ucValidaInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pnlEtapas);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnAbrirRelatorio);
            this.Controls.Add(this.lblProgressInfo);
            this.Controls.Add(this.lblStatusEtapa);
            this.Name = "ucValidaInfo";
            this.Size = new System.Drawing.Size(451, 288);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblProgressInfo;
        private System.Windows.Forms.Label lblStatusEtapa;
        private System.Windows.Forms.Button btnAbrirRelatorio;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlEtapas;
        private System.Windows.Forms.Label lblInfo;
    }
}
