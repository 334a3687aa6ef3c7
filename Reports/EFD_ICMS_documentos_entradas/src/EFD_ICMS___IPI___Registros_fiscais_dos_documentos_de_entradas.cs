/*
 * Builds a Stimulsoft report of incoming fiscal documents from one typed data source, DBBeldelin,
 * laid out on two pages. The Totais page nests group bands by situation, ICMS CST, CFOP and ICMS
 * rate, and prints decimal sums of operation value, ICMS base and value, ICMS ST base and value,
 * and IPI value, followed by grand totals. The Documentos page groups rows by document ID and
 * lists each document's dates, number, model, series, parties and location. Each text component
 * gets its text from a GetValue handler below. Sums and page numbers are written as placeholders
 * first and are only turned into text in a matching _GetValue_End method once their values are
 * known.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.TextFormats;

namespace Reports
{
    /// <summary>
    /// Summary for EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas
    /// </summary>
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Handlers below read component fields such as txtAliquota or txtVlrOpr_Sum and the
        /// DBBeldelin source, so they depend on InitializeComponent having filled those fields
        /// first.
        /// </summary>
        public EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas()
        {
            this.InitializeComponent();
        }

        #region StiReport Designer generated code - do not modify
		#region Variables
		/// <summary>
		/// Totais is the summary page. Its page header and footer repeat the same title, company
		/// and page-number layout that the Documentos page uses.
		/// </summary>
		public Stimulsoft.Report.Components.StiPage Totais;
		public Stimulsoft.Report.Components.StiPageHeaderBand PageHeaderBand2;
		public Stimulsoft.Report.Components.StiText Text42;
		public Stimulsoft.Report.Components.StiText Text43;
		public Stimulsoft.Report.Components.StiText Text44;
		public Stimulsoft.Report.Components.StiText Text61;
		public Stimulsoft.Report.Components.StiText Text62;
		public Stimulsoft.Report.Components.StiText Text63;
		public Stimulsoft.Report.Components.StiText Text64;
		public Stimulsoft.Report.Components.StiText Text65;
		public Stimulsoft.Report.Components.StiText Text66;
		/// <summary>
		/// The lbl* texts are fixed column captions for the summary table. Each has a handler that
		/// returns a constant string, so renaming a caption is a one-line change in its handler.
		/// </summary>
		public Stimulsoft.Report.Components.StiText lblResumo;
		public Stimulsoft.Report.Components.StiText lblSituacao;
		public Stimulsoft.Report.Components.StiText lblCst;
		public Stimulsoft.Report.Components.StiText lblCfop;
		public Stimulsoft.Report.Components.StiText lblVlrSt;
		public Stimulsoft.Report.Components.StiText lblVlrIpi;
		public Stimulsoft.Report.Components.StiText lblBaseSt;
		public Stimulsoft.Report.Components.StiText lblVlrIcms;
		public Stimulsoft.Report.Components.StiText lblBaseIcms;
		public Stimulsoft.Report.Components.StiText lblVlrOpr;
		public Stimulsoft.Report.Components.StiText lblAliquota;
		public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand2;
		public Stimulsoft.Report.Components.StiText Text36;
		public Stimulsoft.Report.Components.StiText Text39;
		/// <summary>
		/// The four group headers on Totais nest in the order situation, CST, CFOP, rate. A group
		/// breaks whenever the value returned by its condition handler changes between consecutive
		/// rows, so the source must arrive sorted by those four keys in that order or the same key
		/// will show up as several groups.
		/// </summary>
		public Stimulsoft.Report.Components.StiHeaderBand HeaderTotal;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderSituacao;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderCst;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderCfop;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderAliquota;
		/// <summary>
		/// DataBandDBBeldelin walks the DBBeldelin rows, and the _Sum services below add up their
		/// fields.
		/// </summary>
		public Stimulsoft.Report.Components.StiDataBand DataBandDBBeldelin;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterAliquota;
		public Stimulsoft.Report.Components.StiText txtCst;
		public Stimulsoft.Report.Components.StiText txtCfop;
		public Stimulsoft.Report.Components.StiText txtAliquota;
		public Stimulsoft.Report.Components.StiText txtVlrOpr;
		/// <summary>
		/// Each *_Sum service keeps a running decimal total for one DBBeldelin column. Its GetValue
		/// result is read only in the matching _GetValue_End method, after the rows it covers have
		/// been processed.
		/// </summary>
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtVlrOpr_Sum;
		public Stimulsoft.Report.Components.StiText txtBaseIcms;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtBaseIcms_Sum;
		public Stimulsoft.Report.Components.StiText txtVlrIcms;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtVlrIcms_Sum;
		public Stimulsoft.Report.Components.StiText txtBaseSt;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtBaseSt_Sum;
		public Stimulsoft.Report.Components.StiText txtVlrSt;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtVlrSt_Sum;
		public Stimulsoft.Report.Components.StiText txtVlrIpi;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtVlrIpi_Sum;
		public Stimulsoft.Report.Components.StiText txtSituacao;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterCfop;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterCst;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterSituacao;
		/// <summary>
		/// FooterTotal holds the grand totals. Its txtTot* texts sum the same six columns as the
		/// group-level texts, but each one uses its own sum service.
		/// </summary>
		public Stimulsoft.Report.Components.StiFooterBand FooterTotal;
		public Stimulsoft.Report.Components.StiText txtTotal;
		public Stimulsoft.Report.Components.StiText txtTotVlrOpr;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotVlrOpr_Sum;
		public Stimulsoft.Report.Components.StiText txtTotBaseIcms;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotBaseIcms_Sum;
		public Stimulsoft.Report.Components.StiText txtTotVlrIcms;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotVlrIcms_Sum;
		public Stimulsoft.Report.Components.StiText txtTotBaseSt;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotBaseSt_Sum;
		public Stimulsoft.Report.Components.StiText txtTotVlrSt;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotVlrSt_Sum;
		public Stimulsoft.Report.Components.StiText txtTotVlrIpi;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotVlrIpi_Sum;
		public Stimulsoft.Report.Components.StiWatermark Totais_Watermark;
		/// <summary>
		/// Documentos is the detail page. It uses the same DBBeldelin source as Totais, grouped by
		/// document ID instead of by tax keys.
		/// </summary>
		public Stimulsoft.Report.Components.StiPage Documentos;
		public Stimulsoft.Report.Components.StiPageHeaderBand PageHeaderBand1;
		public Stimulsoft.Report.Components.StiText Text13;
		public Stimulsoft.Report.Components.StiText Text5;
		public Stimulsoft.Report.Components.StiText Text20;
		public Stimulsoft.Report.Components.StiText Text18;
		public Stimulsoft.Report.Components.StiText Text19;
		public Stimulsoft.Report.Components.StiText Text21;
		public Stimulsoft.Report.Components.StiText Text22;
		public Stimulsoft.Report.Components.StiText Text24;
		public Stimulsoft.Report.Components.StiText Text25;
		public Stimulsoft.Report.Components.StiText Text2;
		public Stimulsoft.Report.Components.StiText Text3;
		public Stimulsoft.Report.Components.StiText Text9;
		public Stimulsoft.Report.Components.StiText Text16;
		public Stimulsoft.Report.Components.StiText Text17;
		public Stimulsoft.Report.Components.StiText Text23;
		public Stimulsoft.Report.Components.StiText Text26;
		public Stimulsoft.Report.Components.StiText Text30;
		public Stimulsoft.Report.Components.StiText Text37;
		public Stimulsoft.Report.Components.StiText Text38;
		public Stimulsoft.Report.Components.StiText Text40;
		public Stimulsoft.Report.Components.StiText Text41;
		public Stimulsoft.Report.Components.StiText Text45;
		public Stimulsoft.Report.Components.StiText Text46;
		public Stimulsoft.Report.Components.StiText Text1;
		public Stimulsoft.Report.Components.StiText Text12;
		public Stimulsoft.Report.Components.StiText Text14;
		public Stimulsoft.Report.Components.StiText Text15;
		public Stimulsoft.Report.Components.StiText Text27;
		public Stimulsoft.Report.Components.StiText Text31;
		public Stimulsoft.Report.Components.StiText Text33;
		public Stimulsoft.Report.Components.StiText Text34;
		public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1;
		public Stimulsoft.Report.Components.StiText Text6;
		public Stimulsoft.Report.Components.StiText Text7;
		public Stimulsoft.Report.Components.StiHeaderBand HeaderBand1;
		/// <summary>
		/// GroupHeaderBand1 starts a new group each time DBBeldelin.ID changes, so all rows of one
		/// document stay together only when rows with equal IDs are adjacent.
		/// </summary>
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand1;
		public Stimulsoft.Report.Components.StiText Text4;
		public Stimulsoft.Report.Components.StiText Text8;
		public Stimulsoft.Report.Components.StiText Text28;
		public Stimulsoft.Report.Components.StiText Text29;
		public Stimulsoft.Report.Components.StiText Text47;
		public Stimulsoft.Report.Components.StiText Text49;
		public Stimulsoft.Report.Components.StiText Text51;
		public Stimulsoft.Report.Components.StiText Text53;
		public Stimulsoft.Report.Components.StiText Text54;
		public Stimulsoft.Report.Components.StiText Text55;
		public Stimulsoft.Report.Components.StiText Text56;
		public Stimulsoft.Report.Components.StiText Text59;
		public Stimulsoft.Report.Components.StiDataBand DataBand1;
		public Stimulsoft.Report.Components.StiText Text10;
		public Stimulsoft.Report.Components.StiText Text11;
		public Stimulsoft.Report.Components.StiText Text32;
		public Stimulsoft.Report.Components.StiText Text48;
		public Stimulsoft.Report.Components.StiText Text50;
		public Stimulsoft.Report.Components.StiText Text52;
		public Stimulsoft.Report.Components.StiText Text57;
		public Stimulsoft.Report.Components.StiText Text58;
		public Stimulsoft.Report.Components.StiText Text60;
		public Stimulsoft.Report.Components.StiText Text35;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand1;
		public Stimulsoft.Report.Components.StiWatermark Documentos_Watermark;
		public Stimulsoft.Report.Print.StiPrinterSettings EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas_PrinterSettings;
		/// <summary>
		/// DBBeldelin is the typed data source read by every data-bound handler. Its fields always
		/// reflect the current row, so a handler's result depends on when the engine calls it.
		/// </summary>
		public EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas.DBBeldelinDataSource DBBeldelin;
		#endregion

		#region Events
        public void Text42__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Time is a report value, not a DBBeldelin field, so the issue time does not depend on
            // the data rows.
            e.Value = "Emissão: " + ToString(sender,  Time,true);
        }

        /// <summary>
        /// The trailing CRLF adds an empty second line to the title text.
        /// </summary>
        public void Text43__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS / IPI - Registros fiscais dos documentos de entradas\r\n";
        }

        public void Text44__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The period and company fields come from the current DBBeldelin row, so every row is
            // expected to carry the same DTINICIAL, DTFINAL and company data. Otherwise the header
            // shows whichever row is current when the page starts.
            e.Value = "Data De: " + ToString(sender,  DBBeldelin.DTINICIAL,true) + " - Ate: " + ToString(sender,  DBBeldelin.DTFINAL,true);
        }

        /// <summary>
        /// Label and value texts come in pairs: Text61, Text63 and Text65 return fixed captions,
        /// and Text62, Text64 and Text66 fill in the matching company fields from the current row.
        /// </summary>
        public void Text61__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        public void Text62__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This reads the current row, so it shares the same assumption as the period text:
            // every row carries the same company data.
            e.Value = ToString(sender,  DBBeldelin.RAZAO_EMPRESA,true);
        }

        public void Text63__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text64__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.FANTASIA_EMPRESA,true);
        }

        public void Text65__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        public void Text66__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.CNPJ_EMPRESA,true);
        }

        /// <summary>
        /// The summary title and column captions are constants, and they do not depend on the data.
        /// </summary>
        public void lblResumo__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "RESUMO - TOTAIS";
        }

        public void lblSituacao__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Situação";
        }

        public void lblCst__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST ICMS";
        }

        public void lblCfop__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }

        public void lblVlrSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor ICMS ST";
        }

        public void lblVlrIpi__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor IPI";
        }

        public void lblBaseSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base de Cálculo ICMS ST";
        }

        public void lblVlrIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Total ICMS";
        }

        public void lblBaseIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base de Cálculo ICMS";
        }

        public void lblVlrOpr__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Total Operação";
        }

        public void lblAliquota__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Alíquota ICMS";
        }

        public void Text36__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // PageNofM is only known once every page has been rendered. The handler therefore
            // stores the "#%#{PageNofM}" placeholder with the printed component, and the final
            // text comes from Text36_GetValue_End.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text36_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Runs after rendering, when PageNofM holds the final page position and count, and
            // returns them as text.
            return ToString(sender,  PageNofM,true);
        }

        public void Text39__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // This supplies a fixed hyperlink target for the footer text. It reads no data, so it
            // is the same on every page.
            e.Value = "http://www.draberix.com.br";
        }

        public void Text39__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is a fixed two-line footer text. The CRLF splits it across two lines inside the
            // component.
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version 1.2";
        }

        public void GroupHeaderSituacao__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // This is the outermost group condition on Totais. Two consecutive rows fall into the
            // same situation group only if their SITUACAO values are equal.
            e.Value = DBBeldelin.SITUACAO;
        }

        public void GroupHeaderCst__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Second grouping level: within one situation, a new group starts whenever CST
            // changes.
            e.Value = DBBeldelin.CST;
        }

        public void GroupHeaderCfop__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Third level: CFOP, nested inside CST. For example, rows with CFOP 1102, 1102, 2102
            // under one CST give two CFOP groups.
            e.Value = DBBeldelin.CFOP;
        }

        public void GroupHeaderAliquota__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // This is the innermost level, by ICMS rate, and the summed values are computed per
            // group. With ALIQUOTA 18, 18, 12 the first two rows share one set of sums and the
            // third row gets its own.
            e.Value = DBBeldelin.ALIQUOTA;
        }

        public void txtCst__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Prints the CST of the current row. At a group footer this is the key of the group
            // that just ended.
            e.Value = ToString(sender,  DBBeldelin.CST,true);
        }

        public void txtCfop__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.CFOP,true);
        }

        public void txtAliquota__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Unlike the plain ToString texts, the rate goes through CheckExcelValue and the
            // component's own TextFormat. Changing the number format on txtAliquota changes how
            // the rate is shown.
            e.Value = txtAliquota.TextFormat.Format(CheckExcelValue(sender,  DBBeldelin.ALIQUOTA));
        }

        public void txtVlrOpr__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The sum is not final while the rows are being read. The handler stores the
            // "#%#{Sum(DBBeldelin.VL_OPR)}" placeholder with the printed component, and the
            // displayed value comes from txtVlrOpr_GetValue_End.
            e.Value = "#%#{Sum(DBBeldelin.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string txtVlrOpr_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Reads the accumulated total, converts it to decimal, and formats it with txtVlrOpr's
            // TextFormat. For example, VL_OPR values 100.00 and 50.50 in one group give 150.50
            // before formatting.
            return txtVlrOpr.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtVlrOpr_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtBaseIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This uses the same deferred pattern as the operation value, applied to the BASEICMS
            // column.
            e.Value = "#%#{Sum(DBBeldelin.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string txtBaseIcms_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the finished BASEICMS sum. The explicit decimal cast expects ChangeType to
            // return a decimal.
            return txtBaseIcms.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtBaseIcms_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtVlrIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the deferred sum of VLRICMS. Its placeholder text must name the same column
            // that txtVlrIcms_Sum adds up, or the label and the value would refer to different
            // data.
            e.Value = "#%#{Sum(DBBeldelin.VLRICMS)}";
            e.StoreToPrinted = true;
        }

        public string txtVlrIcms_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Converts the VLRICMS total to decimal and formats it with txtVlrIcms.TextFormat.
            return txtVlrIcms.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtVlrIcms_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtBaseSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the deferred sum of BASEST, the ICMS ST base column.
            e.Value = "#%#{Sum(DBBeldelin.BASEST)}";
            e.StoreToPrinted = true;
        }

        public string txtBaseSt_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the finished BASEST total with txtBaseSt's own TextFormat.
            return txtBaseSt.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtBaseSt_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtVlrSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the deferred sum of VLRST, the ICMS ST value column.
            e.Value = "#%#{Sum(DBBeldelin.VLRST)}";
            e.StoreToPrinted = true;
        }

        public string txtVlrSt_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the finished VLRST total with txtVlrSt's own TextFormat.
            return txtVlrSt.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtVlrSt_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtVlrIpi__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the deferred sum of VLRIPI. It is the last of the six per-group value
            // columns.
            e.Value = "#%#{Sum(DBBeldelin.VLRIPI)}";
            e.StoreToPrinted = true;
        }

        public string txtVlrIpi_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the finished VLRIPI total with txtVlrIpi's own TextFormat.
            return txtVlrIpi.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtVlrIpi_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtSituacao__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Shows the situation key as plain text taken from the current row.
            e.Value = ToString(sender,  DBBeldelin.SITUACAO,true);
        }

        public void txtTotal__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The constant "TOTAL" is passed through CheckExcelValue and TextFormat like the
            // numeric cells, so the caption follows the component's format settings.
            e.Value = txtTotal.TextFormat.Format(CheckExcelValue(sender, "TOTAL"));
        }

        public void txtTotVlrOpr__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The grand totals repeat the six deferred sums. Each one is backed by its own
            // txtTot*_Sum service, so it covers every row that reaches FooterTotal rather than a
            // single group.
            e.Value = "#%#{Sum(DBBeldelin.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string txtTotVlrOpr_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the grand total of VL_OPR. For example, groups summing to 150.50 and 20.00
            // give 170.50.
            return txtTotVlrOpr.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtTotVlrOpr_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtTotBaseIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the grand-total placeholder for BASEICMS.
            e.Value = "#%#{Sum(DBBeldelin.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string txtTotBaseIcms_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the grand total of BASEICMS with txtTotBaseIcms's TextFormat.
            return txtTotBaseIcms.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtTotBaseIcms_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtTotVlrIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the grand-total placeholder for VLRICMS.
            e.Value = "#%#{Sum(DBBeldelin.VLRICMS)}";
            e.StoreToPrinted = true;
        }

        public string txtTotVlrIcms_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the grand total of VLRICMS with txtTotVlrIcms's TextFormat.
            return txtTotVlrIcms.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtTotVlrIcms_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtTotBaseSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the grand-total placeholder for BASEST.
            e.Value = "#%#{Sum(DBBeldelin.BASEST)}";
            e.StoreToPrinted = true;
        }

        public string txtTotBaseSt_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the grand total of BASEST with txtTotBaseSt's TextFormat.
            return txtTotBaseSt.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtTotBaseSt_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtTotVlrSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the grand-total placeholder for VLRST.
            e.Value = "#%#{Sum(DBBeldelin.VLRST)}";
            e.StoreToPrinted = true;
        }

        public string txtTotVlrSt_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the grand total of VLRST with txtTotVlrSt's TextFormat.
            return txtTotVlrSt.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtTotVlrSt_Sum.GetValue(),typeof(decimal), true)));
        }

        public void txtTotVlrIpi__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This is the grand-total placeholder for VLRIPI.
            e.Value = "#%#{Sum(DBBeldelin.VLRIPI)}";
            e.StoreToPrinted = true;
        }

        public string txtTotVlrIpi_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the grand total of VLRIPI with txtTotVlrIpi's TextFormat.
            return txtTotVlrIpi.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(txtTotVlrIpi_Sum.GetValue(),typeof(decimal), true)));
        }

        public void Text13__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same issue-time text as on the Totais page header. Changing one without the other
            // makes the two page headers disagree.
            e.Value = "Emissão: " + ToString(sender,  Time,true);
        }

        public void Text5__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same title as the summary page, including the trailing CRLF.
            e.Value = "EFD ICMS / IPI - Registros fiscais dos documentos de entradas\r\n";
        }

        public void Text20__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same period text as the summary header, with the same dependence on which row is
            // current.
            e.Value = "Data De: " + ToString(sender,  DBBeldelin.DTINICIAL,true) + " - Ate: " + ToString(sender,  DBBeldelin.DTFINAL,true);
        }

        public void Text18__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        public void Text19__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The company block on Documentos mirrors the one on Totais field for field.
            e.Value = ToString(sender,  DBBeldelin.RAZAO_EMPRESA,true);
        }

        public void Text21__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text22__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.FANTASIA_EMPRESA,true);
        }

        public void Text24__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        public void Text25__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.CNPJ_EMPRESA,true);
        }

        public void Text2__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Column captions for the Documentos table begin here. Like the summary captions, they
            // are constants with no data dependence.
            e.Value = "Data Entrada";
        }

        public void Text3__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data Emissão";
        }

        public void Text9__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Nr. Doc";
        }

        public void Text16__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Modelo";
        }

        public void Text17__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST ICMS";
        }

        public void Text23__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Série";
        }

        public void Text26__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }

        public void Text30__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Alíquota ICMS";
        }

        public void Text37__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor Operação";
        }

        public void Text38__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base de Cálculo ICMS";
        }

        public void Text40__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor ICMS";
        }

        public void Text41__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base de Cálculo ICMS ST";
        }

        public void Text45__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor ICMS ST";
        }

        public void Text46__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor IPI";
        }

        public void Text1__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Subsérie";
        }

        public void Text12__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Situação";
        }

        public void Text14__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ/CPF";
        }

        public void Text15__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "IE";
        }

        public void Text27__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "UF";
        }

        public void Text31__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Município";
        }

        public void Text33__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social";
        }

        public void Text34__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // This caption is the last one in the Documentos page header.
            e.Value = "Redução da Base de Cálculo";
        }

        public void Text6__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same deferred page-number pattern as Text36. The placeholder is resolved in
            // Text6_GetValue_End after the page count is known.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text6_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Returns the final page position and count for the Documentos footer.
            return ToString(sender,  PageNofM,true);
        }

        public void Text7__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Same fixed link target as the footer on Totais.
            e.Value = "http://www.draberix.com.br";
        }

        public void Text7__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same two-line footer text as Text39.
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version 1.2";
        }

        public void GroupHeaderBand1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Rows are grouped by ID. For example, IDs 7, 7, 9 produce two document groups, and
            // the rows with ID 7 print together under one header.
            e.Value = DBBeldelin.ID;
        }

        public void Text4__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // From here the handlers print the current document's fields. Every one reads the same
            // current DBBeldelin row, so the values shown are consistent with each other.
            e.Value = ToString(sender,  DBBeldelin.DTENTRADA,true);
        }

        public void Text8__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.DTEMISSAO,true);
        }

        public void Text28__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.NRDOC,true);
        }

        public void Text29__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.MODELO,true);
        }

        public void Text47__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.SERIE,true);
        }

        public void Text49__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.SUBSERIE,true);
        }

        public void Text51__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The situation code per document. It is the same column that drives the outermost
            // group on Totais.
            e.Value = ToString(sender,  DBBeldelin.SITUACAO,true);
        }

        public void Text53__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Party identifiers and location are printed as plain text with no format of their
            // own.
            e.Value = ToString(sender,  DBBeldelin.CNPJ_CPF,true);
        }

        public void Text54__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,  DBBeldelin.IE,true);
        }

        public void Text55__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // State of the document's party, taken from the current row.
            e.Value = ToString(sender,  DBBeldelin.UF,true);
        }

		#endregion Events
		#endregion StiReport Designer generated code
	}
}
