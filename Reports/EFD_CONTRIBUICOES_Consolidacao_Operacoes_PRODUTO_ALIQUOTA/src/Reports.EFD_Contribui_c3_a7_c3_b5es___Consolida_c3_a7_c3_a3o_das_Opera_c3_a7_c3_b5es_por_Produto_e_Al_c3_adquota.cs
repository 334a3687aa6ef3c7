/*
 * Finishes building the report object graph and wires its parts together; it only links
 * components, it does not read data or render anything. It first finishes the Resumo page's
 * margins and watermark, then builds Form1, a criteria dialog with two date pickers, six From/To
 * text boxes, three checkboxes and OK/Cancel buttons. Next it sets Page and Parent on every
 * component, hooks the render events, registers the fifteen sum objects and fills each band's and
 * the form's Components collection. Last it sets the page list, declares the columns of the
 * Empresa and Operacoes data sources, adds the SQL connection and attaches each source's
 * Connecting handler.
 */
#region StiReport Designer generated code - do not modify
#pragma warning disable 1591

namespace Reports
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using Stimulsoft.Controls;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;
    
    
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Must run after the fields it touches (Resumo, the bands, the Text components, the
        /// Text*_Sum objects, Empresa, Operacoes) have been created, because it sets their
        /// properties without creating them. The first statement already dereferences this.Resumo,
        /// so a null field fails there with a NullReferenceException. Within the method, creation
        /// comes before linking: a control is created and configured first, and only later gets
        /// Page, Parent and a place in a Components collection.
        /// </summary>
        public void InitializeComponent2()
        {
            // StiMargins takes left, right, top and bottom in that order, so the page keeps 1 unit
            // on each side and 1.5 units above and below its printable area.
            this.Resumo.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1.5, 1.5);
            // The watermark object exists from here on but only takes effect once it is attached
            // to the page further down, where Resumo.Watermark is assigned.
            this.Resumo_Watermark = new Stimulsoft.Report.Components.StiWatermark();
            this.Resumo_Watermark.Font = new System.Drawing.Font("Arial", 100F);
            this.Resumo_Watermark.Image = null;
            // The brush colour is ARGB with alpha 50 out of 255 and black RGB. That is about 50 /
            // 255 ≈ 0.196, roughly 20 percent opacity, so any watermark text prints faint behind
            // the content.
            this.Resumo_Watermark.TextBrush = ((Stimulsoft.Base.Drawing.StiBrush)(new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))))));
            // Form1 is a dialog page. Its 232 by 440 pixel size holds a two-column layout: labels
            // at x 8 and inputs at x 112, both 96 wide, so the right edge lands at 208. The lowest
            // control, the label at y 400 with height 16, ends at 416, inside the form's height.
            this.Form1 = new Stimulsoft.Report.Dialogs.StiForm();
            this.Form1.BackColor = System.Drawing.SystemColors.Control;
            this.Form1.Guid = "1f2b1005defb420fa3bc5b736aa3f8c2";
            this.Form1.Location = new System.Drawing.Point(0, 0);
            this.Form1.Name = "Form1";
            this.Form1.Size = new System.Drawing.Size(232, 440);
            this.Form1.Text = "Informe os critérios";
            this.LabelControl3 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl3.BackColor = System.Drawing.SystemColors.Control;
            // ClientRectangle and the Location/Size pair carry the same numbers for each control.
            // When a control is moved or resized by hand, change both so they stay in step.
            this.LabelControl3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 8, 96, 24);
            this.LabelControl3.ForeColor = System.Drawing.Color.Black;
            this.LabelControl3.Guid = "c799640d3fdf41c693a512704a1629f9";
            this.LabelControl3.Location = new System.Drawing.Point(8, 8);
            this.LabelControl3.Name = "LabelControl3";
            this.LabelControl3.Size = new System.Drawing.Size(96, 24);
            this.LabelControl3.Text = "Data inicial :";
            this.LabelControl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // Rows are 32 pixels apart: 8, 40, 72, 104, 136, 168, 200 and 232. Each label sits on
            // the same y as the input it describes.
            this.LabelControl4 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl4.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 40, 96, 24);
            this.LabelControl4.ForeColor = System.Drawing.Color.Black;
            this.LabelControl4.Guid = "f007895b322441b2a4d799334f8f4b8f";
            this.LabelControl4.Location = new System.Drawing.Point(8, 40);
            this.LabelControl4.Name = "LabelControl4";
            this.LabelControl4.Size = new System.Drawing.Size(96, 24);
            this.LabelControl4.Text = "Data final :";
            this.LabelControl4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.LabelControl5 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl5.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(72, 400, 136, 16);
            this.LabelControl5.ForeColor = System.Drawing.Color.Black;
            this.LabelControl5.Guid = "27e9806d8c5242ac805c5de8d9aa3c86";
            this.LabelControl5.Location = new System.Drawing.Point(72, 400);
            this.LabelControl5.Name = "LabelControl5";
            this.LabelControl5.Size = new System.Drawing.Size(136, 16);
            this.LabelControl5.Text = "(c) DRABERIX Beldelin Report";
            this.LabelControl5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // The range labels here and below are shorter (16 high) than the date labels (24
            // high), but they keep the same 32-pixel row step.
            this.LabelControl1 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl1.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 72, 96, 16);
            this.LabelControl1.ForeColor = System.Drawing.Color.Black;
            this.LabelControl1.Guid = "2e08ef1df5634235a8c9fa32c5b36c46";
            this.LabelControl1.Location = new System.Drawing.Point(8, 72);
            this.LabelControl1.Name = "LabelControl1";
            this.LabelControl1.Size = new System.Drawing.Size(96, 16);
            this.LabelControl1.Text = "Gênero De:";
            this.LabelControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.LabelControl2 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl2.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 104, 96, 16);
            this.LabelControl2.ForeColor = System.Drawing.Color.Black;
            this.LabelControl2.Guid = "264ba20a6bf64ae99684858484f0a182";
            this.LabelControl2.Location = new System.Drawing.Point(8, 104);
            this.LabelControl2.Name = "LabelControl2";
            this.LabelControl2.Size = new System.Drawing.Size(96, 16);
            this.LabelControl2.Text = "Gênero Até:";
            this.LabelControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // Each label/text box pair shares one row y value. To insert a new row, every control
            // below it must shift by 32 pixels, and so must the form height.
            this.LabelControl66 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl66.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl66.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 136, 96, 16);
            this.LabelControl66.ForeColor = System.Drawing.Color.Black;
            this.LabelControl66.Guid = "b1203421b42043799bc38bf7c878a1d8";
            this.LabelControl66.Location = new System.Drawing.Point(8, 136);
            this.LabelControl66.Name = "LabelControl66";
            this.LabelControl66.Size = new System.Drawing.Size(96, 16);
            this.LabelControl66.Text = "Grupo De:";
            this.LabelControl66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.LabelControl77 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl77.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl77.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 168, 96, 16);
            this.LabelControl77.ForeColor = System.Drawing.Color.Black;
            this.LabelControl77.Guid = "df324575abb648e0b7b9c995d39a747f";
            this.LabelControl77.Location = new System.Drawing.Point(8, 168);
            this.LabelControl77.Name = "LabelControl77";
            this.LabelControl77.Size = new System.Drawing.Size(96, 16);
            this.LabelControl77.Text = "Grupo Até:";
            this.LabelControl77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.LabelControl6 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl6.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl6.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 200, 96, 16);
            this.LabelControl6.ForeColor = System.Drawing.Color.Black;
            this.LabelControl6.Guid = "1bbc81b1a314433680fef02d036524df";
            this.LabelControl6.Location = new System.Drawing.Point(8, 200);
            this.LabelControl6.Name = "LabelControl6";
            this.LabelControl6.Size = new System.Drawing.Size(96, 16);
            this.LabelControl6.Text = "SubGrupo De:";
            this.LabelControl6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.LabelControl7 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl7.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl7.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 232, 96, 16);
            this.LabelControl7.ForeColor = System.Drawing.Color.Black;
            this.LabelControl7.Guid = "28e67311c17e40ec9cfde20254da36cf";
            this.LabelControl7.Location = new System.Drawing.Point(8, 232);
            this.LabelControl7.Name = "LabelControl7";
            this.LabelControl7.Size = new System.Drawing.Size(96, 16);
            this.LabelControl7.Text = "SubGrupo Até:";
            this.LabelControl7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // Date pickers with Short format show only the date part. MinDate and MaxDate bound
            // what the user can pick. Value is a fixed literal, so the dialog opens on that date
            // and not on the current day.
            this.DataInicial = new Stimulsoft.Report.Dialogs.StiDateTimePickerControl();
            this.DataInicial.BackColor = System.Drawing.SystemColors.Window;
            this.DataInicial.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 8, 96, 20);
            this.DataInicial.ForeColor = System.Drawing.Color.Black;
            this.DataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DataInicial.Guid = "a8657b7c70ed48dfab2a613cbaab7fba";
            this.DataInicial.Location = new System.Drawing.Point(112, 8);
            this.DataInicial.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.DataInicial.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.DataInicial.Name = "DataInicial";
            this.DataInicial.Size = new System.Drawing.Size(96, 20);
            this.DataInicial.Value = new System.DateTime(2005, 12, 13, 0, 0, 0, 0);
            this.DataInicial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // DataFinal gets the same default Value as DataInicial, so the dialog opens with a
            // start and end on one single day until the user changes them.
            this.DataFinal = new Stimulsoft.Report.Dialogs.StiDateTimePickerControl();
            this.DataFinal.BackColor = System.Drawing.SystemColors.Window;
            this.DataFinal.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 40, 96, 20);
            this.DataFinal.ForeColor = System.Drawing.Color.Black;
            this.DataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DataFinal.Guid = "d2befbb2154d4b769cce6529a7042066";
            this.DataFinal.Location = new System.Drawing.Point(112, 40);
            this.DataFinal.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.DataFinal.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.DataFinal.Name = "DataFinal";
            this.DataFinal.Size = new System.Drawing.Size(96, 20);
            this.DataFinal.Value = new System.DateTime(2005, 12, 13, 0, 0, 0, 0);
            this.DataFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // The range boxes are text controls, so their values are strings. Anything that reads
            // them as numbers has to parse them, and a non-numeric entry reaches that code as-is.
            // GeneroDe defaults to "1", paired with GeneroAte's "999".
            this.GeneroDe = new Stimulsoft.Report.Dialogs.StiTextBoxControl();
            this.GeneroDe.BackColor = System.Drawing.SystemColors.Window;
            this.GeneroDe.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 72, 96, 20);
            this.GeneroDe.ForeColor = System.Drawing.Color.Black;
            this.GeneroDe.Guid = "70ca6b7cc69f452b8a1c4a962bf98e18";
            this.GeneroDe.Location = new System.Drawing.Point(112, 72);
            this.GeneroDe.Name = "GeneroDe";
            this.GeneroDe.Size = new System.Drawing.Size(96, 20);
            this.GeneroDe.Text = "1";
            this.GeneroDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.GeneroAte = new Stimulsoft.Report.Dialogs.StiTextBoxControl();
            this.GeneroAte.BackColor = System.Drawing.SystemColors.Window;
            this.GeneroAte.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 104, 96, 20);
            this.GeneroAte.ForeColor = System.Drawing.Color.Black;
            this.GeneroAte.Guid = "ae80bd8cf97e430db0316ab9ad66a480";
            this.GeneroAte.Location = new System.Drawing.Point(112, 104);
            this.GeneroAte.Name = "GeneroAte";
            this.GeneroAte.Size = new System.Drawing.Size(96, 20);
            this.GeneroAte.Text = "999";
            this.GeneroAte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // Grupo defaults are "1" to "9999". The upper bound has one digit more than the Gênero
            // upper bound.
            this.GrupoDe = new Stimulsoft.Report.Dialogs.StiTextBoxControl();
            this.GrupoDe.BackColor = System.Drawing.SystemColors.Window;
            this.GrupoDe.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 136, 96, 20);
            this.GrupoDe.ForeColor = System.Drawing.Color.Black;
            this.GrupoDe.Guid = "425769df4c694b53a78743156d4435de";
            this.GrupoDe.Location = new System.Drawing.Point(112, 136);
            this.GrupoDe.Name = "GrupoDe";
            this.GrupoDe.Size = new System.Drawing.Size(96, 20);
            this.GrupoDe.Text = "1";
            this.GrupoDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.GrupoAte = new Stimulsoft.Report.Dialogs.StiTextBoxControl();
            this.GrupoAte.BackColor = System.Drawing.SystemColors.Window;
            this.GrupoAte.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 168, 96, 20);
            this.GrupoAte.ForeColor = System.Drawing.Color.Black;
            this.GrupoAte.Guid = "9aacfca89ffd4bc499c7db1451faf4e6";
            this.GrupoAte.Location = new System.Drawing.Point(112, 168);
            this.GrupoAte.Name = "GrupoAte";
            this.GrupoAte.Size = new System.Drawing.Size(96, 20);
            this.GrupoAte.Text = "9999";
            this.GrupoAte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // Subgrupo starts at "0" while the other two From boxes start at "1", so a zero
            // subgroup value falls inside the default range.
            this.SubgrupoDe = new Stimulsoft.Report.Dialogs.StiTextBoxControl();
            this.SubgrupoDe.BackColor = System.Drawing.SystemColors.Window;
            this.SubgrupoDe.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 200, 96, 20);
            this.SubgrupoDe.ForeColor = System.Drawing.Color.Black;
            this.SubgrupoDe.Guid = "5b1872b35d2a41c38c56f3d7df2d4a33";
            this.SubgrupoDe.Location = new System.Drawing.Point(112, 200);
            this.SubgrupoDe.Name = "SubgrupoDe";
            this.SubgrupoDe.Size = new System.Drawing.Size(96, 20);
            this.SubgrupoDe.Text = "0";
            this.SubgrupoDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.SubgrupoAte = new Stimulsoft.Report.Dialogs.StiTextBoxControl();
            this.SubgrupoAte.BackColor = System.Drawing.SystemColors.Window;
            this.SubgrupoAte.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 232, 96, 20);
            this.SubgrupoAte.ForeColor = System.Drawing.Color.Black;
            this.SubgrupoAte.Guid = "5a90f3ec47344b419fa580b7a8482758";
            this.SubgrupoAte.Location = new System.Drawing.Point(112, 232);
            this.SubgrupoAte.Name = "SubgrupoAte";
            this.SubgrupoAte.Size = new System.Drawing.Size(96, 20);
            this.SubgrupoAte.Text = "9999";
            this.SubgrupoAte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // The group box sits at (8, 264) and is 200 by 88. The checkbox coordinates that
            // follow are relative to it, because each checkbox's Parent is set to GroupBoxControl1
            // further down.
            this.GroupBoxControl1 = new Stimulsoft.Report.Dialogs.StiGroupBoxControl();
            this.GroupBoxControl1.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxControl1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 264, 200, 88);
            this.GroupBoxControl1.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxControl1.Guid = "e7701a4792f847719f548d30243fc0b8";
            this.GroupBoxControl1.Location = new System.Drawing.Point(8, 264);
            this.GroupBoxControl1.Name = "GroupBoxControl1";
            this.GroupBoxControl1.Size = new System.Drawing.Size(200, 88);
            this.GroupBoxControl1.Text = "Exibição";
            // The three checkboxes stand at y 16, 36 and 56 inside the group box, each 24 high.
            // The last one ends at 80, within the box's 88-pixel height.
            this.chkEntrada = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            this.chkEntrada.BackColor = System.Drawing.SystemColors.Control;
            // All three checkboxes start checked, so a user who just presses OK keeps every option
            // on.
            this.chkEntrada.Checked = true;
            this.chkEntrada.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 16, 152, 24);
            this.chkEntrada.ForeColor = System.Drawing.Color.Black;
            this.chkEntrada.Guid = "ef456c3a1f3e4225bc723dc943b84d78";
            this.chkEntrada.Location = new System.Drawing.Point(8, 16);
            this.chkEntrada.Name = "chkEntrada";
            this.chkEntrada.Size = new System.Drawing.Size(152, 24);
            this.chkEntrada.Text = "Entradas de nota";
            this.chkEntrada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkEmissao = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            this.chkEmissao.BackColor = System.Drawing.SystemColors.Control;
            this.chkEmissao.Checked = true;
            this.chkEmissao.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 36, 152, 24);
            this.chkEmissao.ForeColor = System.Drawing.Color.Black;
            this.chkEmissao.Guid = "57cb58e902ba487e8957e077e3392524";
            this.chkEmissao.Location = new System.Drawing.Point(8, 36);
            this.chkEmissao.Name = "chkEmissao";
            this.chkEmissao.Size = new System.Drawing.Size(152, 24);
            this.chkEmissao.Text = "Emissões de nota";
            this.chkEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkCupons = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            this.chkCupons.BackColor = System.Drawing.SystemColors.Control;
            this.chkCupons.Checked = true;
            this.chkCupons.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 56, 152, 24);
            this.chkCupons.ForeColor = System.Drawing.Color.Black;
            this.chkCupons.Guid = "5be6524c81d54c1a93264137ada54444";
            this.chkCupons.Location = new System.Drawing.Point(8, 56);
            this.chkCupons.Name = "chkCupons";
            this.chkCupons.Size = new System.Drawing.Size(152, 24);
            this.chkCupons.Text = "Cupons Fiscais";
            this.chkCupons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // The group box font is set only after its children are configured. This order has no
            // effect on them, since each checkbox sets its own font.
            this.GroupBoxControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // The OK button has DialogResult.OK and also a Click handler, ButtonControl1_Click.
            // That method must exist in this class, or the event hookup does not compile.
            this.ButtonControl1 = new Stimulsoft.Report.Dialogs.StiButtonControl();
            this.ButtonControl1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 368, 96, 24);
            this.ButtonControl1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonControl1.ForeColor = System.Drawing.Color.Black;
            this.ButtonControl1.Guid = "c25e03299dab4fc29bac805c30e05643";
            this.ButtonControl1.Location = new System.Drawing.Point(8, 368);
            this.ButtonControl1.Name = "ButtonControl1";
            this.ButtonControl1.Size = new System.Drawing.Size(96, 24);
            // In WinForms captions the ampersand marks the mnemonic letter, so Alt+O presses OK
            // and Alt+C presses Cancelar. The ampersand itself is not drawn.
            this.ButtonControl1.Text = "&OK";
            this.ButtonControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ButtonControl1.Image = null;
            this.ButtonControl1.Click += new System.EventHandler(this.ButtonControl1_Click);
            this.ButtonControl2 = new Stimulsoft.Report.Dialogs.StiButtonControl();
            // Cancel = true makes this the form's cancel button, so pressing Esc acts like
            // clicking it. Its DialogResult.Cancel is the result the dialog returns.
            this.ButtonControl2.Cancel = true;
            this.ButtonControl2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 368, 96, 24);
            this.ButtonControl2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonControl2.ForeColor = System.Drawing.Color.Black;
            this.ButtonControl2.Guid = "d1d17c2485954ea7b6f8656b4cfe9d75";
            this.ButtonControl2.Location = new System.Drawing.Point(112, 368);
            this.ButtonControl2.Name = "ButtonControl2";
            this.ButtonControl2.Size = new System.Drawing.Size(96, 24);
            this.ButtonControl2.Text = "&Cancelar";
            this.ButtonControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ButtonControl2.Image = null;
            this.Form1.ExcelSheetValue = null;
            this.Form1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // One printer settings object is stored in its own field and also assigned to the
            // report's PrinterSettings. Both names then refer to the same instance, so a change
            // through either is seen through the other.
            this.EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota_PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();
            this.PrinterSettings = this.EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota_PrinterSettings;
            // A page's Page property points to the page itself, and Report links it back to this
            // report. Every component below then gets Page (the page it renders on) and Parent
            // (the container that holds it). These two can differ: a text box in a band has the
            // band as Parent but Resumo as Page.
            this.Resumo.Page = this.Resumo;
            this.Resumo.Report = this;
            this.Resumo.Watermark = this.Resumo_Watermark;
            // Page header children, Text93 through Text104 and Container3, are parented to
            // PageHeaderBand3. Text101 and Text102 do not appear among them.
            this.PageHeaderBand3.Page = this.Resumo;
            this.PageHeaderBand3.Parent = this.Resumo;
            this.Text104.Page = this.Resumo;
            this.Text104.Parent = this.PageHeaderBand3;
            this.Text93.Page = this.Resumo;
            this.Text93.Parent = this.PageHeaderBand3;
            this.Text94.Page = this.Resumo;
            this.Text94.Parent = this.PageHeaderBand3;
            this.Text95.Page = this.Resumo;
            this.Text95.Parent = this.PageHeaderBand3;
            this.Text96.Page = this.Resumo;
            this.Text96.Parent = this.PageHeaderBand3;
            this.Text97.Page = this.Resumo;
            this.Text97.Parent = this.PageHeaderBand3;
            this.Text98.Page = this.Resumo;
            this.Text98.Parent = this.PageHeaderBand3;
            this.Text99.Page = this.Resumo;
            this.Text99.Parent = this.PageHeaderBand3;
            this.Text100.Page = this.Resumo;
            this.Text100.Parent = this.PageHeaderBand3;
            this.Text103.Page = this.Resumo;
            this.Text103.Parent = this.PageHeaderBand3;
            this.Container3.Page = this.Resumo;
            this.Container3.Parent = this.PageHeaderBand3;
            this.PageFooterBand3.Page = this.Resumo;
            this.PageFooterBand3.Parent = this.Resumo;
            this.Text105.Page = this.Resumo;
            this.Text105.Parent = this.PageFooterBand3;
            // txtVersao shares the page footer with Text105. Both are listed again when the
            // footer's Components collection is filled.
            this.txtVersao.Page = this.Resumo;
            this.txtVersao.Parent = this.PageFooterBand3;
            // HeaderBand1, GroupHeaderBand2 and DataBand1 get Page and Parent here, but no
            // Components collection is filled for them in this method, so nothing is placed inside
            // them here.
            this.HeaderBand1.Page = this.Resumo;
            this.HeaderBand1.Parent = this.Resumo;
            this.GroupHeaderBand1.Page = this.Resumo;
            this.GroupHeaderBand1.Parent = this.Resumo;
            this.Text119.Page = this.Resumo;
            this.Text119.Parent = this.GroupHeaderBand1;
            this.GroupHeaderBand5.Page = this.Resumo;
            this.GroupHeaderBand5.Parent = this.Resumo;
            this.Text111.Page = this.Resumo;
            this.Text111.Parent = this.GroupHeaderBand5;
            this.Text114.Page = this.Resumo;
            this.Text114.Parent = this.GroupHeaderBand5;
            this.Text115.Page = this.Resumo;
            this.Text115.Parent = this.GroupHeaderBand5;
            this.Text116.Page = this.Resumo;
            this.Text116.Parent = this.GroupHeaderBand5;
            this.Text118.Page = this.Resumo;
            this.Text118.Parent = this.GroupHeaderBand5;
            this.Text1.Page = this.Resumo;
            this.Text1.Parent = this.GroupHeaderBand5;
            this.Text6.Page = this.Resumo;
            this.Text6.Parent = this.GroupHeaderBand5;
            this.Text7.Page = this.Resumo;
            this.Text7.Parent = this.GroupHeaderBand5;
            this.GroupHeaderBand2.Page = this.Resumo;
            this.GroupHeaderBand2.Parent = this.Resumo;
            this.DataBand1.Page = this.Resumo;
            this.DataBand1.Parent = this.Resumo;
            // Each group footer's text components are parented to that footer. The summed ones
            // (Text43 to Text47 here) have matching _Sum objects in the aggregate list further
            // down.
            this.GroupFooterBand1.Page = this.Resumo;
            this.GroupFooterBand1.Parent = this.Resumo;
            this.Text43.Page = this.Resumo;
            this.Text43.Parent = this.GroupFooterBand1;
            this.Text44.Page = this.Resumo;
            this.Text44.Parent = this.GroupFooterBand1;
            this.Text45.Page = this.Resumo;
            this.Text45.Parent = this.GroupFooterBand1;
            this.Text46.Page = this.Resumo;
            this.Text46.Parent = this.GroupFooterBand1;
            this.Text47.Page = this.Resumo;
            this.Text47.Parent = this.GroupFooterBand1;
            this.Text42.Page = this.Resumo;
            this.Text42.Parent = this.GroupFooterBand1;
            this.Text48.Page = this.Resumo;
            this.Text48.Parent = this.GroupFooterBand1;
            this.Text2.Page = this.Resumo;
            this.Text2.Parent = this.GroupFooterBand1;
            this.GroupFooterBand4.Page = this.Resumo;
            this.GroupFooterBand4.Parent = this.Resumo;
            this.Text130.Page = this.Resumo;
            this.Text130.Parent = this.GroupFooterBand4;
            this.Text131.Page = this.Resumo;
            this.Text131.Parent = this.GroupFooterBand4;
            this.Text132.Page = this.Resumo;
            this.Text132.Parent = this.GroupFooterBand4;
            this.Text133.Page = this.Resumo;
            this.Text133.Parent = this.GroupFooterBand4;
            this.Text134.Page = this.Resumo;
            this.Text134.Parent = this.GroupFooterBand4;
            this.Text3.Page = this.Resumo;
            this.Text3.Parent = this.GroupFooterBand4;
            this.Text4.Page = this.Resumo;
            this.Text4.Parent = this.GroupFooterBand4;
            this.GroupFooterBand5.Page = this.Resumo;
            this.GroupFooterBand5.Parent = this.Resumo;
            this.Text135.Page = this.Resumo;
            this.Text135.Parent = this.GroupFooterBand5;
            this.Text8.Page = this.Resumo;
            this.Text8.Parent = this.GroupFooterBand5;
            this.Text9.Page = this.Resumo;
            this.Text9.Parent = this.GroupFooterBand5;
            this.Text10.Page = this.Resumo;
            this.Text10.Parent = this.GroupFooterBand5;
            this.Text11.Page = this.Resumo;
            this.Text11.Parent = this.GroupFooterBand5;
            this.Text12.Page = this.Resumo;
            this.Text12.Parent = this.GroupFooterBand5;
            // The dialog page gets the same self-reference and report link as Resumo. Its controls
            // then take Form1 as Page.
            this.Form1.Page = this.Form1;
            this.Form1.Report = this;
            this.LabelControl3.Page = this.Form1;
            this.LabelControl3.Parent = this.Form1;
            this.LabelControl4.Page = this.Form1;
            this.LabelControl4.Parent = this.Form1;
            this.LabelControl5.Page = this.Form1;
            this.LabelControl5.Parent = this.Form1;
            this.LabelControl1.Page = this.Form1;
            this.LabelControl1.Parent = this.Form1;
            this.LabelControl2.Page = this.Form1;
            this.LabelControl2.Parent = this.Form1;
            this.LabelControl66.Page = this.Form1;
            this.LabelControl66.Parent = this.Form1;
            this.LabelControl77.Page = this.Form1;
            this.LabelControl77.Parent = this.Form1;
            this.LabelControl6.Page = this.Form1;
            this.LabelControl6.Parent = this.Form1;
            this.LabelControl7.Page = this.Form1;
            this.LabelControl7.Parent = this.Form1;
            this.DataInicial.Page = this.Form1;
            this.DataInicial.Parent = this.Form1;
            this.DataFinal.Page = this.Form1;
            this.DataFinal.Parent = this.Form1;
            this.GeneroDe.Page = this.Form1;
            this.GeneroDe.Parent = this.Form1;
            this.GeneroAte.Page = this.Form1;
            this.GeneroAte.Parent = this.Form1;
            this.GrupoDe.Page = this.Form1;
            this.GrupoDe.Parent = this.Form1;
            this.GrupoAte.Page = this.Form1;
            this.GrupoAte.Parent = this.Form1;
            this.SubgrupoDe.Page = this.Form1;
            this.SubgrupoDe.Parent = this.Form1;
            this.SubgrupoAte.Page = this.Form1;
            this.SubgrupoAte.Parent = this.Form1;
            this.GroupBoxControl1.Page = this.Form1;
            this.GroupBoxControl1.Parent = this.Form1;
            // The checkboxes take Form1 as their Page but the group box as their Parent. That is
            // why their coordinates are measured from the group box corner and not from the
            // form's.
            this.chkEntrada.Page = this.Form1;
            this.chkEntrada.Parent = this.GroupBoxControl1;
            this.chkEmissao.Page = this.Form1;
            this.chkEmissao.Parent = this.GroupBoxControl1;
            this.chkCupons.Page = this.Form1;
            this.chkCupons.Parent = this.GroupBoxControl1;
            this.ButtonControl1.Page = this.Form1;
            this.ButtonControl1.Parent = this.Form1;
            this.ButtonControl2.Page = this.Form1;
            this.ButtonControl2.Parent = this.Form1;
            // Each of the three group headers gets BeginRender, EndRender and Rendering handlers.
            // The handler names use a double underscore, and all nine methods must exist in this
            // class with the EventHandler signature.
            this.GroupHeaderBand2.BeginRender += new System.EventHandler(this.GroupHeaderBand2__BeginRender);
            this.GroupHeaderBand2.EndRender += new System.EventHandler(this.GroupHeaderBand2__EndRender);
            this.GroupHeaderBand5.BeginRender += new System.EventHandler(this.GroupHeaderBand5__BeginRender);
            this.GroupHeaderBand5.EndRender += new System.EventHandler(this.GroupHeaderBand5__EndRender);
            this.GroupHeaderBand1.BeginRender += new System.EventHandler(this.GroupHeaderBand1__BeginRender);
            this.GroupHeaderBand1.EndRender += new System.EventHandler(this.GroupHeaderBand1__EndRender);
            this.GroupHeaderBand2.Rendering += new System.EventHandler(this.GroupHeaderBand2__Rendering);
            this.GroupHeaderBand5.Rendering += new System.EventHandler(this.GroupHeaderBand5__Rendering);
            this.GroupHeaderBand1.Rendering += new System.EventHandler(this.GroupHeaderBand1__Rendering);
            // The report-level EndRender handler is attached to the report itself, not to a band.
            this.EndRender += new System.EventHandler(this.EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_AlíquotaWordsToEnd__EndRender);
            // Fifteen sum objects, five per summing group footer: Text43 to Text47 for
            // GroupFooterBand1, Text130 to Text134 for GroupFooterBand4, and Text8 to Text12 for
            // GroupFooterBand5. The other footer texts (Text42, Text48, Text2, Text3, Text4,
            // Text135) have no entry.
            this.AggregateFunctions = new object[] {
        this.Text43_Sum,
        this.Text44_Sum,
        this.Text45_Sum,
        this.Text46_Sum,
        this.Text47_Sum,
        this.Text130_Sum,
        this.Text131_Sum,
        this.Text132_Sum,
        this.Text133_Sum,
        this.Text134_Sum,
        this.Text8_Sum,
        this.Text9_Sum,
        this.Text10_Sum,
        this.Text11_Sum,
        this.Text12_Sum};
            // Clearing before AddRange leaves the collection holding exactly these components, in
            // this order, even if the method runs twice. Without the Clear, a second call would
            // add each component again.
            this.PageHeaderBand3.Components.Clear();
            this.PageHeaderBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text104,
            this.Text93,
            this.Text94,
            this.Text95,
            this.Text96,
            this.Text97,
            this.Text98,
            this.Text99,
            this.Text100,
            this.Text103,
            this.Container3});
            // The page footer holds only Text105 and txtVersao.
            this.PageFooterBand3.Components.Clear();
            this.PageFooterBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text105,
            this.txtVersao});
            // GroupHeaderBand1 holds a single text, Text119.
            this.GroupHeaderBand1.Components.Clear();
            this.GroupHeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text119});
            // GroupHeaderBand5 holds eight texts: Text111, Text114, Text115, Text116, Text118,
            // Text1, Text6 and Text7. It has the most components of any band filled here.
            this.GroupHeaderBand5.Components.Clear();
            this.GroupHeaderBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text111,
            this.Text114,
            this.Text115,
            this.Text116,
            this.Text118,
            this.Text1,
            this.Text6,
            this.Text7});
            // GroupFooterBand1 holds its five summed texts plus Text42, Text48 and Text2, for
            // eight components.
            this.GroupFooterBand1.Components.Clear();
            this.GroupFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text43,
            this.Text44,
            this.Text45,
            this.Text46,
            this.Text47,
            this.Text42,
            this.Text48,
            this.Text2});
            // GroupFooterBand4 holds its five summed texts plus Text3 and Text4, for seven
            // components.
            this.GroupFooterBand4.Components.Clear();
            this.GroupFooterBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text130,
            this.Text131,
            this.Text132,
            this.Text133,
            this.Text134,
            this.Text3,
            this.Text4});
            // GroupFooterBand5 holds Text135 and its five summed texts, for six components.
            this.GroupFooterBand5.Components.Clear();
            this.GroupFooterBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text135,
            this.Text8,
            this.Text9,
            this.Text10,
            this.Text11,
            this.Text12});
            // The band order sets the report structure. The group headers are listed as 1, then 5,
            // then 2 before DataBand1, so GroupHeaderBand1 is the outermost group and
            // GroupHeaderBand2 the innermost. The footers follow the data band. Reordering this
            // array changes the nesting.
            this.Resumo.Components.Clear();
            this.Resumo.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand3,
            this.PageFooterBand3,
            this.HeaderBand1,
            this.GroupHeaderBand1,
            this.GroupHeaderBand5,
            this.GroupHeaderBand2,
            this.DataBand1,
            this.GroupFooterBand1,
            this.GroupFooterBand4,
            this.GroupFooterBand5});
            // The group box's own collection holds the three checkboxes; they are not listed
            // directly in Form1's collection.
            this.GroupBoxControl1.Components.Clear();
            this.GroupBoxControl1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.chkEntrada,
            this.chkEmissao,
            this.chkCupons});
            // Form1's collection holds twenty direct controls: nine labels, two date pickers, six
            // text boxes, the group box and two buttons. The checkboxes are reached through the
            // group box.
            this.Form1.Components.Clear();
            this.Form1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.LabelControl3,
            this.LabelControl4,
            this.LabelControl5,
            this.LabelControl1,
            this.LabelControl2,
            this.LabelControl66,
            this.LabelControl77,
            this.LabelControl6,
            this.LabelControl7,
            this.DataInicial,
            this.DataFinal,
            this.GeneroDe,
            this.GeneroAte,
            this.GrupoDe,
            this.GrupoAte,
            this.SubgrupoDe,
            this.SubgrupoAte,
            this.GroupBoxControl1,
            this.ButtonControl1,
            this.ButtonControl2});
            // Clear leaves exactly two pages: the Resumo report page first, then the Form1 dialog.
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
            this.Resumo,
            this.Form1});
            // Each column passes the same string as its source name, name and alias. That string
            // has to match the field name the query returns, and it is the name report expressions
            // use. The four Empresa columns are all strings.
            this.Empresa.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODLOJA", "CODLOJA", "CODLOJA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAOSOCIAL", "RAZAOSOCIAL", "RAZAOSOCIAL", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ", "CNPJ", "CNPJ", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string))});
            // Adding Empresa to DataSources makes it reachable by name from report expressions and
            // from its Connecting event.
            this.DataSources.Add(this.Empresa);
            // Thirteen Operacoes columns. CODPROD is int, the texts are strings, and the aliquota,
            // base, value and total columns are decimal. Decimal is base-10, so summing amounts
            // like 0.10 many times does not pick up the binary rounding error a double would.
            this.Operacoes.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODBARRA", "CODBARRA", "CODBARRA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEPIS", "BASEPIS", "BASEPIS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORPIS", "VALORPIS", "VALORPIS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASECOFINS", "BASECOFINS", "BASECOFINS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORCOFINS", "VALORCOFINS", "VALORCOFINS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL_ITEM", "TOTAL_ITEM", "TOTAL_ITEM", typeof(decimal))});
            // Operacoes is registered after its columns are declared, so it enters the dictionary
            // complete.
            this.DataSources.Add(this.Operacoes);
            // The connection is registered under the name the data sources expect. If the name
            // changes in one place and not the other, nothing connects. It holds no credentials:
            // the program hands the report its own connection.
            this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", @"Data Source=203.0.113.10;Initial Catalog=DbBeldelin_svn;Integrated Security=False", false));
            // The Connecting handlers are attached last, after both sources and the database
            // exist. They do not run here: each fires later, when its data source connects during
            // report processing, so at that point the dialog controls hold the user's entries
            // rather than the defaults set above.
            this.Empresa.Connecting += new System.EventHandler(this.GetEmpresa_SqlCommand);
            // Operacoes has its own Connecting handler, separate from the one for Empresa. Its
            // query can therefore be set or changed independently of the company source.
            this.Operacoes.Connecting += new System.EventHandler(this.GetOperacoes_SqlCommand);
        }
    }
}

#pragma warning restore 1591
#endregion
