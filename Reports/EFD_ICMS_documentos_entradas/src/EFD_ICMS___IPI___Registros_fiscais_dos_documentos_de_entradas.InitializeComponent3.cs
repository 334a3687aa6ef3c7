/*
 * Finishes building a two-page report in code. It configures the last text box of the documents
 * page, the documents page's empty group footer, its watermark and the printer settings. It then
 * gives every band and text box its Page and Parent, attaches the render-event handlers, lists the
 * Sum aggregates, fills each band's and page's Components collection, and sets the page order.
 * Last, it declares the 28 string columns of the data source and registers its SQL connection.
 * Page and Parent are set before the AddRange calls, and pages are added only after their bands
 * are filled, so the component tree is complete before the report renders. The first page, Totais,
 * groups rows by situation, CST, CFOP and rate and ends with grand totals. The second page,
 * Documentos, has a page header, a group header and one data-band row per record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Stimulsoft.Controls;
using Stimulsoft.Report;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.CodeDom;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Engine;
using Stimulsoft.Report.Events;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Print;
using CultureInfo = System.Globalization.CultureInfo;

namespace Reports
{
    /// <summary>
    /// Summary description for EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas.
    /// </summary>
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Only Text35, GroupFooterBand1, Documentos_Watermark and the printer settings are
        /// constructed here. Every other field is dereferenced at once, for example Totais.Page or
        /// Text42.Parent, so each must already hold an object when this method runs, or a
        /// NullReferenceException stops initialization partway through.
        /// </summary>
        public void InitializeComponent3()
        {
            // Text35 is built and styled first and is attached to DataBand1 much further down,
            // where it becomes the last of that band's ten columns. That matches its last place in
            // the DataBand1 AddRange list.
            this.Text35 = new Stimulsoft.Report.Components.StiText();
            // 
            // Text35
            // 
            this.Text35.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(22.4, 0, 4, 0.3);
            // The Guid is an opaque identifier kept with the component. Nothing in this method
            // reads it, so it is left unchanged.
            this.Text35.Guid = "f8993df8035b42f28afff52f89ac3134";
            // Both alignments are centered. A short value therefore sits in the middle of the 4 by
            // 0.3 cell, which runs from 22.4 to 26.4 across, inside the 26.7 width used by
            // GroupFooterBand1.
            this.Text35.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
            this.Text35.Name = "Text35";
            // Shrinking starts from the 7 point Arial font set below. The minimum of 4F stops it
            // at 4 points, so a value too long for 4 units of width cannot be made smaller than
            // that.
            this.Text35.ShrinkFontToFit = true;
            this.Text35.ShrinkFontToFitMinimumSize = 4F;
            // The displayed value comes from Text35__GetValue at render time, not from static
            // text. Removing this subscription would leave the cell without its computed value.
            this.Text35.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text35__GetValue);
            // DataColumn marks the box as showing a data field, consistent with it living in the
            // per-record band DataBand1.
            this.Text35.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
            this.Text35.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            // All four sides are drawn in solid black at width 1, so neighbouring cells in the row
            // form a grid. The false argument turns off the drop shadow, so the shadow size 4 and
            // its brush are not drawn.
            this.Text35.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            // A transparent background lets any band or page colour show through instead of
            // painting the cell white.
            this.Text35.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            // This 7 point size is the starting point for ShrinkFontToFit above, and the upper
            // bound on the rendered size.
            this.Text35.Font = new System.Drawing.Font("Arial", 7F);
            // A null Interaction means the cell has no drill-down, bookmark or sort action when
            // viewed.
            this.Text35.Interaction = null;
            // Zero margins let the text use the whole 4 by 0.3 rectangle, which matters with a
            // font that may already be shrinking.
            this.Text35.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.Text35.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            // All three boolean text options are off, rotation is 0, no hotkey prefix is processed
            // and no trimming is applied, so an '&' in the data prints as-is.
            this.Text35.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // 
            // DataBand1
            // 
            this.DataBand1.DataRelationName = null;
            // DataBand1 itself is not constructed in this method. Here it only has its Guid,
            // Interaction and MasterComponent cleared. A null MasterComponent means the band
            // iterates its own data source instead of following a master band's current row.
            this.DataBand1.Guid = null;
            this.DataBand1.Interaction = null;
            this.DataBand1.MasterComponent = null;
            // GroupFooterBand1 spans the full 26.7 width but is only 0.04 high, and no components
            // are added to it further down. It therefore works as a thin closing strip after each
            // group on the Documentos page.
            this.GroupFooterBand1 = new Stimulsoft.Report.Components.StiGroupFooterBand();
            // 
            // GroupFooterBand1
            // 
            this.GroupFooterBand1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 6.85, 26.7, 0.04);
            // The Name is what identifies the band in the report's component collection and in
            // expressions, so it must stay unique within the report.
            this.GroupFooterBand1.Name = "GroupFooterBand1";
            // StiBorderSides.None means no border is drawn, even though a colour, width and style
            // are supplied.
            this.GroupFooterBand1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.GroupFooterBand1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            // A null Guid and a null Interaction match the settings given to DataBand1 above.
            this.GroupFooterBand1.Guid = null;
            this.GroupFooterBand1.Interaction = null;
            // 
            // Documentos
            // 
            this.Documentos.ExcelSheetValue = null;
            // A null ExcelSheetValue sets no explicit sheet name for this page on Excel export.
            this.Documentos.Interaction = null;
            // The four values are left, right, top and bottom page margins: 1.5 at each side, 1 at
            // top and bottom.
            this.Documentos.Margins = new Stimulsoft.Report.Components.StiMargins(1.5, 1.5, 1, 1);
            // The watermark object is created here but only becomes the page's watermark when
            // Documentos.Watermark is assigned further down.
            this.Documentos_Watermark = new Stimulsoft.Report.Components.StiWatermark();
            // 
            // Documentos_Watermark
            // 
            this.Documentos_Watermark.Font = new System.Drawing.Font("Arial", 100F);
            // There is no image, so the watermark can show only text. The font and brush below
            // have an effect only if watermark text is set.
            this.Documentos_Watermark.Image = null;
            // An alpha of 50 out of 255 makes the black text about 20 percent opaque (50 / 255 ≈
            // 0.196), so page content stays readable through the large 100 point lettering.
            this.Documentos_Watermark.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((System.Byte)(50)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
            // A fresh StiPrinterSettings object with default values is created and installed as
            // the report's PrinterSettings on the next statement, replacing whatever object the
            // report held before.
            this.EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas_PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();
            // 
            // EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas_PrinterSettings
            // 
            this.PrinterSettings = this.EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas_PrinterSettings;
            // 
            // Totais
            // 
            this.Totais.Page = this.Totais;
            // A page's Page property points to itself, and Report ties the page back to this
            // report so that its bands can reach the report's data and variables.
            this.Totais.Report = this;
            // Totais uses its own watermark field, while Documentos uses the Documentos_Watermark
            // created above, so the two pages can be styled independently.
            this.Totais.Watermark = this.Totais_Watermark;
            // 
            // PageHeaderBand2
            // 
            this.PageHeaderBand2.Page = this.Totais;
            // Every band and text box below gets both Page and Parent. Page is always the page it
            // ends up on, and Parent is the band or page whose Components collection it is added
            // to later. Keep these two assignments consistent with the AddRange lists when moving
            // a component.
            this.PageHeaderBand2.Parent = this.Totais;
            // 
            // Text42
            // 
            this.Text42.Page = this.Totais;
            // Text42 through Text66 and the lbl fields all share PageHeaderBand2 as parent, so
            // they repeat at the top of every Totais page.
            this.Text42.Parent = this.PageHeaderBand2;
            // 
            // Text43
            // 
            this.Text43.Page = this.Totais;
            this.Text43.Parent = this.PageHeaderBand2;
            // 
            // Text44
            // 
            this.Text44.Page = this.Totais;
            this.Text44.Parent = this.PageHeaderBand2;
            // 
            // Text61
            // 
            this.Text61.Page = this.Totais;
            this.Text61.Parent = this.PageHeaderBand2;
            // 
            // Text62
            // 
            this.Text62.Page = this.Totais;
            this.Text62.Parent = this.PageHeaderBand2;
            // 
            // Text63
            // 
            this.Text63.Page = this.Totais;
            this.Text63.Parent = this.PageHeaderBand2;
            // 
            // Text64
            // 
            this.Text64.Page = this.Totais;
            this.Text64.Parent = this.PageHeaderBand2;
            // 
            // Text65
            // 
            this.Text65.Page = this.Totais;
            this.Text65.Parent = this.PageHeaderBand2;
            // 
            // Text66
            // 
            this.Text66.Page = this.Totais;
            this.Text66.Parent = this.PageHeaderBand2;
            // 
            // lblResumo
            // 
            this.lblResumo.Page = this.Totais;
            this.lblResumo.Parent = this.PageHeaderBand2;
            // 
            // lblSituacao
            // 
            this.lblSituacao.Page = this.Totais;
            this.lblSituacao.Parent = this.PageHeaderBand2;
            // 
            // lblCst
            // 
            this.lblCst.Page = this.Totais;
            this.lblCst.Parent = this.PageHeaderBand2;
            // 
            // lblCfop
            // 
            this.lblCfop.Page = this.Totais;
            this.lblCfop.Parent = this.PageHeaderBand2;
            // 
            // lblVlrSt
            // 
            this.lblVlrSt.Page = this.Totais;
            this.lblVlrSt.Parent = this.PageHeaderBand2;
            // 
            // lblVlrIpi
            // 
            this.lblVlrIpi.Page = this.Totais;
            this.lblVlrIpi.Parent = this.PageHeaderBand2;
            // 
            // lblBaseSt
            // 
            this.lblBaseSt.Page = this.Totais;
            this.lblBaseSt.Parent = this.PageHeaderBand2;
            // 
            // lblVlrIcms
            // 
            this.lblVlrIcms.Page = this.Totais;
            this.lblVlrIcms.Parent = this.PageHeaderBand2;
            // 
            // lblBaseIcms
            // 
            this.lblBaseIcms.Page = this.Totais;
            this.lblBaseIcms.Parent = this.PageHeaderBand2;
            // 
            // lblVlrOpr
            // 
            this.lblVlrOpr.Page = this.Totais;
            this.lblVlrOpr.Parent = this.PageHeaderBand2;
            // 
            // lblAliquota
            // 
            this.lblAliquota.Page = this.Totais;
            this.lblAliquota.Parent = this.PageHeaderBand2;
            // 
            // PageFooterBand2
            // 
            this.PageFooterBand2.Page = this.Totais;
            // PageFooterBand2 holds only Text36 and Text39, and it repeats at the bottom of every
            // Totais page.
            this.PageFooterBand2.Parent = this.Totais;
            // 
            // Text36
            // 
            this.Text36.Page = this.Totais;
            this.Text36.Parent = this.PageFooterBand2;
            // 
            // Text39
            // 
            this.Text39.Page = this.Totais;
            this.Text39.Parent = this.PageFooterBand2;
            // 
            // HeaderTotal
            // 
            this.HeaderTotal.Page = this.Totais;
            // HeaderTotal sits directly on the page and receives no components in this method.
            this.HeaderTotal.Parent = this.Totais;
            // 
            // GroupHeaderSituacao
            // 
            this.GroupHeaderSituacao.Page = this.Totais;
            // GroupHeaderSituacao is the outermost of four group headers. Their nesting comes from
            // their order in the Totais collection: Situacao, then Cst, then Cfop, then Aliquota.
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
            // GroupHeaderAliquota is the innermost header and the only group header given
            // render-event handlers here.
            this.GroupHeaderAliquota.Parent = this.Totais;
            // 
            // DataBandDBBeldelin
            // 
            this.DataBandDBBeldelin.Page = this.Totais;
            // DataBandDBBeldelin is the detail band of the summary page. It sits between the four
            // nested group headers and their matching footers, in reverse order, further down.
            this.DataBandDBBeldelin.Parent = this.Totais;
            // 
            // GroupFooterAliquota
            // 
            this.GroupFooterAliquota.Page = this.Totais;
            // GroupFooterAliquota closes the innermost group. It carries all printed summary
            // columns, so the Totais page prints one line per combination of situation, CST, CFOP
            // and rate, rather than one line per record.
            this.GroupFooterAliquota.Parent = this.Totais;
            // 
            // txtCst
            // 
            this.txtCst.Page = this.Totais;
            // The CST, CFOP, rate and situation boxes repeat the group key values on the footer
            // line, alongside the six value columns that follow.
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
            // txtVlrOpr and the five value boxes after it each have a matching _Sum entry in
            // AggregateFunctions. Their totals therefore cover the rows of the current rate group.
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
            // txtSituacao is the last footer child, even though situation is the outermost
            // grouping level.
            this.txtSituacao.Parent = this.GroupFooterAliquota;
            // 
            // GroupFooterCfop
            // 
            this.GroupFooterCfop.Page = this.Totais;
            // The Cfop, Cst and Situacao footers receive no components here. They close their
            // groups without printing subtotals.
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
            // FooterTotal follows all the group footers, so it prints once after the last group,
            // with the grand totals.
            this.FooterTotal.Parent = this.Totais;
            // 
            // txtTotal
            // 
            this.txtTotal.Page = this.Totais;
            // txtTotal is the only box in FooterTotal without a _Sum aggregate, consistent with it
            // being the row's label cell.
            this.txtTotal.Parent = this.FooterTotal;
            // 
            // txtTotVlrOpr
            // 
            this.txtTotVlrOpr.Page = this.Totais;
            // The six txtTot boxes map to the six txtTot_Sum aggregates in the same order as the
            // footer columns, so their totals cover every row rather than one group.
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
            // Like Totais, the Documentos page points to itself and to this report.
            this.Documentos.Report = this;
            // This assignment is what makes the watermark built near the top of the method take
            // effect on Documentos.
            this.Documentos.Watermark = this.Documentos_Watermark;
            // 
            // PageHeaderBand1
            // 
            this.PageHeaderBand1.Page = this.Documentos;
            // PageHeaderBand1 receives 31 text boxes, so the column headings repeat on every
            // Documentos page.
            this.PageHeaderBand1.Parent = this.Documentos;
            // 
            // Text13
            // 
            this.Text13.Page = this.Documentos;
            this.Text13.Parent = this.PageHeaderBand1;
            // 
            // Text5
            // 
            this.Text5.Page = this.Documentos;
            this.Text5.Parent = this.PageHeaderBand1;
            // 
            // Text20
            // 
            this.Text20.Page = this.Documentos;
            this.Text20.Parent = this.PageHeaderBand1;
            // 
            // Text18
            // 
            this.Text18.Page = this.Documentos;
            this.Text18.Parent = this.PageHeaderBand1;
            // 
            // Text19
            // 
            this.Text19.Page = this.Documentos;
            this.Text19.Parent = this.PageHeaderBand1;
            // 
            // Text21
            // 
            this.Text21.Page = this.Documentos;
            this.Text21.Parent = this.PageHeaderBand1;
            // 
            // Text22
            // 
            this.Text22.Page = this.Documentos;
            this.Text22.Parent = this.PageHeaderBand1;
            // 
            // Text24
            // 
            this.Text24.Page = this.Documentos;
            this.Text24.Parent = this.PageHeaderBand1;
            // 
            // Text25
            // 
            this.Text25.Page = this.Documentos;
            this.Text25.Parent = this.PageHeaderBand1;
            // 
            // Text2
            // 
            this.Text2.Page = this.Documentos;
            this.Text2.Parent = this.PageHeaderBand1;
            // 
            // Text3
            // 
            this.Text3.Page = this.Documentos;
            this.Text3.Parent = this.PageHeaderBand1;
            // 
            // Text9
            // 
            this.Text9.Page = this.Documentos;
            this.Text9.Parent = this.PageHeaderBand1;
            // 
            // Text16
            // 
            this.Text16.Page = this.Documentos;
            this.Text16.Parent = this.PageHeaderBand1;
            // 
            // Text17
            // 
            this.Text17.Page = this.Documentos;
            this.Text17.Parent = this.PageHeaderBand1;
            // 
            // Text23
            // 
            this.Text23.Page = this.Documentos;
            this.Text23.Parent = this.PageHeaderBand1;
            // 
            // Text26
            // 
            this.Text26.Page = this.Documentos;
            this.Text26.Parent = this.PageHeaderBand1;
            // 
            // Text30
            // 
            this.Text30.Page = this.Documentos;
            this.Text30.Parent = this.PageHeaderBand1;
            // 
            // Text37
            // 
            this.Text37.Page = this.Documentos;
            this.Text37.Parent = this.PageHeaderBand1;
            // 
            // Text38
            // 
            this.Text38.Page = this.Documentos;
            this.Text38.Parent = this.PageHeaderBand1;
            // 
            // Text40
            // 
            this.Text40.Page = this.Documentos;
            this.Text40.Parent = this.PageHeaderBand1;
            // 
            // Text41
            // 
            this.Text41.Page = this.Documentos;
            this.Text41.Parent = this.PageHeaderBand1;
            // 
            // Text45
            // 
            this.Text45.Page = this.Documentos;
            this.Text45.Parent = this.PageHeaderBand1;
            // 
            // Text46
            // 
            this.Text46.Page = this.Documentos;
            this.Text46.Parent = this.PageHeaderBand1;
            // 
            // Text1
            // 
            this.Text1.Page = this.Documentos;
            this.Text1.Parent = this.PageHeaderBand1;
            // 
            // Text12
            // 
            this.Text12.Page = this.Documentos;
            this.Text12.Parent = this.PageHeaderBand1;
            // 
            // Text14
            // 
            this.Text14.Page = this.Documentos;
            this.Text14.Parent = this.PageHeaderBand1;
            // 
            // Text15
            // 
            this.Text15.Page = this.Documentos;
            this.Text15.Parent = this.PageHeaderBand1;
            // 
            // Text27
            // 
            this.Text27.Page = this.Documentos;
            this.Text27.Parent = this.PageHeaderBand1;
            // 
            // Text31
            // 
            this.Text31.Page = this.Documentos;
            this.Text31.Parent = this.PageHeaderBand1;
            // 
            // Text33
            // 
            this.Text33.Page = this.Documentos;
            this.Text33.Parent = this.PageHeaderBand1;
            // 
            // Text34
            // 
            this.Text34.Page = this.Documentos;
            this.Text34.Parent = this.PageHeaderBand1;
            // 
            // PageFooterBand1
            // 
            this.PageFooterBand1.Page = this.Documentos;
            // PageFooterBand1 holds Text6 and Text7 and repeats at the bottom of each Documentos
            // page.
            this.PageFooterBand1.Parent = this.Documentos;
            // 
            // Text6
            // 
            this.Text6.Page = this.Documentos;
            this.Text6.Parent = this.PageFooterBand1;
            // 
            // Text7
            // 
            this.Text7.Page = this.Documentos;
            this.Text7.Parent = this.PageFooterBand1;
            // 
            // HeaderBand1
            // 
            this.HeaderBand1.Page = this.Documentos;
            // HeaderBand1 is placed on the page with no components added here.
            this.HeaderBand1.Parent = this.Documentos;
            // 
            // GroupHeaderBand1
            // 
            this.GroupHeaderBand1.Page = this.Documentos;
            // GroupHeaderBand1 holds twelve text boxes that print once per group on the Documentos
            // page, before that group's DataBand1 rows.
            this.GroupHeaderBand1.Parent = this.Documentos;
            // 
            // Text4
            // 
            this.Text4.Page = this.Documentos;
            this.Text4.Parent = this.GroupHeaderBand1;
            // 
            // Text8
            // 
            this.Text8.Page = this.Documentos;
            this.Text8.Parent = this.GroupHeaderBand1;
            // 
            // Text28
            // 
            this.Text28.Page = this.Documentos;
            this.Text28.Parent = this.GroupHeaderBand1;
            // 
            // Text29
            // 
            this.Text29.Page = this.Documentos;
            this.Text29.Parent = this.GroupHeaderBand1;
            // 
            // Text47
            // 
            this.Text47.Page = this.Documentos;
            this.Text47.Parent = this.GroupHeaderBand1;
            // 
            // Text49
            // 
            this.Text49.Page = this.Documentos;
            this.Text49.Parent = this.GroupHeaderBand1;
            // 
            // Text51
            // 
            this.Text51.Page = this.Documentos;
            this.Text51.Parent = this.GroupHeaderBand1;
            // 
            // Text53
            // 
            this.Text53.Page = this.Documentos;
            this.Text53.Parent = this.GroupHeaderBand1;
            // 
            // Text54
            // 
            this.Text54.Page = this.Documentos;
            this.Text54.Parent = this.GroupHeaderBand1;
            // 
            // Text55
            // 
            this.Text55.Page = this.Documentos;
            this.Text55.Parent = this.GroupHeaderBand1;
            // 
            // Text56
            // 
            this.Text56.Page = this.Documentos;
            this.Text56.Parent = this.GroupHeaderBand1;
            // 
            // Text59
            // 
            this.Text59.Page = this.Documentos;
            this.Text59.Parent = this.GroupHeaderBand1;
            // 
            // DataBand1
            // 
            this.DataBand1.Page = this.Documentos;
            // DataBand1 repeats once per record. Its ten children, Text10 through Text60 and then
            // Text35, form the printed row.
            this.DataBand1.Parent = this.Documentos;
            // 
            // Text10
            // 
            this.Text10.Page = this.Documentos;
            this.Text10.Parent = this.DataBand1;
            // 
            // Text11
            // 
            this.Text11.Page = this.Documentos;
            this.Text11.Parent = this.DataBand1;
            // 
            // Text32
            // 
            this.Text32.Page = this.Documentos;
            this.Text32.Parent = this.DataBand1;
            // 
            // Text48
            // 
            this.Text48.Page = this.Documentos;
            this.Text48.Parent = this.DataBand1;
            // 
            // Text50
            // 
            this.Text50.Page = this.Documentos;
            this.Text50.Parent = this.DataBand1;
            // 
            // Text52
            // 
            this.Text52.Page = this.Documentos;
            this.Text52.Parent = this.DataBand1;
            // 
            // Text57
            // 
            this.Text57.Page = this.Documentos;
            this.Text57.Parent = this.DataBand1;
            // 
            // Text58
            // 
            this.Text58.Page = this.Documentos;
            this.Text58.Parent = this.DataBand1;
            // 
            // Text60
            // 
            this.Text60.Page = this.Documentos;
            this.Text60.Parent = this.DataBand1;
            // 
            // Text35
            // 
            this.Text35.Page = this.Documentos;
            // Text35 gets its Page and Parent only here, long after its styling. Without these two
            // lines it would be styled but would not render inside DataBand1.
            this.Text35.Parent = this.DataBand1;
            // 
            // GroupFooterBand1
            // 
            this.GroupFooterBand1.Page = this.Documentos;
            // GroupFooterBand1 is the last band on Documentos. It follows DataBand1 and closes
            // each group opened by GroupHeaderBand1.
            this.GroupFooterBand1.Parent = this.Documentos;
            // 
            // GroupHeaderAliquota
            // 
            this.GroupHeaderAliquota.BeginRender += new System.EventHandler(this.GroupHeaderAliquota__BeginRender);
            this.GroupHeaderAliquota.EndRender += new System.EventHandler(this.GroupHeaderAliquota__EndRender);
            // 
            // DataBandDBBeldelin
            // 
            this.DataBandDBBeldelin.BeginRender += new System.EventHandler(this.DataBandDBBeldelin__BeginRender);
            // DataBandDBBeldelin gets the same three events as GroupHeaderAliquota. Both pairs are
            // subscribed in separate steps further down.
            this.DataBandDBBeldelin.EndRender += new System.EventHandler(this.DataBandDBBeldelin__EndRender);
            // 
            // GroupHeaderAliquota
            // 
            this.GroupHeaderAliquota.Rendering += new System.EventHandler(this.GroupHeaderAliquota__Rendering);
            // 
            // DataBandDBBeldelin
            // 
            this.DataBandDBBeldelin.Rendering += new System.EventHandler(this.DataBandDBBeldelin__Rendering);
            // 
            // EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas
            // 
            this.EndRender += new System.EventHandler(this.EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradasWordsToEnd__EndRender);
            // 
            // Variables
            // 
            this.AggregateFunctions = new object[] {
        this.txtVlrOpr_Sum,
        this.txtBaseIcms_Sum,
        this.txtVlrIcms_Sum,
        this.txtBaseSt_Sum,
        this.txtVlrSt_Sum,
        this.txtVlrIpi_Sum,
        this.txtTotVlrOpr_Sum,
        this.txtTotBaseIcms_Sum,
        this.txtTotVlrIcms_Sum,
        this.txtTotBaseSt_Sum,
        this.txtTotVlrSt_Sum,
        this.txtTotVlrIpi_Sum};
            // 
            // Totais
            // 
            this.PageHeaderBand2.Components.Clear();
            // Each band's collection is cleared before AddRange, so running this method again on
            // the same objects does not leave duplicate children. The order within each list is
            // the order the components are stored in.
            this.PageHeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text42,
            this.Text43,
            this.Text44,
            this.Text61,
            this.Text62,
            this.Text63,
            this.Text64,
            this.Text65,
            this.Text66,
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
            // The page footer of Totais is filled the same way, with its two text boxes.
            this.PageFooterBand2.Components.Clear();
            this.PageFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text36,
            this.Text39});
            // The ten footer boxes are added in the order listed. The six value boxes among them
            // are fed by the group-level _Sum aggregates.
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
            // Seven boxes go into FooterTotal: the label and the six grand totals.
            this.FooterTotal.Components.Clear();
            this.FooterTotal.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.txtTotal,
            this.txtTotVlrOpr,
            this.txtTotBaseIcms,
            this.txtTotVlrIcms,
            this.txtTotBaseSt,
            this.txtTotVlrSt,
            this.txtTotVlrIpi});
            // Band order in this list controls the layout. Page header and footer come first, then
            // HeaderTotal, the headers from outer to inner, the data band, the footers from inner
            // to outer, and FooterTotal. Moving a group header or footer changes which group it
            // opens or closes.
            this.Totais.Components.Clear();
            this.Totais.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand2,
            this.PageFooterBand2,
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
            // 
            // Documentos
            // 
            this.PageHeaderBand1.Components.Clear();
            // All 31 page-header text boxes of Documentos are added together. Any box given
            // PageHeaderBand1 as Parent above must also appear in this list.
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
            this.Text2,
            this.Text3,
            this.Text9,
            this.Text16,
            this.Text17,
            this.Text23,
            this.Text26,
            this.Text30,
            this.Text37,
            this.Text38,
            this.Text40,
            this.Text41,
            this.Text45,
            this.Text46,
            this.Text1,
            this.Text12,
            this.Text14,
            this.Text15,
            this.Text27,
            this.Text31,
            this.Text33,
            this.Text34});
            // Text6 and Text7 make up the whole of the Documentos page footer.
            this.PageFooterBand1.Components.Clear();
            this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text6,
            this.Text7});
            // The twelve group-header boxes listed here match the twelve given GroupHeaderBand1 as
            // Parent above.
            this.GroupHeaderBand1.Components.Clear();
            this.GroupHeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text4,
            this.Text8,
            this.Text28,
            this.Text29,
            this.Text47,
            this.Text49,
            this.Text51,
            this.Text53,
            this.Text54,
            this.Text55,
            this.Text56,
            this.Text59});
            // Text35 comes last in this list, matching the order in which it was attached to
            // DataBand1.
            this.DataBand1.Components.Clear();
            this.DataBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text10,
            this.Text11,
            this.Text32,
            this.Text48,
            this.Text50,
            this.Text52,
            this.Text57,
            this.Text58,
            this.Text60,
            this.Text35});
            // The Documentos page gets six bands. GroupHeaderBand1 comes before DataBand1 and
            // GroupFooterBand1 after it, which is what makes the footer close each group.
            this.Documentos.Components.Clear();
            this.Documentos.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand1,
            this.PageFooterBand1,
            this.HeaderBand1,
            this.GroupHeaderBand1,
            this.DataBand1,
            this.GroupFooterBand1});
            // 
            // EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas
            //             
            this.Pages.Clear();
            // Pages render in array order, so the Totais summary comes out before the Documentos
            // detail pages.
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
            this.Totais,
            this.Documentos});
            // 
            // DBBeldelin
            // 
            this.DBBeldelin.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("ID", "ID", "ID", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DTENTRADA", "DTENTRADA", "DTENTRADA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DTEMISSAO", "DTEMISSAO", "DTEMISSAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("NRDOC", "NRDOC", "NRDOC", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("MODELO", "MODELO", "MODELO", typeof(string)),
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
            new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VLRICMS", "VLRICMS", "VLRICMS", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEST", "BASEST", "BASEST", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VLRST", "VLRST", "VLRST", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VLRIPI", "VLRIPI", "VLRIPI", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VLRREDBASEICMS", "VLRREDBASEICMS", "VLRREDBASEICMS", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAO_EMPRESA", "RAZAO_EMPRESA", "RAZAO_EMPRESA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA_EMPRESA", "FANTASIA_EMPRESA", "FANTASIA_EMPRESA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ_EMPRESA", "CNPJ_EMPRESA", "CNPJ_EMPRESA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DTINICIAL", "DTINICIAL", "DTINICIAL", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DTFINAL", "DTFINAL", "DTFINAL", typeof(string))});
            // The data source has to be in DataSources before rendering, so that bands naming
            // DBBeldelin can resolve it.
            this.DataSources.Add(this.DBBeldelin);
            // The connection entry is registered under the name DBBeldelinConnection and points to
            // a local named SQL Server instance. Because all 28 columns declared above are typed
            // as string, numeric fields such as VL_OPR reach the report as text.
            this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", "Data Source=(local)\\sqlexpress;Initial Catalog=DbBeldelin", false));
            // GetDBBeldelin_SqlCommand runs each time DBBeldelin connects. Detaching it leaves the data
            // source with whatever command was set at design time.
            this.DBBeldelin.Connecting += new System.EventHandler(this.GetDBBeldelin_SqlCommand);
        }
    }
}
