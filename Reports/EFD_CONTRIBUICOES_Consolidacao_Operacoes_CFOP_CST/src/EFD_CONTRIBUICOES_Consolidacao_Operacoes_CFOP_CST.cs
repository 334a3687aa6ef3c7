/*
 * Builds the text, group keys and totals for a report that consolidates operations by CFOP, CST
 * and PIS/COFINS rate, with company data from Empresa and operation rows from Operacoes. Caption
 * handlers return fixed strings, and the header line joins the period, filter and display strings
 * that callers assign to public fields on the instance. Group bands split Operacoes rows by
 * operation type, CFOP, CST, PIS rate and COFINS rate. Each total cell first sets an aggregate
 * expression with StoreToPrinted. A matching _End method then takes the paired sum service's
 * value, converts it to decimal and formats it with that cell's TextFormat.
 */
using System;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using Stimulsoft.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Base;
using Stimulsoft.Report.Print;

namespace Reports
{
    /// <summary>
    /// Summary description for EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota.
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        
        /// <summary>
        /// Calls InitializeComponent so the pages, bands, text components, sum services and data
        /// sources exist before rendering. Every handler below reads these fields, for example
        /// Empresa, Operacoes or a _Sum service, so none can run first.
        /// </summary>
        public EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// End of the period shown by Text95 after the "Até:" caption. It is a plain string, so the
        /// header prints it as assigned, with no date parsing or formatting in this class.
        /// </summary>
        public string DtFinal;
        
        /// <summary>
        /// Start of the period shown by Text95 after the "Data De:" caption. Like DtFinal it is
        /// printed as assigned, so the caller controls its format.
        /// </summary>
        public string DtInicial;
        
        public string gerarEntrada;
        
        public string gerarSaida;
        
        public string gerarCupom;
        
        public string gerarItem;
        
        public string filtroSQL;
        
        /// <summary>
        /// Filter description that Text95 prints after "Filtro:". It is used only for display here,
        /// so assigning it changes no row selection by itself.
        /// </summary>
        public string filtro;
        
        public string VarOrigemNFFat;
        
        public string VarOrigemVdaPdv;
        
        /// <summary>
        /// Display origin that Text95 prints after "Exibição:". Like filtro, the shown handlers
        /// only print it.
        /// </summary>
        public string origem;
        
        /// <summary>
        /// Fixed label for entry notes, returned as the same literal on every read. It is virtual,
        /// so a subclass can override it to change the text.
        /// </summary>
        public virtual string VarOrigemNFEntrada {
            get {
                return "Entrada de Nota";
            }
        }

        /// <summary>
        /// Version string that txtVersao__GetValue appends to the footer credit. Overriding it
        /// changes only the printed version text.
        /// </summary>
        public virtual string vrsReport {
            get {
                return "1.5";
            }
        }
        
        /// <summary>
        /// Summary page. The handlers below give it a title, issue time, period and filter line,
        /// company fields, column captions and decimal totals, with rows split into groups taken
        /// from Operacoes.
        /// </summary>
        public StiPage Resumo;
        
        public StiPageHeaderBand PageHeaderBand3;
        
        public StiText Text104;
        
        public StiText Text93;
        
        public StiText Text94;
        
        public StiText Text95;
        
        public StiText Text96;
        
        public StiText Text97;
        
        public StiText Text98;
        
        public StiText Text99;
        
        public StiText Text100;
        
        public StiText Text103;
        
        public StiContainer Container3;
        
        public StiPageFooterBand PageFooterBand3;
        
        public StiText Text105;
        
        public StiText txtVersao;
        
        public StiHeaderBand HeaderBand1;
        
        public StiText Text107;
        
        public StiGroupHeaderBand GroupHeaderBand1;
        
        public StiText Text109;
        
        public StiText Text110;
        
        public StiText Text111;
        
        public StiText Text114;
        
        public StiText Text115;
        
        public StiText Text116;
        
        public StiText Text117;
        
        public StiText Text118;
        
        public StiText Text119;
        
        public StiText Text108;
        
        public StiGroupHeaderBand GroupHeaderBand2;
        
        public StiGroupHeaderBand GroupHeaderBand3;
        
        public StiGroupHeaderBand GroupHeaderBand4;
        
        public StiGroupHeaderBand GroupHeaderBand5;
        
        public StiDataBand DataBand1;
        
        public StiGroupFooterBand GroupFooterBand1;
        
        public StiText Text121;
        
        public StiText Text122;
        
        public StiText Text123;
        
        /// <summary>
        /// Decimal aggregator for Text123. Text123_GetValue_End reads its result, converts it and
        /// formats it for printing.
        /// </summary>
        public StiSumDecimalFunctionService Text123_Sum;
        
        public StiText Text124;
        
        /// <summary>
        /// Decimal aggregator for Text124, read by Text124_GetValue_End to produce the printed PIS
        /// base total.
        /// </summary>
        public StiSumDecimalFunctionService Text124_Sum;
        
        public StiText Text125;
        
        /// <summary>
        /// Decimal aggregator for Text125, read by Text125_GetValue_End to produce the printed PIS
        /// value total.
        /// </summary>
        public StiSumDecimalFunctionService Text125_Sum;
        
        public StiText Text126;
        
        public StiText Text127;
        
        /// <summary>
        /// Decimal aggregator for Text127, read by Text127_GetValue_End to produce the printed
        /// COFINS value total.
        /// </summary>
        public StiSumDecimalFunctionService Text127_Sum;
        
        public StiText Text128;
        
        /// <summary>
        /// Decimal aggregator for Text128, read by Text128_GetValue_End to produce the printed
        /// COFINS base total.
        /// </summary>
        public StiSumDecimalFunctionService Text128_Sum;
        
        public StiText Text120;
        
        public StiGroupFooterBand GroupFooterBand2;
        
        public StiGroupFooterBand GroupFooterBand3;
        
        public StiGroupFooterBand GroupFooterBand4;
        
        public StiText Text129;
        
        public StiText Text130;
        
        public StiSumDecimalFunctionService Text130_Sum;
        
        public StiText Text131;
        
        public StiSumDecimalFunctionService Text131_Sum;
        
        public StiText Text132;
        
        public StiSumDecimalFunctionService Text132_Sum;
        
        public StiText Text133;
        
        public StiSumDecimalFunctionService Text133_Sum;
        
        public StiText Text134;
        
        public StiSumDecimalFunctionService Text134_Sum;
        
        public StiGroupFooterBand GroupFooterBand5;
        
        public StiText Text135;
        
        public StiText Text136;
        
        public StiSumDecimalFunctionService Text136_Sum;
        
        public StiText Text137;
        
        public StiSumDecimalFunctionService Text137_Sum;
        
        public StiText Text138;
        
        public StiSumDecimalFunctionService Text138_Sum;
        
        public StiText Text139;
        
        public StiSumDecimalFunctionService Text139_Sum;
        
        public StiText Text140;
        
        public StiSumDecimalFunctionService Text140_Sum;
        
        public StiWatermark Resumo_Watermark;
        
        public StiPage Operações;
        
        public StiPageHeaderBand PageHeaderBand2;
        
        public StiText Text58;
        
        public StiText Text49;
        
        public StiText Text50;
        
        public StiText Text51;
        
        public StiText Text52;
        
        public StiText Text53;
        
        public StiText Text54;
        
        public StiText Text55;
        
        public StiText Text56;
        
        public StiText Text57;
        
        public StiContainer Container2;
        
        public StiPageFooterBand PageFooterBand1;
        
        public StiText Text59;
        
        public StiText Text60;
        
        public StiGroupHeaderBand GroupHeaderBand17;
        
        public StiText Text101;
        
        public StiGroupHeaderBand GroupHeaderBand18;
        
        public StiText Text102;
        
        public StiText Text112;
        
        public StiText Text113;
        
        public StiText Text141;
        
        public StiText Text142;
        
        public StiText Text143;
        
        public StiText Text144;
        
        public StiText Text145;
        
        public StiText Text146;
        
        public StiText Text147;
        
        public StiGroupHeaderBand GroupHeaderBand19;
        
        public StiGroupHeaderBand GroupHeaderBand20;
        
        public StiGroupHeaderBand GroupHeaderBand21;
        
        public StiGroupHeaderBand GroupHeaderBand22;
        
        public StiDataBand DataBand4;
        
        public StiGroupFooterBand GroupFooterBand17;
        
        public StiText Text148;
        
        public StiText Text150;
        
        public StiText Text151;
        
        public StiSumDecimalFunctionService Text151_Sum;
        
        public StiText Text152;
        
        public StiSumDecimalFunctionService Text152_Sum;
        
        public StiText Text153;
        
        public StiSumDecimalFunctionService Text153_Sum;
        
        public StiText Text154;
        
        public StiText Text155;
        
        public StiSumDecimalFunctionService Text155_Sum;
        
        public StiText Text156;
        
        public StiSumDecimalFunctionService Text156_Sum;
        
        public StiText Text149;
        
        public StiGroupFooterBand GroupFooterBand6;
        
        public StiGroupFooterBand GroupFooterBand7;
        
        public StiGroupFooterBand GroupFooterBand20;
        
        public StiText Text157;
        
        public StiText Text158;
        
        public StiSumDecimalFunctionService Text158_Sum;
        
        public StiText Text159;
        
        public StiSumDecimalFunctionService Text159_Sum;
        
        public StiText Text160;
        
        public StiSumDecimalFunctionService Text160_Sum;
        
        public StiText Text161;
        
        public StiSumDecimalFunctionService Text161_Sum;
        
        public StiText Text162;
        
        public StiSumDecimalFunctionService Text162_Sum;
        
        public StiGroupFooterBand GroupFooterBand22;
        
        public StiText Text163;
        
        public StiText Text164;
        
        public StiSumDecimalFunctionService Text164_Sum;
        
        public StiText Text165;
        
        public StiSumDecimalFunctionService Text165_Sum;
        
        public StiText Text166;
        
        public StiSumDecimalFunctionService Text166_Sum;
        
        public StiText Text167;
        
        public StiSumDecimalFunctionService Text167_Sum;
        
        public StiText Text168;
        
        public StiSumDecimalFunctionService Text168_Sum;
        
        public StiGroupFooterBand GroupFooterBand8;
        
        public StiWatermark Operações_Watermark;
        
        public StiPage Entrada_de_Nota;
        
        public StiPageHeaderBand PageHeaderBand1;
        
        public StiText Text4;
        
        public StiText Text14;
        
        public StiText Text15;
        
        public StiText Text17;
        
        public StiText Text23;
        
        public StiText Text26;
        
        public StiText Text27;
        
        public StiText Text28;
        
        public StiText Text29;
        
        public StiContainer Container1;
        
        public StiText Text1;
        
        public StiPageFooterBand PageFooterBand2;
        
        public StiText Text30;
        
        public StiText Text31;
        
        public StiGroupHeaderBand HeaderOrigem;
        
        public StiGroupHeaderBand HeaderTipoOperacao;
        
        public StiGroupHeaderBand HeaderSitTrib;
        
        public StiGroupHeaderBand HeaderCfop;
        
        public StiGroupHeaderBand HeaderAliquotaPis;
        
        public StiGroupHeaderBand HeaderAliquotaCofins;
        
        public StiText Text34;
        
        public StiGroupHeaderBand HeaderNota;
        
        public StiText Text2;
        
        public StiText Text3;
        
        public StiDataBand DadosItem;
        
        public StiText Text9;
        
        public StiGroupFooterBand FooterNota;
        
        public StiGroupFooterBand FooterAliquotaCofins;
        
        public StiGroupFooterBand FooterAliquotaPis;
        
        public StiGroupFooterBand FooterCfop;
        
        public StiGroupFooterBand FooterSitTrib;
        
        public StiGroupFooterBand FooterTipoOperacao;
        
        public StiGroupFooterBand FooterOrigem;
        
        public StiWatermark Entrada_de_Nota_Watermark;
        
        public StiPage Emissao_de_Nota;
        
        public StiPageHeaderBand PageHeaderBand4;
        
        public StiText Text5;
        
        public StiText Text6;
        
        public StiText Text7;
        
        public StiText Text8;
        
        public StiText Text10;
        
        public StiText Text11;
        
        public StiText Text12;
        
        public StiText Text13;
        
        public StiText Text16;
        
        public StiContainer Container4;
        
        public StiText Text18;
        
        public StiPageFooterBand PageFooterBand4;
        
        public StiText Text19;
        
        public StiText Text20;
        
        public StiGroupHeaderBand GroupHeaderBand6;
        
        public StiGroupHeaderBand GroupHeaderBand7;
        
        public StiGroupHeaderBand GroupHeaderBand8;
        
        public StiGroupHeaderBand GroupHeaderBand9;
        
        public StiGroupHeaderBand GroupHeaderBand10;
        
        public StiGroupHeaderBand GroupHeaderBand11;
        
        public StiText Text21;
        
        public StiGroupHeaderBand GroupHeaderBand12;
        
        public StiText Text22;
        
        public StiText Text24;
        
        public StiDataBand DataBand2;
        
        public StiText Text25;
        
        public StiGroupFooterBand GroupFooterBand9;
        
        public StiGroupFooterBand GroupFooterBand10;
        
        public StiGroupFooterBand GroupFooterBand11;
        
        public StiGroupFooterBand GroupFooterBand12;
        
        public StiGroupFooterBand GroupFooterBand13;
        
        public StiGroupFooterBand GroupFooterBand14;
        
        public StiGroupFooterBand GroupFooterBand15;
        
        public StiWatermark Emissao_de_Nota_Watermark;
        
        public StiPage Cupom_Fiscal;
        
        public StiPageHeaderBand PageHeaderBand5;
        
        public StiText Text32;
        
        public StiText Text33;
        
        public StiText Text35;
        
        public StiText Text36;
        
        public StiText Text37;
        
        public StiText Text38;
        
        public StiText Text39;
        
        public StiText Text40;
        
        public StiText Text41;
        
        public StiContainer Container5;
        
        public StiText Text42;
        
        public StiPageFooterBand PageFooterBand5;
        
        public StiText Text43;
        
        public StiText Text44;
        
        public StiGroupHeaderBand GroupHeaderBand13;
        
        public StiGroupHeaderBand GroupHeaderBand14;
        
        public StiGroupHeaderBand GroupHeaderBand15;
        
        public StiGroupHeaderBand GroupHeaderBand16;
        
        public StiGroupHeaderBand GroupHeaderBand23;
        
        public StiGroupHeaderBand GroupHeaderBand24;
        
        public StiText Text45;
        
        public StiGroupHeaderBand GroupHeaderBand25;
        
        public StiText Text46;
        
        public StiText Text47;
        
        public StiDataBand DataBand3;
        
        public StiText Text48;
        
        public StiGroupFooterBand GroupFooterBand16;
        
        public StiGroupFooterBand GroupFooterBand18;
        
        public StiGroupFooterBand GroupFooterBand19;
        
        public StiGroupFooterBand GroupFooterBand21;
        
        public StiGroupFooterBand GroupFooterBand23;
        
        public StiGroupFooterBand GroupFooterBand24;
        
        public StiGroupFooterBand GroupFooterBand25;
        
        public StiWatermark Cupom_Fiscal_Watermark;
        
        /// <summary>
        /// Dialog form with date pickers, check boxes, text boxes and combo boxes. The header
        /// handlers read the string fields, not these controls, so a control's value reaches the
        /// printed header only after it is copied into DtInicial, DtFinal, filtro or origem.
        /// </summary>
        public StiForm Form1;
        
        public StiDateTimePickerControl DataInicial;
        
        public StiDateTimePickerControl DataFinal;
        
        public StiButtonControl ButtonControl1;
        
        public StiButtonControl ButtonControl2;
        
        public StiLabelControl LabelControl3;
        
        public StiLabelControl LabelControl4;
        
        public StiLabelControl LabelControl5;
        
        public StiGroupBoxControl GroupBoxControl1;
        
        public StiCheckBoxControl chkEntrada;
        
        public StiCheckBoxControl chkEmissao;
        
        public StiCheckBoxControl chkCupons;
        
        public StiCheckBoxControl chkItens;
        
        public StiGroupBoxControl GroupBoxControl2;
        
        public StiCheckBoxControl chkCst;
        
        public StiCheckBoxControl chkCfop;
        
        public StiTextBoxControl txtCst;
        
        public StiTextBoxControl txtCfop;
        
        public StiCheckBoxControl chkAliqPis;
        
        public StiTextBoxControl txtAliqPis;
        
        public StiCheckBoxControl chkAliqCofins;
        
        public StiTextBoxControl txtAliqCofins;
        
        public StiComboBoxControl cmbCst;
        
        public StiComboBoxControl cmbAliqCofins;
        
        public StiComboBoxControl cmbAliqPis;
        
        public StiComboBoxControl cmbCfop;

        public StiPrinterSettings EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota_PrinterSettings;
        
        /// <summary>
        /// Company data source. Text97, Text99 and Text103 read its RAZAOSOCIAL, FANTASIA and CNPJ
        /// columns from the current row.
        /// </summary>
        public EmpresaDataSource Empresa;
        
        /// <summary>
        /// Operation rows. Group keys read TIPO_OPERACAO, CFOP, CST, PERCPIS and PERCCOFINS from
        /// it, and totals aggregate TOTAL_ITEM, BASEPIS, VALORPIS, BASECOFINS and VALORCOFINS.
        /// </summary>
        public OperacoesDataSource Operacoes;

        public void Text104__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Fixed title of the summary page.
            e.Value = "Resumo das Operações";
        }
        
        public void Text93__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Prefixes the report's Time value with the "Emissão:" caption. The value is read each
            // time the component is evaluated, not stored on the instance.
            e.Value = "Emissão: " + ToString(sender, Time, true);
        }
        
        public void Text94__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Report title. The trailing CRLF ends the title with a line break inside the text
            // box.
            e.Value = "EFD Contribuições - Consolidação das Operações por CFOP, CST e Alíquota\r\n";
        }
        
        public void Text95__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            e.Value = "Data De: " + ToString(sender, DtInicial, true) + " - Até: " + ToString(sender, DtFinal, true) + "     Filtro: " + ToString(sender, filtro, true) + "     Exibição: " + ToString(sender, origem, true);
        }
        
        public void Text96__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Caption for the company name printed by Text97.
            e.Value = "Razão Social:";
        }
        
        public void Text97__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Prints the company name from the current Empresa row.
            e.Value = ToString(sender, Empresa.RAZAOSOCIAL, true);
        }
        
        public void Text98__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Caption for the trade name printed by Text99.
            e.Value = "Fantasia:";
        }
        
        public void Text99__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Prints the trade name from the current Empresa row.
            e.Value = ToString(sender, Empresa.FANTASIA, true);
        }
        
        public void Text100__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Caption for the tax number printed by Text103.
            e.Value = "CNPJ:";
        }
        
        public void Text103__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Prints the CNPJ from the current Empresa row as text, with no formatting added here.
            e.Value = ToString(sender, Empresa.CNPJ, true);
        }
        
        public void Text105__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Sets a page-number marker and StoreToPrinted instead of a final value.
            // Text105_GetValue_End supplies the "page N of M" text, which needs the total page
            // count that exists only after rendering.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }
        
        public string Text105_GetValue_End(StiComponent sender) {
            // Returns PageNofM as text once paging has finished, replacing the marker set in
            // Text105__GetValue.
            return ToString(sender, PageNofM, true);
        }
        
        public void txtVersao__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e) {
            // Gives the version text a fixed hyperlink target, so the footer credit is clickable
            // in viewers that support links.
            e.Value = "http://www.draberix.example";
        }
        
        public void txtVersao__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Two-line credit: the CRLF separates the fixed credit from "Report Version " plus
            // vrsReport. With the default vrsReport, the second line reads "Report Version 1.5".
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, vrsReport, true);
        }
        
        public void Text107__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Fixed heading for the consolidation section of the summary.
            e.Value = "CONSOLIDAÇÃO";
        }
        
        public void GroupHeaderBand1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e) {
            // Group key for GroupHeaderBand1. Rows with the same TIPO_OPERACAO value fall into one
            // group, and Text119 prints that value.
            e.Value = Operacoes.TIPO_OPERACAO;
        }
        
        public void Text109__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the CFOP values printed by Text121.
            e.Value = "CFOP";
        }
        
        public void Text110__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the PIS rate printed by Text122.
            e.Value = "%PIS";
        }
        
        public void Text111__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the TOTAL_ITEM sum in Text123.
            e.Value = "VALOR TOTAL";
        }
        
        public void Text114__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the BASEPIS sum in Text124.
            e.Value = "BASE PIS";
        }
        
        public void Text115__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the VALORPIS sum in Text125.
            e.Value = "VALOR PIS";
        }
        
        public void Text116__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the COFINS rate printed by Text126.
            e.Value = "%COFINS";
        }
        
        public void Text117__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the BASECOFINS sum in Text128.
            e.Value = "BASE COFINS";
        }
        
        public void Text118__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the VALORCOFINS sum in Text127.
            e.Value = "VALOR COFINS";
        }
        
        public void Text119__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Prints the operation type of the current row. This is the same value
            // GroupHeaderBand1 uses as its key, so it labels the group.
            e.Value = ToString(sender, Operacoes.TIPO_OPERACAO, true);
        }
        
        public void Text108__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Column caption for the CST grouping.
            e.Value = "CST";
        }
        
        public void GroupHeaderBand2__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e) {
            // Group key for GroupHeaderBand2: rows with the same CFOP are grouped together.
            e.Value = Operacoes.CFOP;
        }
        
        public void GroupHeaderBand3__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e) {
            // Group key for GroupHeaderBand3: rows with the same CST are grouped together.
            e.Value = Operacoes.CST;
        }
        
        public void GroupHeaderBand4__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e) {
            // Group key for GroupHeaderBand4: rows with the same PIS rate are grouped together.
            // Rates that differ in any digit form separate groups.
            e.Value = Operacoes.PERCPIS;
        }
        
        public void GroupHeaderBand5__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e) {
            // Group key for GroupHeaderBand5: rows with the same COFINS rate are grouped together,
            // with the same exact-value rule as the PIS rate.
            e.Value = Operacoes.PERCCOFINS;
        }
        
        public void Text121__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Prints the CFOP of the current Operacoes row as text in the totals line.
            e.Value = ToString(sender, Operacoes.CFOP, true);
        }
        
        public void Text122__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Prints the PIS rate of the current row as text. No TextFormat is applied here,
            // unlike the sum cells.
            e.Value = ToString(sender, Operacoes.PERCPIS, true);
        }
        
        public void Text123__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Sets a sum expression over TOTAL_ITEM and marks it StoreToPrinted.
            // Text123_GetValue_End then produces the final text from Text123_Sum. For two rows of
            // 100.50 and 200.00, the sum is 300.50 before formatting.
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }
        
        public string Text123_GetValue_End(StiComponent sender) {
            // Converts the aggregator's result to decimal with ChangeType, passes it through
            // CheckExcelValue and formats it with Text123's TextFormat. The cast to decimal
            // requires ChangeType to yield a decimal, so the sum service must return a value
            // convertible to it.
            return Text123.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text123_Sum.GetValue(), typeof(decimal), true)));
        }
        
        public void Text124__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Sets a sum expression over BASEPIS with StoreToPrinted. Text124_GetValue_End later
            // turns Text124_Sum into the printed figure.
            e.Value = "#%#{Sum(Operacoes.BASEPIS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text124_GetValue_End(StiComponent sender) {
            // Same conversion as Text123_GetValue_End, applied to Text124_Sum and formatted with
            // Text124's own TextFormat.
            return Text124.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text124_Sum.GetValue(), typeof(decimal), true)));
        }
        
        public void Text125__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Sets a sum expression over VALORPIS with StoreToPrinted. The printed figure comes
            // from Text125_GetValue_End.
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text125_GetValue_End(StiComponent sender) {
            // Reads Text125_Sum, converts it to decimal, checks it with CheckExcelValue and
            // formats it with Text125's TextFormat.
            return Text125.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text125_Sum.GetValue(), typeof(decimal), true)));
        }
        
        public void Text126__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Prints the COFINS rate of the current row as text, with no TextFormat applied here.
            e.Value = ToString(sender, Operacoes.PERCCOFINS, true);
        }
        
        public void Text127__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Sets a sum expression over VALORCOFINS with StoreToPrinted. Text127_GetValue_End
            // produces the printed value from Text127_Sum.
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text127_GetValue_End(StiComponent sender) {
            // Formats Text127_Sum as decimal through CheckExcelValue and Text127's TextFormat, in
            // the same way as the other total cells.
            return Text127.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text127_Sum.GetValue(), typeof(decimal), true)));
        }
        
        public void Text128__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            // Sets a sum expression over BASECOFINS with StoreToPrinted. The printed figure comes
            // from Text128_GetValue_End.
            e.Value = "#%#{Sum(Operacoes.BASECOFINS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text128_GetValue_End(StiComponent sender) {
            // Reads Text128_Sum, converts it to decimal, passes it through CheckExcelValue and
            // formats it with Text128's TextFormat. Changing that TextFormat changes only how this
            // one total is displayed.
            return Text128.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(Text128_Sum.GetValue(), typeof(decimal), true)));
        }
    }
}
