/*
 * Windows Forms dialog that shows how many errors occurred, lists each message passed to
 * setErrorList, and closes from its button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace SAF
{
	public class frmErrorList : Form
	{
		private ListBox lstErros;
		private Label lblErros;
		private Button button1;
		private System.ComponentModel.IContainer components = null;
		public frmErrorList()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Clears earlier entries before adding, so a second call shows only the new list; the
		/// label's count replaces the generic designer text.
		/// </summary>
		public void setErrorList(List<string> ListaErros)
		{
			lblErros.Text = "Foram encontrados " + ListaErros.Count.ToString() + " erros no processamento";
			lstErros.Items.Clear();
			for (int i = 0; i < ListaErros.Count; i++)
			{
				lstErros.Items.Add(ListaErros[i]);
			}
		}
		private void button1_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.lstErros = new ListBox();
			this.lblErros = new Label();
			this.button1 = new Button();
			base.SuspendLayout();
			this.lstErros.FormattingEnabled = true;
			this.lstErros.Location = new System.Drawing.Point(12, 26);
			this.lstErros.Name = "lstErros";
			this.lstErros.Size = new System.Drawing.Size(440, 303);
			this.lstErros.TabIndex = 3;
			this.lblErros.AutoSize = true;
			this.lblErros.Location = new System.Drawing.Point(9, 10);
			this.lblErros.Name = "lblErros";
			this.lblErros.Size = new System.Drawing.Size(248, 13);
			this.lblErros.TabIndex = 2;
			this.lblErros.Text = "Foram encontrados alguns erros no processamento";
			this.button1.Location = new System.Drawing.Point(377, 333);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 4;
			this.button1.Text = "Sair";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(464, 368);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.lstErros);
			base.Controls.Add(this.lblErros);
			base.Name = "frmErrorList";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Lista de Erros";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
