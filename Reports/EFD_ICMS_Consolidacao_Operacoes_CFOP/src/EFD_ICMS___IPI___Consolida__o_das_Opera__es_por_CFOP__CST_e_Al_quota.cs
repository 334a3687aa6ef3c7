/*
 * Completes the in-memory build of a report made of three output pages and one dialog page. It
 * must run after the fields it dereferences, such as Cupom_Fiscal, Text119 and the four data
 * sources, already hold objects, or the first member access throws NullReferenceException. Control
 * runs top to bottom: it attaches the handlers that set command text and values, creates the last
 * footer's five cells and the dialog's controls, then ties every component to its page and parent.
 * After that it fills each container's component list, lists the running totals, orders the pages
 * and registers the data columns and database. A component's Parent and its membership in that
 * parent's Components list are set in separate passes, and both have to agree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Print;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Dictionary;

namespace Reports
{
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Second part of the report setup. It hooks the SQL and value events, finishes the
        /// cash-coupon section's last footer, builds the criteria dialog, links each component to
        /// its page and parent, and registers the pages, data sources and database.
        /// </summary>
        public void InitializeComponent4()
        {
            // Connecting runs just before each source is opened. Command text set in these
            // handlers therefore applies to that fill, so they must stay attached before rendering
            // starts.
            this.NFENTRADAITEM.Connecting += new System.EventHandler(this.GetNFENTRADAITEM_SqlCommand);
            // Empresa is hooked the same way as the three item sources, so its query text is also
            // whatever its handler sets at fill time. It is the only source registered below whose
            // columns are all strings.
            this.Empresa.Connecting += new System.EventHandler(this.GetEmpresa_SqlCommand);
            // Subscribing with += adds a delegate every time the line runs. If this method ran
            // twice on one report, each handler would be attached twice and would run twice per
            // open. The component lists further down behave differently, because they are cleared
            // before they are refilled.
            this.NFFATITEM.Connecting += new System.EventHandler(this.GetNFFATITEM_SqlCommand);
            // The four Connecting hooks pair one for one with the four data sources added to the
            // dictionary at the end of this method. A new source added there gets command text
            // from code only if it is also hooked here.
            this.VDAPDVITEM.Connecting += new System.EventHandler(this.GetVDAPDVITEM_SqlCommand);
            // Text119 gets its displayed value from a handler, not from static text.
            this.Text119.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text119__GetValue);
            //
            // Text119
            //
            this.Text119.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.Top | Stimulsoft.Base.Drawing.StiBorderSides.Bottom, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            // The grey fill, with the top and bottom border set above, marks this cell apart from
            // the transparent cells in the next footer.
            this.Text119.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Gainsboro);
            // Arial 8 regular is used for every amount cell configured in this method, which
            // covers Text119 and four of the five cells of GroupFooterBand20. The only exception
            // is the label cell Text104, which is bold.
            this.Text119.Font = new System.Drawing.Font("Arial", 8f);
            // A null Interaction leaves this cell with no interaction settings, such as a
            // bookmark, hyperlink or click sorting. The same null is set on every band, text and
            // report page configured in this method.
            this.Text119.Interaction = null;
            // Zero margins give the value the cell's full width and height with no inner padding.
            // The same zero margins are used on every text configured here, so values in
            // neighbouring cells start and end at the cell edges.
            this.Text119.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
            this.Text119.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            // Currency format with 2 decimals, "," as the decimal separator, "." as the group
            // separator and groups of 3, prefixed with "R$". A value of 1234.5 shows grouped as
            // 1.234,50 with the R$ sign.
            this.Text119.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            // HotkeyPrefix.None keeps an '&' in the value as a literal character instead of an
            // access-key marker. StringTrimming.None adds no ellipsis when a long amount does not
            // fit. The zero angle keeps the text horizontal.
            this.Text119.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0f, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Type None, unlike the Expression cells in GroupFooterBand20, so the value comes only
            // from the GetValue handler wired above.
            this.Text119.Type = StiSystemTextType.None;
            // Vertical centering is set on every text configured in this method, so the values in
            // one footer row share the same middle line.
            this.Text119.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            //
            // GroupFooterBand19
            //
            this.GroupFooterBand19.Interaction = null;
            //
            // GroupFooterBand20
            //
            this.GroupFooterBand20 = new Stimulsoft.Report.Components.StiGroupFooterBand();
            // Starts 21.7 units down the page and is 0.6 high across the full width of 19. The
            // cells inside are 0.4 high at offset 0.2, so they fill the band exactly (0.2 + 0.4 =
            // 0.6).
            this.GroupFooterBand20.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0d, 21.7d, 19d, 0.6d);
            // Every component configured in this method carries a distinct Guid string alongside
            // its Name, and the two identify the component independently of each other.
            this.GroupFooterBand20.Guid = "e3db2f8f17714f3799ece4e473b15515";
            // Name equals the field name, as it does for each component created in this method, so
            // a lookup by name and code that uses the field refer to the same band.
            this.GroupFooterBand20.Name = "GroupFooterBand20";
            // No border sides are drawn, so the Dash pen style, colour and width stored in this
            // border have no visible effect. They only matter once sides are switched on. The five
            // cells inside the band also draw no border sides.
            this.GroupFooterBand20.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Dash, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            // A transparent fill on the band and on all five of its cells lets the page background
            // show through. This contrasts with the Gainsboro fill given to Text119 in the footer
            // before it.
            this.GroupFooterBand20.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            // Text119 already exists when this method starts and is only configured, but the five
            // cells of this band are constructed here. Any property not set below on them
            // therefore keeps the library's default value.
            this.Text103 = new Stimulsoft.Report.Components.StiText();
            // Rightmost value column, from 15 to 18. The five cells of this band sit side by side
            // with no overlap: 2.6–6, 6–9, 9–12, 12–15, 15–18.
            this.Text103.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(15d, 0.2d, 3d, 0.4d);
            this.Text103.Guid = "e75ee37e04644c499cdf52eed1740432";
            // All five cells of this row are right-aligned, the label included, so amounts in a
            // column line up at their last digit. With zero margins, an amount in this cell such
            // as 1.234,50 or 50,00 ends exactly at x = 15 + 3 = 18.
            this.Text103.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text103.Name = "Text103";
            // The value is computed in a handler; Type Expression below means the handler result
            // is what gets formatted.
            this.Text103.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text103__GetValue);
            this.Text103.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text103.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text103.Font = new System.Drawing.Font("Arial", 8f);
            this.Text103.Interaction = null;
            this.Text103.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
            this.Text103.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            // The currency format object is built separately for each amount cell with identical
            // arguments. Changing the row's number format therefore means editing Text103,
            // Text121, Text122 and Text120 here, plus Text119 above.
            this.Text103.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            this.Text103.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0f, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.Text103.Type = StiSystemTextType.Expression;
            this.Text103.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            // Creation order (103, 104, 121, 122, 120) differs from the left-to-right order on the
            // band (104, 122, 121, 120, 103). A cell's position comes only from its
            // ClientRectangle, not from when it is created.
            this.Text104 = new Stimulsoft.Report.Components.StiText();
            // Widest cell, 3.4 wide from 2.6 to 6.0, so it ends exactly where Text122 starts.
            this.Text104.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(2.6d, 0.2d, 3.4d, 0.4d);
            this.Text104.Guid = "8e40a5cf548d4f18b1ad0079d5552dfc";
            // The label is right-aligned too, so it ends at x = 6.0, directly against the first
            // amount column.
            this.Text104.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text104.Name = "Text104";
            // The label text comes from a GetValue handler as well, so the row's caption cannot be
            // changed by setting a Text property in this method.
            this.Text104.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text104__GetValue);
            this.Text104.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text104.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            // Bold and with no currency format, unlike its siblings. This cell carries the row
            // label, not an amount.
            this.Text104.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Bold);
            this.Text104.Interaction = null;
            this.Text104.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
            this.Text104.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text104.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0f, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.Text104.Type = StiSystemTextType.Expression;
            this.Text104.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            // Text121, like Text122 and Text120, matches Text103 in every setting except its
            // ClientRectangle, Guid, Name and GetValue handler. A styling change to the row has to
            // be repeated on each of them.
            this.Text121 = new Stimulsoft.Report.Components.StiText();
            // Column from 9 to 12, between Text122 and Text120.
            this.Text121.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(9d, 0.2d, 3d, 0.4d);
            this.Text121.Guid = "f5f75246b73a449995df3f8b02154276";
            this.Text121.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text121.Name = "Text121";
            // Each amount cell has its own GetValue handler rather than sharing one, so each
            // column's value is computed separately. Swapping two handler names here would swap
            // the printed columns.
            this.Text121.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text121__GetValue);
            this.Text121.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text121.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text121.Font = new System.Drawing.Font("Arial", 8f);
            this.Text121.Interaction = null;
            this.Text121.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
            this.Text121.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text121.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            this.Text121.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0f, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.Text121.Type = StiSystemTextType.Expression;
            this.Text121.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            this.Text122 = new Stimulsoft.Report.Components.StiText();
            // Column from 6 to 9, directly right of the label cell.
            this.Text122.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(6d, 0.2d, 3d, 0.4d);
            this.Text122.Guid = "91bc6d99394141cf88c5fbc4f738ef53";
            this.Text122.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text122.Name = "Text122";
            // Handlers are wired before the remaining style properties are set. The order within
            // the block does not matter, because none of these assignments renders anything.
            this.Text122.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text122__GetValue);
            this.Text122.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text122.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text122.Font = new System.Drawing.Font("Arial", 8f);
            this.Text122.Interaction = null;
            this.Text122.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
            this.Text122.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text122.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            this.Text122.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0f, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.Text122.Type = StiSystemTextType.Expression;
            this.Text122.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            // Text120 is created last of the five although it is the fourth column. The band's
            // component list near the end of this method also keeps creation order, not column
            // order.
            this.Text120 = new Stimulsoft.Report.Components.StiText();
            // Column from 12 to 15, directly left of Text103.
            this.Text120.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(12d, 0.2d, 3d, 0.4d);
            this.Text120.Guid = "c6cf2bcfabf2408bb2025c6c04bc31f6";
            this.Text120.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right;
            this.Text120.Name = "Text120";
            this.Text120.GetValue += new Stimulsoft.Report.Events.StiGetValueEventHandler(this.Text120__GetValue);
            this.Text120.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black));
            this.Text120.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.Text120.Font = new System.Drawing.Font("Arial", 8f);
            this.Text120.Interaction = null;
            this.Text120.Margins = new Stimulsoft.Report.Components.StiMargins(0d, 0d, 0d, 0d);
            this.Text120.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.Text120.TextFormat = new Stimulsoft.Report.Components.TextFormats.StiCurrencyFormatService(2, 9, ",", 2, ".", 3, "R$", true, false, " ");
            this.Text120.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0f, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.Text120.Type = StiSystemTextType.Expression;
            this.Text120.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
            // The five cells are not yet inside this band. They get their Page and Parent links in
            // the linking pass and are placed in GroupFooterBand20.Components near the end of this
            // method.
            this.GroupFooterBand20.Interaction = null;
            // The Cupom_Fiscal page itself is created elsewhere; only its remaining properties are
            // set here.
            this.Cupom_Fiscal.ExcelSheetValue = null;
            // With ExcelSheetValue and Interaction both null, this page names no Excel sheet of
            // its own and carries no interaction settings.
            this.Cupom_Fiscal.Interaction = null;
            // Margins of 1 on each side take 2 units off the page width. On a page 21 wide, that
            // leaves exactly the 19-unit width given to GroupFooterBand20.
            this.Cupom_Fiscal.Margins = new Stimulsoft.Report.Components.StiMargins(1d, 1d, 1d, 1d);
            // The watermark is built and styled here but attached to the page only later, in the
            // linking pass, through Cupom_Fiscal.Watermark.
            this.Cupom_Fiscal_Watermark = new Stimulsoft.Report.Components.StiWatermark();
            // A 100-point font makes any watermark text large relative to the 8-point data, and
            // the low-alpha brush below keeps it faint behind the figures.
            this.Cupom_Fiscal_Watermark.Font = new System.Drawing.Font("Arial", 100f);
            // With Image null, text is the only content this watermark can show.
            this.Cupom_Fiscal_Watermark.Image = null;
            // Alpha 50 out of 255 makes the watermark text about 20% opaque black, so it does not
            // hide the figures.
            this.Cupom_Fiscal_Watermark.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((System.Byte)(50)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
            // Runs before the cash-coupon page prints. The handler decides what this page shows.
            this.Cupom_Fiscal.BeforePrint += new System.EventHandler(this.Cupom_Fiscal_BeforePrint);
            // The criteria dialog is a report page of its own. Stimulsoft shows it before
            // rendering because it is in the Pages collection.
            this.Form1 = new Stimulsoft.Report.Dialogs.StiForm();
            // SystemColors.Control follows the user's Windows colour scheme, so the dialog
            // background matches other windows rather than being a fixed colour.
            this.Form1.BackColor = System.Drawing.SystemColors.Control;
            this.Form1.Guid = "1f2b1005defb420fa3bc5b736aa3f8c2";
            // The form's Size of 224 by 240 has to enclose its controls. Their furthest edges are
            // x = 208 and y = 216, both reached by LabelControl5 at 72 + 136 and 200 + 16.
            this.Form1.Location = new System.Drawing.Point(0, 0);
            this.Form1.Name = "Form1";
            this.Form1.Size = new System.Drawing.Size(224, 240);
            // This string is the dialog's title bar caption.
            this.Form1.Text = "Informe os critérios";
            // DataInicial and DataFinal are the only inputs for the period in this dialog. Each is
            // a date picker with the same bounds, size, font and format.
            this.DataInicial = new Stimulsoft.Report.Dialogs.StiDateTimePickerControl();
            this.DataInicial.BackColor = System.Drawing.SystemColors.Window;
            // ClientRectangle and Location both place this picker at x 112, y 8, with a size of 96
            // by 20. The two are set separately, so moving the control means changing both to keep
            // them in agreement.
            this.DataInicial.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112d, 8d, 96d, 20d);
            this.DataInicial.ForeColor = System.Drawing.Color.Black;
            // Short format shows only the date. The times in Value, MinDate and MaxDate are all
            // midnight, so the picked value carries no time of day unless code adds one.
            this.DataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DataInicial.Guid = "b3d3ebc0a5b849d0956d8e5c290111d9";
            this.DataInicial.Location = new System.Drawing.Point(112, 8);
            // The 1753 minimum matches the lowest date SQL Server's datetime type can store. An
            // earlier pick could not be used as a query parameter against that type.
            this.DataInicial.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.DataInicial.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.DataInicial.Name = "DataInicial";
            this.DataInicial.Size = new System.Drawing.Size(96, 20);
            // A fixed default date. The user has to change both pickers to get the wanted period.
            this.DataInicial.Value = new System.DateTime(2005, 12, 13, 0, 0, 0, 0);
            this.DataInicial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            // DataFinal repeats DataInicial one row down, at y 40 instead of 8. That leaves 40 −
            // (8 + 20) = 12 units between the two 20-high pickers.
            this.DataFinal = new Stimulsoft.Report.Dialogs.StiDateTimePickerControl();
            this.DataFinal.BackColor = System.Drawing.SystemColors.Window;
            this.DataFinal.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112d, 40d, 96d, 20d);
            this.DataFinal.ForeColor = System.Drawing.Color.Black;
            this.DataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DataFinal.Guid = "4d33e18aa5a94bbeb6586090eb7a3c8e";
            this.DataFinal.Location = new System.Drawing.Point(112, 40);
            // Both pickers use the same bounds, and nothing in this method compares them, so a
            // final date earlier than the initial date is accepted by the dialog itself.
            this.DataFinal.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.DataFinal.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.DataFinal.Name = "DataFinal";
            this.DataFinal.Size = new System.Drawing.Size(96, 20);
            // Same default as DataInicial, so the initial range is a single day.
            this.DataFinal.Value = new System.DateTime(2005, 12, 13, 0, 0, 0, 0);
            this.DataFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            // The two buttons share one row at y 168 and are 96 by 24 each. They sit at x 8 and x
            // 112, lining up with the label column and the picker column above.
            this.ButtonControl1 = new Stimulsoft.Report.Dialogs.StiButtonControl();
            this.ButtonControl1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8d, 168d, 96d, 24d);
            // DialogResult OK closes the dialog and lets rendering continue. The Click handler
            // also runs.
            this.ButtonControl1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonControl1.ForeColor = System.Drawing.Color.Black;
            this.ButtonControl1.Guid = "046a1e8f65fe474ea7b2a8d0c788ffeb";
            this.ButtonControl1.Location = new System.Drawing.Point(8, 168);
            this.ButtonControl1.Name = "ButtonControl1";
            this.ButtonControl1.Size = new System.Drawing.Size(96, 24);
            // The '&' in "&OK" marks O as the access key, so Alt+O presses this button.
            // "&Cancelar" does the same for C.
            this.ButtonControl1.Text = "&OK";
            this.ButtonControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            this.ButtonControl1.Image = null;
            // Only ButtonControl1 gets a Click handler. ButtonControl2 relies on its DialogResult
            // and Cancel settings alone.
            this.ButtonControl1.Click += new System.EventHandler(this.ButtonControl1_Click);
            this.ButtonControl2 = new Stimulsoft.Report.Dialogs.StiButtonControl();
            // Cancel = true binds the Escape key to this button. Its Cancel result stops the
            // report from rendering.
            this.ButtonControl2.Cancel = true;
            this.ButtonControl2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(112d, 168d, 96d, 24d);
            this.ButtonControl2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonControl2.ForeColor = System.Drawing.Color.Black;
            this.ButtonControl2.Guid = "a07a2e2f5e5747adb03f6ea1a26c9511";
            this.ButtonControl2.Location = new System.Drawing.Point(112, 168);
            this.ButtonControl2.Name = "ButtonControl2";
            this.ButtonControl2.Size = new System.Drawing.Size(96, 24);
            this.ButtonControl2.Text = "&Cancelar";
            this.ButtonControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            this.ButtonControl2.Image = null;
            // Labels fill the left column from x 8 to 104 and pickers the right column from 112 to
            // 208, with 8 units between them. Labels are 24 high against 20 for the pickers, so
            // each label extends 4 units below its picker row.
            this.LabelControl3 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl3.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8d, 8d, 96d, 24d);
            this.LabelControl3.ForeColor = System.Drawing.Color.Black;
            this.LabelControl3.Guid = "c799640d3fdf41c693a512704a1629f9";
            this.LabelControl3.Location = new System.Drawing.Point(8, 8);
            this.LabelControl3.Name = "LabelControl3";
            this.LabelControl3.Size = new System.Drawing.Size(96, 24);
            this.LabelControl3.Text = "Data inicial :";
            this.LabelControl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            // LabelControl4 is paired with DataFinal only by sharing its row at y 40. No property
            // links a label to its picker.
            this.LabelControl4 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl4.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8d, 40d, 96d, 24d);
            this.LabelControl4.ForeColor = System.Drawing.Color.Black;
            this.LabelControl4.Guid = "f007895b322441b2a4d799334f8f4b8f";
            this.LabelControl4.Location = new System.Drawing.Point(8, 40);
            this.LabelControl4.Name = "LabelControl4";
            this.LabelControl4.Size = new System.Drawing.Size(96, 24);
            this.LabelControl4.Text = "Data final :";
            this.LabelControl4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            // LabelControl5 is a caption only, placed at the bottom right below the buttons. Its
            // right edge, 72 + 136 = 208, lines up with the pickers and with the Cancel button at
            // 112 + 96 = 208.
            this.LabelControl5 = new Stimulsoft.Report.Dialogs.StiLabelControl();
            this.LabelControl5.BackColor = System.Drawing.SystemColors.Control;
            this.LabelControl5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(72d, 200d, 136d, 16d);
            this.LabelControl5.ForeColor = System.Drawing.Color.Black;
            this.LabelControl5.Guid = "27e9806d8c5242ac805c5de8d9aa3c86";
            this.LabelControl5.Location = new System.Drawing.Point(72, 200);
            this.LabelControl5.Name = "LabelControl5";
            this.LabelControl5.Size = new System.Drawing.Size(136, 16);
            this.LabelControl5.Text = "(c) DRABERIX Beldelin Report";
            this.LabelControl5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            // The group box spans x 8 to 208 and y 72 to 160, ending 8 above the buttons at 168.
            // It is the Parent of the four check boxes, and their offsets, y 16 to 80, fit within
            // its 88 height.
            this.GroupBoxControl1 = new Stimulsoft.Report.Dialogs.StiGroupBoxControl();
            this.GroupBoxControl1.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxControl1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8d, 72d, 200d, 88d);
            this.GroupBoxControl1.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxControl1.Guid = "2b3d3807bdc74367bc4b90c62092bd39";
            this.GroupBoxControl1.Location = new System.Drawing.Point(8, 72);
            this.GroupBoxControl1.Name = "GroupBoxControl1";
            this.GroupBoxControl1.Size = new System.Drawing.Size(200, 88);
            this.GroupBoxControl1.Text = "Exibir";
            // Each check box is 16 high. They sit at y 16, 32, 48 and 64, edge to edge with no
            // gap, and the last one ends at 80 inside the 88-high box.
            this.chkEntrada = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            this.chkEntrada.BackColor = System.Drawing.SystemColors.Control;
            // All four boxes start checked, so by default every section and the item details are
            // shown.
            this.chkEntrada.Checked = true;
            this.chkEntrada.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8d, 16d, 152d, 16d);
            this.chkEntrada.ForeColor = System.Drawing.Color.Black;
            this.chkEntrada.Guid = "bccd7d3984a7436382e2b62adbfed01f";
            this.chkEntrada.Location = new System.Drawing.Point(8, 16);
            this.chkEntrada.Name = "chkEntrada";
            this.chkEntrada.Size = new System.Drawing.Size(152, 16);
            this.chkEntrada.Text = "Entradas de nota";
            this.chkEntrada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            // chkEmissao, chkCupons and chkItens copy chkEntrada's settings. They differ only in
            // position, text, Guid and Name, and chkItens is also narrower.
            this.chkEmissao = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            this.chkEmissao.BackColor = System.Drawing.SystemColors.Control;
            this.chkEmissao.Checked = true;
            this.chkEmissao.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8d, 32d, 152d, 16d);
            this.chkEmissao.ForeColor = System.Drawing.Color.Black;
            this.chkEmissao.Guid = "3dd759cc691a4112b5dd8b81385ce537";
            this.chkEmissao.Location = new System.Drawing.Point(8, 32);
            this.chkEmissao.Name = "chkEmissao";
            this.chkEmissao.Size = new System.Drawing.Size(152, 16);
            this.chkEmissao.Text = "Emissões de nota";
            this.chkEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            this.chkCupons = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            this.chkCupons.BackColor = System.Drawing.SystemColors.Control;
            // Checked sets only the starting state. The user can clear any of the four boxes
            // before pressing OK.
            this.chkCupons.Checked = true;
            this.chkCupons.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8d, 48d, 152d, 16d);
            this.chkCupons.ForeColor = System.Drawing.Color.Black;
            this.chkCupons.Guid = "13deaea49cc744e3abcd50807b189674";
            this.chkCupons.Location = new System.Drawing.Point(8, 48);
            this.chkCupons.Name = "chkCupons";
            this.chkCupons.Size = new System.Drawing.Size(152, 16);
            this.chkCupons.Text = "Cupons Fiscais";
            this.chkCupons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            this.chkItens = new Stimulsoft.Report.Dialogs.StiCheckBoxControl();
            this.chkItens.BackColor = System.Drawing.SystemColors.Control;
            this.chkItens.Checked = true;
            // Slightly narrower (144) than the three section boxes (152). It toggles item detail
            // rather than a whole section.
            this.chkItens.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(8d, 64d, 144d, 16d);
            this.chkItens.ForeColor = System.Drawing.Color.Black;
            this.chkItens.Guid = "12ece136b44244eba52f7822d8498b31";
            this.chkItens.Location = new System.Drawing.Point(8, 64);
            this.chkItens.Name = "chkItens";
            this.chkItens.Size = new System.Drawing.Size(144, 16);
            this.chkItens.Text = "Exibir itens";
            this.chkItens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            // The group box font is set after its children, but each check box already sets its
            // own font, so this order changes nothing for them.
            this.GroupBoxControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            // Form1 names no Excel sheet, the same as Cupom_Fiscal above.
            this.Form1.ExcelSheetValue = null;
            this.Form1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
            //
            // EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota
            //
            this.EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota_PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();
            // The report uses the printer settings object built just above.
            this.PrinterSettings = this.EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota_PrinterSettings;
            // A page is its own Page. Every band and text below must point to the page it sits on,
            // or it is not laid out there.
            this.Entrada_de_Nota.Page = this.Entrada_de_Nota;
            // Report points back at this report object. Each of the three report pages gets the
            // same three settings, Page set to itself, Report and Watermark, and Form1 gets the
            // first two.
            this.Entrada_de_Nota.Report = this;
            // Entrada_de_Nota_Watermark and Emissao_de_Nota_Watermark are not constructed in this
            // method. Only Cupom_Fiscal_Watermark is.
            this.Entrada_de_Nota.Watermark = this.Entrada_de_Nota_Watermark;
            // Page and Parent differ for texts inside bands. Page is the sheet, and Parent is the
            // band that positions the text.
            this.PageHeaderBand1.Page = this.Entrada_de_Nota;
            // Bands take the page as both their Page and their Parent, and every band on this page
            // follows that pattern down to GroupFooterBand8.
            this.PageHeaderBand1.Parent = this.Entrada_de_Nota;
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
            // Container1 is linked the way a text is: its Parent is PageHeaderBand1 and it appears
            // in that band's component list. No component in this method names Container1 as its
            // Parent.
            this.Container1.Page = this.Entrada_de_Nota;
            this.Container1.Parent = this.PageHeaderBand1;
            this.Text4.Page = this.Entrada_de_Nota;
            this.Text4.Parent = this.PageHeaderBand1;
            this.PageFooterBand2.Page = this.Entrada_de_Nota;
            this.PageFooterBand2.Parent = this.Entrada_de_Nota;
            this.Text30.Page = this.Entrada_de_Nota;
            this.Text30.Parent = this.PageFooterBand2;
            this.Text31.Page = this.Entrada_de_Nota;
            this.Text31.Parent = this.PageFooterBand2;
            // HeaderCfop, HeaderSitTrib, FooterNota, FooterAliquota, FooterSitTrib and FooterCfop
            // get Page and Parent here. No texts are linked to them, and their component lists are
            // not filled in this method.
            this.HeaderCfop.Page = this.Entrada_de_Nota;
            this.HeaderCfop.Parent = this.Entrada_de_Nota;
            this.HeaderSitTrib.Page = this.Entrada_de_Nota;
            this.HeaderSitTrib.Parent = this.Entrada_de_Nota;
            this.HeaderAliquota.Page = this.Entrada_de_Nota;
            this.HeaderAliquota.Parent = this.Entrada_de_Nota;
            this.Text1.Page = this.Entrada_de_Nota;
            // Text1 is the only text placed in HeaderAliquota, and it is the sole entry in
            // HeaderAliquota.Components further down.
            this.Text1.Parent = this.HeaderAliquota;
            this.HeaderNota.Page = this.Entrada_de_Nota;
            this.HeaderNota.Parent = this.Entrada_de_Nota;
            this.Text2.Page = this.Entrada_de_Nota;
            this.Text2.Parent = this.HeaderNota;
            this.Text3.Page = this.Entrada_de_Nota;
            this.Text3.Parent = this.HeaderNota;
            // DadosItens holds a single text, Text9. In the page's list it sits between HeaderNota
            // and FooterNota, the innermost of the four header and footer pairs.
            this.DadosItens.Page = this.Entrada_de_Nota;
            this.DadosItens.Parent = this.Entrada_de_Nota;
            this.Text9.Page = this.Entrada_de_Nota;
            this.Text9.Parent = this.DadosItens;
            this.FooterNota.Page = this.Entrada_de_Nota;
            this.FooterNota.Parent = this.Entrada_de_Nota;
            this.FooterAliquota.Page = this.Entrada_de_Nota;
            this.FooterAliquota.Parent = this.Entrada_de_Nota;
            this.FooterSitTrib.Page = this.Entrada_de_Nota;
            this.FooterSitTrib.Parent = this.Entrada_de_Nota;
            this.FooterCfop.Page = this.Entrada_de_Nota;
            this.FooterCfop.Parent = this.Entrada_de_Nota;
            // HeaderBand1 starts a second, separate band set on the same page. The set is
            // HeaderBand1, GroupHeaderBand5 to 8, DataBand2 and GroupFooterBand5 to 8, in that
            // order in the page's component list.
            this.HeaderBand1.Page = this.Entrada_de_Nota;
            this.HeaderBand1.Parent = this.Entrada_de_Nota;
            this.Text10.Page = this.Entrada_de_Nota;
            this.Text10.Parent = this.HeaderBand1;
            this.Text13.Page = this.Entrada_de_Nota;
            this.Text13.Parent = this.HeaderBand1;
            this.Text18.Page = this.Entrada_de_Nota;
            this.Text18.Parent = this.HeaderBand1;
            this.Text19.Page = this.Entrada_de_Nota;
            this.Text19.Parent = this.HeaderBand1;
            this.Text20.Page = this.Entrada_de_Nota;
            this.Text20.Parent = this.HeaderBand1;
            this.Text21.Page = this.Entrada_de_Nota;
            this.Text21.Parent = this.HeaderBand1;
            this.Text22.Page = this.Entrada_de_Nota;
            this.Text22.Parent = this.HeaderBand1;
            this.Text341.Page = this.Entrada_de_Nota;
            this.Text341.Parent = this.HeaderBand1;
            // GroupHeaderBand5 to 8 are linked with no texts. Of the four, all but
            // GroupHeaderBand7 get BeginRender, Rendering and EndRender handlers below.
            this.GroupHeaderBand5.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand5.Parent = this.Entrada_de_Nota;
            this.GroupHeaderBand6.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand6.Parent = this.Entrada_de_Nota;
            this.GroupHeaderBand7.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand7.Parent = this.Entrada_de_Nota;
            this.GroupHeaderBand8.Page = this.Entrada_de_Nota;
            this.GroupHeaderBand8.Parent = this.Entrada_de_Nota;
            // DataBand2 has no texts linked to it in this method.
            this.DataBand2.Page = this.Entrada_de_Nota;
            this.DataBand2.Parent = this.Entrada_de_Nota;
            // GroupFooterBand5 carries seven texts. Text8, Text11, Text12 and Text34 have running
            // totals listed in AggregateFunctions, while Text5, Text6 and Text7 do not.
            this.GroupFooterBand5.Page = this.Entrada_de_Nota;
            this.GroupFooterBand5.Parent = this.Entrada_de_Nota;
            this.Text5.Page = this.Entrada_de_Nota;
            this.Text5.Parent = this.GroupFooterBand5;
            this.Text6.Page = this.Entrada_de_Nota;
            this.Text6.Parent = this.GroupFooterBand5;
            this.Text7.Page = this.Entrada_de_Nota;
            this.Text7.Parent = this.GroupFooterBand5;
            this.Text8.Page = this.Entrada_de_Nota;
            this.Text8.Parent = this.GroupFooterBand5;
            this.Text11.Page = this.Entrada_de_Nota;
            this.Text11.Parent = this.GroupFooterBand5;
            this.Text12.Page = this.Entrada_de_Nota;
            this.Text12.Parent = this.GroupFooterBand5;
            this.Text34.Page = this.Entrada_de_Nota;
            this.Text34.Parent = this.GroupFooterBand5;
            // GroupFooterBand6 is linked but holds nothing. GroupFooterBand10 and
            // GroupFooterBand18, in the same place on the other two pages, are also empty.
            this.GroupFooterBand6.Page = this.Entrada_de_Nota;
            this.GroupFooterBand6.Parent = this.Entrada_de_Nota;
            // GroupFooterBand7 has five texts. Four are summed, and Text85 is the one without a
            // _Sum total.
            this.GroupFooterBand7.Page = this.Entrada_de_Nota;
            this.GroupFooterBand7.Parent = this.Entrada_de_Nota;
            this.Text32.Page = this.Entrada_de_Nota;
            this.Text32.Parent = this.GroupFooterBand7;
            this.Text47.Page = this.Entrada_de_Nota;
            this.Text47.Parent = this.GroupFooterBand7;
            this.Text82.Page = this.Entrada_de_Nota;
            this.Text82.Parent = this.GroupFooterBand7;
            this.Text85.Page = this.Entrada_de_Nota;
            this.Text85.Parent = this.GroupFooterBand7;
            this.Text35.Page = this.Entrada_de_Nota;
            this.Text35.Parent = this.GroupFooterBand7;
            // In GroupFooterBand8 the unsummed text is Text24, second in its list. The other four
            // have entries in AggregateFunctions.
            this.GroupFooterBand8.Page = this.Entrada_de_Nota;
            this.GroupFooterBand8.Parent = this.Entrada_de_Nota;
            this.Text36.Page = this.Entrada_de_Nota;
            this.Text36.Parent = this.GroupFooterBand8;
            this.Text24.Page = this.Entrada_de_Nota;
            this.Text24.Parent = this.GroupFooterBand8;
            this.Text65.Page = this.Entrada_de_Nota;
            this.Text65.Parent = this.GroupFooterBand8;
            this.Text66.Page = this.Entrada_de_Nota;
            this.Text66.Parent = this.GroupFooterBand8;
            this.Text101.Page = this.Entrada_de_Nota;
            this.Text101.Parent = this.GroupFooterBand8;
            // Emissao_de_Nota repeats the layout of Entrada_de_Nota. It has a page header and
            // footer, a first set of four group headers around DataBand1 with its four footers,
            // then a second set opened by HeaderBand2.
            this.Emissao_de_Nota.Page = this.Emissao_de_Nota;
            this.Emissao_de_Nota.Report = this;
            this.Emissao_de_Nota.Watermark = this.Emissao_de_Nota_Watermark;
            this.PageHeaderBand2.Page = this.Emissao_de_Nota;
            this.PageHeaderBand2.Parent = this.Emissao_de_Nota;
            this.Text25.Page = this.Emissao_de_Nota;
            this.Text25.Parent = this.PageHeaderBand2;
            this.Text33.Page = this.Emissao_de_Nota;
            this.Text33.Parent = this.PageHeaderBand2;
            this.Text37.Page = this.Emissao_de_Nota;
            this.Text37.Parent = this.PageHeaderBand2;
            this.Text38.Page = this.Emissao_de_Nota;
            this.Text38.Parent = this.PageHeaderBand2;
            this.Text39.Page = this.Emissao_de_Nota;
            this.Text39.Parent = this.PageHeaderBand2;
            this.Text40.Page = this.Emissao_de_Nota;
            this.Text40.Parent = this.PageHeaderBand2;
            this.Text41.Page = this.Emissao_de_Nota;
            this.Text41.Parent = this.PageHeaderBand2;
            this.Text42.Page = this.Emissao_de_Nota;
            this.Text42.Parent = this.PageHeaderBand2;
            this.Text43.Page = this.Emissao_de_Nota;
            this.Text43.Parent = this.PageHeaderBand2;
            this.Container2.Page = this.Emissao_de_Nota;
            this.Container2.Parent = this.PageHeaderBand2;
            this.Text44.Page = this.Emissao_de_Nota;
            this.Text44.Parent = this.PageHeaderBand2;
            this.PageFooterBand1.Page = this.Emissao_de_Nota;
            this.PageFooterBand1.Parent = this.Emissao_de_Nota;
            this.Text45.Page = this.Emissao_de_Nota;
            this.Text45.Parent = this.PageFooterBand1;
            this.Text46.Page = this.Emissao_de_Nota;
            this.Text46.Parent = this.PageFooterBand1;
            // GroupHeaderBand1 and 2 have no texts, GroupHeaderBand3 holds Text48, and
            // GroupHeaderBand4 holds Text49, Text50 and Text69. None of these four bands gets
            // render handlers.
            this.GroupHeaderBand1.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand1.Parent = this.Emissao_de_Nota;
            this.GroupHeaderBand2.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand2.Parent = this.Emissao_de_Nota;
            this.GroupHeaderBand3.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand3.Parent = this.Emissao_de_Nota;
            this.Text48.Page = this.Emissao_de_Nota;
            this.Text48.Parent = this.GroupHeaderBand3;
            this.GroupHeaderBand4.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand4.Parent = this.Emissao_de_Nota;
            this.Text49.Page = this.Emissao_de_Nota;
            this.Text49.Parent = this.GroupHeaderBand4;
            this.Text50.Page = this.Emissao_de_Nota;
            this.Text50.Parent = this.GroupHeaderBand4;
            this.Text69.Page = this.Emissao_de_Nota;
            this.Text69.Parent = this.GroupHeaderBand4;
            this.DataBand1.Page = this.Emissao_de_Nota;
            this.DataBand1.Parent = this.Emissao_de_Nota;
            // Text51 is the only text in DataBand1.
            this.Text51.Page = this.Emissao_de_Nota;
            this.Text51.Parent = this.DataBand1;
            this.GroupFooterBand1.Page = this.Emissao_de_Nota;
            this.GroupFooterBand1.Parent = this.Emissao_de_Nota;
            this.GroupFooterBand2.Page = this.Emissao_de_Nota;
            this.GroupFooterBand2.Parent = this.Emissao_de_Nota;
            this.GroupFooterBand3.Page = this.Emissao_de_Nota;
            this.GroupFooterBand3.Parent = this.Emissao_de_Nota;
            this.GroupFooterBand4.Page = this.Emissao_de_Nota;
            this.GroupFooterBand4.Parent = this.Emissao_de_Nota;
            this.HeaderBand2.Page = this.Emissao_de_Nota;
            this.HeaderBand2.Parent = this.Emissao_de_Nota;
            this.Text52.Page = this.Emissao_de_Nota;
            this.Text52.Parent = this.HeaderBand2;
            this.Text53.Page = this.Emissao_de_Nota;
            this.Text53.Parent = this.HeaderBand2;
            this.Text54.Page = this.Emissao_de_Nota;
            this.Text54.Parent = this.HeaderBand2;
            this.Text55.Page = this.Emissao_de_Nota;
            this.Text55.Parent = this.HeaderBand2;
            this.Text56.Page = this.Emissao_de_Nota;
            this.Text56.Parent = this.HeaderBand2;
            this.Text57.Page = this.Emissao_de_Nota;
            this.Text57.Parent = this.HeaderBand2;
            this.Text58.Page = this.Emissao_de_Nota;
            this.Text58.Parent = this.HeaderBand2;
            this.Text102.Page = this.Emissao_de_Nota;
            this.Text102.Parent = this.HeaderBand2;
            // The second set on this page uses GroupHeaderBand9 to 12. Bands 9, 10 and 12 get
            // render handlers and 11 does not, matching Entrada_de_Nota, where 7 is the one left
            // out.
            this.GroupHeaderBand9.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand9.Parent = this.Emissao_de_Nota;
            this.GroupHeaderBand10.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand10.Parent = this.Emissao_de_Nota;
            this.GroupHeaderBand11.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand11.Parent = this.Emissao_de_Nota;
            this.GroupHeaderBand12.Page = this.Emissao_de_Nota;
            this.GroupHeaderBand12.Parent = this.Emissao_de_Nota;
            this.DataBand3.Page = this.Emissao_de_Nota;
            this.DataBand3.Parent = this.Emissao_de_Nota;
            // GroupFooterBand9 has seven texts, of which Text62, Text63, Text64 and Text112 are
            // summed. Text59 to Text61 are not.
            this.GroupFooterBand9.Page = this.Emissao_de_Nota;
            this.GroupFooterBand9.Parent = this.Emissao_de_Nota;
            this.Text59.Page = this.Emissao_de_Nota;
            this.Text59.Parent = this.GroupFooterBand9;
            this.Text60.Page = this.Emissao_de_Nota;
            this.Text60.Parent = this.GroupFooterBand9;
            this.Text61.Page = this.Emissao_de_Nota;
            this.Text61.Parent = this.GroupFooterBand9;
            this.Text62.Page = this.Emissao_de_Nota;
            this.Text62.Parent = this.GroupFooterBand9;
            this.Text63.Page = this.Emissao_de_Nota;
            this.Text63.Parent = this.GroupFooterBand9;
            this.Text64.Page = this.Emissao_de_Nota;
            this.Text64.Parent = this.GroupFooterBand9;
            this.Text112.Page = this.Emissao_de_Nota;
            this.Text112.Parent = this.GroupFooterBand9;
            this.GroupFooterBand10.Page = this.Emissao_de_Nota;
            this.GroupFooterBand10.Parent = this.Emissao_de_Nota;
            // In GroupFooterBand11 the unsummed text is Text111. In GroupFooterBand12, below, it
            // is Text68.
            this.GroupFooterBand11.Page = this.Emissao_de_Nota;
            this.GroupFooterBand11.Parent = this.Emissao_de_Nota;
            this.Text108.Page = this.Emissao_de_Nota;
            this.Text108.Parent = this.GroupFooterBand11;
            this.Text109.Page = this.Emissao_de_Nota;
            this.Text109.Parent = this.GroupFooterBand11;
            this.Text110.Page = this.Emissao_de_Nota;
            this.Text110.Parent = this.GroupFooterBand11;
            this.Text111.Page = this.Emissao_de_Nota;
            this.Text111.Parent = this.GroupFooterBand11;
            this.Text113.Page = this.Emissao_de_Nota;
            this.Text113.Parent = this.GroupFooterBand11;
            this.GroupFooterBand12.Page = this.Emissao_de_Nota;
            this.GroupFooterBand12.Parent = this.Emissao_de_Nota;
            this.Text67.Page = this.Emissao_de_Nota;
            this.Text67.Parent = this.GroupFooterBand12;
            this.Text68.Page = this.Emissao_de_Nota;
            this.Text68.Parent = this.GroupFooterBand12;
            this.Text114.Page = this.Emissao_de_Nota;
            this.Text114.Parent = this.GroupFooterBand12;
            this.Text115.Page = this.Emissao_de_Nota;
            this.Text115.Parent = this.GroupFooterBand12;
            this.Text116.Page = this.Emissao_de_Nota;
            this.Text116.Parent = this.GroupFooterBand12;
            // Cupom_Fiscal follows the same page pattern. In place of a fourth group level, its
            // first band set has HeaderProduto, DataBand4 and FooterProduto.
            this.Cupom_Fiscal.Page = this.Cupom_Fiscal;
            this.Cupom_Fiscal.Report = this;
            this.Cupom_Fiscal.Watermark = this.Cupom_Fiscal_Watermark;
            this.PageHeaderBand3.Page = this.Cupom_Fiscal;
            this.PageHeaderBand3.Parent = this.Cupom_Fiscal;
            this.Text70.Page = this.Cupom_Fiscal;
            this.Text70.Parent = this.PageHeaderBand3;
            this.Text71.Page = this.Cupom_Fiscal;
            this.Text71.Parent = this.PageHeaderBand3;
            this.Text72.Page = this.Cupom_Fiscal;
            this.Text72.Parent = this.PageHeaderBand3;
            this.Text73.Page = this.Cupom_Fiscal;
            this.Text73.Parent = this.PageHeaderBand3;
            this.Text74.Page = this.Cupom_Fiscal;
            this.Text74.Parent = this.PageHeaderBand3;
            this.Text75.Page = this.Cupom_Fiscal;
            this.Text75.Parent = this.PageHeaderBand3;
            this.Text76.Page = this.Cupom_Fiscal;
            this.Text76.Parent = this.PageHeaderBand3;
            this.Text77.Page = this.Cupom_Fiscal;
            this.Text77.Parent = this.PageHeaderBand3;
            this.Text78.Page = this.Cupom_Fiscal;
            this.Text78.Parent = this.PageHeaderBand3;
            this.Container3.Page = this.Cupom_Fiscal;
            this.Container3.Parent = this.PageHeaderBand3;
            this.Text79.Page = this.Cupom_Fiscal;
            this.Text79.Parent = this.PageHeaderBand3;
            this.PageFooterBand3.Page = this.Cupom_Fiscal;
            this.PageFooterBand3.Parent = this.Cupom_Fiscal;
            this.Text80.Page = this.Cupom_Fiscal;
            this.Text80.Parent = this.PageFooterBand3;
            this.Text81.Page = this.Cupom_Fiscal;
            this.Text81.Parent = this.PageFooterBand3;
            this.GroupHeaderBand13.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand13.Parent = this.Cupom_Fiscal;
            this.GroupHeaderBand14.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand14.Parent = this.Cupom_Fiscal;
            this.GroupHeaderBand15.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand15.Parent = this.Cupom_Fiscal;
            this.Text83.Page = this.Cupom_Fiscal;
            this.Text83.Parent = this.GroupHeaderBand15;
            this.HeaderProduto.Page = this.Cupom_Fiscal;
            this.HeaderProduto.Parent = this.Cupom_Fiscal;
            // DataBand4 is the only data band in this method with more than one text linked to it:
            // Text87 and Text84.
            this.DataBand4.Page = this.Cupom_Fiscal;
            this.DataBand4.Parent = this.Cupom_Fiscal;
            this.Text87.Page = this.Cupom_Fiscal;
            this.Text87.Parent = this.DataBand4;
            this.Text84.Page = this.Cupom_Fiscal;
            this.Text84.Parent = this.DataBand4;
            this.FooterProduto.Page = this.Cupom_Fiscal;
            this.FooterProduto.Parent = this.Cupom_Fiscal;
            this.GroupFooterBand13.Page = this.Cupom_Fiscal;
            this.GroupFooterBand13.Parent = this.Cupom_Fiscal;
            this.GroupFooterBand14.Page = this.Cupom_Fiscal;
            this.GroupFooterBand14.Parent = this.Cupom_Fiscal;
            this.GroupFooterBand15.Page = this.Cupom_Fiscal;
            this.GroupFooterBand15.Parent = this.Cupom_Fiscal;
            this.HeaderBand3.Page = this.Cupom_Fiscal;
            this.HeaderBand3.Parent = this.Cupom_Fiscal;
            this.Text88.Page = this.Cupom_Fiscal;
            this.Text88.Parent = this.HeaderBand3;
            this.Text89.Page = this.Cupom_Fiscal;
            this.Text89.Parent = this.HeaderBand3;
            this.Text90.Page = this.Cupom_Fiscal;
            this.Text90.Parent = this.HeaderBand3;
            this.Text91.Page = this.Cupom_Fiscal;
            this.Text91.Parent = this.HeaderBand3;
            this.Text92.Page = this.Cupom_Fiscal;
            this.Text92.Parent = this.HeaderBand3;
            this.Text93.Page = this.Cupom_Fiscal;
            this.Text93.Parent = this.HeaderBand3;
            this.Text94.Page = this.Cupom_Fiscal;
            this.Text94.Parent = this.HeaderBand3;
            this.Text117.Page = this.Cupom_Fiscal;
            this.Text117.Parent = this.HeaderBand3;
            // GroupHeaderBand17 to 20 open the second set on this page. Bands 17, 18 and 20 get
            // render handlers, and 19 does not.
            this.GroupHeaderBand17.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand17.Parent = this.Cupom_Fiscal;
            this.GroupHeaderBand18.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand18.Parent = this.Cupom_Fiscal;
            this.GroupHeaderBand19.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand19.Parent = this.Cupom_Fiscal;
            this.GroupHeaderBand20.Page = this.Cupom_Fiscal;
            this.GroupHeaderBand20.Parent = this.Cupom_Fiscal;
            this.DataBand5.Page = this.Cupom_Fiscal;
            this.DataBand5.Parent = this.Cupom_Fiscal;
            // GroupFooterBand17 has the same shape as GroupFooterBand5 and GroupFooterBand9: seven
            // texts, with the last four (Text98, Text99, Text100, Text118) summed.
            this.GroupFooterBand17.Page = this.Cupom_Fiscal;
            this.GroupFooterBand17.Parent = this.Cupom_Fiscal;
            this.Text95.Page = this.Cupom_Fiscal;
            this.Text95.Parent = this.GroupFooterBand17;
            this.Text96.Page = this.Cupom_Fiscal;
            this.Text96.Parent = this.GroupFooterBand17;
            this.Text97.Page = this.Cupom_Fiscal;
            this.Text97.Parent = this.GroupFooterBand17;
            this.Text98.Page = this.Cupom_Fiscal;
            this.Text98.Parent = this.GroupFooterBand17;
            this.Text99.Page = this.Cupom_Fiscal;
            this.Text99.Parent = this.GroupFooterBand17;
            this.Text100.Page = this.Cupom_Fiscal;
            this.Text100.Parent = this.GroupFooterBand17;
            this.Text118.Page = this.Cupom_Fiscal;
            this.Text118.Parent = this.GroupFooterBand17;
            this.GroupFooterBand18.Page = this.Cupom_Fiscal;
            this.GroupFooterBand18.Parent = this.Cupom_Fiscal;
            // GroupFooterBand19 holds Text86, Text105, Text106, Text107 and Text119. All but
            // Text107 are summed, and Text119 is the grey cell styled at the top of this method.
            this.GroupFooterBand19.Page = this.Cupom_Fiscal;
            this.GroupFooterBand19.Parent = this.Cupom_Fiscal;
            this.Text86.Page = this.Cupom_Fiscal;
            this.Text86.Parent = this.GroupFooterBand19;
            this.Text105.Page = this.Cupom_Fiscal;
            this.Text105.Parent = this.GroupFooterBand19;
            this.Text106.Page = this.Cupom_Fiscal;
            this.Text106.Parent = this.GroupFooterBand19;
            this.Text107.Page = this.Cupom_Fiscal;
            this.Text107.Parent = this.GroupFooterBand19;
            this.Text119.Page = this.Cupom_Fiscal;
            this.Text119.Parent = this.GroupFooterBand19;
            // GroupFooterBand20 is the band created at the top of this method. Here it and its
            // five cells are tied to Cupom_Fiscal.
            this.GroupFooterBand20.Page = this.Cupom_Fiscal;
            this.GroupFooterBand20.Parent = this.Cupom_Fiscal;
            this.Text103.Page = this.Cupom_Fiscal;
            this.Text103.Parent = this.GroupFooterBand20;
            this.Text104.Page = this.Cupom_Fiscal;
            this.Text104.Parent = this.GroupFooterBand20;
            this.Text121.Page = this.Cupom_Fiscal;
            this.Text121.Parent = this.GroupFooterBand20;
            this.Text122.Page = this.Cupom_Fiscal;
            this.Text122.Parent = this.GroupFooterBand20;
            this.Text120.Page = this.Cupom_Fiscal;
            this.Text120.Parent = this.GroupFooterBand20;
            // The dialog form is its own Page, like the report pages, and each of its controls
            // takes Form1 as Page.
            this.Form1.Page = this.Form1;
            this.Form1.Report = this;
            this.DataInicial.Page = this.Form1;
            this.DataInicial.Parent = this.Form1;
            this.DataFinal.Page = this.Form1;
            this.DataFinal.Parent = this.Form1;
            this.ButtonControl1.Page = this.Form1;
            this.ButtonControl1.Parent = this.Form1;
            this.ButtonControl2.Page = this.Form1;
            this.ButtonControl2.Parent = this.Form1;
            this.LabelControl3.Page = this.Form1;
            this.LabelControl3.Parent = this.Form1;
            this.LabelControl4.Page = this.Form1;
            this.LabelControl4.Parent = this.Form1;
            this.LabelControl5.Page = this.Form1;
            this.LabelControl5.Parent = this.Form1;
            this.GroupBoxControl1.Page = this.Form1;
            this.GroupBoxControl1.Parent = this.Form1;
            this.chkEntrada.Page = this.Form1;
            // Check boxes have Form1 as Page but GroupBoxControl1 as Parent, the same split that
            // texts inside a band have.
            this.chkEntrada.Parent = this.GroupBoxControl1;
            this.chkEmissao.Page = this.Form1;
            this.chkEmissao.Parent = this.GroupBoxControl1;
            this.chkCupons.Page = this.Form1;
            this.chkCupons.Parent = this.GroupBoxControl1;
            this.chkItens.Page = this.Form1;
            this.chkItens.Parent = this.GroupBoxControl1;
            // BeginRender, EndRender and Rendering on the group header bands drive the group
            // running totals. Each band that has a handler must keep all three hooks, or its
            // group's sums are not reset, accumulated or closed.
            this.GroupHeaderBand8.BeginRender += new System.EventHandler(this.GroupHeaderBand8__BeginRender);
            // EndRender is attached right after BeginRender, band by band. Rendering is attached
            // in a separate pass below, in the same band order.
            this.GroupHeaderBand8.EndRender += new System.EventHandler(this.GroupHeaderBand8__EndRender);
            this.GroupHeaderBand6.BeginRender += new System.EventHandler(this.GroupHeaderBand6__BeginRender);
            this.GroupHeaderBand6.EndRender += new System.EventHandler(this.GroupHeaderBand6__EndRender);
            this.GroupHeaderBand5.BeginRender += new System.EventHandler(this.GroupHeaderBand5__BeginRender);
            this.GroupHeaderBand5.EndRender += new System.EventHandler(this.GroupHeaderBand5__EndRender);
            // Emissao_de_Nota's three handled bands follow in descending number order, 12, 10 and
            // 9, as the other pages do with 8, 6, 5 and 20, 18, 17.
            this.GroupHeaderBand12.BeginRender += new System.EventHandler(this.GroupHeaderBand12__BeginRender);
            this.GroupHeaderBand12.EndRender += new System.EventHandler(this.GroupHeaderBand12__EndRender);
            this.GroupHeaderBand10.BeginRender += new System.EventHandler(this.GroupHeaderBand10__BeginRender);
            this.GroupHeaderBand10.EndRender += new System.EventHandler(this.GroupHeaderBand10__EndRender);
            this.GroupHeaderBand9.BeginRender += new System.EventHandler(this.GroupHeaderBand9__BeginRender);
            this.GroupHeaderBand9.EndRender += new System.EventHandler(this.GroupHeaderBand9__EndRender);
            // Cupom_Fiscal's handled bands, 20, 18 and 17, are the last three. GroupHeaderBand19
            // is left without handlers.
            this.GroupHeaderBand20.BeginRender += new System.EventHandler(this.GroupHeaderBand20__BeginRender);
            this.GroupHeaderBand20.EndRender += new System.EventHandler(this.GroupHeaderBand20__EndRender);
            this.GroupHeaderBand18.BeginRender += new System.EventHandler(this.GroupHeaderBand18__BeginRender);
            this.GroupHeaderBand18.EndRender += new System.EventHandler(this.GroupHeaderBand18__EndRender);
            this.GroupHeaderBand17.BeginRender += new System.EventHandler(this.GroupHeaderBand17__BeginRender);
            this.GroupHeaderBand17.EndRender += new System.EventHandler(this.GroupHeaderBand17__EndRender);
            // Rendering fires once per group row. Accumulation for the group happens here, between
            // BeginRender and EndRender.
            this.GroupHeaderBand8.Rendering += new System.EventHandler(this.GroupHeaderBand8__Rendering);
            // The nine bands in this pass, and their order, match the BeginRender and EndRender
            // block above exactly.
            this.GroupHeaderBand6.Rendering += new System.EventHandler(this.GroupHeaderBand6__Rendering);
            this.GroupHeaderBand5.Rendering += new System.EventHandler(this.GroupHeaderBand5__Rendering);
            this.GroupHeaderBand12.Rendering += new System.EventHandler(this.GroupHeaderBand12__Rendering);
            this.GroupHeaderBand10.Rendering += new System.EventHandler(this.GroupHeaderBand10__Rendering);
            this.GroupHeaderBand9.Rendering += new System.EventHandler(this.GroupHeaderBand9__Rendering);
            this.GroupHeaderBand20.Rendering += new System.EventHandler(this.GroupHeaderBand20__Rendering);
            this.GroupHeaderBand18.Rendering += new System.EventHandler(this.GroupHeaderBand18__Rendering);
            this.GroupHeaderBand17.Rendering += new System.EventHandler(this.GroupHeaderBand17__Rendering);
            // Runs once after the whole report has rendered.
            this.EndRender += new System.EventHandler(this.EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_AlíquotaWordsToEnd__EndRender);
            // The array length 36 must equal the number of entries, or the code does not compile.
            // Every _Sum total used by a footer text has to be listed here, or it is not
            // evaluated.
            this.AggregateFunctions = new object[36] {
                this.Text8_Sum,
                this.Text11_Sum,
                this.Text12_Sum,
                this.Text34_Sum,
                this.Text32_Sum,
                this.Text47_Sum,
                this.Text82_Sum,
                this.Text35_Sum,
                this.Text36_Sum,
                this.Text65_Sum,
                this.Text66_Sum,
                this.Text101_Sum,
                this.Text62_Sum,
                this.Text63_Sum,
                this.Text64_Sum,
                this.Text112_Sum,
                this.Text108_Sum,
                this.Text109_Sum,
                this.Text110_Sum,
                this.Text113_Sum,
                this.Text67_Sum,
                this.Text114_Sum,
                this.Text115_Sum,
                this.Text116_Sum,
                this.Text98_Sum,
                this.Text99_Sum,
                this.Text100_Sum,
                this.Text118_Sum,
                this.Text86_Sum,
                this.Text105_Sum,
                this.Text106_Sum,
                this.Text119_Sum,
                this.Text103_Sum,
                this.Text121_Sum,
                this.Text122_Sum,
                this.Text120_Sum};
            //
            // PageHeaderBand1
            //
            this.PageHeaderBand1.Components.Clear();
            // Clear before AddRange keeps a repeated call of this method from adding the same
            // texts twice.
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
            //
            // PageFooterBand2
            //
            this.PageFooterBand2.Components.Clear();
            // The members here have to be the texts whose Parent was set to PageFooterBand2 in the
            // linking pass. The two settings are made separately, and this method does not check
            // that they agree.
            this.PageFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text30,
                    this.Text31});
            //
            // HeaderAliquota
            //
            this.HeaderAliquota.Components.Clear();
            // HeaderAliquota and HeaderNota are the only headers of the first set given a
            // component list in this method. HeaderCfop and HeaderSitTrib get none.
            this.HeaderAliquota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text1});
            //
            // HeaderNota
            //
            this.HeaderNota.Components.Clear();
            this.HeaderNota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text2,
                    this.Text3});
            //
            // DadosItens
            //
            this.DadosItens.Components.Clear();
            // Clear also drops anything placed in DadosItens before this method ran, so after this
            // line the band holds only Text9.
            this.DadosItens.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text9});
            //
            // HeaderBand1
            //
            this.HeaderBand1.Components.Clear();
            // HeaderBand1 lists eight texts, in the same order as their Parent links above.
            // HeaderBand2 and HeaderBand3 on the other pages also list eight.
            this.HeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text10,
                    this.Text13,
                    this.Text18,
                    this.Text19,
                    this.Text20,
                    this.Text21,
                    this.Text22,
                    this.Text341});
            //
            // GroupFooterBand5
            //
            this.GroupFooterBand5.Components.Clear();
            // Texts are listed in the same order as their Parent links. Their position on the band
            // still comes from each text's ClientRectangle.
            this.GroupFooterBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text5,
                    this.Text6,
                    this.Text7,
                    this.Text8,
                    this.Text11,
                    this.Text12,
                    this.Text34});
            //
            // GroupFooterBand7
            //
            this.GroupFooterBand7.Components.Clear();
            this.GroupFooterBand7.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text32,
                    this.Text47,
                    this.Text82,
                    this.Text85,
                    this.Text35});
            //
            // GroupFooterBand8
            //
            this.GroupFooterBand8.Components.Clear();
            this.GroupFooterBand8.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text36,
                    this.Text24,
                    this.Text65,
                    this.Text66,
                    this.Text101});
            //
            // Entrada_de_Nota
            //
            this.Entrada_de_Nota.Components.Clear();
            // Order matters: Stimulsoft renders bands of the same kind in the order they appear in
            // the page's component list. Headers must come before their data band and footers
            // after it.
            this.Entrada_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.PageHeaderBand1,
                    this.PageFooterBand2,
                    this.HeaderCfop,
                    this.HeaderSitTrib,
                    this.HeaderAliquota,
                    this.HeaderNota,
                    this.DadosItens,
                    this.FooterNota,
                    this.FooterAliquota,
                    this.FooterSitTrib,
                    this.FooterCfop,
                    this.HeaderBand1,
                    this.GroupHeaderBand5,
                    this.GroupHeaderBand6,
                    this.GroupHeaderBand7,
                    this.GroupHeaderBand8,
                    this.DataBand2,
                    this.GroupFooterBand5,
                    this.GroupFooterBand6,
                    this.GroupFooterBand7,
                    this.GroupFooterBand8});
            //
            // PageHeaderBand2
            //
            this.PageHeaderBand2.Components.Clear();
            // PageHeaderBand2 has the same shape as PageHeaderBand1 and PageHeaderBand3: nine
            // texts, a container and one more text, eleven components in all.
            this.PageHeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text25,
                    this.Text33,
                    this.Text37,
                    this.Text38,
                    this.Text39,
                    this.Text40,
                    this.Text41,
                    this.Text42,
                    this.Text43,
                    this.Container2,
                    this.Text44});
            //
            // PageFooterBand1
            //
            this.PageFooterBand1.Components.Clear();
            // Every page footer band in this method holds exactly two texts.
            this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text45,
                    this.Text46});
            //
            // GroupHeaderBand3
            //
            this.GroupHeaderBand3.Components.Clear();
            this.GroupHeaderBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text48});
            //
            // GroupHeaderBand4
            //
            this.GroupHeaderBand4.Components.Clear();
            // GroupHeaderBand4 is the only group header in this method with more than one text; it
            // has three.
            this.GroupHeaderBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text49,
                    this.Text50,
                    this.Text69});
            //
            // DataBand1
            //
            this.DataBand1.Components.Clear();
            this.DataBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text51});
            //
            // HeaderBand2
            //
            this.HeaderBand2.Components.Clear();
            this.HeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text52,
                    this.Text53,
                    this.Text54,
                    this.Text55,
                    this.Text56,
                    this.Text57,
                    this.Text58,
                    this.Text102});
            //
            // GroupFooterBand9
            //
            this.GroupFooterBand9.Components.Clear();
            // GroupFooterBand9's seven texts keep the order of their Parent links, with the four
            // summed ones last.
            this.GroupFooterBand9.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text59,
                    this.Text60,
                    this.Text61,
                    this.Text62,
                    this.Text63,
                    this.Text64,
                    this.Text112});
            //
            // GroupFooterBand11
            //
            this.GroupFooterBand11.Components.Clear();
            this.GroupFooterBand11.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text108,
                    this.Text109,
                    this.Text110,
                    this.Text111,
                    this.Text113});
            //
            // GroupFooterBand12
            //
            this.GroupFooterBand12.Components.Clear();
            this.GroupFooterBand12.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text67,
                    this.Text68,
                    this.Text114,
                    this.Text115,
                    this.Text116});
            //
            // Emissao_de_Nota
            //
            this.Emissao_de_Nota.Components.Clear();
            // The order is the same as on Entrada_de_Nota: page header, page footer, first band
            // set, then second band set.
            this.Emissao_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.PageHeaderBand2,
                    this.PageFooterBand1,
                    this.GroupHeaderBand1,
                    this.GroupHeaderBand2,
                    this.GroupHeaderBand3,
                    this.GroupHeaderBand4,
                    this.DataBand1,
                    this.GroupFooterBand1,
                    this.GroupFooterBand2,
                    this.GroupFooterBand3,
                    this.GroupFooterBand4,
                    this.HeaderBand2,
                    this.GroupHeaderBand9,
                    this.GroupHeaderBand10,
                    this.GroupHeaderBand11,
                    this.GroupHeaderBand12,
                    this.DataBand3,
                    this.GroupFooterBand9,
                    this.GroupFooterBand10,
                    this.GroupFooterBand11,
                    this.GroupFooterBand12});
            //
            // PageHeaderBand3
            //
            this.PageHeaderBand3.Components.Clear();
            this.PageHeaderBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text70,
                    this.Text71,
                    this.Text72,
                    this.Text73,
                    this.Text74,
                    this.Text75,
                    this.Text76,
                    this.Text77,
                    this.Text78,
                    this.Container3,
                    this.Text79});
            //
            // PageFooterBand3
            //
            this.PageFooterBand3.Components.Clear();
            this.PageFooterBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text80,
                    this.Text81});
            //
            // GroupHeaderBand15
            //
            this.GroupHeaderBand15.Components.Clear();
            // Text83 is the only text in GroupHeaderBand15, matching the single-text
            // GroupHeaderBand3 on Emissao_de_Nota.
            this.GroupHeaderBand15.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text83});
            //
            // DataBand4
            //
            this.DataBand4.Components.Clear();
            this.DataBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text87,
                    this.Text84});
            //
            // HeaderBand3
            //
            this.HeaderBand3.Components.Clear();
            this.HeaderBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text88,
                    this.Text89,
                    this.Text90,
                    this.Text91,
                    this.Text92,
                    this.Text93,
                    this.Text94,
                    this.Text117});
            //
            // GroupFooterBand17
            //
            this.GroupFooterBand17.Components.Clear();
            this.GroupFooterBand17.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text95,
                    this.Text96,
                    this.Text97,
                    this.Text98,
                    this.Text99,
                    this.Text100,
                    this.Text118});
            //
            // GroupFooterBand19
            //
            this.GroupFooterBand19.Components.Clear();
            this.GroupFooterBand19.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text86,
                    this.Text105,
                    this.Text106,
                    this.Text107,
                    this.Text119});
            //
            // GroupFooterBand20
            //
            this.GroupFooterBand20.Components.Clear();
            // After this line GroupFooterBand20 holds exactly these five cells. Clear has nothing
            // to remove here, since the band was created empty earlier in this method.
            this.GroupFooterBand20.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text103,
                    this.Text104,
                    this.Text121,
                    this.Text122,
                    this.Text120});
            //
            // Cupom_Fiscal
            //
            this.Cupom_Fiscal.Components.Clear();
            // Each report page lists 21 bands: two page bands, a first set of nine, and a second
            // set of ten that opens with a HeaderBand.
            this.Cupom_Fiscal.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.PageHeaderBand3,
                    this.PageFooterBand3,
                    this.GroupHeaderBand13,
                    this.GroupHeaderBand14,
                    this.GroupHeaderBand15,
                    this.HeaderProduto,
                    this.DataBand4,
                    this.FooterProduto,
                    this.GroupFooterBand13,
                    this.GroupFooterBand14,
                    this.GroupFooterBand15,
                    this.HeaderBand3,
                    this.GroupHeaderBand17,
                    this.GroupHeaderBand18,
                    this.GroupHeaderBand19,
                    this.GroupHeaderBand20,
                    this.DataBand5,
                    this.GroupFooterBand17,
                    this.GroupFooterBand18,
                    this.GroupFooterBand19,
                    this.GroupFooterBand20});
            //
            // GroupBoxControl1
            //
            this.GroupBoxControl1.Components.Clear();
            // Only the four check boxes go into the group box. Form1's own list below holds the
            // group box, not the boxes themselves.
            this.GroupBoxControl1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.chkEntrada,
                    this.chkEmissao,
                    this.chkCupons,
                    this.chkItens});
            //
            // Form1
            //
            this.Form1.Components.Clear();
            // Form1 lists its eight direct children, and this nesting matches the Parent links set
            // for the dialog above.
            this.Form1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.DataInicial,
                    this.DataFinal,
                    this.ButtonControl1,
                    this.ButtonControl2,
                    this.LabelControl3,
                    this.LabelControl4,
                    this.LabelControl5,
                    this.GroupBoxControl1});
            //
            // PageCollection
            //
            this.Pages.Clear();
            // Order of the report pages in the output: purchase invoices, then issued invoices,
            // then cash coupons. The dialog page is included so it is shown before rendering.
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                    this.Entrada_de_Nota,
                    this.Emissao_de_Nota,
                    this.Cupom_Fiscal,
                    this.Form1});
            //
            // NFENTRADAITEM
            //
            this.NFENTRADAITEM.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("IDENF", "IDENF", "IDENF", System.Type.GetType("System.Int32")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", System.Type.GetType("System.Int32")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRNF", "DESCRNF", "DESCRNF", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", System.Type.GetType("System.Int32")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODCFOP", "CODCFOP", "CODCFOP", System.Type.GetType("System.Int32")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SITTRIB", "SITTRIB", "SITTRIB", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL", "TOTAL", "TOTAL", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", System.Type.GetType("System.Decimal"))});
            // Column names must match the names returned by the SQL set in the Connecting handler,
            // or the bound fields stay empty.
            this.Dictionary.DataSources.Add(this.NFENTRADAITEM);
            //
            // Empresa
            //
            this.Empresa.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODLOJA", "CODLOJA", "CODLOJA", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAOSOCIAL", "RAZAOSOCIAL", "RAZAOSOCIAL", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ", "CNPJ", "CNPJ", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", System.Type.GetType("System.String"))});
            // All four of Empresa's columns are typed String, CODLOJA and CNPJ included, so a
            // numeric comparison on any of them first requires a conversion.
            this.Dictionary.DataSources.Add(this.Empresa);
            //
            // NFFATITEM
            //
            this.NFFATITEM.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("IDNFFAT", "IDNFFAT", "IDNFFAT", System.Type.GetType("System.Int32")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", System.Type.GetType("System.Int32")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIPOES", "TIPOES", "TIPOES", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", System.Type.GetType("System.Int32")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODCFOP", "CODCFOP", "CODCFOP", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SITTRIB", "SITTRIB", "SITTRIB", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL", "TOTAL", "TOTAL", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", System.Type.GetType("System.Decimal"))});
            // NFFATITEM declares CODCFOP as String, while NFENTRADAITEM declares it as Int32, so
            // the same column name carries different types in the two sources. NFFATITEM also has
            // TIPOES where NFENTRADAITEM has TIPO_OPERACAO.
            this.Dictionary.DataSources.Add(this.NFFATITEM);
            //
            // VDAPDVITEM
            //
            this.VDAPDVITEM.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", System.Type.GetType("System.Int32")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODCFOP", "CODCFOP", "CODCFOP", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("SITTRIB", "SITTRIB", "SITTRIB", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL", "TOTAL", "TOTAL", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", System.Type.GetType("System.Decimal")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", System.Type.GetType("System.String")),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", System.Type.GetType("System.Decimal"))});
            // VDAPDVITEM has eleven columns and, unlike the two invoice sources, no CODNOTA,
            // FANTASIA or ID column. Its CODCFOP is a String, as in NFFATITEM.
            this.Dictionary.DataSources.Add(this.VDAPDVITEM);
            //
            // EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota_StiSqlDatabase_DBBeldelinConnection
            //
            this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", "Data Source=db-server.example;Initial Catalog=DbBeldelin;Integrated Security=False", false));
        }
    }
}
