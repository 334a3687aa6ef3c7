/*
 * Builds the last part of a Stimulsoft report's layout in code. It finishes the five-box totals
 * strip of GroupFooterBand10, sets the issued-invoice page's margins, watermark and BeforePrint
 * handler, and creates a dialog page with two date pickers, three check boxes and OK and Cancel
 * buttons. It then links every component to its page and parent, attaches render handlers to
 * twelve group headers and an EndRender handler to the report, and registers the sum objects as
 * the report's aggregates. Each band's Components list is rebuilt from scratch, the pages are
 * listed in render order, and the three data sources get typed columns, a SQL connection and
 * Connecting handlers. Bands, boxes and sum objects that this method uses without creating must
 * already be assigned before it runs, and each component is created before the lines that link it.
 */
namespace Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Resources;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Chart;
    using Stimulsoft.Report.Print;
    using System.Windows.Forms;
    
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos : Stimulsoft.Report.StiReport
    {
        #region " Designer generated code "
        
        /// <summary>
        /// Required designer method.- do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent4()
        {
            // The band itself is transparent; the gray fill comes from each box's own Gainsboro
            // brush, so any gap between boxes shows the page behind.
            GroupFooterBand10.Brush = new StiSolidBrush(Color.Transparent);
            // Text110 is created and styled here, but it joins GroupFooterBand10 only when its
            // Parent and the band's Components list are set further down. Until both of those are
            // in place it belongs to no page or band.
            this.Text110 = new Stimulsoft.Report.Components.StiText();
            // RectangleD takes left, top, width and height, measured from the parent band. This
            // box starts 14.4 in and 0.2 down, and is 3 wide and 0.4 tall, so it ends at 14.4 + 3
            // = 17.4, the right end of the strip. The other four boxes use the same top and
            // height, which keeps all five on one row.
            this.Text110.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(14.4, 0.2, 3, 0.4);
            // The Guid identifies this component within the report and must stay unique when boxes
            // are copied.
            this.Text110.Guid = "e6322db79dbb463f89fa07b6ab44d0d1";
            // With right alignment and zero margins, each amount's last character sits against the
            // box's right edge at 17.4. Amounts of different lengths therefore line up by their
            // final digits.
            this.Text110.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            // The Name repeats the field name, and the handler Text110__GetValue and the aggregate
            // Text110_Sum share the same stem. Renaming the box by hand here leaves those two
            // under the old spelling.
            this.Text110.Name = "Text110";
            // The text is produced at render time by this handler. Nothing set in the designer for
            // Text is used while the handler is attached.
            this.Text110.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text110__GetValue);
            // The Totals type marks the box as a totals field for the designer. The value still
            // comes from the GetValue handler attached above.
            this.Text110.Type = Stimulsoft.Report.Components.StiSystemTextType.Totals;
            // The text is centred in a box 0.4 tall. If the height is raised to 0.6, the figures
            // move down by half the added 0.2, that is 0.1, instead of staying at the top.
            this.Text110.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            // With StiBorderSides.None no line is drawn. The colour, width and style are kept only
            // so that turning a side on needs no further settings.
            this.Text110.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            // All five boxes share this Gainsboro fill and meet edge to edge from 1.4 to 17.4, so
            // the footer prints as one unbroken gray strip. A box given a different brush breaks
            // the strip.
            this.Text110.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Gainsboro);
            // Each of the five boxes gets its own bold 8-point font by a separate assignment. A
            // size or style change has to be repeated on every one of them, or the strip prints
            // uneven.
            this.Text110.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            // The box's own Interaction is cleared as well as the band's, so clicking the printed
            // total in a viewer triggers nothing at this level.
            this.Text110.Interaction = null;
            // Zero margins leave no padding inside the box. The full width of 3 is available to
            // the figures, and the right-aligned text touches 17.4.
            this.Text110.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            // TextBrush paints the characters and Brush paints the background behind them. Black
            // on the light gray fill keeps the totals legible.
            this.Text110.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            // This currency format uses two decimals, a comma as the decimal separator, a dot
            // between groups of three, the symbol "R$", and no local culture settings. The printed
            // amount is therefore the same on any machine. For example, 1234567.5 prints as "R$
            // 1.234.567,50", and -1234567.5 prints as "-R$ 1.234.567,50". A null value prints as a
            // single space.
            this.Text110.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            // Word wrap is off and trimming is None, so an amount wider than its box stays on one
            // line instead of growing the row.
            this.Text110.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Unlike its four neighbours, this box sets no TextFormat and has no Text111_Sum entry
            // in the aggregate list. Whatever Text111__GetValue returns is printed without the
            // currency pattern.
            this.Text111 = new Stimulsoft.Report.Components.StiText();
            // Text111 is the leftmost and widest box. It is 4 units wide, from 1.4 to 5.4, against
            // 3 units for each of the other four. The band area from 0 to 1.4 holds no box, so the
            // transparent band shows there.
            this.Text111.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(1.4, 0.2, 4, 0.4);
            this.Text111.Guid = "5eb396b854de40118d7c5bb7338d746c";
            // Right alignment with zero margins puts whatever Text111__GetValue returns against
            // the box's right edge at 5.4, where Text113 begins.
            this.Text111.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text111.Name = "Text111";
            this.Text111.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text111__GetValue);
            this.Text111.Type = Stimulsoft.Report.Components.StiSystemTextType.Totals;
            this.Text111.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text111.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            // Text111 has the same fill, border, font, margins and text options as the four
            // currency boxes. It differs from them only in its width, its position, its handler
            // and the lack of a TextFormat.
            this.Text111.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Gainsboro);
            this.Text111.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text111.Interaction = null;
            this.Text111.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text111.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text111.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Text112, Text113 and Text114 repeat Text110's settings line for line. Only the
            // rectangle, Guid, Name and GetValue handler change. A style change meant for the
            // whole strip has to be made in these four boxes and also in Text111.
            this.Text112 = new Stimulsoft.Report.Components.StiText();
            // The five boxes in this footer tile the band with no gap between them. Text111 spans
            // 1.4 to 5.4, Text113 spans 5.4 to 8.4, Text114 spans 8.4 to 11.4, Text112 spans 11.4
            // to 14.4, and Text110 spans 14.4 to 17.4. Widening any one of them means shifting
            // every box to its right, or they overlap.
            this.Text112.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(11.4, 0.2, 3, 0.4);
            this.Text112.Guid = "08c3d9e7fd89401bb4c3a1f8357638f9";
            this.Text112.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text112.Name = "Text112";
            // Text112__GetValue supplies this box's value. Because TextFormat is set below, a
            // numeric result is printed with the same currency pattern as Text110's.
            this.Text112.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text112__GetValue);
            this.Text112.Type = Stimulsoft.Report.Components.StiSystemTextType.Totals;
            this.Text112.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text112.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text112.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Gainsboro);
            this.Text112.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text112.Interaction = null;
            this.Text112.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text112.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text112.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            this.Text112.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.Text113 = new Stimulsoft.Report.Components.StiText();
            this.Text113.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(5.4, 0.2, 3, 0.4);
            this.Text113.Guid = "33a5c55674684719bf90ee2ac64a9da1";
            this.Text113.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text113.Name = "Text113";
            this.Text113.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text113__GetValue);
            this.Text113.Type = Stimulsoft.Report.Components.StiSystemTextType.Totals;
            this.Text113.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text113.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text113.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Gainsboro);
            this.Text113.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text113.Interaction = null;
            this.Text113.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text113.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text113.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            this.Text113.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.Text114 = new Stimulsoft.Report.Components.StiText();
            this.Text114.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8.4, 0.2, 3, 0.4);
            this.Text114.Guid = "524ce5afc7684d56b04d85af0016857b";
            this.Text114.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text114.Name = "Text114";
            this.Text114.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text114__GetValue);
            this.Text114.Type = Stimulsoft.Report.Components.StiSystemTextType.Totals;
            this.Text114.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text114.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text114.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Gainsboro);
            this.Text114.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.Text114.Interaction = null;
            this.Text114.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text114.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text114.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            this.Text114.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // A null Interaction leaves the band with no drill-down, sorting or bookmark behaviour
            // in the viewer.
            GroupFooterBand10.Interaction = null;
            // 
            // Emissao_de_Nota_Emissao_de_Nota
            // 
            this.Emissao_de_Nota.ExcelSheetValue = null;
            // As with GroupFooterBand10, the page's Interaction is cleared, so the viewer attaches
            // no click, bookmark or drill-down behaviour at page level.
            this.Emissao_de_Nota.Interaction = null;
            // These margins are left, right, top and bottom. The top and bottom are larger than
            // the sides by half a unit each.
            this.Emissao_de_Nota.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1.5D, 1.5D);
            // The watermark object is only configured here. It takes effect once it is assigned to
            // Emissao_de_Nota.Watermark further down; until then these settings belong to no page.
            this.Emissao_de_Nota_Watermark = new Stimulsoft.Report.Components.StiWatermark();
            // The 100-point font applies only to watermark text. This method assigns no text to
            // the watermark, so nothing is drawn from it unless text is assigned to it later.
            this.Emissao_de_Nota_Watermark.Font = new System.Drawing.Font("Arial", 100F);
            // A null Image means the watermark draws no picture, so text is its only possible
            // content.
            this.Emissao_de_Nota_Watermark.Image = null;
            // An alpha of 50 out of 255 draws watermark text at roughly 20% opacity in black, so
            // it stays readable under the data.
            this.Emissao_de_Nota_Watermark.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((System.Byte)(50)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
            // This handler runs before the issued-invoice page prints and can still change the
            // page or its bands at that point.
            this.Emissao_de_Nota.BeforePrint += new System.EventHandler(this.Emissao_de_Nota_BeforePrint);
            // 
            // Form1
            // 
            this.Form1 = new Stimulsoft.Report.Dialogs.StiForm();
            // SystemColors.Control follows the system colour scheme. The labels, group box and
            // check boxes use the same colour, so they blend into the dialog background under any
            // theme.
            this.Form1.BackColor = System.Drawing.SystemColors.Control;
            this.Form1.Guid = "1f2b1005defb420fa3bc5b736aa3f8c2";
            // Location (0, 0) is the form's own position. The control coordinates below are
            // measured inside the form, so moving the form does not require moving them.
            this.Form1.Location = new System.Drawing.Point(0, 0);
            this.Form1.Name = "Form1";
            // The controls reach x = 208 and y = 200, which leaves a 16-unit right margin. The
            // rest of the height goes to the caption bar and the bottom edge.
            this.Form1.Size = new System.Drawing.Size(224, 232);
            // The caption means "Enter the criteria" and appears in the dialog's title bar. It is
            // display text only.
            this.Form1.Text = "Informe os critérios";
            // 
            // DataInicial
            // 
            this.DataInicial = new Stimulsoft.Report.Dialogs.StiDateTimePickerControl();
            // Window is the system colour for editable fields, so the picker looks like an input
            // box against the form's Control background.
            this.DataInicial.BackColor = System.Drawing.SystemColors.Window;
            // ClientRectangle and Location carry the same position. If the picker is moved, both
            // must be changed to stay consistent.
            this.DataInicial.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 8, 96, 20);
            this.DataInicial.ForeColor = System.Drawing.Color.Black;
            // The Short format shows and edits only the date. The user never changes the time part
            // of Value, so it stays at whatever was last assigned.
            this.DataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DataInicial.Guid = "b3d3ebc0a5b849d0956d8e5c290111d9";
            this.DataInicial.Location = new System.Drawing.Point(112, 8);
            // These bounds are the widest range a WinForms DateTimePicker accepts. Narrowing them
            // is allowed, but setting Value outside whatever range is in force throws
            // ArgumentOutOfRangeException.
            this.DataInicial.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.DataInicial.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.DataInicial.Name = "DataInicial";
            // Size repeats the 96 by 20 of ClientRectangle. Like the position, the two copies are
            // kept equal and have to be changed together.
            this.DataInicial.Size = new System.Drawing.Size(96, 20);
            // Both pickers start on the same fixed day, so a form confirmed without changes
            // selects a single-day range. The time part starts at midnight.
            this.DataInicial.Value = new System.DateTime(2005, 12, 13, 0, 0, 0, 0);
            // Every dialog control gets its own 8-point font. The group box's and the form's fonts
            // are set separately near the end of the dialog setup.
            this.DataInicial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // 
            // DataFinal
            // 
            this.DataFinal = new Stimulsoft.Report.Dialogs.StiDateTimePickerControl();
            // DataFinal copies DataInicial but sits 32 units lower, at y = 40, on the same row as
            // the "Data final :" label. Every other setting, including the bounds and the starting
            // Value, is the same.
            this.DataFinal.BackColor = System.Drawing.SystemColors.Window;
            this.DataFinal.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 40, 96, 20);
            this.DataFinal.ForeColor = System.Drawing.Color.Black;
            this.DataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DataFinal.Guid = "4d33e18aa5a94bbeb6586090eb7a3c8e";
            this.DataFinal.Location = new System.Drawing.Point(112, 40);
            this.DataFinal.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.DataFinal.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.DataFinal.Name = "DataFinal";
            this.DataFinal.Size = new System.Drawing.Size(96, 20);
            // Keep the same MinDate and MaxDate on both pickers. Otherwise a start date may be
            // accepted that the end picker cannot represent.
            this.DataFinal.Value = new System.DateTime(2005, 12, 13, 0, 0, 0, 0);
            this.DataFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // 
            // ButtonControl1
            // 
            this.ButtonControl1 = new Stimulsoft.Report.Dialogs.StiButtonControl();
            // OK spans x = 8 to 104 and Cancelar spans x = 112 to 208, both from y = 152 to 176.
            // That leaves 8 units between the buttons and lines their edges up with the label and
            // picker columns above.
            this.ButtonControl1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 152, 96, 24);
            // DialogResult.OK closes the form with OK when this button is pressed. The Click
            // handler wired below runs as well, so anything it does happens before the form
            // reports its result.
            this.ButtonControl1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonControl1.ForeColor = System.Drawing.Color.Black;
            this.ButtonControl1.Guid = "046a1e8f65fe474ea7b2a8d0c788ffeb";
            this.ButtonControl1.Location = new System.Drawing.Point(8, 152);
            this.ButtonControl1.Name = "ButtonControl1";
            this.ButtonControl1.Size = new System.Drawing.Size(96, 24);
            // The ampersand makes the following letter an access key, so Alt+O presses OK and
            // Alt+C presses Cancelar. Two buttons on this form must not use the same letter.
            this.ButtonControl1.Text = "&OK";
            this.ButtonControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // No image is set, so the button shows its text only.
            this.ButtonControl1.Image = null;
            // ButtonControl1_Click is attached to the OK button only. Nothing in this method gives
            // the Cancel button a Click handler, so cancelling runs no handler of its own before
            // the form closes.
            this.ButtonControl1.Click += new System.EventHandler(this.ButtonControl1_Click);
            // 
            // ButtonControl2
            // 
            this.ButtonControl2 = new Stimulsoft.Report.Dialogs.StiButtonControl();
            // Cancel marks this as the form's cancel button, so pressing Esc has the same effect
            // as clicking it and returns DialogResult.Cancel.
            this.ButtonControl2.Cancel = true;
            this.ButtonControl2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112, 152, 96, 24);
            // Because DialogResult is Cancel, clicking this button closes the form with that
            // result even though it has no Click handler.
            this.ButtonControl2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonControl2.ForeColor = System.Drawing.Color.Black;
            this.ButtonControl2.Guid = "a07a2e2f5e5747adb03f6ea1a26c9511";
            this.ButtonControl2.Location = new System.Drawing.Point(112, 152);
            this.ButtonControl2.Name = "ButtonControl2";
            this.ButtonControl2.Size = new System.Drawing.Size(96, 24);
            this.ButtonControl2.Text = "&Cancelar";
            this.ButtonControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ButtonControl2.Image = null;
            // 
            // LabelControl3
            // 
            this.LabelControl3 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            // Each label sits left of the picker it names, on the same row. LabelControl3 is at y
            // = 8 beside DataInicial, and LabelControl4 is at y = 40 beside DataFinal. Labels span
            // x = 8 to 104 and pickers x = 112 to 208.
            this.LabelControl3.BackColor = System.Drawing.SystemColors.Control;
            // The label is 24 tall against the picker's 20. Both start at y = 8, so the label
            // reaches 4 units lower than the picker beside it.
            this.LabelControl3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 8, 96, 24);
            this.LabelControl3.ForeColor = System.Drawing.Color.Black;
            this.LabelControl3.Guid = "c799640d3fdf41c693a512704a1629f9";
            this.LabelControl3.Location = new System.Drawing.Point(8, 8);
            this.LabelControl3.Name = "LabelControl3";
            this.LabelControl3.Size = new System.Drawing.Size(96, 24);
            // The label text means "Start date" and is static. Nothing ties it to DataInicial, so
            // moving or renaming either one leaves the other unchanged.
            this.LabelControl3.Text = "Data inicial :";
            this.LabelControl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // 
            // LabelControl4
            // 
            this.LabelControl4 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl4.BackColor = System.Drawing.SystemColors.Control;
            // LabelControl4 sits 32 units below LabelControl3, the same step as between the two
            // pickers, so each label stays level with its picker.
            this.LabelControl4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 40, 96, 24);
            this.LabelControl4.ForeColor = System.Drawing.Color.Black;
            this.LabelControl4.Guid = "f007895b322441b2a4d799334f8f4b8f";
            this.LabelControl4.Location = new System.Drawing.Point(8, 40);
            this.LabelControl4.Name = "LabelControl4";
            this.LabelControl4.Size = new System.Drawing.Size(96, 24);
            // This label means "End date" and, like the first, has no link to the picker beside
            // it.
            this.LabelControl4.Text = "Data final :";
            this.LabelControl4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // 
            // LabelControl5
            // 
            this.LabelControl5 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            // LabelControl5 fills the strip below the buttons, from y = 184 to 200, and is the
            // lowest control on the form. Its text is static, and nothing in this method reads it.
            this.LabelControl5.BackColor = System.Drawing.SystemColors.Control;
            // This label starts at x = 72 so that its right edge, 72 + 136 = 208, lines up with
            // the right edge of the Cancel button.
            this.LabelControl5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(72, 184, 136, 16);
            this.LabelControl5.ForeColor = System.Drawing.Color.Black;
            this.LabelControl5.Guid = "27e9806d8c5242ac805c5de8d9aa3c86";
            this.LabelControl5.Location = new System.Drawing.Point(72, 184);
            this.LabelControl5.Name = "LabelControl5";
            this.LabelControl5.Size = new System.Drawing.Size(136, 16);
            this.LabelControl5.Text = "(c) DRABERIX Beldelin Report";
            this.LabelControl5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // 
            // GroupBoxControl1
            // 
            this.GroupBoxControl1 = new Stimulsoft.Report.Dialogs.StiGroupBoxControl();
            // The group box spans x = 8 to 208, the full width used by the label and picker rows
            // above, so its edges line up with theirs.
            this.GroupBoxControl1.BackColor = System.Drawing.SystemColors.Control;
            // The group box spans y = 72 to 144, which leaves 8 units before the buttons at y =
            // 152. The three check boxes at 16, 32 and 48 fit inside its height of 72.
            this.GroupBoxControl1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 72, 200, 72);
            this.GroupBoxControl1.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxControl1.Guid = "2b3d3807bdc74367bc4b90c62092bd39";
            this.GroupBoxControl1.Location = new System.Drawing.Point(8, 72);
            this.GroupBoxControl1.Name = "GroupBoxControl1";
            this.GroupBoxControl1.Size = new System.Drawing.Size(200, 72);
            // The caption means "Show". It labels the box only and does not change the check
            // boxes' values.
            this.GroupBoxControl1.Text = "Exibir";
            // 
            // chkEntrada
            // 
            this.chkEntrada = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            // The three check boxes are each 16 tall and start at y = 16, 32 and 48, so each one
            // ends where the next begins. The last ends at 64, 8 units short of the group box's
            // height of 72.
            this.chkEntrada.BackColor = System.Drawing.SystemColors.Control;
            // Both invoice kinds start selected, so confirming the form untouched includes
            // incoming and issued invoices alike.
            this.chkEntrada.Checked = true;
            this.chkEntrada.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 16, 112, 16);
            this.chkEntrada.ForeColor = System.Drawing.Color.Black;
            this.chkEntrada.Guid = "bccd7d3984a7436382e2b62adbfed01f";
            this.chkEntrada.Location = new System.Drawing.Point(8, 16);
            this.chkEntrada.Name = "chkEntrada";
            this.chkEntrada.Size = new System.Drawing.Size(112, 16);
            // The caption means "Incoming invoices" and is display text only.
            this.chkEntrada.Text = "Entradas de nota";
            this.chkEntrada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // 
            // chkEmissao
            // 
            this.chkEmissao = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            this.chkEmissao.BackColor = System.Drawing.SystemColors.Control;
            this.chkEmissao.Checked = true;
            this.chkEmissao.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 32, 112, 16);
            this.chkEmissao.ForeColor = System.Drawing.Color.Black;
            this.chkEmissao.Guid = "3dd759cc691a4112b5dd8b81385ce537";
            this.chkEmissao.Location = new System.Drawing.Point(8, 32);
            this.chkEmissao.Name = "chkEmissao";
            this.chkEmissao.Size = new System.Drawing.Size(112, 16);
            // The caption means "Issued invoices" and is display text only.
            this.chkEmissao.Text = "Emissões de nota";
            this.chkEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // 
            // chkItens
            // 
            this.chkItens = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            // chkItens does not set Checked, so item details start switched off.
            this.chkItens.BackColor = System.Drawing.SystemColors.Control;
            // At 104 wide, chkItens is 8 units narrower than the other two check boxes. All three
            // still start at x = 8 inside the group box.
            this.chkItens.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8, 48, 104, 16);
            this.chkItens.ForeColor = System.Drawing.Color.Black;
            this.chkItens.Guid = "12ece136b44244eba52f7822d8498b31";
            this.chkItens.Location = new System.Drawing.Point(8, 48);
            this.chkItens.Name = "chkItens";
            this.chkItens.Size = new System.Drawing.Size(104, 16);
            // The caption means "Show items" and is display text only.
            this.chkItens.Text = "Exibir itens";
            this.chkItens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // The group box, the form and each control all get the same 8-point font through
            // separate assignments. A font change has to be made in every one of them.
            this.GroupBoxControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.Form1.ExcelSheetValue = null;
            this.Form1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            // 
            // EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__UF_e_Documentos_PrinterSettings
            // 
            this.EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__UF_e_Documentos_PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();
            // The report's PrinterSettings is a fresh default object, so printer choice and copies
            // are left to the print dialog or the caller.
            this.PrinterSettings = EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__UF_e_Documentos_PrinterSettings;
            // 
            // Entrada_de_Nota_Entrada_de_Nota
            // 
            this.Entrada_de_Nota.Page = this.Entrada_de_Nota;
            // Each page's Page property points at the page itself, and its Report property points
            // at this report. Emissao_de_Nota and Form1 are linked the same way further down.
            this.Entrada_de_Nota.Report = this;
            // The incoming page takes Entrada_de_Nota_Watermark, a different object from the
            // issued page's watermark, so settings on one do not carry over to the other.
            this.Entrada_de_Nota.Watermark = this.Entrada_de_Nota_Watermark;
            // 
            // _____________________________Components_
            // 
            this.PageHeaderBand1.Page = this.Entrada_de_Nota;
            this.PageHeaderBand1.Parent = this.Entrada_de_Nota;
            // The nine text boxes, Container1 and Text4 all take PageHeaderBand1 as Parent, so
            // repositioning the band moves them together.
            this.Text14.Page = this.Entrada_de_Nota;
            this.Text14.Parent = this.PageHeaderBand1;
            this.Text15.Page = this.Entrada_de_Nota;
            this.Text15.Parent = this.PageHeaderBand1;
            this.Text16.Page = this.Entrada_de_Nota;
            this.Text16.Parent = this.PageHeaderBand1;
            this.Text17.Page = this.Entrada_de_Nota;
            this.Text17.Parent = this.PageHeaderBand1;
            this.Text23.Page = this.Entrada_de_Nota;
            this.Text23.Parent = this.PageHeaderBand1;
            this.Text26.Page = this.Entrada_de_Nota;
            this.Text26.Parent = this.PageHeaderBand1;
            this.Text27.Page = this.Entrada_de_Nota;
            this.Text27.Parent = this.PageHeaderBand1;
            this.Text28.Page = this.Entrada_de_Nota;
            this.Text28.Parent = this.PageHeaderBand1;
            this.Text29.Page = this.Entrada_de_Nota;
            this.Text29.Parent = this.PageHeaderBand1;
            this.Container1.Page = this.Entrada_de_Nota;
            this.Container1.Parent = this.PageHeaderBand1;
            this.Text4.Page = this.Entrada_de_Nota;
            this.Text4.Parent = this.PageHeaderBand1;
            // PageFooterBand2 belongs to the incoming page and PageFooterBand1 to the issued page,
            // so band numbers do not follow page order. The Page assignment, not the number, shows
            // which page a band is on.
            this.PageFooterBand2.Page = this.Entrada_de_Nota;
            this.PageFooterBand2.Parent = this.Entrada_de_Nota;
            this.Text30.Page = this.Entrada_de_Nota;
            this.Text30.Parent = this.PageFooterBand2;
            this.Text31.Page = this.Entrada_de_Nota;
            this.Text31.Parent = this.PageFooterBand2;
            // HeaderCfop, HeaderNota, DadosItens, FooterNota and FooterCfop all have the page
            // itself as Parent, not one another. How they nest as header, detail and footer comes
            // only from their order in the page's Components list further down.
            this.HeaderCfop.Page = this.Entrada_de_Nota;
            this.HeaderCfop.Parent = this.Entrada_de_Nota;
            this.Text1.Page = this.Entrada_de_Nota;
            this.Text1.Parent = this.HeaderCfop;
            this.HeaderNota.Page = this.Entrada_de_Nota;
            this.HeaderNota.Parent = this.Entrada_de_Nota;
            this.Text2.Page = this.Entrada_de_Nota;
            this.Text2.Parent = this.HeaderNota;
            this.Text3.Page = this.Entrada_de_Nota;
            this.Text3.Parent = this.HeaderNota;
            this.DadosItens.Page = this.Entrada_de_Nota;
            this.DadosItens.Parent = this.Entrada_de_Nota;
            this.Text9.Page = this.Entrada_de_Nota;
            this.Text9.Parent = this.DadosItens;
            this.Text88.Page = this.Entrada_de_Nota;
            this.Text88.Parent = this.DadosItens;
            this.Text90.Page = this.Entrada_de_Nota;
            this.Text90.Parent = this.DadosItens;
            this.Text91.Page = this.Entrada_de_Nota;
            this.Text91.Parent = this.DadosItens;
            this.Text92.Page = this.Entrada_de_Nota;
            this.Text92.Parent = this.DadosItens;
            this.FooterNota.Page = this.Entrada_de_Nota;
            this.FooterNota.Parent = this.Entrada_de_Nota;
            this.FooterCfop.Page = this.Entrada_de_Nota;
            this.FooterCfop.Parent = this.Entrada_de_Nota;
            // Text85 and Text71 sit in FooterCfop beside Container4. Of the two text boxes, only
            // Text85 has a sum object in the aggregate list.
            this.Text85.Page = this.Entrada_de_Nota;
            this.Text85.Parent = this.FooterCfop;
            this.Text71.Page = this.Entrada_de_Nota;
            this.Text71.Parent = this.FooterCfop;
            this.Container4.Page = this.Entrada_de_Nota;
            this.Container4.Parent = this.FooterCfop;
            this.HeaderBand1.Page = this.Entrada_de_Nota;
            this.HeaderBand1.Parent = this.Entrada_de_Nota;
            this.Text10.Page = this.Entrada_de_Nota;
            this.Text10.Parent = this.HeaderBand1;
            this.GroupHeaderBand5.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand5.Parent = this.Entrada_de_Nota;
            this.Text67.Page = this.Entrada_de_Nota;
            this.Text67.Parent = this.GroupHeaderBand5;
            this.Text68.Page = this.Entrada_de_Nota;
            this.Text68.Parent = this.GroupHeaderBand5;
            this.Text69.Page = this.Entrada_de_Nota;
            this.Text69.Parent = this.GroupHeaderBand5;
            this.Text70.Page = this.Entrada_de_Nota;
            this.Text70.Parent = this.GroupHeaderBand5;
            this.Text72.Page = this.Entrada_de_Nota;
            this.Text72.Parent = this.GroupHeaderBand5;
            this.Text73.Page = this.Entrada_de_Nota;
            this.Text73.Parent = this.GroupHeaderBand5;
            this.Text115.Page = this.Entrada_de_Nota;
            this.Text115.Parent = this.GroupHeaderBand5;
            this.GroupHeaderBand11.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand11.Parent = this.Entrada_de_Nota;
            this.GroupHeaderBand6.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand6.Parent = this.Entrada_de_Nota;
            // DataBand2 comes before DataBand1 in this page's band order despite its number, so
            // the chain built on DataBand2 prints before the chain built on DataBand1.
            this.DataBand2.Page = this.Entrada_de_Nota;
            this.DataBand2.Parent = this.Entrada_de_Nota;
            this.GroupFooterBand5.Page = this.Entrada_de_Nota;
            this.GroupFooterBand5.Parent = this.Entrada_de_Nota;
            this.Text7.Page = this.Entrada_de_Nota;
            this.Text7.Parent = this.GroupFooterBand5;
            this.Text8.Page = this.Entrada_de_Nota;
            this.Text8.Parent = this.GroupFooterBand5;
            this.Text11.Page = this.Entrada_de_Nota;
            this.Text11.Parent = this.GroupFooterBand5;
            this.Text12.Page = this.Entrada_de_Nota;
            this.Text12.Parent = this.GroupFooterBand5;
            this.Text102.Page = this.Entrada_de_Nota;
            this.Text102.Parent = this.GroupFooterBand5;
            this.Text116.Page = this.Entrada_de_Nota;
            this.Text116.Parent = this.GroupFooterBand5;
            this.GroupFooterBand8.Page = this.Entrada_de_Nota;
            this.GroupFooterBand8.Parent = this.Entrada_de_Nota;
            this.GroupFooterBand13.Page = this.Entrada_de_Nota;
            this.GroupFooterBand13.Parent = this.Entrada_de_Nota;
            this.Text127.Page = this.Entrada_de_Nota;
            this.Text127.Parent = this.GroupFooterBand13;
            this.Text128.Page = this.Entrada_de_Nota;
            this.Text128.Parent = this.GroupFooterBand13;
            this.Text129.Page = this.Entrada_de_Nota;
            this.Text129.Parent = this.GroupFooterBand13;
            this.Text130.Page = this.Entrada_de_Nota;
            this.Text130.Parent = this.GroupFooterBand13;
            this.Text131.Page = this.Entrada_de_Nota;
            this.Text131.Parent = this.GroupFooterBand13;
            // GroupHeaderBand1 opens the third chain directly, with no plain header band before
            // it. The second chain, by contrast, starts with HeaderBand1.
            this.GroupHeaderBand1.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand1.Parent = this.Entrada_de_Nota;
            this.Text19.Page = this.Entrada_de_Nota;
            this.Text19.Parent = this.GroupHeaderBand1;
            this.Text20.Page = this.Entrada_de_Nota;
            this.Text20.Parent = this.GroupHeaderBand1;
            this.Text21.Page = this.Entrada_de_Nota;
            this.Text21.Parent = this.GroupHeaderBand1;
            this.Text22.Page = this.Entrada_de_Nota;
            this.Text22.Parent = this.GroupHeaderBand1;
            this.Text74.Page = this.Entrada_de_Nota;
            this.Text74.Parent = this.GroupHeaderBand1;
            this.Text75.Page = this.Entrada_de_Nota;
            this.Text75.Parent = this.GroupHeaderBand1;
            this.Text62.Page = this.Entrada_de_Nota;
            this.Text62.Parent = this.GroupHeaderBand1;
            this.GroupHeaderBand12.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand12.Parent = this.Entrada_de_Nota;
            this.GroupHeaderBand2.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand2.Parent = this.Entrada_de_Nota;
            this.DataBand1.Page = this.Entrada_de_Nota;
            this.DataBand1.Parent = this.Entrada_de_Nota;
            this.GroupFooterBand2.Page = this.Entrada_de_Nota;
            this.GroupFooterBand2.Parent = this.Entrada_de_Nota;
            this.Text57.Page = this.Entrada_de_Nota;
            this.Text57.Parent = this.GroupFooterBand2;
            this.Text58.Page = this.Entrada_de_Nota;
            this.Text58.Parent = this.GroupFooterBand2;
            this.Text59.Page = this.Entrada_de_Nota;
            this.Text59.Parent = this.GroupFooterBand2;
            this.Text60.Page = this.Entrada_de_Nota;
            this.Text60.Parent = this.GroupFooterBand2;
            this.Text61.Page = this.Entrada_de_Nota;
            this.Text61.Parent = this.GroupFooterBand2;
            this.Text63.Page = this.Entrada_de_Nota;
            this.Text63.Parent = this.GroupFooterBand2;
            this.GroupFooterBand12.Page = this.Entrada_de_Nota;
            this.GroupFooterBand12.Parent = this.Entrada_de_Nota;
            this.Text122.Page = this.Entrada_de_Nota;
            this.Text122.Parent = this.GroupFooterBand12;
            this.Text123.Page = this.Entrada_de_Nota;
            this.Text123.Parent = this.GroupFooterBand12;
            this.Text124.Page = this.Entrada_de_Nota;
            this.Text124.Parent = this.GroupFooterBand12;
            this.Text125.Page = this.Entrada_de_Nota;
            this.Text125.Parent = this.GroupFooterBand12;
            this.Text126.Page = this.Entrada_de_Nota;
            this.Text126.Parent = this.GroupFooterBand12;
            this.GroupFooterBand14.Page = this.Entrada_de_Nota;
            this.GroupFooterBand14.Parent = this.Entrada_de_Nota;
            this.Text132.Page = this.Entrada_de_Nota;
            this.Text132.Parent = this.GroupFooterBand14;
            this.Text133.Page = this.Entrada_de_Nota;
            this.Text133.Parent = this.GroupFooterBand14;
            this.Text134.Page = this.Entrada_de_Nota;
            this.Text134.Parent = this.GroupFooterBand14;
            this.Text135.Page = this.Entrada_de_Nota;
            this.Text135.Parent = this.GroupFooterBand14;
            this.Text136.Page = this.Entrada_de_Nota;
            this.Text136.Parent = this.GroupFooterBand14;
            // 
            // _____________________________Components_
            // 
            this.Emissao_de_Nota.Page = this.Emissao_de_Nota;
            this.Emissao_de_Nota.Report = this;
            this.Emissao_de_Nota.Watermark = this.Emissao_de_Nota_Watermark;
            this.PageHeaderBand2.Page = this.Emissao_de_Nota;
            this.PageHeaderBand2.Parent = this.Emissao_de_Nota;
            this.Text6.Page = this.Emissao_de_Nota;
            this.Text6.Parent = this.PageHeaderBand2;
            this.Text13.Page = this.Emissao_de_Nota;
            this.Text13.Parent = this.PageHeaderBand2;
            this.Text18.Page = this.Emissao_de_Nota;
            this.Text18.Parent = this.PageHeaderBand2;
            this.Text25.Page = this.Emissao_de_Nota;
            this.Text25.Parent = this.PageHeaderBand2;
            this.Text32.Page = this.Emissao_de_Nota;
            this.Text32.Parent = this.PageHeaderBand2;
            this.Text33.Page = this.Emissao_de_Nota;
            this.Text33.Parent = this.PageHeaderBand2;
            this.Text34.Page = this.Emissao_de_Nota;
            this.Text34.Parent = this.PageHeaderBand2;
            this.Text35.Page = this.Emissao_de_Nota;
            this.Text35.Parent = this.PageHeaderBand2;
            this.Text37.Page = this.Emissao_de_Nota;
            this.Text37.Parent = this.PageHeaderBand2;
            this.Container2.Page = this.Emissao_de_Nota;
            this.Container2.Parent = this.PageHeaderBand2;
            this.Text38.Page = this.Emissao_de_Nota;
            this.Text38.Parent = this.PageHeaderBand2;
            this.PageFooterBand1.Page = this.Emissao_de_Nota;
            this.PageFooterBand1.Parent = this.Emissao_de_Nota;
            this.Text39.Page = this.Emissao_de_Nota;
            this.Text39.Parent = this.PageFooterBand1;
            this.Text40.Page = this.Emissao_de_Nota;
            this.Text40.Parent = this.PageFooterBand1;
            this.HeaderCfop1.Page = this.Emissao_de_Nota;
            this.HeaderCfop1.Parent = this.Emissao_de_Nota;
            this.Text44.Page = this.Emissao_de_Nota;
            this.Text44.Parent = this.HeaderCfop1;
            this.HeaderNota1.Page = this.Emissao_de_Nota;
            this.HeaderNota1.Parent = this.Emissao_de_Nota;
            this.Text41.Page = this.Emissao_de_Nota;
            this.Text41.Parent = this.HeaderNota1;
            this.Text42.Page = this.Emissao_de_Nota;
            this.Text42.Parent = this.HeaderNota1;
            this.DadosItens1.Page = this.Emissao_de_Nota;
            this.DadosItens1.Parent = this.Emissao_de_Nota;
            this.Text5.Page = this.Emissao_de_Nota;
            this.Text5.Parent = this.DadosItens1;
            this.Text45.Page = this.Emissao_de_Nota;
            this.Text45.Parent = this.DadosItens1;
            this.Text93.Page = this.Emissao_de_Nota;
            this.Text93.Parent = this.DadosItens1;
            this.Text94.Page = this.Emissao_de_Nota;
            this.Text94.Parent = this.DadosItens1;
            this.Text95.Page = this.Emissao_de_Nota;
            this.Text95.Parent = this.DadosItens1;
            this.FooterNota1.Page = this.Emissao_de_Nota;
            this.FooterNota1.Parent = this.Emissao_de_Nota;
            this.FooterCfop1.Page = this.Emissao_de_Nota;
            this.FooterCfop1.Parent = this.Emissao_de_Nota;
            this.Text43.Page = this.Emissao_de_Nota;
            this.Text43.Parent = this.FooterCfop1;
            this.Text86.Page = this.Emissao_de_Nota;
            this.Text86.Parent = this.FooterCfop1;
            this.Container5.Page = this.Emissao_de_Nota;
            this.Container5.Parent = this.FooterCfop1;
            this.HeaderBand2.Page = this.Emissao_de_Nota;
            this.HeaderBand2.Parent = this.Emissao_de_Nota;
            this.Text46.Page = this.Emissao_de_Nota;
            this.Text46.Parent = this.HeaderBand2;
            this.GroupHeaderBand3.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand3.Parent = this.Emissao_de_Nota;
            this.Text24.Page = this.Emissao_de_Nota;
            this.Text24.Parent = this.GroupHeaderBand3;
            this.Text47.Page = this.Emissao_de_Nota;
            this.Text47.Parent = this.GroupHeaderBand3;
            this.Text48.Page = this.Emissao_de_Nota;
            this.Text48.Parent = this.GroupHeaderBand3;
            this.Text49.Page = this.Emissao_de_Nota;
            this.Text49.Parent = this.GroupHeaderBand3;
            this.Text50.Page = this.Emissao_de_Nota;
            this.Text50.Parent = this.GroupHeaderBand3;
            this.Text104.Page = this.Emissao_de_Nota;
            this.Text104.Parent = this.GroupHeaderBand3;
            this.Text55.Page = this.Emissao_de_Nota;
            this.Text55.Parent = this.GroupHeaderBand3;
            this.GroupHeaderBand9.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand9.Parent = this.Emissao_de_Nota;
            this.GroupHeaderBand4.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand4.Parent = this.Emissao_de_Nota;
            this.DataBand3.Page = this.Emissao_de_Nota;
            this.DataBand3.Parent = this.Emissao_de_Nota;
            this.GroupFooterBand9.Page = this.Emissao_de_Nota;
            this.GroupFooterBand9.Parent = this.Emissao_de_Nota;
            this.GroupFooterBand1.Page = this.Emissao_de_Nota;
            this.GroupFooterBand1.Parent = this.Emissao_de_Nota;
            this.Text51.Page = this.Emissao_de_Nota;
            this.Text51.Parent = this.GroupFooterBand1;
            this.Text52.Page = this.Emissao_de_Nota;
            this.Text52.Parent = this.GroupFooterBand1;
            this.Text53.Page = this.Emissao_de_Nota;
            this.Text53.Parent = this.GroupFooterBand1;
            this.Text54.Page = this.Emissao_de_Nota;
            this.Text54.Parent = this.GroupFooterBand1;
            this.Text106.Page = this.Emissao_de_Nota;
            this.Text106.Parent = this.GroupFooterBand1;
            this.Text56.Page = this.Emissao_de_Nota;
            this.Text56.Parent = this.GroupFooterBand1;
            this.GroupFooterBand4.Page = this.Emissao_de_Nota;
            this.GroupFooterBand4.Parent = this.Emissao_de_Nota;
            this.Text103.Page = this.Emissao_de_Nota;
            this.Text103.Parent = this.GroupFooterBand4;
            this.Text105.Page = this.Emissao_de_Nota;
            this.Text105.Parent = this.GroupFooterBand4;
            this.Text107.Page = this.Emissao_de_Nota;
            this.Text107.Parent = this.GroupFooterBand4;
            this.Text108.Page = this.Emissao_de_Nota;
            this.Text108.Parent = this.GroupFooterBand4;
            this.Text109.Page = this.Emissao_de_Nota;
            this.Text109.Parent = this.GroupFooterBand4;
            this.GroupHeaderBand7.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand7.Parent = this.Emissao_de_Nota;
            this.Text36.Page = this.Emissao_de_Nota;
            this.Text36.Parent = this.GroupHeaderBand7;
            this.Text76.Page = this.Emissao_de_Nota;
            this.Text76.Parent = this.GroupHeaderBand7;
            this.Text77.Page = this.Emissao_de_Nota;
            this.Text77.Parent = this.GroupHeaderBand7;
            this.Text78.Page = this.Emissao_de_Nota;
            this.Text78.Parent = this.GroupHeaderBand7;
            this.Text79.Page = this.Emissao_de_Nota;
            this.Text79.Parent = this.GroupHeaderBand7;
            this.Text80.Page = this.Emissao_de_Nota;
            this.Text80.Parent = this.GroupHeaderBand7;
            this.Text100.Page = this.Emissao_de_Nota;
            this.Text100.Parent = this.GroupHeaderBand7;
            this.GroupHeaderBand10.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand10.Parent = this.Emissao_de_Nota;
            this.GroupHeaderBand8.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand8.Parent = this.Emissao_de_Nota;
            this.DataBand4.Page = this.Emissao_de_Nota;
            this.DataBand4.Parent = this.Emissao_de_Nota;
            this.GroupFooterBand6.Page = this.Emissao_de_Nota;
            this.GroupFooterBand6.Parent = this.Emissao_de_Nota;
            this.Text81.Page = this.Emissao_de_Nota;
            this.Text81.Parent = this.GroupFooterBand6;
            this.Text82.Page = this.Emissao_de_Nota;
            this.Text82.Parent = this.GroupFooterBand6;
            this.Text83.Page = this.Emissao_de_Nota;
            this.Text83.Parent = this.GroupFooterBand6;
            this.Text84.Page = this.Emissao_de_Nota;
            this.Text84.Parent = this.GroupFooterBand6;
            this.Text87.Page = this.Emissao_de_Nota;
            this.Text87.Parent = this.GroupFooterBand6;
            this.Text101.Page = this.Emissao_de_Nota;
            this.Text101.Parent = this.GroupFooterBand6;
            this.GroupFooterBand7.Page = this.Emissao_de_Nota;
            this.GroupFooterBand7.Parent = this.Emissao_de_Nota;
            this.Text89.Page = this.Emissao_de_Nota;
            this.Text89.Parent = this.GroupFooterBand7;
            this.Text96.Page = this.Emissao_de_Nota;
            this.Text96.Parent = this.GroupFooterBand7;
            this.Text97.Page = this.Emissao_de_Nota;
            this.Text97.Parent = this.GroupFooterBand7;
            this.Text98.Page = this.Emissao_de_Nota;
            this.Text98.Parent = this.GroupFooterBand7;
            this.Text99.Page = this.Emissao_de_Nota;
            this.Text99.Parent = this.GroupFooterBand7;
            // GroupFooterBand10 and the five boxes configured at the start of this method are
            // linked here. Before these lines, those boxes belong to no page or band.
            this.GroupFooterBand10.Page = this.Emissao_de_Nota;
            this.GroupFooterBand10.Parent = this.Emissao_de_Nota;
            this.Text110.Page = this.Emissao_de_Nota;
            this.Text110.Parent = this.GroupFooterBand10;
            this.Text111.Page = this.Emissao_de_Nota;
            this.Text111.Parent = this.GroupFooterBand10;
            this.Text112.Page = this.Emissao_de_Nota;
            this.Text112.Parent = this.GroupFooterBand10;
            this.Text113.Page = this.Emissao_de_Nota;
            this.Text113.Parent = this.GroupFooterBand10;
            this.Text114.Page = this.Emissao_de_Nota;
            this.Text114.Parent = this.GroupFooterBand10;
            // 
            // _____________________________Components_
            // 
            this.Form1.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.Form1.Report = this;
            this.DataInicial.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            // The pickers, buttons, labels and group box take the form as Parent, so their
            // positions are measured from the form. DataInicial at (112, 8) is 112 units from the
            // form's left edge. Only the check boxes have a different Parent.
            this.DataInicial.Parent = this.Form1;
            this.DataFinal.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.DataFinal.Parent = this.Form1;
            this.ButtonControl1.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.ButtonControl1.Parent = this.Form1;
            this.ButtonControl2.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.ButtonControl2.Parent = this.Form1;
            this.LabelControl3.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.LabelControl3.Parent = this.Form1;
            this.LabelControl4.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.LabelControl4.Parent = this.Form1;
            this.LabelControl5.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.LabelControl5.Parent = this.Form1;
            this.GroupBoxControl1.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.GroupBoxControl1.Parent = this.Form1;
            // The check boxes have the group box as their Parent, so their coordinates are
            // relative to it. chkEntrada at (8, 16) inside a box placed at (8, 72) lands at (16,
            // 88) on the form. Moving the group box moves all three check boxes together.
            this.chkEntrada.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            // The check boxes still take Form1 as their Page while their Parent is the group box.
            // Page names the page, and Parent names the immediate container.
            this.chkEntrada.Parent = this.GroupBoxControl1;
            this.chkEmissao.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.chkEmissao.Parent = this.GroupBoxControl1;
            this.chkItens.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.chkItens.Parent = this.GroupBoxControl1;
            // 
            // ___GetReportData___
            // 
            this.HeaderCfop.BeginRender += new System.EventHandler(this.HeaderCfop__BeginRender);
            this.HeaderCfop.EndRender += new System.EventHandler(this.HeaderCfop__EndRender);
            this.GroupHeaderBand6.BeginRender += new System.EventHandler(this.GroupHeaderBand6__BeginRender);
            this.GroupHeaderBand6.EndRender += new System.EventHandler(this.GroupHeaderBand6__EndRender);
            this.GroupHeaderBand5.BeginRender += new System.EventHandler(this.GroupHeaderBand5__BeginRender);
            this.GroupHeaderBand5.EndRender += new System.EventHandler(this.GroupHeaderBand5__EndRender);
            this.GroupHeaderBand2.BeginRender += new System.EventHandler(this.GroupHeaderBand2__BeginRender);
            this.GroupHeaderBand2.EndRender += new System.EventHandler(this.GroupHeaderBand2__EndRender);
            this.GroupHeaderBand12.BeginRender += new System.EventHandler(this.GroupHeaderBand12__BeginRender);
            this.GroupHeaderBand12.EndRender += new System.EventHandler(this.GroupHeaderBand12__EndRender);
            this.GroupHeaderBand1.BeginRender += new System.EventHandler(this.GroupHeaderBand1__BeginRender);
            this.GroupHeaderBand1.EndRender += new System.EventHandler(this.GroupHeaderBand1__EndRender);
            this.HeaderCfop1.BeginRender += new System.EventHandler(this.HeaderCfop1__BeginRender);
            this.HeaderCfop1.EndRender += new System.EventHandler(this.HeaderCfop1__EndRender);
            this.GroupHeaderBand9.BeginRender += new System.EventHandler(this.GroupHeaderBand9__BeginRender);
            this.GroupHeaderBand9.EndRender += new System.EventHandler(this.GroupHeaderBand9__EndRender);
            this.GroupHeaderBand3.BeginRender += new System.EventHandler(this.GroupHeaderBand3__BeginRender);
            this.GroupHeaderBand3.EndRender += new System.EventHandler(this.GroupHeaderBand3__EndRender);
            this.GroupHeaderBand8.BeginRender += new System.EventHandler(this.GroupHeaderBand8__BeginRender);
            this.GroupHeaderBand8.EndRender += new System.EventHandler(this.GroupHeaderBand8__EndRender);
            this.GroupHeaderBand10.BeginRender += new System.EventHandler(this.GroupHeaderBand10__BeginRender);
            this.GroupHeaderBand10.EndRender += new System.EventHandler(this.GroupHeaderBand10__EndRender);
            this.GroupHeaderBand7.BeginRender += new System.EventHandler(this.GroupHeaderBand7__BeginRender);
            this.GroupHeaderBand7.EndRender += new System.EventHandler(this.GroupHeaderBand7__EndRender);
            // Rendering is attached to exactly the same twelve headers as BeginRender and
            // EndRender above, so each of those bands runs all three handlers.
            this.HeaderCfop.Rendering += new System.EventHandler(this.HeaderCfop__Rendering);
            this.GroupHeaderBand6.Rendering += new System.EventHandler(this.GroupHeaderBand6__Rendering);
            this.GroupHeaderBand5.Rendering += new System.EventHandler(this.GroupHeaderBand5__Rendering);
            this.GroupHeaderBand2.Rendering += new System.EventHandler(this.GroupHeaderBand2__Rendering);
            this.GroupHeaderBand12.Rendering += new System.EventHandler(this.GroupHeaderBand12__Rendering);
            this.GroupHeaderBand1.Rendering += new System.EventHandler(this.GroupHeaderBand1__Rendering);
            this.HeaderCfop1.Rendering += new System.EventHandler(this.HeaderCfop1__Rendering);
            this.GroupHeaderBand9.Rendering += new System.EventHandler(this.GroupHeaderBand9__Rendering);
            this.GroupHeaderBand3.Rendering += new System.EventHandler(this.GroupHeaderBand3__Rendering);
            this.GroupHeaderBand8.Rendering += new System.EventHandler(this.GroupHeaderBand8__Rendering);
            this.GroupHeaderBand10.Rendering += new System.EventHandler(this.GroupHeaderBand10__Rendering);
            this.GroupHeaderBand7.Rendering += new System.EventHandler(this.GroupHeaderBand7__Rendering);
            // This handler belongs to the report as a whole and runs once, after every page,
            // including the incoming and issued sections, has finished rendering.
            this.EndRender += new System.EventHandler(this.EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__UF_e_DocumentosWordsToEnd__EndRender);
            // 
            // _____________________________Variables_
            // 
            object[] Functions = new object[] {
                    Text85_Sum,
                    Text8_Sum,
                    Text11_Sum,
                    Text12_Sum,
                    Text102_Sum,
                    Text127_Sum,
                    Text129_Sum,
                    Text130_Sum,
                    Text131_Sum,
                    Text58_Sum,
                    Text59_Sum,
                    Text60_Sum,
                    Text61_Sum,
                    Text122_Sum,
                    Text124_Sum,
                    Text125_Sum,
                    Text126_Sum,
                    Text132_Sum,
                    Text134_Sum,
                    Text135_Sum,
                    Text136_Sum,
                    Text43_Sum,
                    Text52_Sum,
                    Text53_Sum,
                    Text54_Sum,
                    Text106_Sum,
                    Text103_Sum,
                    Text107_Sum,
                    Text108_Sum,
                    Text109_Sum,
                    Text82_Sum,
                    Text83_Sum,
                    Text84_Sum,
                    Text87_Sum,
                    Text89_Sum,
                    Text97_Sum,
                    Text98_Sum,
                    Text99_Sum,
                    Text110_Sum,
                    Text112_Sum,
                    Text113_Sum,
                    Text114_Sum};
            // Only the sum objects listed in Functions are registered as report aggregates. Each
            // totals footer contributes four of them: Text85 for FooterCfop, Text43 for
            // FooterCfop1, and four boxes from every other footer band. Text7, Text116, Text57,
            // Text63, Text51, Text56, Text81, Text101, Text128, Text123, Text133, Text105, Text96
            // and Text111 have no entry here. Keep this array in step with any totals box that is
            // added, renamed or removed.
            this.AggregateFunctions = Functions;
            // Clearing before AddRange means running this method again rebuilds each collection
            // instead of appending duplicates. The same pattern repeats for every band below.
            this.PageHeaderBand1.Components.Clear();
            // Each component whose Parent was set to PageHeaderBand1 above appears in this list.
            // Parent and Components are set separately, so adding a box to a band means setting
            // its Parent and also listing it here.
            this.PageHeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text14,
                    this.Text15,
                    this.Text16,
                    this.Text17,
                    this.Text23,
                    this.Text26,
                    this.Text27,
                    this.Text28,
                    this.Text29,
                    this.Container1,
                    this.Text4});
            // The incoming page footer holds Text30 and Text31, and the issued page footer holds
            // Text39 and Text40, two boxes each.
            this.PageFooterBand2.Components.Clear();
            this.PageFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text30,
                    this.Text31});
            // HeaderCfop prints a single box. Per-group values shown in it come from Text1 alone.
            this.HeaderCfop.Components.Clear();
            this.HeaderCfop.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text1});
            // HeaderNota holds Text2 and Text3, which match Text41 and Text42 in HeaderNota1 on
            // the issued page.
            this.HeaderNota.Components.Clear();
            this.HeaderNota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text2,
                    this.Text3});
            // DadosItens holds five boxes. DadosItens1 on the issued page also holds five: Text5,
            // Text45, Text93, Text94 and Text95.
            this.DadosItens.Components.Clear();
            this.DadosItens.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text9,
                    this.Text88,
                    this.Text90,
                    this.Text91,
                    this.Text92});
            // Container4 sits in the footer next to the totals, so anything placed inside it moves
            // with the footer band rather than with the page.
            this.FooterCfop.Components.Clear();
            this.FooterCfop.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text85,
                    this.Text71,
                    this.Container4});
            // HeaderBand1 holds a single box, Text10, and opens the second chain on this page.
            this.HeaderBand1.Components.Clear();
            this.HeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text10});
            // GroupHeaderBand5 holds seven boxes. GroupHeaderBand1 on this page and
            // GroupHeaderBand3 and 7 on the issued page hold seven each as well.
            this.GroupHeaderBand5.Components.Clear();
            this.GroupHeaderBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text67,
                    this.Text68,
                    this.Text69,
                    this.Text70,
                    this.Text72,
                    this.Text73,
                    this.Text115});
            // GroupFooterBand5 and GroupFooterBand2 each hold six boxes, one more than
            // GroupFooterBand13, 12 and 14, which hold five each.
            this.GroupFooterBand5.Components.Clear();
            this.GroupFooterBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text7,
                    this.Text8,
                    this.Text11,
                    this.Text12,
                    this.Text102,
                    this.Text116});
            this.GroupFooterBand13.Components.Clear();
            this.GroupFooterBand13.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text127,
                    this.Text128,
                    this.Text129,
                    this.Text130,
                    this.Text131});
            this.GroupHeaderBand1.Components.Clear();
            this.GroupHeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text19,
                    this.Text20,
                    this.Text21,
                    this.Text22,
                    this.Text74,
                    this.Text75,
                    this.Text62});
            this.GroupFooterBand2.Components.Clear();
            this.GroupFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text57,
                    this.Text58,
                    this.Text59,
                    this.Text60,
                    this.Text61,
                    this.Text63});
            this.GroupFooterBand12.Components.Clear();
            this.GroupFooterBand12.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text122,
                    this.Text123,
                    this.Text124,
                    this.Text125,
                    this.Text126});
            this.GroupFooterBand14.Components.Clear();
            this.GroupFooterBand14.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text132,
                    this.Text133,
                    this.Text134,
                    this.Text135,
                    this.Text136});
            // The band order in this list is the order the page renders in, and it decides which
            // group bands belong to which data band. A group header binds to the next data band
            // below it, and a group footer binds to the data band above it. This page holds three
            // chains. The first runs from HeaderCfop through HeaderNota and DadosItens to
            // FooterNota and FooterCfop. The second is HeaderBand1, then GroupHeaderBand5, 11 and
            // 6 over DataBand2, then GroupFooterBand5, 8 and 13. The third is GroupHeaderBand1, 12
            // and 2 over DataBand1, then GroupFooterBand2, 12 and 14. Moving a band across a data
            // band rebinds it to another chain.
            this.Entrada_de_Nota.Components.Clear();
            this.Entrada_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.PageHeaderBand1,
                    this.PageFooterBand2,
                    this.HeaderCfop,
                    this.HeaderNota,
                    this.DadosItens,
                    this.FooterNota,
                    this.FooterCfop,
                    this.HeaderBand1,
                    this.GroupHeaderBand5,
                    this.GroupHeaderBand11,
                    this.GroupHeaderBand6,
                    this.DataBand2,
                    this.GroupFooterBand5,
                    this.GroupFooterBand8,
                    this.GroupFooterBand13,
                    this.GroupHeaderBand1,
                    this.GroupHeaderBand12,
                    this.GroupHeaderBand2,
                    this.DataBand1,
                    this.GroupFooterBand2,
                    this.GroupFooterBand12,
                    this.GroupFooterBand14});
            // The issued page header has the same shape as the incoming one. It lists nine text
            // boxes, then Container2, then Text38, in the places that Container1 and Text4 take on
            // the other page.
            this.PageHeaderBand2.Components.Clear();
            this.PageHeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text6,
                    this.Text13,
                    this.Text18,
                    this.Text25,
                    this.Text32,
                    this.Text33,
                    this.Text34,
                    this.Text35,
                    this.Text37,
                    this.Container2,
                    this.Text38});
            this.PageFooterBand1.Components.Clear();
            this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text39,
                    this.Text40});
            // HeaderCfop1 holds only Text44, just as HeaderCfop holds only Text1.
            this.HeaderCfop1.Components.Clear();
            this.HeaderCfop1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text44});
            this.HeaderNota1.Components.Clear();
            this.HeaderNota1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text41,
                    this.Text42});
            this.DadosItens1.Components.Clear();
            this.DadosItens1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text5,
                    this.Text45,
                    this.Text93,
                    this.Text94,
                    this.Text95});
            // FooterCfop1 has the same shape as FooterCfop, two text boxes and a container:
            // Text43, Text86 and Container5.
            this.FooterCfop1.Components.Clear();
            this.FooterCfop1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text43,
                    this.Text86,
                    this.Container5});
            // HeaderBand2 holds only Text46 and opens the issued page's second chain, as
            // HeaderBand1 does on the incoming page.
            this.HeaderBand2.Components.Clear();
            this.HeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text46});
            this.GroupHeaderBand3.Components.Clear();
            this.GroupHeaderBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text24,
                    this.Text47,
                    this.Text48,
                    this.Text49,
                    this.Text50,
                    this.Text104,
                    this.Text55});
            this.GroupFooterBand1.Components.Clear();
            this.GroupFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text51,
                    this.Text52,
                    this.Text53,
                    this.Text54,
                    this.Text106,
                    this.Text56});
            this.GroupFooterBand4.Components.Clear();
            this.GroupFooterBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text103,
                    this.Text105,
                    this.Text107,
                    this.Text108,
                    this.Text109});
            this.GroupHeaderBand7.Components.Clear();
            this.GroupHeaderBand7.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text36,
                    this.Text76,
                    this.Text77,
                    this.Text78,
                    this.Text79,
                    this.Text80,
                    this.Text100});
            // GroupFooterBand6 and GroupFooterBand1 hold six boxes each, and GroupFooterBand4, 7
            // and 10 hold five each. These are the same counts as on the incoming page.
            this.GroupFooterBand6.Components.Clear();
            this.GroupFooterBand6.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text81,
                    this.Text82,
                    this.Text83,
                    this.Text84,
                    this.Text87,
                    this.Text101});
            this.GroupFooterBand7.Components.Clear();
            this.GroupFooterBand7.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text89,
                    this.Text96,
                    this.Text97,
                    this.Text98,
                    this.Text99});
            // The boxes are listed in name order, which is not their left-to-right order on the
            // band: Text111, Text113, Text114, Text112, Text110. List order does not place them;
            // each box's own rectangle does.
            this.GroupFooterBand10.Components.Clear();
            this.GroupFooterBand10.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text110,
                    this.Text111,
                    this.Text112,
                    this.Text113,
                    this.Text114});
            // This list mirrors the incoming-invoice page band for band, so a layout change made
            // on one page usually needs the same change here. The chains are HeaderCfop1 through
            // FooterCfop1, then HeaderBand2 with GroupHeaderBand3, 9 and 4 over DataBand3 and
            // GroupFooterBand9, 1 and 4, then GroupHeaderBand7, 10 and 8 over DataBand4 and
            // GroupFooterBand6, 7 and 10. The same rule applies: headers bind downward and footers
            // bind upward.
            this.Emissao_de_Nota.Components.Clear();
            this.Emissao_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.PageHeaderBand2,
                    this.PageFooterBand1,
                    this.HeaderCfop1,
                    this.HeaderNota1,
                    this.DadosItens1,
                    this.FooterNota1,
                    this.FooterCfop1,
                    this.HeaderBand2,
                    this.GroupHeaderBand3,
                    this.GroupHeaderBand9,
                    this.GroupHeaderBand4,
                    this.DataBand3,
                    this.GroupFooterBand9,
                    this.GroupFooterBand1,
                    this.GroupFooterBand4,
                    this.GroupHeaderBand7,
                    this.GroupHeaderBand10,
                    this.GroupHeaderBand8,
                    this.DataBand4,
                    this.GroupFooterBand6,
                    this.GroupFooterBand7,
                    this.GroupFooterBand10});
            // The three check boxes appear only in the group box's collection and not in Form1's.
            // Listing them in both would give a control two parents.
            this.GroupBoxControl1.Components.Clear();
            this.GroupBoxControl1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.chkEntrada,
                    this.chkEmissao,
                    this.chkItens});
            // The order of this list has no effect on layout, since each control carries its own
            // rectangle. It only sets the order in which the controls are enumerated.
            this.Form1.Components.Clear();
            this.Form1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.DataInicial,
                    this.DataFinal,
                    this.ButtonControl1,
                    this.ButtonControl2,
                    this.LabelControl3,
                    this.LabelControl4,
                    this.LabelControl5,
                    this.GroupBoxControl1});
            // Clearing Pages first leaves exactly the three pages added next, whatever the
            // collection held before this method ran.
            this.Pages.Clear();
            // Pages render in list order, so incoming invoices always come before issued ones.
            // Form1 sits in the same collection because a dialog form is held as a page; its
            // controls are not printed.
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                    this.Entrada_de_Nota,
                    this.Emissao_de_Nota,
                    this.Form1});
            // The columns declared here are the names and types that report expressions see as
            // NFENTRADAITEM.X. CODCFOP is an int in this source but a string in NFFATITEM. An
            // expression or grouping shared between the two pages has to convert one side, because
            // comparing 5102 with "5102" does not match as the same type.
            this.NFENTRADAITEM.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("IDENF", "IDENF", "IDENF", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRNF", "DESCRNF", "DESCRNF", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODCFOP", "CODCFOP", "CODCFOP", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CIDADE", "CIDADE", "CIDADE", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ESTADO", "ESTADO", "ESTADO", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TOTNOTA", "TOTNOTA", "TOTNOTA", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SITTRIB", "SITTRIB", "SITTRIB", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL", "TOTAL", "TOTAL", typeof(decimal))});
            // The columns are added before the source is added to the dictionary, so the source is
            // complete when the dictionary first sees it.
            this.Dictionary.DataSources.Add(this.NFENTRADAITEM);
            // Empresa holds company-level fields such as CNPJ and ESTADO. CODLOJA is declared as a
            // string, so it compares as text and not as a number.
            this.Empresa.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODLOJA", "CODLOJA", "CODLOJA", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAOSOCIAL", "RAZAOSOCIAL", "RAZAOSOCIAL", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ", "CNPJ", "CNPJ", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ESTADO", "ESTADO", "ESTADO", typeof(string))});
            // Empresa shares the column names FANTASIA and ESTADO with both invoice sources. A
            // reference to either column is told apart only by the source name in front of it.
            this.Dictionary.DataSources.Add(this.Empresa);
            // The fields in this source correspond to those of NFENTRADAITEM but under different
            // names. TIPOES stands where TIPO_OPERACAO does, DESCRICAO where DESCRNF does, and
            // TOTVLRNOTA where TOTNOTA does. An expression copied between the two pages must be
            // renamed, not just re-pointed to the other source.
            this.NFFATITEM.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("IDNFFAT", "IDNFFAT", "IDNFFAT", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIPOES", "TIPOES", "TIPOES", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODCFOP", "CODCFOP", "CODCFOP", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL", "TOTAL", "TOTAL", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TOTVLRNOTA", "TOTVLRNOTA", "TOTVLRNOTA", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CIDADE", "CIDADE", "CIDADE", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ESTADO", "ESTADO", "ESTADO", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SITTRIB", "SITTRIB", "SITTRIB", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", typeof(decimal))});
            // The key column is IDNFFAT here and IDENF in NFENTRADAITEM. Both sources declare 17
            // columns.
            this.Dictionary.DataSources.Add(this.NFFATITEM);
            // 
            // Datasource Connections
            // 
            this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", "Data Source=dbserver.example;Initial Catalog=kcmsdb;Integrated Security=True", false));
            // Each source raises Connecting before its data is fetched. Anything its handler
            // reads, such as the criteria entered on Form1, must already hold its final value at
            // that point.
            this.NFENTRADAITEM.Connecting += new System.EventHandler(this.GetNFENTRADAITEM_SqlCommand);
            // Each source has its own Connecting handler, so whatever runs before one source
            // connects does not run for the others. All three handlers are attached after the
            // connection and every source have been added to the dictionary.
            this.Empresa.Connecting += new System.EventHandler(this.GetEmpresa_SqlCommand);
            this.NFFATITEM.Connecting += new System.EventHandler(this.GetNFFATITEM_SqlCommand);
        }
        #endregion
    }
    
}
