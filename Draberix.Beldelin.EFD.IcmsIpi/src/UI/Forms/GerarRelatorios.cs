/*
 * Collects a CNPJ and a date range, then has Relatorios generate the reports for that range. Both
 * constructors store the connection in the shared Globals.db, so later code in the process uses
 * the connection given here. The fields dataInicial and dataFinal mirror the two date pickers:
 * Load pushes valid field values into the pickers, and the ValueChanged and KeyDown handlers copy
 * picker values back. ToConfirm reads the fields, so the form must be loaded before confirmation.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Forms {
    using Draberix.Models;
    using Draberix.Beldelin.EFD.IcmsIpi;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Draberix.Beldelin.EFD.IcmsIpi.Services;
    using System.Data;
    using Draberix.Database;

    /// <summary>
    /// Chamada principal da tela de geração de relatórios.
    /// </summary>
    public class GerarRelatorios : mdlBaseEdit {
        /// <summary>
        /// Without a period, both dates start as the database server's current date-time.
        /// </summary>
        public GerarRelatorios(string CNPJ, DatabaseConnection db) {
            this.InitializeComponent();
            cnpj = CNPJ;
            Globals.db = db;
            DateTime dataServidor = Globals.db.DateTimeServer();
            dataInicial = dataServidor;
            dataFinal = dataServidor;
        }

        public GerarRelatorios(string CNPJ, DateTime dtInicial, DateTime dtFinal, DatabaseConnection db) {
            this.InitializeComponent();
            dataInicial = dtInicial;
            dataFinal = dtFinal;
            cnpj = CNPJ;
            Globals.db = db;
        }
        string cnpj = "";
        private System.ComponentModel.IContainer components = null;
        private DateTime dataInicial  ;
        private DateTime dataFinal   ;
        private Relatorios Relatorios;
        private System.Windows.Forms.Label lblDataFinal;
        private System.Windows.Forms.DateTimePicker dtpDataInicial;
        private System.Windows.Forms.DateTimePicker dtpDataFinal;
        private System.Windows.Forms.Label lblDataInicial;
        /// <summary>
        /// Inicializa os componentes da interface gráfica.
        /// </summary>
        private void GerarRelatorios_Load(object sender, EventArgs e) {
            /*Trata o evento do formulário de pesquisa avançada que ao não informar o campo retorna uma data inválida*/
            if (dataInicial.Date > Convert.ToDateTime("01/01/0001")) {
                // A default DateTime has the date 01/01/0001, so only a real date reaches the
                // picker. Otherwise the field takes the picker's own value, which is 2012-01-01 as
                // set in InitializeComponent.
                this.dtpDataInicial.Value = dataInicial;
            }
            else {
                dataInicial = this.dtpDataInicial.Value;
            }
            if (dataFinal.Date > Convert.ToDateTime("01/01/0001")) {
                this.dtpDataFinal.Value = dataFinal;
            }
            else {
                dataFinal = this.dtpDataFinal.Value;
            }
            dtpDataInicial.Select();
            dtpDataInicial.Focus();
        }

        private void dtpDataInicial_ValueChanged(object sender, EventArgs e) {
            dataInicial = this.dtpDataInicial.Value;
            // Raising the final picker's minimum to the initial date blocks picking a final date
            // earlier than the initial one.
            dtpDataFinal.MinDate = dtpDataInicial.Value;
        }

        private void dtpDataFinal_ValueChanged(object sender, EventArgs e) {
            dataFinal = this.dtpDataFinal.Value;
        }

        private void dtpDataInicial_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData.Equals(Keys.Enter)) {
                dtpDataFinal.Focus();
            }
            // The fields are refreshed on every key, not only on Enter, which just moves focus to
            // the next control.
            dataInicial = this.dtpDataInicial.Value;
            dtpDataFinal.MinDate = dtpDataInicial.Value;
            dtpDataFinal.Refresh();
        }

        private void dtpDataFinal_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData.Equals(Keys.Enter)) {
                btnConfirmar.Focus();
            }
            dataFinal = this.dtpDataFinal.Value;
        }

        /// <summary>
        /// Executa a rotina de confirmação do formulário.
        /// </summary>
        public override void ToConfirm() {
            try {
                // A new Relatorios is built on each confirmation from the current fields. If an
                // exception occurs, it is only logged, and neither base ToConfirm nor ToCancel
                // runs, so the form stays open.
                Relatorios = new Relatorios(cnpj, dataInicial, dataFinal, Globals.db);
                if (Relatorios.GerarRelatorio(true)) {
                    base.ToConfirm();
                }
                else {
                    base.ToCancel();
                }
            }
            catch (Exception ex) {
                Globals.gravaLog(ex);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tbGeneral, tcEdit and both buttons come from mdlBaseEdit; only their size, position and
        /// tab order are set here.
        /// </summary>
        private void InitializeComponent() {
            this.lblDataFinal = new System.Windows.Forms.Label();
            this.dtpDataInicial = new System.Windows.Forms.DateTimePicker();
            this.dtpDataFinal = new System.Windows.Forms.DateTimePicker();
            this.lblDataInicial = new System.Windows.Forms.Label();
            this.tbGeneral.SuspendLayout();
            this.tcEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.lblDataFinal);
            this.tbGeneral.Controls.Add(this.dtpDataInicial);
            this.tbGeneral.Controls.Add(this.dtpDataFinal);
            this.tbGeneral.Controls.Add(this.lblDataInicial);
            this.tbGeneral.Size = new System.Drawing.Size(357, 44);
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(365, 70);
            this.tcEdit.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(283, 82);
            this.btnCancelar.TabIndex = 2;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(189, 82);
            this.btnConfirmar.TabIndex = 1;
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Location = new System.Drawing.Point(185, 15);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Size = new System.Drawing.Size(58, 13);
            this.lblDataFinal.TabIndex = 2;
            this.lblDataFinal.Text = "Data Final:";
            // 
            // dtpDataInicial
            // 
            this.dtpDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataInicial.Location = new System.Drawing.Point(73, 12);
            this.dtpDataInicial.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dtpDataInicial.Name = "dtpDataInicial";
            this.dtpDataInicial.Size = new System.Drawing.Size(94, 20);
            this.dtpDataInicial.TabIndex = 1;
            this.dtpDataInicial.Value = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dtpDataInicial.ValueChanged += new System.EventHandler(this.dtpDataInicial_ValueChanged);
            this.dtpDataInicial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpDataInicial_KeyDown);
            // 
            // dtpDataFinal
            // 
            this.dtpDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataFinal.Location = new System.Drawing.Point(249, 11);
            this.dtpDataFinal.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dtpDataFinal.Name = "dtpDataFinal";
            this.dtpDataFinal.Size = new System.Drawing.Size(94, 20);
            this.dtpDataFinal.TabIndex = 3;
            this.dtpDataFinal.Value = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dtpDataFinal.ValueChanged += new System.EventHandler(this.dtpDataFinal_ValueChanged);
            this.dtpDataFinal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpDataFinal_KeyDown);
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Location = new System.Drawing.Point(6, 16);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Size = new System.Drawing.Size(63, 13);
            this.lblDataInicial.TabIndex = 0;
            this.lblDataInicial.Text = "Data Inicial:";
            // 
            // GerarRelatorios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 111);
            this.Name = "GerarRelatorios";
            this.Text = "Gerar Relatórios";
            this.Load += new System.EventHandler(this.GerarRelatorios_Load);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.tcEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
