/*
 * Builds a Stimulsoft report that lists incoming invoice items from NFENTRADAITEM and outgoing
 * invoice items from NFFATITEM on two pages, each headed with company data from Empresa and the
 * period held in DtInicial and DtFinal. The handlers here serve the incoming page. The engine
 * calls each __GetValue handler for a text's content, group-header __GetValue handlers for the key
 * that starts a new group, a __GetFilter to decide which rows a band keeps, and _Conditions
 * handlers to restyle cells. Totals and page numbering are emitted as "#%#{...}" placeholders with
 * StoreToPrinted set, and the matching _GetValue_End method later returns the final formatted text
 * from an aggregate service. The pintar flag is shared state: HeaderBand1's BeforePrint sets it,
 * and the conditional styling of the summary cells depends on it.
 */
namespace Reports
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Print;
    using Stimulsoft.Report.Components;
    
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// End of the reporting period, kept as a string and printed as it stands by Text16;
        /// nothing in these handlers parses or checks it.
        /// </summary>
        public string DtFinal;
        
        /// <summary>
        /// Start of the reporting period, printed by Text16 before DtFinal in the line "Data: De
        /// &lt;DtInicial&gt; a &lt;DtFinal&gt;".
        /// </summary>
        public string DtInicial;
        
        public string gerarEntrada;
        
        public string gerarSaida;
        
        public string gerarItem;
        
        /// <summary>
        /// Shared flag read by the Text7, Text8, Text11 and Text12 condition handlers. They apply
        /// their styling only while it is true, and HeaderBand1_BeforePrint is where these handlers
        /// set it.
        /// </summary>
        public bool pintar;
        
        /// <summary>
        /// Page for incoming invoices; the data-driven handlers below read the current
        /// NFENTRADAITEM row.
        /// </summary>
        public StiPage Entrada_de_Nota;
        
        public StiPageHeaderBand PageHeaderBand1;
        
        public StiText Text14;
        
        public StiText Text15;
        
        public StiText Text16;
        
        public StiText Text17;
        
        public StiText Text23;
        
        public StiText Text26;
        
        public StiText Text27;
        
        public StiText Text28;
        
        public StiText Text29;
        
        public StiContainer Container1;
        
        public StiText Text4;
        
        public StiPageFooterBand PageFooterBand2;
        
        public StiText Text30;
        
        public StiText Text31;
        
        /// <summary>
        /// Outer group of the item listing. HeaderCfop__GetValue keys it on ESTADO, so a new group
        /// starts each time the state value changes from one row to the next.
        /// </summary>
        public StiGroupHeaderBand HeaderCfop;
        
        public StiText Text1;
        
        /// <summary>
        /// Inner group keyed on IDENF by HeaderNota__GetValue, giving one group per invoice inside
        /// each state group.
        /// </summary>
        public StiGroupHeaderBand HeaderNota;
        
        public StiText Text2;
        
        public StiText Text3;
        
        public StiDataBand DadosItens;
        
        public StiText Text9;
        
        public StiText Text88;
        
        public StiText Text90;
        
        public StiText Text91;
        
        public StiText Text92;
        
        public StiGroupFooterBand FooterNota;
        
        public StiGroupFooterBand FooterCfop;
        
        public StiText Text85;
        
        /// <summary>
        /// Aggregate behind Text85's total; Text85_GetValue_End reads it and converts the result to
        /// decimal.
        /// </summary>
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text85_Sum;
        
        public StiText Text71;
        
        public StiContainer Container4;
        
        /// <summary>
        /// Header of the per-UF summary; its BeforePrint handler turns pintar on before the summary
        /// rows render.
        /// </summary>
        public StiHeaderBand HeaderBand1;
        
        public StiText Text10;
        
        /// <summary>
        /// First level of the summary grouping. Its key is ORIGEM, then GroupHeaderBand11 groups by
        /// CODCFOP and GroupHeaderBand6 by ESTADO, as set in their GetValue handlers.
        /// </summary>
        public StiGroupHeaderBand GroupHeaderBand5;
        
        public StiText Text67;
        
        public StiText Text68;
        
        public StiText Text69;
        
        public StiText Text70;
        
        public StiText Text72;
        
        public StiText Text73;
        
        public StiText Text115;
        
        public StiGroupHeaderBand GroupHeaderBand11;
        
        public StiGroupHeaderBand GroupHeaderBand6;
        
        /// <summary>
        /// Summary data band. DataBand2__GetFilter keeps a row only when the item's state equals
        /// the company's state.
        /// </summary>
        public StiDataBand DataBand2;
        
        public StiGroupFooterBand GroupFooterBand5;
        
        public StiText Text7;
        
        public StiText Text8;
        
        /// <summary>
        /// Aggregates for the VALOR TOTAL, BASE ICMS and VALOR ICMS cells of the summary. Each one
        /// is read in the _GetValue_End method that has its name.
        /// </summary>
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text8_Sum;
        
        public StiText Text11;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text11_Sum;
        
        public StiText Text12;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text12_Sum;
        
        public StiText Text102;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text102_Sum;
        
        public StiText Text116;
        
        public StiGroupFooterBand GroupFooterBand8;
        
        public StiGroupFooterBand GroupFooterBand13;
        
        public StiText Text127;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text127_Sum;
        
        public StiText Text128;
        
        public StiText Text129;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text129_Sum;
        
        public StiText Text130;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text130_Sum;
        
        public StiText Text131;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text131_Sum;
        
        public StiGroupHeaderBand GroupHeaderBand1;
        
        public StiText Text19;
        
        public StiText Text20;
        
        public StiText Text21;
        
        public StiText Text22;
        
        public StiText Text74;
        
        public StiText Text75;
        
        public StiText Text62;
        
        public StiGroupHeaderBand GroupHeaderBand12;
        
        public StiGroupHeaderBand GroupHeaderBand2;
        
        public StiDataBand DataBand1;
        
        public StiGroupFooterBand GroupFooterBand2;
        
        public StiText Text57;
        
        public StiText Text58;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text58_Sum;
        
        public StiText Text59;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text59_Sum;
        
        public StiText Text60;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text60_Sum;
        
        public StiText Text61;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text61_Sum;
        
        public StiText Text63;
        
        public StiGroupFooterBand GroupFooterBand12;
        
        public StiText Text122;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text122_Sum;
        
        public StiText Text123;
        
        public StiText Text124;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text124_Sum;
        
        public StiText Text125;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text125_Sum;
        
        public StiText Text126;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text126_Sum;
        
        public StiGroupFooterBand GroupFooterBand14;
        
        public StiText Text132;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text132_Sum;
        
        public StiText Text133;
        
        public StiText Text134;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text134_Sum;
        
        public StiText Text135;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text135_Sum;
        
        public StiText Text136;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text136_Sum;
        
        public StiWatermark Entrada_de_Nota_Watermark;
        
        /// <summary>
        /// Second page, for outgoing invoices. It declares the same kinds of bands as
        /// Entrada_de_Nota: page header and footer, two group levels over items, and a grouped
        /// summary with totals.
        /// </summary>
        public StiPage Emissao_de_Nota;
        
        public StiPageHeaderBand PageHeaderBand2;
        
        public StiText Text6;
        
        public StiText Text13;
        
        public StiText Text18;
        
        public StiText Text25;
        
        public StiText Text32;
        
        public StiText Text33;
        
        public StiText Text34;
        
        public StiText Text35;
        
        public StiText Text37;
        
        public StiContainer Container2;
        
        public StiText Text38;
        
        public StiPageFooterBand PageFooterBand1;
        
        public StiText Text39;
        
        public StiText Text40;
        
        public StiGroupHeaderBand HeaderCfop1;
        
        public StiText Text44;
        
        public StiGroupHeaderBand HeaderNota1;
        
        public StiText Text41;
        
        public StiText Text42;
        
        public StiDataBand DadosItens1;
        
        public StiText Text5;
        
        public StiText Text45;
        
        public StiText Text93;
        
        public StiText Text94;
        
        public StiText Text95;
        
        public StiGroupFooterBand FooterNota1;
        
        public StiGroupFooterBand FooterCfop1;
        
        public StiText Text43;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text43_Sum;
        
        public StiText Text86;
        
        public StiContainer Container5;
        
        public StiHeaderBand HeaderBand2;
        
        public StiText Text46;
        
        public StiGroupHeaderBand GroupHeaderBand3;
        
        public StiText Text24;
        
        public StiText Text47;
        
        public StiText Text48;
        
        public StiText Text49;
        
        public StiText Text50;
        
        public StiText Text104;
        
        public StiText Text55;
        
        public StiGroupHeaderBand GroupHeaderBand9;
        
        public StiGroupHeaderBand GroupHeaderBand4;
        
        public StiDataBand DataBand3;
        
        public StiGroupFooterBand GroupFooterBand9;
        
        public StiGroupFooterBand GroupFooterBand1;
        
        public StiText Text51;
        
        public StiText Text52;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text52_Sum;
        
        public StiText Text53;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text53_Sum;
        
        public StiText Text54;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text54_Sum;
        
        public StiText Text106;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text106_Sum;
        
        public StiText Text56;
        
        public StiGroupFooterBand GroupFooterBand4;
        
        public StiText Text103;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text103_Sum;
        
        public StiText Text105;
        
        public StiText Text107;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text107_Sum;
        
        public StiText Text108;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text108_Sum;
        
        public StiText Text109;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text109_Sum;
        
        public StiGroupHeaderBand GroupHeaderBand7;
        
        public StiText Text36;
        
        public StiText Text76;
        
        public StiText Text77;
        
        public StiText Text78;
        
        public StiText Text79;
        
        public StiText Text80;
        
        public StiText Text100;
        
        public StiGroupHeaderBand GroupHeaderBand10;
        
        public StiGroupHeaderBand GroupHeaderBand8;
        
        public StiDataBand DataBand4;
        
        public StiGroupFooterBand GroupFooterBand6;
        
        public StiText Text81;
        
        public StiText Text82;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text82_Sum;
        
        public StiText Text83;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text83_Sum;
        
        public StiText Text84;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text84_Sum;
        
        public StiText Text87;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text87_Sum;
        
        public StiText Text101;
        
        public StiGroupFooterBand GroupFooterBand7;
        
        public StiText Text89;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text89_Sum;
        
        public StiText Text96;
        
        public StiText Text97;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text97_Sum;
        
        public StiText Text98;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text98_Sum;
        
        public StiText Text99;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text99_Sum;
        
        public StiGroupFooterBand GroupFooterBand10;
        
        public StiText Text110;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text110_Sum;
        
        public StiText Text111;
        
        public StiText Text112;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text112_Sum;
        
        public StiText Text113;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text113_Sum;
        
        public StiText Text114;
        
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text114_Sum;
        
        public StiWatermark Emissao_de_Nota_Watermark;
        
        /// <summary>
        /// Dialog with two date pickers, three check boxes, two buttons and labels. The handlers
        /// here take their period from the DtInicial and DtFinal strings and not from the pickers.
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
        
        public Stimulsoft.Report.Dialogs.StiCheckBoxControl chkItens;
        
        public StiPrinterSettings EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__UF_e_Documentos_PrinterSettings;
        
        /// <summary>
        /// Incoming invoice item rows. The current row feeds the group keys, the summary filter,
        /// the item texts and the sums.
        /// </summary>
        public EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos.NFENTRADAITEMDataSource NFENTRADAITEM;
        
        /// <summary>
        /// Company row. Its RAZAOSOCIAL, FANTASIA and CNPJ fill the page header, and its ESTADO is
        /// the reference state for the internal-operations filter.
        /// </summary>
        public EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos.EmpresaDataSource Empresa;
        
        public EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos.NFFATITEMDataSource NFFATITEM;
		
        /// <summary>
        /// The constructor only calls InitializeComponent. The component and data source fields
        /// above must be set before any handler below can use them.
        /// </summary>
        public EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Prefixes the engine's Time value, converted through the report's ToString helper, with
        /// the "Emissão:" label.
        /// </summary>
        public void Text14__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + Convert.ToString(this.ToString(sender, this.Time, true));
        }

        public void Text15__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS/IPI - Consolidação das Operações por CFOP, UF e Documento";
        }

        /// <summary>
        /// Builds the period line from the two string fields in start-then-end order, each passed
        /// through the same ToString helper.
        /// </summary>
        public void Text16__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data: De " + Convert.ToString(this.ToString(sender, this.DtInicial, true)) + " a " + Convert.ToString(this.ToString(sender, this.DtFinal, true));
        }

        public void Text17__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        /// <summary>
        /// Company legal name, taken from the current Empresa row.
        /// </summary>
        public void Text23__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = Convert.ToString(this.ToString(sender, this.Empresa.RAZAOSOCIAL, true));
        }

        public void Text26__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text27__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = Convert.ToString(this.ToString(sender, this.Empresa.FANTASIA, true));
        }

        public void Text28__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        public void Text29__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = Convert.ToString(this.ToString(sender, this.Empresa.CNPJ, true));
        }

        /// <summary>
        /// Section title. The trailing CRLF adds an empty second line to the text.
        /// </summary>
        public void Text4__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações de Entrada de Nota\r\n";
        }

        /// <summary>
        /// PageNofM depends on the final page count. That count is only known after rendering, so a
        /// placeholder is stored here and Text30_GetValue_End supplies the real text at the end.
        /// </summary>
        public void Text30__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Resolves the deferred page counter stored by Text30__GetValue into its printable string.
        /// </summary>
        public string Text30_GetValue_End(StiComponent sender)
        {
            return Convert.ToString(this.ToString(sender, this.PageNofM, true));
        }

        /// <summary>
        /// Supplies the hyperlink target attached to the Text31 footer text.
        /// </summary>
        public void Text31__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.vendor.example";
        }

        /// <summary>
        /// Static two-line footer text, split by CRLF.
        /// </summary>
        public void Text31__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) Sample Vendor Report\r\nReport Version 1.0";
        }

        /// <summary>
        /// Group key for HeaderCfop. The key is the item's state, so rows for the same state must
        /// arrive together to form a single group.
        /// </summary>
        public void HeaderCfop__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.ESTADO;
        }

        /// <summary>
        /// Shows the same ESTADO value that keys the group, for example "UF: SP" when the row's
        /// ESTADO is SP.
        /// </summary>
        public void Text1__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "UF: " + Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.ESTADO, true));
        }

        /// <summary>
        /// The invoice group is keyed on IDENF, while Text2 displays CODNOTA. The grouping and the
        /// printed number come from different columns.
        /// </summary>
        public void HeaderNota__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.IDENF;
        }

        /// <summary>
        /// Formats TOTNOTA with "{0:C2}". That pattern uses the current culture's currency format
        /// with two decimals, so 1500 prints with two decimal places and whatever currency symbol
        /// that culture adds.
        /// </summary>
        public void Text2__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Nota: Nr. " + Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.CODNOTA, true)) + " Valor R$ " + Convert.ToString(this.ToString(sender, this.Format("{0:C2}", this.NFENTRADAITEM.TOTNOTA), true));
        }

        /// <summary>
        /// Supplier line. It joins FANTASIA, CIDADE and ESTADO from the current item row, with " -
        /// " between city and state.
        /// </summary>
        public void Text3__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fornecedor: " + Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.FANTASIA, true)) + " Cidade: " + Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.CIDADE, true)) + " - " + Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.ESTADO, true));
        }

        /// <summary>
        /// Item description with a leading dash, one per row of the item band.
        /// </summary>
        public void Text9__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "- " + Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.DESCRNF, true));
        }

        /// <summary>
        /// Per-item ICMS value. The raw value goes through CheckExcelValue, then Text88's own
        /// TextFormat turns it into text.
        /// </summary>
        public void Text88__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text88.TextFormat.Format(this.CheckExcelValue(sender, this.NFENTRADAITEM.VALORICMS));
        }

        public void Text90__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.SITTRIB, true));
        }

        /// <summary>
        /// Per-item ALIQUOTA rate, handled the same way as Text88 with Text91's TextFormat.
        /// </summary>
        public void Text91__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text91.TextFormat.Format(this.CheckExcelValue(sender, this.NFENTRADAITEM.ALIQUOTA));
        }

        /// <summary>
        /// Prints a literal "%" through Text92's format, as a separate cell that appears with the
        /// rate.
        /// </summary>
        public void Text92__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text92.TextFormat.Format(this.CheckExcelValue(sender, "%"));
        }

        /// <summary>
        /// Placeholder for the sum of VALORICMS. With StoreToPrinted set, the text is finished in
        /// Text85_GetValue_End once Text85_Sum has seen the rows of its scope.
        /// </summary>
        public void Text85__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Converts the aggregate result to decimal and formats it with Text85's TextFormat. For
        /// example, two rows with VALORICMS 10.50 and 4.50 in the same scope give 15.00.
        /// </summary>
        public string Text85_GetValue_End(StiComponent sender)
        {
            return Text85.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(ChangeType(this.Text85_Sum.GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Label for the state total, for example "Total de SP:". It reads ESTADO from the current
        /// row, which shares the group's state because the group is keyed on ESTADO.
        /// </summary>
        public void Text71__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Total de " + Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.ESTADO, true)) + ":";
        }

        /// <summary>
        /// Title of the summary section that follows the detailed listing.
        /// </summary>
        public void Text10__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "RESUMO POR UF - ENTRADA DE NOTA";
        }

        /// <summary>
        /// Sets pintar before the summary rows print, so the _Conditions handlers of Text7, Text8,
        /// Text11 and Text12 start applying their style from this point on.
        /// </summary>
        public void HeaderBand1_BeforePrint(object sender, System.EventArgs e)
        {
            pintar = true;
        }

        /// <summary>
        /// Group key for GroupHeaderBand5: the item's ORIGEM.
        /// </summary>
        public void GroupHeaderBand5__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.ORIGEM;
        }

        /// <summary>
        /// Heading of the summary block. It matches DataBand2's filter, which keeps only rows whose
        /// state equals the company's.
        /// </summary>
        public void Text67__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações internas";
        }

        /// <summary>
        /// Column captions of the summary; Text7, Text8, Text11 and Text12 fill the UF, VALOR
        /// TOTAL, BASE ICMS and VALOR ICMS columns in that order.
        /// </summary>
        public void Text68__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "UF";
        }

        public void Text69__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR TOTAL";
        }

        public void Text70__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE ICMS";
        }

        public void Text72__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR ICMS";
        }

        public void Text73__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR OPERAÇÃO";
        }

        public void Text115__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }

        /// <summary>
        /// Group key CODCFOP, nested inside the ORIGEM grouping.
        /// </summary>
        public void GroupHeaderBand11__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.CODCFOP;
        }

        /// <summary>
        /// Innermost summary group key. Grouping by ESTADO under this filter leaves only the
        /// company's own state in each CFOP group.
        /// </summary>
        public void GroupHeaderBand6__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFENTRADAITEM.ESTADO;
        }

        /// <summary>
        /// Row filter for the summary band. If Empresa.ESTADO is "SP", an item row with ESTADO "SP"
        /// is kept and one with "RJ" is skipped, so those rows also stay out of the Text8, Text11
        /// and Text12 sums.
        /// </summary>
        public void DataBand2__GetFilter(object sender, Stimulsoft.Report.Events.StiFilterEventArgs e)
        {
            e.Value = (NFENTRADAITEM.ESTADO == Empresa.ESTADO);
        }

        /// <summary>
        /// While pintar is true, gives the cell black text on a Linen background in Arial 8 and
        /// makes sure it is enabled. While pintar is false the cell keeps its designed style.
        /// </summary>
        private void Text7_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8F);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }

        /// <summary>
        /// State cell of the summary row, printed through the report's ToString helper.
        /// </summary>
        public void Text7__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = Convert.ToString(this.ToString(sender, this.NFENTRADAITEM.ESTADO, true));
        }

        /// <summary>
        /// Same conditional styling as Text7_Conditions, applied to the VALOR TOTAL cell.
        /// </summary>
        private void Text8_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8F);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }

        /// <summary>
        /// Deferred sum of TOTAL. The stored placeholder is replaced by Text8_GetValue_End once
        /// Text8_Sum has its value.
        /// </summary>
        public void Text8__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Converts Text8_Sum's result to decimal and formats it with Text8's TextFormat. For
        /// example, TOTAL values 100.00 and 250.00 in one group give 350.00.
        /// </summary>
        public string Text8_GetValue_End(StiComponent sender)
        {
            return Text8.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(ChangeType(this.Text8_Sum.GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Same conditional styling as Text7_Conditions, applied to the BASE ICMS cell.
        /// </summary>
        private void Text11_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8F);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }

        /// <summary>
        /// Deferred sum of BASEICMS, completed later by Text11_GetValue_End.
        /// </summary>
        public void Text11__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Converts Text11_Sum's result to decimal and formats it with Text11's TextFormat.
        /// </summary>
        public string Text11_GetValue_End(StiComponent sender)
        {
            return Text11.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(ChangeType(this.Text11_Sum.GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Same conditional styling as Text7_Conditions, applied to the VALOR ICMS cell.
        /// </summary>
        private void Text12_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8F);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }

        /// <summary>
        /// Deferred sum of VALORICMS for the summary, separate from the listing total in Text85
        /// because each uses its own aggregate.
        /// </summary>
        public void Text12__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Converts Text12_Sum's result to decimal and formats it with Text12's TextFormat, as the
        /// other summary totals do.
        /// </summary>
        public string Text12_GetValue_End(StiComponent sender)
        {
            return Text12.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(ChangeType(this.Text12_Sum.GetValue(), typeof(decimal), true)))));
        }
    }
}
