/*
 * Supplies the values that Stimulsoft asks for while rendering a report that consolidates
 * invoice-entry items by CFOP, CST and tax rate. Each GetValue handler is called when its
 * component is rendered. Page-header texts mix fixed labels with the Empresa fields and the
 * DtInicial/DtFinal strings. Band and detail texts read the current row of the NFENTRADAITEM data
 * source, which is the state every row-level handler shares. Group-header handlers return the key
 * that decides where one group ends and the next begins. Totals are first written as placeholders
 * and later replaced by the paired _GetValue_End method, which reads that component's own sum
 * service.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Stimulsoft.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Print;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;

namespace Reports
{
    /// <summary>
    /// Summary description for Report.
    /// </summary>
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        #region StiReport Event Handlers

        /// <summary>
        /// Emission stamp built from the engine's Time value. It is evaluated again each time the
        /// component renders, so it reflects render time, not the time the data was queried.
        /// </summary>
        public void Text14__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + ToString(sender, Time, true);
        }

        /// <summary>
        /// Report title. The trailing CRLF leaves an empty line inside the component, so editing
        /// the text without it changes the vertical layout of the title box.
        /// </summary>
        public void Text15__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS/IPI - Consolidação das Operações por CFOP, CST e Alíquota\r\n";
        }

        /// <summary>
        /// Period line. DtInicial and DtFinal are plain strings, so they print exactly as assigned.
        /// No date parsing or date formatting happens here; whatever sets those fields controls the
        /// printed format.
        /// </summary>
        public void Text16__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + ToString(sender, DtInicial, true) + " - Até: " + ToString(sender, DtFinal, true);
        }

        /// <summary>
        /// Fixed caption. It pairs with Text23, and likewise Text26 with Text27 and Text28 with
        /// Text29; each caption and its value are separate components, so relabeling never touches
        /// the data lookup.
        /// </summary>
        public void Text17__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        /// <summary>
        /// Company name from the Empresa source's current row. If that source returned several
        /// rows, only the row the engine is positioned on would appear.
        /// </summary>
        public void Text23__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.RAZAOSOCIAL, true);
        }

        public void Text26__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text27__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.FANTASIA, true);
        }

        public void Text28__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        /// <summary>
        /// CNPJ printed as stored in Empresa; no mask or punctuation is added in this handler.
        /// </summary>
        public void Text29__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.CNPJ, true);
        }

        /// <summary>
        /// Section caption for the invoice-entry page. The trailing CRLF has the same layout effect
        /// as in the title.
        /// </summary>
        public void Text4__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações de Entrada de Nota\r\n";
        }

        /// <summary>
        /// The page count is not known until every page has been produced. The handler therefore
        /// stores a "#%#" placeholder with StoreToPrinted set, and Text30_GetValue_End supplies the
        /// final text once the total page count exists.
        /// </summary>
        public void Text30__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Late pass for Text30: converts the engine's PageNofM value to text, replacing the
        /// placeholder stored by Text30__GetValue.
        /// </summary>
        public string Text30_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender, PageNofM, true);
        }

        /// <summary>
        /// Sets the footer component's hyperlink target, which is separate from its visible text
        /// produced by Text31__GetValue.
        /// </summary>
        public void Text31__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }

        /// <summary>
        /// Credit line. The version comes from vrsReport, so changing that property is the only way
        /// to change the version printed in the footer.
        /// </summary>
        public void Text31__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, vrsReport, true);
        }

        /// <summary>
        /// Outer detail grouping key. A new CFOP group starts whenever CODCFOP differs from the
        /// previous row's value, so rows need to arrive ordered by this key for each CFOP to appear
        /// once.
        /// </summary>
        public void HeaderCfop__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.CODCFOP;
        }

        /// <summary>
        /// Second detail grouping level. It splits each CFOP group by SITTRIB under the same
        /// change-of-value rule.
        /// </summary>
        public void HeaderSitTrib__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.SITTRIB;
        }

        /// <summary>
        /// Third detail grouping level. It splits by ALIQUOTA, so rates that compare unequal, such
        /// as 12 and 12.5, form separate groups.
        /// </summary>
        public void HeaderAliquota__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.ALIQUOTA;
        }

        /// <summary>
        /// Combined group caption. For example, a row with CODCFOP 1102, SITTRIB 000 and ALIQUOTA
        /// 18 renders as "CFOP: 1102   CST: 000   Alíquota: 18%". The percent sign is appended
        /// literally, so ALIQUOTA must already hold the percentage and not a fraction.
        /// </summary>
        public void Text1__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP: " + ToString(sender, NFENTRADAITEM.CODCFOP, true) + "   CST: " + ToString(sender, NFENTRADAITEM.SITTRIB, true) + "   Alíquota: " + ToString(sender, NFENTRADAITEM.ALIQUOTA, true) + "%";
        }

        /// <summary>
        /// Invoice grouping is keyed by IDENF rather than by the printed CODNOTA. Two invoices that
        /// share a printed number but have different IDENF values therefore stay in separate
        /// groups.
        /// </summary>
        public void HeaderNota__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.IDENF;
        }

        /// <summary>
        /// Invoice caption shows CODNOTA even though grouping uses IDENF; each caption belongs to
        /// one IDENF group.
        /// </summary>
        public void Text2__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Nota: " + ToString(sender, NFENTRADAITEM.CODNOTA, true);
        }

        /// <summary>
        /// Supplier shown by its FANTASIA value from the item row. It repeats the value of
        /// whichever row opens the invoice group.
        /// </summary>
        public void Text3__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fornecedor: " + ToString(sender, NFENTRADAITEM.FANTASIA, true);
        }

        /// <summary>
        /// Item line for the detail band, prefixed with a dash and rendered once per NFENTRADAITEM
        /// row.
        /// </summary>
        public void Text9__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "- " + ToString(sender, NFENTRADAITEM.DESCRNF, true);
        }

        /// <summary>
        /// Heading of the summary section. The captions in Text13 through Text341 label the summary
        /// columns filled by Text5, Text6, Text7, Text8, Text11, Text12 and Text34.
        /// </summary>
        public void Text10__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "RESUMO POR CFOP, CST E ALÍQUOTA - ENTRADA DE NOTA";
        }

        public void Text13__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }

        public void Text18__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST";
        }

        public void Text19__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "ALÍQUOTA";
        }

        public void Text20__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR TOTAL";
        }

        public void Text21__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE ICMS";
        }

        public void Text22__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR ICMS";
        }

        public void Text341__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR OPERAÇÃO";
        }

        /// <summary>
        /// Summary grouping key ORIGEM. Summary lines split whenever ORIGEM changes between rows,
        /// so the same CFOP/CST/rate combination under two ORIGEM values yields two summary lines.
        /// </summary>
        public void GroupHeaderBand5__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.ORIGEM;
        }

        /// <summary>
        /// Summary CFOP key, using the same field as HeaderCfop but on a separate band, so the
        /// detail and summary groupings can be changed independently.
        /// </summary>
        public void GroupHeaderBand6__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.CODCFOP;
        }

        public void GroupHeaderBand7__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.SITTRIB;
        }

        /// <summary>
        /// Innermost summary key. Each distinct ALIQUOTA run inside a CST produces its own summary
        /// line.
        /// </summary>
        public void GroupHeaderBand8__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.ALIQUOTA;
        }

        /// <summary>
        /// Summary columns show the current row's keys. Inside one group every row shares these
        /// values, so whichever row is current prints the group's key.
        /// </summary>
        public void Text5__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, NFENTRADAITEM.CODCFOP, true);
        }

        public void Text6__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, NFENTRADAITEM.SITTRIB, true);
        }

        public void Text7__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, NFENTRADAITEM.ALIQUOTA, true);
        }

        /// <summary>
        /// Group total of TOTAL. The placeholder is stored with StoreToPrinted so the final figure
        /// can be filled in after Text8_Sum has accumulated every row in scope.
        /// </summary>
        public void Text8__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Late pass for Text8. It reads Text8_Sum, converts the result to decimal through
        /// ChangeType, passes it through CheckExcelValue and formats it with Text8's TextFormat.
        /// For example, rows with TOTAL 100.00 and 250.50 give 350.50, which is then printed in the
        /// component's configured number format.
        /// </summary>
        public string Text8_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text8.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text8_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Same placeholder pattern for BASEICMS, resolved by Text11_GetValue_End from Text11_Sum.
        /// </summary>
        public void Text11__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text11_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text11.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text11_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Same placeholder pattern for VALORICMS, resolved by Text12_GetValue_End from Text12_Sum.
        /// </summary>
        public void Text12__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text12_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text12.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text12_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Same placeholder pattern for VL_OPR, resolved by Text34_GetValue_End from Text34_Sum.
        /// </summary>
        public void Text34__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string Text34_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text34.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text34_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Same Sum(NFENTRADAITEM.TOTAL) expression as Text8, but with its own accumulator,
        /// Text32_Sum. The two components can therefore total different row ranges depending on the
        /// band each sits in.
        /// </summary>
        public void Text32__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }

        public string Text32_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text32.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text32_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text47__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Late pass for Text47, following the same decimal conversion and formatting steps as
        /// Text8_GetValue_End, with Text47's own sum service and format.
        /// </summary>
        public string Text47_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text47.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text47_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text82__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text82_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text82.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text82_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Total label. It reads CODCFOP from the data source's current row, so it names the right
        /// CFOP only while that row still belongs to the group being closed.
        /// </summary>
        public void Text85__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL CFOP " + ToString(sender, NFENTRADAITEM.CODCFOP, true) + ":";
        }

        /// <summary>
        /// VL_OPR total with its own accumulator, Text35_Sum, stored as a placeholder in the same
        /// way as Text34.
        /// </summary>
        public void Text35__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        #endregion


        #region Designer generated code
        /// <summary>
        /// Period bounds kept as strings; Text16 prints them verbatim.
        /// </summary>
        public string DtFinal;
		public string DtInicial;
		public string gerarEntrada;
		public string gerarSaida;
		public string gerarCupom;
		public string gerarItem;
		/// <summary>
		/// Component fields for the invoice-entry page. Emissao_de_Nota and Cupom_Fiscal further
		/// down hold parallel sets of bands, texts and sum services.
		/// </summary>
		public Stimulsoft.Report.Components.StiPage Entrada_de_Nota;
		public Stimulsoft.Report.Components.StiPageHeaderBand PageHeaderBand1;
		public Stimulsoft.Report.Components.StiText Text14;
		public Stimulsoft.Report.Components.StiText Text15;
		public Stimulsoft.Report.Components.StiText Text16;
		public Stimulsoft.Report.Components.StiText Text17;
		public Stimulsoft.Report.Components.StiText Text23;
		public Stimulsoft.Report.Components.StiText Text26;
		public Stimulsoft.Report.Components.StiText Text27;
		public Stimulsoft.Report.Components.StiText Text28;
		public Stimulsoft.Report.Components.StiText Text29;
		public Stimulsoft.Report.Components.StiContainer Container1;
		public Stimulsoft.Report.Components.StiText Text4;
		public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand2;
		public Stimulsoft.Report.Components.StiText Text30;
		public Stimulsoft.Report.Components.StiText Text31;
		public Stimulsoft.Report.Components.StiGroupHeaderBand HeaderCfop;
		public Stimulsoft.Report.Components.StiGroupHeaderBand HeaderSitTrib;
		public Stimulsoft.Report.Components.StiGroupHeaderBand HeaderAliquota;
		public Stimulsoft.Report.Components.StiText Text1;
		public Stimulsoft.Report.Components.StiGroupHeaderBand HeaderNota;
		public Stimulsoft.Report.Components.StiText Text2;
		public Stimulsoft.Report.Components.StiText Text3;
		public Stimulsoft.Report.Components.StiDataBand DadosItens;
		public Stimulsoft.Report.Components.StiText Text9;
		public Stimulsoft.Report.Components.StiGroupFooterBand FooterNota;
		public Stimulsoft.Report.Components.StiGroupFooterBand FooterAliquota;
		public Stimulsoft.Report.Components.StiGroupFooterBand FooterSitTrib;
		public Stimulsoft.Report.Components.StiGroupFooterBand FooterCfop;
		public Stimulsoft.Report.Components.StiHeaderBand HeaderBand1;
		public Stimulsoft.Report.Components.StiText Text10;
		public Stimulsoft.Report.Components.StiText Text13;
		public Stimulsoft.Report.Components.StiText Text18;
		public Stimulsoft.Report.Components.StiText Text19;
		public Stimulsoft.Report.Components.StiText Text20;
		public Stimulsoft.Report.Components.StiText Text21;
		public Stimulsoft.Report.Components.StiText Text22;
		public Stimulsoft.Report.Components.StiText Text341;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand5;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand6;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand7;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand8;
		public Stimulsoft.Report.Components.StiDataBand DataBand2;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand5;
		public Stimulsoft.Report.Components.StiText Text5;
		public Stimulsoft.Report.Components.StiText Text6;
		public Stimulsoft.Report.Components.StiText Text7;
		public Stimulsoft.Report.Components.StiText Text8;
		/// <summary>
		/// Each totalled text owns a decimal sum service like this one, which its _GetValue_End
		/// method reads. Renaming a component requires renaming its service and that method
		/// reference together.
		/// </summary>
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text8_Sum;
		public Stimulsoft.Report.Components.StiText Text11;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text11_Sum;
		public Stimulsoft.Report.Components.StiText Text12;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text12_Sum;
		public Stimulsoft.Report.Components.StiText Text34;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text34_Sum;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand6;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand7;
		public Stimulsoft.Report.Components.StiText Text32;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text32_Sum;
		public Stimulsoft.Report.Components.StiText Text47;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text47_Sum;
		public Stimulsoft.Report.Components.StiText Text82;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text82_Sum;
		public Stimulsoft.Report.Components.StiText Text85;
		public Stimulsoft.Report.Components.StiText Text35;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text35_Sum;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand8;
		public Stimulsoft.Report.Components.StiText Text36;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text36_Sum;
		public Stimulsoft.Report.Components.StiText Text24;
		public Stimulsoft.Report.Components.StiText Text65;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text65_Sum;
		public Stimulsoft.Report.Components.StiText Text66;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text66_Sum;
		public Stimulsoft.Report.Components.StiText Text101;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text101_Sum;
		public Stimulsoft.Report.Components.StiWatermark Entrada_de_Nota_Watermark;
		public Stimulsoft.Report.Components.StiPage Emissao_de_Nota;
		public Stimulsoft.Report.Components.StiPageHeaderBand PageHeaderBand2;
		public Stimulsoft.Report.Components.StiText Text25;
		public Stimulsoft.Report.Components.StiText Text33;
		public Stimulsoft.Report.Components.StiText Text37;
		public Stimulsoft.Report.Components.StiText Text38;
		public Stimulsoft.Report.Components.StiText Text39;
		public Stimulsoft.Report.Components.StiText Text40;
		public Stimulsoft.Report.Components.StiText Text41;
		public Stimulsoft.Report.Components.StiText Text42;
		public Stimulsoft.Report.Components.StiText Text43;
		public Stimulsoft.Report.Components.StiContainer Container2;
		public Stimulsoft.Report.Components.StiText Text44;
		public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1;
		public Stimulsoft.Report.Components.StiText Text45;
		public Stimulsoft.Report.Components.StiText Text46;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand1;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand2;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand3;
		public Stimulsoft.Report.Components.StiText Text48;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand4;
		public Stimulsoft.Report.Components.StiText Text49;
		public Stimulsoft.Report.Components.StiText Text50;
		public Stimulsoft.Report.Components.StiText Text69;
		public Stimulsoft.Report.Components.StiDataBand DataBand1;
		public Stimulsoft.Report.Components.StiText Text51;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand1;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand2;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand3;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand4;
		public Stimulsoft.Report.Components.StiHeaderBand HeaderBand2;
		public Stimulsoft.Report.Components.StiText Text52;
		public Stimulsoft.Report.Components.StiText Text53;
		public Stimulsoft.Report.Components.StiText Text54;
		public Stimulsoft.Report.Components.StiText Text55;
		public Stimulsoft.Report.Components.StiText Text56;
		public Stimulsoft.Report.Components.StiText Text57;
		public Stimulsoft.Report.Components.StiText Text58;
		public Stimulsoft.Report.Components.StiText Text102;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand9;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand10;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand11;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand12;
		public Stimulsoft.Report.Components.StiDataBand DataBand3;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand9;
		public Stimulsoft.Report.Components.StiText Text59;
		public Stimulsoft.Report.Components.StiText Text60;
		public Stimulsoft.Report.Components.StiText Text61;
		public Stimulsoft.Report.Components.StiText Text62;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text62_Sum;
		public Stimulsoft.Report.Components.StiText Text63;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text63_Sum;
		public Stimulsoft.Report.Components.StiText Text64;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text64_Sum;
		public Stimulsoft.Report.Components.StiText Text112;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text112_Sum;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand10;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand11;
		public Stimulsoft.Report.Components.StiText Text108;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text108_Sum;
		public Stimulsoft.Report.Components.StiText Text109;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text109_Sum;
		public Stimulsoft.Report.Components.StiText Text110;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text110_Sum;
		public Stimulsoft.Report.Components.StiText Text111;
		public Stimulsoft.Report.Components.StiText Text113;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text113_Sum;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand12;
		public Stimulsoft.Report.Components.StiText Text67;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text67_Sum;
		public Stimulsoft.Report.Components.StiText Text68;
		public Stimulsoft.Report.Components.StiText Text114;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text114_Sum;
		public Stimulsoft.Report.Components.StiText Text115;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text115_Sum;
		public Stimulsoft.Report.Components.StiText Text116;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text116_Sum;
		public Stimulsoft.Report.Components.StiWatermark Emissao_de_Nota_Watermark;
		public Stimulsoft.Report.Components.StiPage Cupom_Fiscal;
		public Stimulsoft.Report.Components.StiPageHeaderBand PageHeaderBand3;
		public Stimulsoft.Report.Components.StiText Text70;
		public Stimulsoft.Report.Components.StiText Text71;
		public Stimulsoft.Report.Components.StiText Text72;
		public Stimulsoft.Report.Components.StiText Text73;
		public Stimulsoft.Report.Components.StiText Text74;
		public Stimulsoft.Report.Components.StiText Text75;
		public Stimulsoft.Report.Components.StiText Text76;
		public Stimulsoft.Report.Components.StiText Text77;
		public Stimulsoft.Report.Components.StiText Text78;
		public Stimulsoft.Report.Components.StiContainer Container3;
		public Stimulsoft.Report.Components.StiText Text79;
		public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand3;
		public Stimulsoft.Report.Components.StiText Text80;
		public Stimulsoft.Report.Components.StiText Text81;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand13;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand14;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand15;
		public Stimulsoft.Report.Components.StiText Text83;
		public Stimulsoft.Report.Components.StiGroupHeaderBand HeaderProduto;
		public Stimulsoft.Report.Components.StiDataBand DataBand4;
		public Stimulsoft.Report.Components.StiText Text87;
		public Stimulsoft.Report.Components.StiText Text84;
		public Stimulsoft.Report.Components.StiGroupFooterBand FooterProduto;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand13;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand14;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand15;
		public Stimulsoft.Report.Components.StiHeaderBand HeaderBand3;
		public Stimulsoft.Report.Components.StiText Text88;
		public Stimulsoft.Report.Components.StiText Text89;
		public Stimulsoft.Report.Components.StiText Text90;
		public Stimulsoft.Report.Components.StiText Text91;
		public Stimulsoft.Report.Components.StiText Text92;
		public Stimulsoft.Report.Components.StiText Text93;
		public Stimulsoft.Report.Components.StiText Text94;
		public Stimulsoft.Report.Components.StiText Text117;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand17;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand18;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand19;
		public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand20;
		public Stimulsoft.Report.Components.StiDataBand DataBand5;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand17;
		public Stimulsoft.Report.Components.StiText Text95;
		public Stimulsoft.Report.Components.StiText Text96;
		public Stimulsoft.Report.Components.StiText Text97;
		public Stimulsoft.Report.Components.StiText Text98;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text98_Sum;
		public Stimulsoft.Report.Components.StiText Text99;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text99_Sum;
		public Stimulsoft.Report.Components.StiText Text100;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text100_Sum;
		public Stimulsoft.Report.Components.StiText Text118;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text118_Sum;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand18;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand19;
		public Stimulsoft.Report.Components.StiText Text86;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text86_Sum;
		public Stimulsoft.Report.Components.StiText Text105;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text105_Sum;
		public Stimulsoft.Report.Components.StiText Text106;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text106_Sum;
		public Stimulsoft.Report.Components.StiText Text107;
		public Stimulsoft.Report.Components.StiText Text119;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text119_Sum;
		public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand20;
		public Stimulsoft.Report.Components.StiText Text103;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text103_Sum;
		public Stimulsoft.Report.Components.StiText Text104;
		public Stimulsoft.Report.Components.StiText Text121;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text121_Sum;
		public Stimulsoft.Report.Components.StiText Text122;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text122_Sum;
		public Stimulsoft.Report.Components.StiText Text120;
		public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text120_Sum;
		public Stimulsoft.Report.Components.StiWatermark Cupom_Fiscal_Watermark;
		/// <summary>
		/// Parameter dialog: two date pickers, two buttons, labels, and a group of check boxes.
		/// </summary>
		public Stimulsoft.Report.Dialogs.StiForm Form1;
		public Stimulsoft.Report.Dialogs.StiDateTimePickerControl DataInicial;
		public Stimulsoft.Report.Dialogs.StiDateTimePickerControl DataFinal;
		public Stimulsoft.Report.Dialogs.StiButtonControl ButtonControl1;
		public Stimulsoft.Report.Dialogs.StiButtonControl ButtonControl2;
		public Stimulsoft.Report.Dialogs.StiLabelControl LabelControl3;
		public Stimulsoft.Report.Dialogs.StiLabelControl LabelControl4;
		public Stimulsoft.Report.Dialogs.StiLabelControl LabelControl5;
		public Stimulsoft.Report.Dialogs.StiGroupBoxControl GroupBoxControl1;
		public Stimulsoft.Report.Dialogs.StiCheckBoxControl chkEntrada;
		public Stimulsoft.Report.Dialogs.StiCheckBoxControl chkEmissao;
		public Stimulsoft.Report.Dialogs.StiCheckBoxControl chkCupons;
		public Stimulsoft.Report.Dialogs.StiCheckBoxControl chkItens;
        public Stimulsoft.Report.Print.StiPrinterSettings EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota_PrinterSettings;
        /// <summary>
        /// Item source shared by every row-level handler above; their output depends on which row
        /// it is positioned on.
        /// </summary>
        public NFENTRADAITEMDataSource NFENTRADAITEM;
        /// <summary>
        /// Company data read by the page-header handlers.
        /// </summary>
        public EmpresaDataSource Empresa;
        public NFFATITEMDataSource NFFATITEM;
        public VDAPDVITEMDataSource VDAPDVITEM;

        /// <summary>
        /// InitializeComponent must run before rendering, because the handlers dereference fields
        /// such as Text8 and Text8_Sum that it is expected to populate.
        /// </summary>
        public EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota()
		{
			InitializeComponent();
		}

		#region StiReport Properties
		/// <summary>
		/// Version text printed by Text31. Being virtual, a subclass can override it to report a
		/// different version without editing the footer handler.
		/// </summary>
		public virtual string vrsReport
		{
			get
			{
				return "1.9";
			}
		}
		#endregion
		#endregion

    }
}
