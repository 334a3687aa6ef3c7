namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls {
    partial class ucSetaParaNULL {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlEtapas;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlEtapas = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(19, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(178, 13);
            this.lblTitulo.TabIndex = 27;
            this.lblTitulo.Text = "Realizando limpeza das informações";
            // 
            // pnlEtapas
            // 
            this.pnlEtapas.Location = new System.Drawing.Point(13, 28);
            this.pnlEtapas.Name = "pnlEtapas";
            this.pnlEtapas.Size = new System.Drawing.Size(409, 152);
            this.pnlEtapas.TabIndex = 28;
            // 
            // ucValidaInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlEtapas);
            this.Controls.Add(this.lblTitulo);
            this.Name = "ucValidaInfo";
            this.Size = new System.Drawing.Size(451, 288);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
