/*
 * Supplies the value, hyperlink and visibility handlers for the components of a Stimulsoft report.
 * The report has three sections, one over each data source: NFENTRADAITEM, NFFATITEM and
 * VDAPDVITEM. Handlers for plain text components return fixed labels, or company and row fields
 * turned to text through the report's ToString helper. Group-header handlers return the key that
 * decides where each group starts. Each total works in two steps: a `__GetValue` handler returns a
 * `#%#{Sum(...)}` expression with StoreToPrinted set, and the matching `_GetValue_End` method
 * later fills in the formatted amount from the component's `_Sum` total. BeforePrint handlers
 * switch whole sections and their detail bands on or off from the "S" flags gerarEntrada,
 * gerarSaida and gerarItem.
 */
namespace Reports
{
    using System;
    using Stimulsoft.Controls;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Events;
    using Stimulsoft.Report.Components;
    
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Produces Text35's final text from the value held by the Text35_Sum total. ChangeType
        /// turns that value into a decimal, CheckExcelValue adjusts it for the sender component,
        /// and Text35's own TextFormat then formats it.
        /// </summary>
        public string Text35_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text35.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text35_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Stores a sum expression instead of a number. StoreToPrinted keeps this text with the
        /// printed component, and Text36_GetValue_End later puts the decimal sum of
        /// NFENTRADAITEM.VALORICMS in its place.
        /// </summary>
        public void Text36__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        /// <summary>
        /// Second step of the Text36 total. Like every `_GetValue_End` method in this class, it
        /// reads its paired `_Sum` total, converts it to decimal and formats it with the
        /// component's TextFormat.
        /// </summary>
        public string Text36_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text36.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text36_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Fixed caption for the incoming-note total line. The Sum components beside it are Text36,
        /// Text65, Text66 and Text101.
        /// </summary>
        public void Text24__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL ENTRADA DE NOTA:";
        }
        
        /// <summary>
        /// Deferred sum of NFENTRADAITEM.BASEICMS. It follows the same two-step pattern as Text36,
        /// and Text65_GetValue_End resolves it.
        /// </summary>
        public void Text65__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text65_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text65.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text65_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Deferred sum of NFENTRADAITEM.VL_OPR. Text66_GetValue_End resolves it.
        /// </summary>
        public void Text66__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        
        public string Text66_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text66.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text66_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Deferred sum of NFENTRADAITEM.TOTAL. Text101_GetValue_End resolves it.
        /// </summary>
        public void Text101__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        public string Text101_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text101.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text101_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Runs before the Entrada_de_Nota component prints and sets which parts of the
        /// incoming-note section render.
        /// </summary>
        public void Entrada_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
            // The comparison is an exact, case-sensitive match on "S". A value of "s", "N", an
            // empty string or null disables the section.
            this.Entrada_de_Nota.Enabled = (gerarEntrada == "S");
            // The nine group header, data and footer bands below all follow gerarItem. With
            // gerarItem set to "N", they are all disabled, and the section's other components
            // still print when gerarEntrada is "S".
            this.HeaderCfop.Enabled = (gerarItem == "S");
            this.HeaderSitTrib.Enabled = (gerarItem == "S");
            this.HeaderAliquota.Enabled = (gerarItem == "S");
            this.HeaderNota.Enabled = (gerarItem == "S");
            this.DadosItens.Enabled = (gerarItem == "S");
            this.FooterNota.Enabled = (gerarItem == "S");
            this.FooterCfop.Enabled = (gerarItem == "S");
            this.FooterSitTrib.Enabled = (gerarItem == "S");
            this.FooterAliquota.Enabled = (gerarItem == "S");
        }
        
        /// <summary>
        /// Header text built from the report's Time value, prefixed with "Emissão: ".
        /// </summary>
        public void Text25__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + ToString(sender, this.Time, true);
        }
        
        /// <summary>
        /// Report title. The trailing CRLF adds an empty line inside the text component.
        /// </summary>
        public void Text33__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS/IPI - Consolidação das Operações por CFOP, CST e Alíquota\r\n";
        }
        
        /// <summary>
        /// Period line that joins DtInicial and DtFinal. Example: with both dates set, it renders
        /// as "Data De: &lt;DtInicial&gt; - Até: &lt;DtFinal&gt;", each formatted by ToString.
        /// </summary>
        public void Text37__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + ToString(sender, DtInicial, true) + " - Até: " + ToString(sender, DtFinal, true);
        }
        
        /// <summary>
        /// Text97 to Text43 alternate a fixed caption with the matching Empresa field: RAZAOSOCIAL,
        /// FANTASIA and CNPJ.
        /// </summary>
        public void Text38__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }
        
        public void Text39__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.RAZAOSOCIAL, true);
        }
        
        public void Text40__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }
        
        public void Text41__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.FANTASIA, true);
        }
        
        public void Text42__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }
        
        public void Text43__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.CNPJ, true);
        }
        
        public void Text44__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Section caption. Like the title, it ends in CRLF.
            e.Value = "Operações de Emissão de Nota\r\n";
        }
        
        /// <summary>
        /// Page numbering is deferred with the same placeholder mechanism as the sums. The page
        /// total is only known once rendering has finished.
        /// </summary>
        public void Text45__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }
        
        /// <summary>
        /// Resolves the stored PageNofM placeholder into the final page text through ToString.
        /// </summary>
        public string Text45_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender, PageNofM, true);
        }
        
        /// <summary>
        /// Gives Text46 a fixed hyperlink target. It does not depend on any data row.
        /// </summary>
        public void Text46__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }
        
        /// <summary>
        /// Credit line. The second line adds the vrsReport variable through ToString.
        /// </summary>
        public void Text46__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, vrsReport, true);
        }
        
        /// <summary>
        /// Group key for GroupHeaderBand1. A new group starts each time NFFATITEM.CODCFOP changes
        /// between consecutive rows. For example, items with CFOP 5102, 5102 and 5405 form two
        /// groups.
        /// </summary>
        public void GroupHeaderBand1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.CODCFOP;
        }
        
        /// <summary>
        /// Group key for GroupHeaderBand2: NFFATITEM.SITTRIB.
        /// </summary>
        public void GroupHeaderBand2__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.SITTRIB;
        }
        
        /// <summary>
        /// Group key for GroupHeaderBand3: NFFATITEM.ALIQUOTA.
        /// </summary>
        public void GroupHeaderBand3__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.ALIQUOTA;
        }
        
        /// <summary>
        /// Combined heading for the CFOP/CST/rate grouping. Example: CODCFOP 5102, SITTRIB 00 and
        /// ALIQUOTA shown as 18 render as "CFOP: 5102   CST: 00   Alíquota: 18%".
        /// </summary>
        public void Text48__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP: " + ToString(sender, NFFATITEM.CODCFOP, true) + "   CST: " + ToString(sender, NFFATITEM.SITTRIB, true) + "   Alíquota: " + ToString(sender, NFFATITEM.ALIQUOTA, true) + "%";
        }
        
        /// <summary>
        /// GroupHeaderBand4 groups by NFFATITEM.IDNFFAT, so each new value of that field starts a
        /// new group. Text49, Text50 and Text69 show the CODNOTA, FANTASIA and TIPOES fields of the
        /// current row.
        /// </summary>
        public void GroupHeaderBand4__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.IDNFFAT;
        }
        
        public void Text49__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Nota: " + ToString(sender, NFFATITEM.CODNOTA, true);
        }
        
        public void Text50__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Cliente: " + ToString(sender, NFFATITEM.FANTASIA, true);
        }
        
        public void Text69__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Tipo: " + ToString(sender, NFFATITEM.TIPOES, true);
        }
        
        /// <summary>
        /// Item description line, prefixed with "- ".
        /// </summary>
        public void Text51__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "- " + ToString(sender, NFFATITEM.DESCRICAO, true);
        }
        
        /// <summary>
        /// Title of the issued-note summary. Text53 to Text102 are its fixed column captions.
        /// </summary>
        public void Text52__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "RESUMO POR CFOP, CST E ALÍQUOTA - EMISSÃO DE NOTA";
        }
        
        public void Text53__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }
        
        public void Text54__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST";
        }
        
        public void Text55__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "ALÍQUOTA";
        }
        
        public void Text56__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR TOTAL";
        }
        
        public void Text57__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE ICMS";
        }
        
        public void Text58__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR ICMS";
        }
        
        public void Text102__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR OPERAÇÃO";
        }
        
        /// <summary>
        /// Group keys for the summary bands 9 to 12: ORIGEM, then CODCFOP, SITTRIB and ALIQUOTA
        /// from NFFATITEM. Two rows share a group only while the band's key value is unchanged.
        /// </summary>
        public void GroupHeaderBand9__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.ORIGEM;
        }
        
        public void GroupHeaderBand10__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.CODCFOP;
        }
        
        public void GroupHeaderBand11__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.SITTRIB;
        }
        
        public void GroupHeaderBand12__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.ALIQUOTA;
        }
        
        /// <summary>
        /// Text59, Text60 and Text61 fill the CFOP, CST and rate columns of the summary from the
        /// current NFFATITEM row.
        /// </summary>
        public void Text59__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, NFFATITEM.CODCFOP, true);
        }
        
        public void Text60__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, NFFATITEM.SITTRIB, true);
        }
        
        public void Text61__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, NFFATITEM.ALIQUOTA, true);
        }
        
        /// <summary>
        /// Deferred sum of NFFATITEM.TOTAL. Text62_GetValue_End replaces it with the formatted
        /// decimal value of Text62_Sum.
        /// </summary>
        public void Text62__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        /// <summary>
        /// If Text62_Sum holds no decimal-convertible value, the result depends on ChangeType's
        /// conversion. No check is made here.
        /// </summary>
        public string Text62_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text62.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text62_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Deferred sums of NFFATITEM.BASEICMS, VALORICMS and VL_OPR follow. They pair with Text63,
        /// Text64 and Text112 in the same way.
        /// </summary>
        public void Text63__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text63_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text63.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text63_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text64__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text64_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text64.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text64_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text112__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        
        public string Text112_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text112.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text112_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Text108, Text109, Text110 and Text113 repeat the TOTAL, BASEICMS, VALORICMS and VL_OPR
        /// sums for a second set of components. Each one has its own `_Sum` total and
        /// `_GetValue_End` method.
        /// </summary>
        public void Text108__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        public string Text108_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text108.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text108_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text109__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text109_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text109.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text109_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text110__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text110_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text110.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text110_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Label for a CFOP subtotal. It takes CODCFOP from the current NFFATITEM row when the
        /// component is rendered.
        /// </summary>
        public void Text111__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL CFOP " + ToString(sender, NFFATITEM.CODCFOP, true) + ":";
        }
        
        public void Text113__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        
        public string Text113_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text113.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text113_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Text67, Text114, Text115 and Text116 supply the VALORICMS, BASEICMS, VL_OPR and TOTAL
        /// sums shown beside the "TOTAL EMISSÃO DE NOTA:" caption.
        /// </summary>
        public void Text67__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text67_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text67.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text67_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text68__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL EMISSÃO DE NOTA:";
        }
        
        public void Text114__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text114_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text114.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text114_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text115__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        
        public string Text115_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text115.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text115_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text116__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        public string Text116_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text116.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text116_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Issued-note counterpart of Entrada_de_Nota_BeforePrint. gerarSaida controls
        /// Emissao_de_Nota, and gerarItem controls its detail bands.
        /// </summary>
        public void Emissao_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
            // This is also an exact, case-sensitive "S" test, so null or any other value disables
            // the component.
            this.Emissao_de_Nota.Enabled = (gerarSaida == "S");
            // GroupHeaderBand1 to 4, DataBand1 and GroupFooterBand1 to 4 all follow gerarItem
            // together.
            this.GroupHeaderBand1.Enabled = (gerarItem == "S");
            this.GroupHeaderBand2.Enabled = (gerarItem == "S");
            this.GroupHeaderBand3.Enabled = (gerarItem == "S");
            this.GroupHeaderBand4.Enabled = (gerarItem == "S");
            this.DataBand1.Enabled = (gerarItem == "S");
            this.GroupFooterBand1.Enabled = (gerarItem == "S");
            this.GroupFooterBand2.Enabled = (gerarItem == "S");
            this.GroupFooterBand3.Enabled = (gerarItem == "S");
            this.GroupFooterBand4.Enabled = (gerarItem == "S");
        }
        
        /// <summary>
        /// Text70 to Text78 repeat the header fields (time, title, period, company data) for the
        /// coupon section.
        /// </summary>
        public void Text70__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + ToString(sender, this.Time, true);
        }
        
        public void Text71__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS/IPI - Consolidação das Operações por CFOP, CST e Alíquota\r\n";
        }
        
        public void Text72__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + ToString(sender, DtInicial, true) + " - Até: " + ToString(sender, DtFinal, true);
        }
        
        public void Text73__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }
        
        public void Text74__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.RAZAOSOCIAL, true);
        }
        
        public void Text75__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }
        
        public void Text76__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.FANTASIA, true);
        }
        
        public void Text77__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }
        
        public void Text78__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.CNPJ, true);
        }
        
        /// <summary>
        /// Section caption for the coupon operations. This one has no trailing CRLF.
        /// </summary>
        public void Text79__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações de Cupom Fiscal";
        }
        
        /// <summary>
        /// Deferred page numbering for this section, resolved by Text80_GetValue_End once the page
        /// count is known.
        /// </summary>
        public void Text80__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }
        
        public string Text80_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender, PageNofM, true);
        }
        
        /// <summary>
        /// Text81 uses the same fixed hyperlink and credit text as Text46.
        /// </summary>
        public void Text81__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }
        
        public void Text81__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, vrsReport, true);
        }
        
        /// <summary>
        /// Group keys for the VDAPDVITEM detail: GroupHeaderBand13 to 15 use CODCFOP, SITTRIB and
        /// ALIQUOTA, and Text83 shows them together in the same layout as Text48.
        /// </summary>
        public void GroupHeaderBand13__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.CODCFOP;
        }
        
        public void GroupHeaderBand14__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.SITTRIB;
        }
        
        public void GroupHeaderBand15__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.ALIQUOTA;
        }
        
        public void Text83__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP: " + ToString(sender, VDAPDVITEM.CODCFOP, true) + "   CST: " + ToString(sender, VDAPDVITEM.SITTRIB, true) + "   Alíquota: " + ToString(sender, VDAPDVITEM.ALIQUOTA, true) + "%";
        }
        
        /// <summary>
        /// HeaderProduto groups by VDAPDVITEM.CODPROD, so consecutive rows of one product form a
        /// single group. Text87 and Text84 show that product's code and description.
        /// </summary>
        public void HeaderProduto__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.CODPROD;
        }
        
        public void Text87__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "- Cód. Prod.: " + ToString(sender, VDAPDVITEM.CODPROD, true);
        }
        
        public void Text84__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, VDAPDVITEM.DESCRICAO, true);
        }
        
        /// <summary>
        /// Title of the coupon summary. Text89 to Text117 are its column captions.
        /// </summary>
        public void Text88__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "RESUMO POR CFOP, CST E ALÍQUOTA - CUPOM FISCAL";
        }
        
        public void Text89__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }
        
        public void Text90__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST";
        }
        
        public void Text91__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "ALÍQUOTA";
        }
        
        public void Text92__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR TOTAL";
        }
        
        public void Text93__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE ICMS";
        }
        
        public void Text94__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR ICMS";
        }
        
        public void Text117__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR OPERAÇÃO";
        }
        
        /// <summary>
        /// Summary group keys for VDAPDVITEM, in the same order as bands 9 to 12: ORIGEM, CODCFOP,
        /// SITTRIB and ALIQUOTA.
        /// </summary>
        public void GroupHeaderBand17__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.ORIGEM;
        }
        
        public void GroupHeaderBand18__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.CODCFOP;
        }
        
        public void GroupHeaderBand19__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.SITTRIB;
        }
        
        public void GroupHeaderBand20__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.ALIQUOTA;
        }
        
        /// <summary>
        /// Text95, Text96 and Text97 fill the summary's CFOP, CST and rate columns from the current
        /// VDAPDVITEM row.
        /// </summary>
        public void Text95__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, VDAPDVITEM.CODCFOP, true);
        }
        
        public void Text96__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, VDAPDVITEM.SITTRIB, true);
        }
        
        public void Text97__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, VDAPDVITEM.ALIQUOTA, true);
        }
        
        /// <summary>
        /// Deferred sum of VDAPDVITEM.TOTAL. Text98_GetValue_End resolves it from Text98_Sum.
        /// </summary>
        public void Text98__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        public string Text98_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text98.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text98_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Text99, Text100 and Text118 sum BASEICMS, VALORICMS and VL_OPR. Each is resolved by its
        /// own `_GetValue_End` method.
        /// </summary>
        public void Text99__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text99_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text99.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text99_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text100__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text100_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text100.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text100_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        public void Text118__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        
        public string Text118_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text118.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text118_Sum.GetValue(), typeof(System.Decimal), true)));
        }
        
        /// <summary>
        /// Another deferred VDAPDVITEM.TOTAL sum. It has its own Text86_Sum, so its value is kept
        /// separate from Text98's.
        /// </summary>
        public void Text86__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        /// <summary>
        /// Final step for Text86: decimal conversion, CheckExcelValue and formatting with Text86's
        /// TextFormat.
        /// </summary>
        public string Text86_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text86.TextFormat.Format(CheckExcelValue(sender, ChangeType(this.Text86_Sum.GetValue(), typeof(System.Decimal), true)));
        }
    }
}
