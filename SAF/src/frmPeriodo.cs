/*
 * Period-selection dialog built on mdlBaseEdit. It holds two public date pickers, dtDe for the
 * start and dtAte for the end. Both sit on the inherited tbGeneral tab next to the inherited
 * confirm and cancel buttons. The pickers are public so code outside the form can read the chosen
 * dates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Draberix.Models;

namespace SAF
{
    public class frmPeriodo : mdlBaseEdit
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtAte;
        public System.Windows.Forms.DateTimePicker dtDe;
        private System.ComponentModel.IContainer components = null;

        public frmPeriodo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both pickers are reset to today on every load, replacing any value set before the form
        /// is shown: dtDe at its first moment and dtAte at its last second, so the dates picked
        /// keep those times and the period holds its first and last day whole.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            dtDe.Value = DateTime.Today;
            // Adding one day to midnight and removing one second gives 23:59:59 of the same day.
            dtAte.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// Disposes the designer container before the base form's own disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dtDe = new System.Windows.Forms.DateTimePicker();
            this.dtAte = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.tbGeneral.SuspendLayout();
            this.tcEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.dtAte);
            this.tbGeneral.Controls.Add(this.label2);
            this.tbGeneral.Controls.Add(this.dtDe);
            this.tbGeneral.Controls.Add(this.label1);
            this.tbGeneral.Size = new System.Drawing.Size(178, 130);
            // 
            // tcEdit
            // 
            this.tcEdit.Size = new System.Drawing.Size(186, 156);
            this.tcEdit.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(107, 169);
            this.btnCancelar.TabIndex = 2;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(13, 169);
            this.btnConfirmar.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dt. De:";
            // 
            // dtDe
            // 
            this.dtDe.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDe.Location = new System.Drawing.Point(29, 38);
            this.dtDe.Name = "dtDe";
            this.dtDe.Size = new System.Drawing.Size(122, 20);
            this.dtDe.TabIndex = 1;
            // 
            // dtAte
            // 
            this.dtAte.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtAte.Location = new System.Drawing.Point(29, 89);
            this.dtAte.Name = "dtAte";
            this.dtAte.Size = new System.Drawing.Size(122, 20);
            this.dtAte.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Dt. Ate:";
            // 
            // frmPeriodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(202, 198);
            this.Name = "frmPeriodo";
            this.Text = "Período";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.tcEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
