/*
 * Finishes assembling the report's two pages: it creates the last seven numeric cells of the
 * Documentos detail row, sets a few band, page and watermark properties, and then links every band
 * and text to its page and parent. Each component is tied in twice, once through its Page and
 * Parent properties and again by refilling each container's Components collection, and the two
 * must agree. Fields such as Totais, DataBand4, Text168 and the group bands are used here without
 * being created, so they must already hold objects when this method runs. It ends by attaching
 * render event handlers, the twelve sum aggregates, the page order and the DBBeldelin data source
 * with its columns.
 */
namespace Reports
{
    using System;
    using System.Drawing;
    using System.Data;
    using System.Drawing.Imaging;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Print;
    using Stimulsoft.Report.Export;
    using Stimulsoft.Report.Units;

    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas : Stimulsoft.Report.StiReport
    {
        public void InitializeComponent3()
        {
            // Text170 is the first of seven cells built the same way; they sit side by side on the
            // row, each starting where the one before ends, so 7.8 + 2.7 gives 10.5, the left edge
            // of Text171.
            this.Text170 = new Stimulsoft.Report.Components.StiText();
            // 
            // Text170
            // 
            this.Text170.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(7.8, 0, 2.7, 0.3);
            this.Text170.Guid = "a521bae8055d4c7ab6ed3627394ccda9";
            this.Text170.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            this.Text170.Name = "Text170";
            // Together with the 7pt font set below, a value too wide for the 2.7-wide cell is
            // drawn in a smaller font, but never below 4pt.
            this.Text170.ShrinkFontToFit = true;
            this.Text170.ShrinkFontToFitMinimumSize = 4F;
            // The cell's content comes from the Text170__GetValue handler, which the engine calls
            // when it prints the cell, not from a fixed string; renaming the handler means
            // changing it here too.
            this.Text170.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text170__GetValue);
            this.Text170.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
            this.Text170.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            // All four sides get a 1-wide solid black line, so neighbouring cells draw their
            // shared edge at the same x and the row reads as a ruled grid.
            this.Text170.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.Left | Stimulsoft.Base.Drawing.StiBorderSides.Right | Stimulsoft.Base.Drawing.StiBorderSides.Top | Stimulsoft.Base.Drawing.StiBorderSides.Bottom, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            // A transparent fill leaves whatever is behind the band visible instead of painting
            // each cell white.
            this.Text170.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text170.Font = new System.Drawing.Font("Arial", 7F);
            this.Text170.Interaction = null;
            // Zero margins let the shrink-to-fit step use the full cell width up to the border.
            this.Text170.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text170.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            // The separators and counts passed here give a comma for decimals, two decimal places
            // and dot grouping by threes, so 1234567.5 prints as 1.234.567,50.
            this.Text170.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.Text170.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // 
            // Text171
            // 
            this.Text171 = new Stimulsoft.Report.Components.StiText();
            // Text171 starts at 10.5, exactly the right edge of Text170, and its width of 2.4 ends
            // it at 12.9 where Text172 begins.
            this.Text171.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(10.5, 0, 2.4, 0.3);
            this.Text171.Guid = "dcd57ae58e8e4eac9dfed215d4611c5f";
            this.Text171.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            this.Text171.Name = "Text171";
            this.Text171.ShrinkFontToFit = true;
            this.Text171.ShrinkFontToFitMinimumSize = 4F;
            // Each cell has its own GetValue handler, so one column's value can change without
            // touching the others.
            this.Text171.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text171__GetValue);
            this.Text171.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
            this.Text171.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text171.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.Left | Stimulsoft.Base.Drawing.StiBorderSides.Right | Stimulsoft.Base.Drawing.StiBorderSides.Top | Stimulsoft.Base.Drawing.StiBorderSides.Bottom, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text171.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text171.Font = new System.Drawing.Font("Arial", 7F);
            this.Text171.Interaction = null;
            this.Text171.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text171.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text171.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.Text171.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // 
            // Text172
            // 
            this.Text172 = new Stimulsoft.Report.Components.StiText();
            // Text172 spans 12.9 to 15.7 (12.9 + 2.8); moving it without moving Text173 would open
            // a gap or an overlap in the ruled row.
            this.Text172.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12.9, 0, 2.8, 0.3);
            this.Text172.Guid = "e1253035e06f41a8a8caa5b4d10d8d8c";
            this.Text172.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            this.Text172.Name = "Text172";
            this.Text172.ShrinkFontToFit = true;
            this.Text172.ShrinkFontToFitMinimumSize = 4F;
            this.Text172.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text172__GetValue);
            this.Text172.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
            this.Text172.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text172.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.Left | Stimulsoft.Base.Drawing.StiBorderSides.Right | Stimulsoft.Base.Drawing.StiBorderSides.Top | Stimulsoft.Base.Drawing.StiBorderSides.Bottom, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text172.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text172.Font = new System.Drawing.Font("Arial", 7F);
            this.Text172.Interaction = null;
            this.Text172.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text172.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            // Same number format as the neighbouring cells, so all seven columns line up with
            // matching decimals.
            this.Text172.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.Text172.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // 
            // Text173
            // 
            this.Text173 = new Stimulsoft.Report.Components.StiText();
            // Text173 spans 15.7 to 18.4 (15.7 + 2.7).
            this.Text173.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(15.7, 0, 2.7, 0.3);
            this.Text173.Guid = "e951ee2ce64442e88cbe6f05b8cd8958";
            this.Text173.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            this.Text173.Name = "Text173";
            this.Text173.ShrinkFontToFit = true;
            this.Text173.ShrinkFontToFitMinimumSize = 4F;
            this.Text173.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text173__GetValue);
            this.Text173.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
            this.Text173.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text173.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.Left | Stimulsoft.Base.Drawing.StiBorderSides.Right | Stimulsoft.Base.Drawing.StiBorderSides.Top | Stimulsoft.Base.Drawing.StiBorderSides.Bottom, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text173.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text173.Font = new System.Drawing.Font("Arial", 7F);
            this.Text173.Interaction = null;
            this.Text173.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text173.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text173.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.Text173.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // 
            // Text174
            // 
            this.Text174 = new Stimulsoft.Report.Components.StiText();
            // Text174 spans 18.4 to 20.5; at 2.1 it is the narrowest of the seven, so large values
            // reach the 4pt floor here first.
            this.Text174.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(18.4, 0, 2.1, 0.3);
            this.Text174.Guid = "e745df8cacd04ba381ad33be592556de";
            this.Text174.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            this.Text174.Name = "Text174";
            this.Text174.ShrinkFontToFit = true;
            this.Text174.ShrinkFontToFitMinimumSize = 4F;
            this.Text174.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text174__GetValue);
            this.Text174.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
            this.Text174.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text174.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.Left | Stimulsoft.Base.Drawing.StiBorderSides.Right | Stimulsoft.Base.Drawing.StiBorderSides.Top | Stimulsoft.Base.Drawing.StiBorderSides.Bottom, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text174.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text174.Font = new System.Drawing.Font("Arial", 7F);
            this.Text174.Interaction = null;
            this.Text174.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text174.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text174.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.Text174.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // 
            // Text175
            // 
            this.Text175 = new Stimulsoft.Report.Components.StiText();
            // Text175 spans 20.5 to 23.5 (20.5 + 3).
            this.Text175.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(20.5, 0, 3, 0.3);
            this.Text175.Guid = "0d743ab991754993b50a15d133b9e4e1";
            this.Text175.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            this.Text175.Name = "Text175";
            this.Text175.ShrinkFontToFit = true;
            this.Text175.ShrinkFontToFitMinimumSize = 4F;
            this.Text175.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text175__GetValue);
            this.Text175.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
            this.Text175.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text175.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.Left | Stimulsoft.Base.Drawing.StiBorderSides.Right | Stimulsoft.Base.Drawing.StiBorderSides.Top | Stimulsoft.Base.Drawing.StiBorderSides.Bottom, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text175.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text175.Font = new System.Drawing.Font("Arial", 7F);
            this.Text175.Interaction = null;
            this.Text175.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text175.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text175.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.Text175.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // 
            // Text176
            // 
            this.Text176 = new Stimulsoft.Report.Components.StiText();
            // Text176 is the last cell, spanning 23.5 to 26.5 (23.5 + 3), which stays inside the
            // 27.7 width used by the band below.
            this.Text176.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(23.5, 0, 3, 0.3);
            this.Text176.Guid = "0d60c0c59add4775aa281a34ecbf47a3";
            this.Text176.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            this.Text176.Name = "Text176";
            this.Text176.ShrinkFontToFit = true;
            this.Text176.ShrinkFontToFitMinimumSize = 4F;
            this.Text176.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text176__GetValue);
            this.Text176.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
            this.Text176.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text176.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.Left | Stimulsoft.Base.Drawing.StiBorderSides.Right | Stimulsoft.Base.Drawing.StiBorderSides.Top | Stimulsoft.Base.Drawing.StiBorderSides.Bottom, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text176.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text176.Font = new System.Drawing.Font("Arial", 7F);
            this.Text176.Interaction = null;
            this.Text176.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text176.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text176.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.Text176.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // 
            // DataBand4
            // 
            this.DataBand4.DataRelationName = null;
            this.DataBand4.Interaction = null;
            this.DataBand4.MasterComponent = null;
            // 
            // GroupFooterBand10
            // 
            this.GroupFooterBand10 = new Stimulsoft.Report.Components.StiGroupFooterBand();
            // The footer is 0.04 high at y 7.15 and 27.7 wide; it is created here and never given
            // child components, so it prints as a thin empty strip closing the group that
            // GroupHeaderBand10 opens.
            this.GroupFooterBand10.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 7.15, 27.7, 0.04);
            this.GroupFooterBand10.Guid = "204e349b0fce491588c6cf0e00361304";
            this.GroupFooterBand10.Name = "GroupFooterBand10";
            // Sides None means no line is drawn, even though a colour, width and style are passed.
            this.GroupFooterBand10.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.GroupFooterBand10.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.GroupFooterBand10.Interaction = null;
            // 
            // Documentos
            // 
            this.Documentos.ExcelSheetValue = null;
            this.Documentos.Interaction = null;
            // The margins are left, right, top and bottom, so the top and bottom get 1.5 while the
            // sides get 1.
            this.Documentos.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1.5, 1.5);
            // 
            // Documentos_Watermark
            // 
            this.Documentos_Watermark = new Stimulsoft.Report.Components.StiWatermark();
            // At 100pt the watermark text is meant to span the page behind the content.
            this.Documentos_Watermark.Font = new System.Drawing.Font("Arial", 100F);
            this.Documentos_Watermark.Image = null;
            // FromArgb with alpha 50 out of 255 and zero RGB gives a faint, mostly transparent
            // black, so watermark text does not hide the report data drawn over it.
            this.Documentos_Watermark.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            // 
            // EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas_PrinterSettings
            // 
            this.EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas_PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();
            this.PrinterSettings = EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas_PrinterSettings;
            // 
            // Totais
            // 
            this.Totais.Page = this.Totais;
            this.Totais.Report = this;
            // Totais_Watermark is attached here but not created in this method, so it must already
            // be set.
            this.Totais.Watermark = Totais_Watermark;
            // 
            // PageHeaderBand1
            // 
            this.PageHeaderBand1.Page = this.Totais;
            this.PageHeaderBand1.Parent = this.Totais;
            // 
            // Text13
            // 
            this.Text13.Page = this.Totais;
            this.Text13.Parent = this.PageHeaderBand1;
            // 
            // Text5
            // 
            this.Text5.Page = this.Totais;
            this.Text5.Parent = this.PageHeaderBand1;
            // 
            // Text20
            // 
            this.Text20.Page = this.Totais;
            this.Text20.Parent = this.PageHeaderBand1;
            // 
            // Text18
            // 
            this.Text18.Page = this.Totais;
            this.Text18.Parent = this.PageHeaderBand1;
            // 
            // Text19
            // 
            this.Text19.Page = this.Totais;
            this.Text19.Parent = this.PageHeaderBand1;
            // 
            // Text21
            // 
            this.Text21.Page = this.Totais;
            this.Text21.Parent = this.PageHeaderBand1;
            // 
            // Text22
            // 
            this.Text22.Page = this.Totais;
            this.Text22.Parent = this.PageHeaderBand1;
            // 
            // Text24
            // 
            this.Text24.Page = this.Totais;
            this.Text24.Parent = this.PageHeaderBand1;
            // 
            // Text25
            // 
            this.Text25.Page = this.Totais;
            this.Text25.Parent = this.PageHeaderBand1;
            // 
            // lblResumo
            // 
            this.lblResumo.Page = this.Totais;
            this.lblResumo.Parent = this.PageHeaderBand1;
            // 
            // lblSituacao
            // 
            this.lblSituacao.Page = this.Totais;
            this.lblSituacao.Parent = this.PageHeaderBand1;
            // 
            // lblCst
            // 
            this.lblCst.Page = this.Totais;
            this.lblCst.Parent = this.PageHeaderBand1;
            // 
            // lblCfop
            // 
            this.lblCfop.Page = this.Totais;
            this.lblCfop.Parent = this.PageHeaderBand1;
            // 
            // lblVlrSt
            // 
            this.lblVlrSt.Page = this.Totais;
            this.lblVlrSt.Parent = this.PageHeaderBand1;
            // 
            // lblVlrIpi
            // 
            this.lblVlrIpi.Page = this.Totais;
            this.lblVlrIpi.Parent = this.PageHeaderBand1;
            // 
            // lblBaseSt
            // 
            this.lblBaseSt.Page = this.Totais;
            this.lblBaseSt.Parent = this.PageHeaderBand1;
            // 
            // lblVlrIcms
            // 
            this.lblVlrIcms.Page = this.Totais;
            this.lblVlrIcms.Parent = this.PageHeaderBand1;
            // 
            // lblBaseIcms
            // 
            this.lblBaseIcms.Page = this.Totais;
            this.lblBaseIcms.Parent = this.PageHeaderBand1;
            // 
            // lblVlrOpr
            // 
            this.lblVlrOpr.Page = this.Totais;
            this.lblVlrOpr.Parent = this.PageHeaderBand1;
            // 
            // lblAliquota
            // 
            this.lblAliquota.Page = this.Totais;
            this.lblAliquota.Parent = this.PageHeaderBand1;
            // 
            // PageFooterBand1
            // 
            this.PageFooterBand1.Page = this.Totais;
            this.PageFooterBand1.Parent = this.Totais;
            // 
            // Text6
            // 
            this.Text6.Page = this.Totais;
            this.Text6.Parent = this.PageFooterBand1;
            // 
            // Text7
            // 
            this.Text7.Page = this.Totais;
            this.Text7.Parent = this.PageFooterBand1;
            // 
            // HeaderTotal
            // 
            this.HeaderTotal.Page = this.Totais;
            this.HeaderTotal.Parent = this.Totais;
            // 
            // GroupHeaderSituacao
            // 
            this.GroupHeaderSituacao.Page = this.Totais;
            this.GroupHeaderSituacao.Parent = this.Totais;
            // 
            // GroupHeaderCst
            // 
            this.GroupHeaderCst.Page = this.Totais;
            this.GroupHeaderCst.Parent = this.Totais;
            // 
            // GroupHeaderCfop
            // 
            this.GroupHeaderCfop.Page = this.Totais;
            this.GroupHeaderCfop.Parent = this.Totais;
            // 
            // GroupHeaderAliquota
            // 
            this.GroupHeaderAliquota.Page = this.Totais;
            this.GroupHeaderAliquota.Parent = this.Totais;
            // 
            // DataBandDBBeldelin
            // 
            this.DataBandDBBeldelin.Page = this.Totais;
            this.DataBandDBBeldelin.Parent = this.Totais;
            // 
            // GroupFooterAliquota
            // 
            this.GroupFooterAliquota.Page = this.Totais;
            this.GroupFooterAliquota.Parent = this.Totais;
            // 
            // txtCst
            // 
            this.txtCst.Page = this.Totais;
            this.txtCst.Parent = this.GroupFooterAliquota;
            // 
            // txtCfop
            // 
            this.txtCfop.Page = this.Totais;
            this.txtCfop.Parent = this.GroupFooterAliquota;
            // 
            // txtAliquota
            // 
            this.txtAliquota.Page = this.Totais;
            this.txtAliquota.Parent = this.GroupFooterAliquota;
            // 
            // txtVlrOpr
            // 
            this.txtVlrOpr.Page = this.Totais;
            this.txtVlrOpr.Parent = this.GroupFooterAliquota;
            // 
            // txtBaseIcms
            // 
            this.txtBaseIcms.Page = this.Totais;
            this.txtBaseIcms.Parent = this.GroupFooterAliquota;
            // 
            // txtVlrIcms
            // 
            this.txtVlrIcms.Page = this.Totais;
            this.txtVlrIcms.Parent = this.GroupFooterAliquota;
            // 
            // txtBaseSt
            // 
            this.txtBaseSt.Page = this.Totais;
            this.txtBaseSt.Parent = this.GroupFooterAliquota;
            // 
            // txtVlrSt
            // 
            this.txtVlrSt.Page = this.Totais;
            this.txtVlrSt.Parent = this.GroupFooterAliquota;
            // 
            // txtVlrIpi
            // 
            this.txtVlrIpi.Page = this.Totais;
            this.txtVlrIpi.Parent = this.GroupFooterAliquota;
            // 
            // txtSituacao
            // 
            this.txtSituacao.Page = this.Totais;
            this.txtSituacao.Parent = this.GroupFooterAliquota;
            // 
            // GroupFooterCfop
            // 
            this.GroupFooterCfop.Page = this.Totais;
            this.GroupFooterCfop.Parent = this.Totais;
            // 
            // GroupFooterCst
            // 
            this.GroupFooterCst.Page = this.Totais;
            this.GroupFooterCst.Parent = this.Totais;
            // 
            // GroupFooterSituacao
            // 
            this.GroupFooterSituacao.Page = this.Totais;
            this.GroupFooterSituacao.Parent = this.Totais;
            // 
            // FooterTotal
            // 
            this.FooterTotal.Page = this.Totais;
            this.FooterTotal.Parent = this.Totais;
            // 
            // txtTotal
            // 
            this.txtTotal.Page = this.Totais;
            this.txtTotal.Parent = this.FooterTotal;
            // 
            // txtTotVlrOpr
            // 
            this.txtTotVlrOpr.Page = this.Totais;
            this.txtTotVlrOpr.Parent = this.FooterTotal;
            // 
            // txtTotBaseIcms
            // 
            this.txtTotBaseIcms.Page = this.Totais;
            this.txtTotBaseIcms.Parent = this.FooterTotal;
            // 
            // txtTotVlrIcms
            // 
            this.txtTotVlrIcms.Page = this.Totais;
            this.txtTotVlrIcms.Parent = this.FooterTotal;
            // 
            // txtTotBaseSt
            // 
            this.txtTotBaseSt.Page = this.Totais;
            this.txtTotBaseSt.Parent = this.FooterTotal;
            // 
            // txtTotVlrSt
            // 
            this.txtTotVlrSt.Page = this.Totais;
            this.txtTotVlrSt.Parent = this.FooterTotal;
            // 
            // txtTotVlrIpi
            // 
            this.txtTotVlrIpi.Page = this.Totais;
            this.txtTotVlrIpi.Parent = this.FooterTotal;
            // 
            // Documentos
            // 
            this.Documentos.Page = this.Documentos;
            this.Documentos.Report = this;
            this.Documentos.Watermark = Documentos_Watermark;
            // 
            // PageHeaderBand2
            // 
            this.PageHeaderBand2.Page = this.Documentos;
            this.PageHeaderBand2.Parent = this.Documentos;
            // 
            // Text89
            // 
            this.Text89.Page = this.Documentos;
            this.Text89.Parent = this.PageHeaderBand2;
            // 
            // Text90
            // 
            this.Text90.Page = this.Documentos;
            this.Text90.Parent = this.PageHeaderBand2;
            // 
            // Text91
            // 
            this.Text91.Page = this.Documentos;
            this.Text91.Parent = this.PageHeaderBand2;
            // 
            // Text92
            // 
            this.Text92.Page = this.Documentos;
            this.Text92.Parent = this.PageHeaderBand2;
            // 
            // Text93
            // 
            this.Text93.Page = this.Documentos;
            this.Text93.Parent = this.PageHeaderBand2;
            // 
            // Text94
            // 
            this.Text94.Page = this.Documentos;
            this.Text94.Parent = this.PageHeaderBand2;
            // 
            // Text95
            // 
            this.Text95.Page = this.Documentos;
            this.Text95.Parent = this.PageHeaderBand2;
            // 
            // Text96
            // 
            this.Text96.Page = this.Documentos;
            this.Text96.Parent = this.PageHeaderBand2;
            // 
            // Text97
            // 
            this.Text97.Page = this.Documentos;
            this.Text97.Parent = this.PageHeaderBand2;
            // 
            // Text98
            // 
            this.Text98.Page = this.Documentos;
            this.Text98.Parent = this.PageHeaderBand2;
            // 
            // Text99
            // 
            this.Text99.Page = this.Documentos;
            this.Text99.Parent = this.PageHeaderBand2;
            // 
            // Text100
            // 
            this.Text100.Page = this.Documentos;
            this.Text100.Parent = this.PageHeaderBand2;
            // 
            // Text101
            // 
            this.Text101.Page = this.Documentos;
            this.Text101.Parent = this.PageHeaderBand2;
            // 
            // Text102
            // 
            this.Text102.Page = this.Documentos;
            this.Text102.Parent = this.PageHeaderBand2;
            // 
            // Text103
            // 
            this.Text103.Page = this.Documentos;
            this.Text103.Parent = this.PageHeaderBand2;
            // 
            // Text104
            // 
            this.Text104.Page = this.Documentos;
            this.Text104.Parent = this.PageHeaderBand2;
            // 
            // Text105
            // 
            this.Text105.Page = this.Documentos;
            this.Text105.Parent = this.PageHeaderBand2;
            // 
            // Text106
            // 
            this.Text106.Page = this.Documentos;
            this.Text106.Parent = this.PageHeaderBand2;
            // 
            // Text107
            // 
            this.Text107.Page = this.Documentos;
            this.Text107.Parent = this.PageHeaderBand2;
            // 
            // Text108
            // 
            this.Text108.Page = this.Documentos;
            this.Text108.Parent = this.PageHeaderBand2;
            // 
            // Text109
            // 
            this.Text109.Page = this.Documentos;
            this.Text109.Parent = this.PageHeaderBand2;
            // 
            // Text110
            // 
            this.Text110.Page = this.Documentos;
            this.Text110.Parent = this.PageHeaderBand2;
            // 
            // Text111
            // 
            this.Text111.Page = this.Documentos;
            this.Text111.Parent = this.PageHeaderBand2;
            // 
            // Text112
            // 
            this.Text112.Page = this.Documentos;
            this.Text112.Parent = this.PageHeaderBand2;
            // 
            // Text113
            // 
            this.Text113.Page = this.Documentos;
            this.Text113.Parent = this.PageHeaderBand2;
            // 
            // Text114
            // 
            this.Text114.Page = this.Documentos;
            this.Text114.Parent = this.PageHeaderBand2;
            // 
            // Text115
            // 
            this.Text115.Page = this.Documentos;
            this.Text115.Parent = this.PageHeaderBand2;
            // 
            // Text116
            // 
            this.Text116.Page = this.Documentos;
            this.Text116.Parent = this.PageHeaderBand2;
            // 
            // Text117
            // 
            this.Text117.Page = this.Documentos;
            this.Text117.Parent = this.PageHeaderBand2;
            // 
            // Text118
            // 
            this.Text118.Page = this.Documentos;
            this.Text118.Parent = this.PageHeaderBand2;
            // 
            // Text119
            // 
            this.Text119.Page = this.Documentos;
            this.Text119.Parent = this.PageHeaderBand2;
            // 
            // Text120
            // 
            this.Text120.Page = this.Documentos;
            this.Text120.Parent = this.PageHeaderBand2;
            // 
            // Text121
            // 
            this.Text121.Page = this.Documentos;
            this.Text121.Parent = this.PageHeaderBand2;
            // 
            // Text122
            // 
            this.Text122.Page = this.Documentos;
            this.Text122.Parent = this.PageHeaderBand2;
            // 
            // PageFooterBand2
            // 
            this.PageFooterBand2.Page = this.Documentos;
            this.PageFooterBand2.Parent = this.Documentos;
            // 
            // Text123
            // 
            this.Text123.Page = this.Documentos;
            this.Text123.Parent = this.PageFooterBand2;
            // 
            // Text124
            // 
            this.Text124.Page = this.Documentos;
            this.Text124.Parent = this.PageFooterBand2;
            // 
            // HeaderBand4
            // 
            this.HeaderBand4.Page = this.Documentos;
            this.HeaderBand4.Parent = this.Documentos;
            // 
            // GroupHeaderBand10
            // 
            this.GroupHeaderBand10.Page = this.Documentos;
            this.GroupHeaderBand10.Parent = this.Documentos;
            // 
            // Text153
            // 
            this.Text153.Page = this.Documentos;
            this.Text153.Parent = this.GroupHeaderBand10;
            // 
            // Text154
            // 
            this.Text154.Page = this.Documentos;
            this.Text154.Parent = this.GroupHeaderBand10;
            // 
            // Text155
            // 
            this.Text155.Page = this.Documentos;
            this.Text155.Parent = this.GroupHeaderBand10;
            // 
            // Text156
            // 
            this.Text156.Page = this.Documentos;
            this.Text156.Parent = this.GroupHeaderBand10;
            // 
            // Text157
            // 
            this.Text157.Page = this.Documentos;
            this.Text157.Parent = this.GroupHeaderBand10;
            // 
            // Text158
            // 
            this.Text158.Page = this.Documentos;
            this.Text158.Parent = this.GroupHeaderBand10;
            // 
            // Text159
            // 
            this.Text159.Page = this.Documentos;
            this.Text159.Parent = this.GroupHeaderBand10;
            // 
            // Text160
            // 
            this.Text160.Page = this.Documentos;
            this.Text160.Parent = this.GroupHeaderBand10;
            // 
            // Text161
            // 
            this.Text161.Page = this.Documentos;
            this.Text161.Parent = this.GroupHeaderBand10;
            // 
            // Text162
            // 
            this.Text162.Page = this.Documentos;
            this.Text162.Parent = this.GroupHeaderBand10;
            // 
            // Text163
            // 
            this.Text163.Page = this.Documentos;
            this.Text163.Parent = this.GroupHeaderBand10;
            // 
            // Text164
            // 
            this.Text164.Page = this.Documentos;
            this.Text164.Parent = this.GroupHeaderBand10;
            // 
            // Text165
            // 
            this.Text165.Page = this.Documentos;
            this.Text165.Parent = this.GroupHeaderBand10;
            // 
            // Text166
            // 
            this.Text166.Page = this.Documentos;
            this.Text166.Parent = this.GroupHeaderBand10;
            // 
            // Text167
            // 
            this.Text167.Page = this.Documentos;
            this.Text167.Parent = this.GroupHeaderBand10;
            // 
            // DataBand4
            // 
            this.DataBand4.Page = this.Documentos;
            this.DataBand4.Parent = this.Documentos;
            // 
            // Text168
            // 
            this.Text168.Page = this.Documentos;
            this.Text168.Parent = this.DataBand4;
            // 
            // Text169
            // 
            this.Text169.Page = this.Documentos;
            this.Text169.Parent = this.DataBand4;
            // 
            // Text170
            // 
            this.Text170.Page = this.Documentos;
            this.Text170.Parent = this.DataBand4;
            // 
            // Text171
            // 
            this.Text171.Page = this.Documentos;
            this.Text171.Parent = this.DataBand4;
            // 
            // Text172
            // 
            this.Text172.Page = this.Documentos;
            this.Text172.Parent = this.DataBand4;
            // 
            // Text173
            // 
            this.Text173.Page = this.Documentos;
            this.Text173.Parent = this.DataBand4;
            // 
            // Text174
            // 
            this.Text174.Page = this.Documentos;
            this.Text174.Parent = this.DataBand4;
            // 
            // Text175
            // 
            this.Text175.Page = this.Documentos;
            this.Text175.Parent = this.DataBand4;
            // 
            // Text176
            // 
            this.Text176.Page = this.Documentos;
            this.Text176.Parent = this.DataBand4;
            // 
            // GroupFooterBand10
            // 
            this.GroupFooterBand10.Page = this.Documentos;
            this.GroupFooterBand10.Parent = this.Documentos;
            // 
            // EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas
            // 
            this.GroupHeaderAliquota.BeginRender += new System.EventHandler(this.GroupHeaderAliquota__BeginRender);
            this.GroupHeaderAliquota.EndRender += new System.EventHandler(this.GroupHeaderAliquota__EndRender);
            // The data band gets the same three events, BeginRender, EndRender and Rendering, as
            // the Aliquota group header.
            this.DataBandDBBeldelin.BeginRender += new System.EventHandler(this.DataBandDBBeldelin__BeginRender);
            this.DataBandDBBeldelin.EndRender += new System.EventHandler(this.DataBandDBBeldelin__EndRender);
            this.GroupHeaderAliquota.Rendering += new System.EventHandler(this.GroupHeaderAliquota__Rendering);
            this.DataBandDBBeldelin.Rendering += new System.EventHandler(this.DataBandDBBeldelin__Rendering);
            // This report-level handler runs when rendering of the whole report ends, after both
            // pages.
            this.EndRender += new System.EventHandler(this.EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídasWordsToEnd__EndRender);
            // Twelve aggregate objects are registered: the first six have names that match value
            // cells of GroupFooterAliquota and the last six match the FooterTotal cells, in the
            // same column order.
            this.AggregateFunctions = new object[] {
            txtVlrOpr_Sum,
            txtBaseIcms_Sum,
            txtVlrIcms_Sum,
            txtBaseSt_Sum,
            txtVlrSt_Sum,
            txtVlrIpi_Sum,
            txtTotVlrOpr_Sum,
            txtTotBaseIcms_Sum,
            txtTotVlrIcms_Sum,
            txtTotBaseSt_Sum,
            txtTotVlrSt_Sum,
            txtTotVlrIpi_Sum};
            // 
            // Totais.Components
            // 
            this.PageHeaderBand1.Components.Clear();
            // The 20 header components are added in this order; names from Text13 to lblAliquota
            // each have Parent set to this band above.
            this.PageHeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text13,
            this.Text5,
            this.Text20,
            this.Text18,
            this.Text19,
            this.Text21,
            this.Text22,
            this.Text24,
            this.Text25,
            this.lblResumo,
            this.lblSituacao,
            this.lblCst,
            this.lblCfop,
            this.lblVlrSt,
            this.lblVlrIpi,
            this.lblBaseSt,
            this.lblVlrIcms,
            this.lblBaseIcms,
            this.lblVlrOpr,
            this.lblAliquota});
            // Only the two footer texts are kept on PageFooterBand1.
            this.PageFooterBand1.Components.Clear();
            this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text6,
            this.Text7});
            // Ten cells make up one line of values per Aliquota group.
            this.GroupFooterAliquota.Components.Clear();
            this.GroupFooterAliquota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.txtCst,
            this.txtCfop,
            this.txtAliquota,
            this.txtVlrOpr,
            this.txtBaseIcms,
            this.txtVlrIcms,
            this.txtBaseSt,
            this.txtVlrSt,
            this.txtVlrIpi,
            this.txtSituacao});
            // Seven cells: the txtTotal text plus six totals matching the six txtTot aggregate
            // objects.
            this.FooterTotal.Components.Clear();
            this.FooterTotal.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.txtTotal,
            this.txtTotVlrOpr,
            this.txtTotBaseIcms,
            this.txtTotVlrIcms,
            this.txtTotBaseSt,
            this.txtTotVlrSt,
            this.txtTotVlrIpi});
            // Band order decides nesting: headers run Situacao, Cst, Cfop, Aliquota, then the data
            // band, then footers in reverse, Aliquota, Cfop, Cst, Situacao, so each footer closes
            // the group opened by its matching header.
            this.Totais.Components.Clear();
            this.Totais.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand1,
            this.PageFooterBand1,
            this.HeaderTotal,
            this.GroupHeaderSituacao,
            this.GroupHeaderCst,
            this.GroupHeaderCfop,
            this.GroupHeaderAliquota,
            this.DataBandDBBeldelin,
            this.GroupFooterAliquota,
            this.GroupFooterCfop,
            this.GroupFooterCst,
            this.GroupFooterSituacao,
            this.FooterTotal});
            // 34 texts are added here, Text89 through Text122, matching the ones parented to
            // PageHeaderBand2 above.
            this.PageHeaderBand2.Components.Clear();
            this.PageHeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text89,
            this.Text90,
            this.Text91,
            this.Text92,
            this.Text93,
            this.Text94,
            this.Text95,
            this.Text96,
            this.Text97,
            this.Text98,
            this.Text99,
            this.Text100,
            this.Text101,
            this.Text102,
            this.Text103,
            this.Text104,
            this.Text105,
            this.Text106,
            this.Text107,
            this.Text108,
            this.Text109,
            this.Text110,
            this.Text111,
            this.Text112,
            this.Text113,
            this.Text114,
            this.Text115,
            this.Text116,
            this.Text117,
            this.Text118,
            this.Text119,
            this.Text120,
            this.Text121,
            this.Text122});
            // As on Totais, the page footer carries only two texts.
            this.PageFooterBand2.Components.Clear();
            this.PageFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text123,
            this.Text124});
            // The 15 texts Text153 to Text167 are added to GroupHeaderBand10.
            this.GroupHeaderBand10.Components.Clear();
            this.GroupHeaderBand10.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text153,
            this.Text154,
            this.Text155,
            this.Text156,
            this.Text157,
            this.Text158,
            this.Text159,
            this.Text160,
            this.Text161,
            this.Text162,
            this.Text163,
            this.Text164,
            this.Text165,
            this.Text166,
            this.Text167});
            // The nine cells are listed left to right, ending with the seven built in this method.
            this.DataBand4.Components.Clear();
            this.DataBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text168,
            this.Text169,
            this.Text170,
            this.Text171,
            this.Text172,
            this.Text173,
            this.Text174,
            this.Text175,
            this.Text176});
            // The page header and footer come first, then HeaderBand4, the single group header,
            // the data band, and the footer that closes that group.
            this.Documentos.Components.Clear();
            this.Documentos.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand2,
            this.PageFooterBand2,
            this.HeaderBand4,
            this.GroupHeaderBand10,
            this.DataBand4,
            this.GroupFooterBand10});
            // Totais is added before Documentos, so the totals page renders ahead of the document
            // listing.
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
            this.Totais,
            this.Documentos});
            // 31 columns are declared; all are strings except the seven from ALIQUOTA to VLRIPI,
            // which are decimal. The names must match the columns the query returns, and the date
            // fields such as DTSAIDA and DTINICIAL are strings, so any comparison on them is done
            // on text.
            this.DBBeldelin.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("ID", "ID", "ID", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DTSAIDA", "DTSAIDA", "DTSAIDA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DTEMISSAO", "DTEMISSAO", "DTEMISSAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("NRDOC", "NRDOC", "NRDOC", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("INICIAL", "INICIAL", "INICIAL", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FINAL", "FINAL", "FINAL", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("MODELO", "MODELO", "MODELO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("NRCAIXA", "NRCAIXA", "NRCAIXA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ECF", "ECF", "ECF", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("SERIE", "SERIE", "SERIE", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("SUBSERIE", "SUBSERIE", "SUBSERIE", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("SITUACAO", "SITUACAO", "SITUACAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ_CPF", "CNPJ_CPF", "CNPJ_CPF", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("IE", "IE", "IE", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("UF", "UF", "UF", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("MUNICIPIO", "MUNICIPIO", "MUNICIPIO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAO", "RAZAO", "RAZAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CST", "CST", "CST", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CFOP", "CFOP", "CFOP", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VLRICMS", "VLRICMS", "VLRICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEST", "BASEST", "BASEST", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VLRST", "VLRST", "VLRST", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VLRIPI", "VLRIPI", "VLRIPI", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAO_EMPRESA", "RAZAO_EMPRESA", "RAZAO_EMPRESA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA_EMPRESA", "FANTASIA_EMPRESA", "FANTASIA_EMPRESA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ_EMPRESA", "CNPJ_EMPRESA", "CNPJ_EMPRESA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DTINICIAL", "DTINICIAL", "DTINICIAL", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DTFINAL", "DTFINAL", "DTFINAL", typeof(string))});
            // The source is added to the report's DataSources only after its columns are in place,
            // so bands can bind to it by name.
            this.DataSources.Add(this.DBBeldelin);
            // Stimulsoft matches a data source to this connection by the name "DBBeldelinConnection".
            // Renaming it on one side alone breaks the link.
            this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", "Data Source=(local)\\sqlexpress;Initial Catalog=DbBeldelin", false));
            // The SQL text for DBBeldelin is not fixed here. GetDBBeldelin_SqlCommand runs when the
            // source connects, so query changes belong in that handler and not in the column list
            // below.
            this.DBBeldelin.Connecting += new System.EventHandler(this.GetDBBeldelin_SqlCommand);
        }
    }
}
