/*
 * Builds a Stimulsoft report that summarises operations from the Operacoes source by operation
 * type, tax rate and product description. At each level it totals item value, ICMS base, PIS, ICMS
 * and COFINS, and the page header shows company data from the Empresa source. A dialog form
 * collects a date range and three origin check boxes, and the button handler turns them into text
 * variables, a SQL condition fragment and a description line before connecting the dictionary.
 * Three group headers key on TIPO_OPERACAO, ALIQUOTA and DESCRICAO. Each header's BeginRender
 * clears five Sum services and their texts, and its EndRender binds delegates that format the
 * final sums, so totals appear only once the group has been laid out.
 */
namespace Reports
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Printing;
    using System.Resources;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Chart;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Components.TextFormats;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Dictionary;
    using Stimulsoft.Report.Events;
    using Stimulsoft.Report.Export;
    using Stimulsoft.Report.Gauge;
    using Stimulsoft.Report.Gis;
    using Stimulsoft.Report.PivotGrid;
    using Stimulsoft.Report.Print;
    using Stimulsoft.Report.Maps;
    using Stimulsoft.Report.BarCodes;
    using Stimulsoft.Report.Helpers;
    
    /// <summary>
    /// Summary description for EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota.
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// End of the chosen period as dd/MM/yyyy text, set by ButtonControl1_Click from DataFinal
        /// and printed in the header line built by Text95__GetValue.
        /// </summary>
        public string DtFinal;
        
        /// <summary>
        /// Start of the period, filled the same way from DataInicial and printed after "Data De:"
        /// in the header.
        /// </summary>
        public string DtInicial;
        
        /// <summary>
        /// "S" when chkEntrada is checked and "N" otherwise; gerarSaida and gerarCupom follow the
        /// same rule for chkEmissao and chkCupons.
        /// </summary>
        public string gerarEntrada;
        
        public string gerarSaida;
        
        public string gerarCupom;
        
        public string gerarItem;
        
        /// <summary>
        /// Stays null when all three origin boxes are checked. Otherwise it holds one " AND
        /// TOTAL.ORIGEM &lt;&gt; '...'" condition for each unchecked box, appended in the order
        /// entrada, emissão, cupons. Because every fragment starts with AND, the string reads as
        /// extra conditions to add after existing ones.
        /// </summary>
        public string filtroSQL;
        
        /// <summary>
        /// Printed after "Filtro:" in the header; the click handler sets it to "Não aplicado" on
        /// every run.
        /// </summary>
        public string filtro;
        
        /// <summary>
        /// Origin label for emitted notes. The click handler either excludes it in filtroSQL or
        /// lists it in origem, depending on chkEmissao. VarOrigemVdaPdv plays the same part for
        /// chkCupons.
        /// </summary>
        public string VarOrigemNFFat;
        
        public string VarOrigemVdaPdv;
        
        /// <summary>
        /// Display list of included origins, built by appending " label," for each checked box. It
        /// stays null when no box is checked.
        /// </summary>
        public string origem;
        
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
        
        public StiGroupHeaderBand GroupHeaderBand1;
        
        public StiText Text119;
        
        public StiGroupHeaderBand GroupHeaderBand5;
        
        public StiText Text111;
        
        public StiText Text114;
        
        public StiText Text115;
        
        public StiText Text116;
        
        public StiText Text118;
        
        public StiText Text1;
        
        public StiText Text6;
        
        public StiText Text7;
        
        public StiGroupHeaderBand GroupHeaderBand2;
        
        public StiDataBand DataBand1;
        
        public StiGroupFooterBand GroupFooterBand1;
        
        public StiText Text43;
        
        /// <summary>
        /// Aggregate read by Text43_GetValue_End. Each TextN_Sum pairs with the TextN text of the
        /// same number and is reset in the BeginRender of one group header band.
        /// </summary>
        public StiSumDecimalFunctionService Text43_Sum;
        
        public StiText Text44;
        
        public StiSumDecimalFunctionService Text44_Sum;
        
        public StiText Text45;
        
        public StiSumDecimalFunctionService Text45_Sum;
        
        public StiText Text46;
        
        public StiSumDecimalFunctionService Text46_Sum;
        
        public StiText Text47;
        
        public StiSumDecimalFunctionService Text47_Sum;
        
        public StiText Text42;
        
        public StiText Text48;
        
        public StiText Text2;
        
        public StiGroupFooterBand GroupFooterBand4;
        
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
        
        public StiText Text3;
        
        public StiText Text4;
        
        public StiGroupFooterBand GroupFooterBand5;
        
        public StiText Text135;
        
        public StiText Text8;
        
        public StiSumDecimalFunctionService Text8_Sum;
        
        public StiText Text9;
        
        public StiSumDecimalFunctionService Text9_Sum;
        
        public StiText Text10;
        
        public StiSumDecimalFunctionService Text10_Sum;
        
        public StiText Text11;
        
        public StiSumDecimalFunctionService Text11_Sum;
        
        public StiText Text12;
        
        public StiSumDecimalFunctionService Text12_Sum;
        
        public StiWatermark Resumo_Watermark;
        
        public StiForm Form1;
        
        public StiLabelControl LabelControl3;
        
        public StiLabelControl LabelControl4;
        
        public StiLabelControl LabelControl5;
        
        public StiLabelControl LabelControl1;
        
        public StiLabelControl LabelControl2;
        
        public StiLabelControl LabelControl66;
        
        public StiLabelControl LabelControl77;
        
        public StiLabelControl LabelControl6;
        
        public StiLabelControl LabelControl7;
        
        public StiDateTimePickerControl DataInicial;
        
        public StiDateTimePickerControl DataFinal;
        
        public StiTextBoxControl GeneroDe;
        
        public StiTextBoxControl GeneroAte;
        
        public StiTextBoxControl GrupoDe;
        
        public StiTextBoxControl GrupoAte;
        
        public StiTextBoxControl SubgrupoDe;
        
        public StiTextBoxControl SubgrupoAte;
        
        public StiGroupBoxControl GroupBoxControl1;
        
        public StiCheckBoxControl chkEntrada;
        
        public StiCheckBoxControl chkEmissao;
        
        public StiCheckBoxControl chkCupons;
        
        public StiButtonControl ButtonControl1;
        
        public StiButtonControl ButtonControl2;
        
        public StiPrinterSettings EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota_PrinterSettings;
        
        /// <summary>
        /// Company source whose RAZAOSOCIAL, FANTASIA and CNPJ fields fill the header texts.
        /// </summary>
        public EmpresaDataSource Empresa;
        
        /// <summary>
        /// Row source for the body. TIPO_OPERACAO, ALIQUOTA and DESCRICAO drive the three groups,
        /// and TOTAL_ITEM, BASEICMS, VALORPIS, VALORICMS and VALORCOFINS are the summed columns.
        /// </summary>
        public OperacoesDataSource Operacoes;
        
        public EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Fixed origin label for incoming notes. It is virtual, so a subclass can change the value
        /// that ButtonControl1_Click both excludes in filtroSQL and lists in origem.
        /// </summary>
        public virtual string VarOrigemNFEntrada
        {
            get
            {
                return "Entrada de Nota";
            }
        }
        
        /// <summary>
        /// Version text that txtVersao__GetValue appends to the footer's second line.
        /// </summary>
        public virtual string vrsReport
        {
            get
            {
                return "1.0";
            }
        }
        
        public void Text104__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Resumo por Produto e Alíquota";
        }
        
        public void Text93__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + this.ToString(sender, this.Time, true);
        }
        
        public void Text94__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD Contribuições - Consolidação das Operações \r\n";
        }
        
        public void Text95__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Joins eight pieces into one header line. With only chkEntrada checked it reads "Data
            // De: <start> - Até: <end>     Filtro: Não aplicado     Exibição:  Entrada de Nota,".
            // The double space and the closing comma come from how origem is built.
            Stimulsoft.Report.Events.StiGetValueEventArgs b = e;
            string[] a = new string[8];
            a[0] = "Data De: ";
            a[1] = this.ToString(sender, this.DtInicial, true);
            a[2] = " - Até: ";
            a[3] = this.ToString(sender, this.DtFinal, true);
            a[4] = "     Filtro: ";
            a[5] = this.ToString(sender, this.filtro, true);
            a[6] = "     Exibição: ";
            a[7] = this.ToString(sender, this.origem, true);
            b.Value = string.Concat(a);
        }
        
        public void Text96__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }
        
        public void Text97__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.Empresa.RAZAOSOCIAL, true);
        }
        
        public void Text98__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }
        
        public void Text99__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.Empresa.FANTASIA, true);
        }
        
        public void Text100__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }
        
        public void Text103__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.Empresa.CNPJ, true);
        }
        
        public void Text105__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Writes a placeholder for PageNofM instead of the value and sets StoreToPrinted, so
            // the page-of-total text can be produced after layout. Text105_GetValue_End returns
            // that value as a string.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }
        
        public string Text105_GetValue_End(StiComponent sender)
        {
            return this.ToString(sender, this.PageNofM, true);
        }
        
        public void txtVersao__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.fornecedor.example";
        }
        
        public void txtVersao__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) Fornecedor Exemplo Report\r\nReport Version " + this.ToString(sender, this.vrsReport, true);
        }
        
        public void GroupHeaderBand1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Group condition for the operation-type group. A new group starts whenever
            // TIPO_OPERACAO differs from the previous row, so rows sorted by it keep each type in
            // one group.
            e.Value = this.Operacoes.TIPO_OPERACAO;
        }
        
        public void Text119__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.Operacoes.TIPO_OPERACAO, true);
        }
        
        public void GroupHeaderBand5__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Group condition for the rate group. Text130 to Text134 are reset in this band's
            // BeginRender, so they total the rows since the last rate change.
            e.Value = this.Operacoes.ALIQUOTA;
        }
        
        public void Text111__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Fixed column captions for the header band; the texts from here down to Text7 carry
            // no row data.
            e.Value = "$TOTAL";
        }
        
        public void Text114__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE ICMS";
        }
        
        public void Text115__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "$PIS";
        }
        
        public void Text116__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "%ICMS";
        }
        
        public void Text118__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "$COFINS";
        }
        
        public void Text1__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "$ICMS";
        }
        
        public void Text6__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "DESCRIÇÃO";
        }
        
        public void Text7__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CÓDIGO";
        }
        
        public void GroupHeaderBand2__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Group condition for the product group. Consecutive rows with equal DESCRICAO share
            // one group, whose totals Text43 to Text47 are reset in GroupHeaderBand2__BeginRender.
            e.Value = this.Operacoes.DESCRICAO;
        }
        
        public void Text43__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Writes a Sum placeholder instead of a number and sets StoreToPrinted. The real total
            // is supplied later through Text43_GetValue_End, which GroupHeaderBand2__EndRender
            // binds to this text. Every TextN with a TextN_Sum field uses the same pattern.
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }
        
        public string Text43_GetValue_End(StiComponent sender)
        {
            // Reads the aggregate's current value and converts it to decimal with
            // StiReport.ChangeType. It then passes the value through CheckExcelValue and Text43's
            // own TextFormat, so the printed total follows the format set on the text. All other
            // sum _GetValue_End methods do the same with their own pair.
            return this.Text43.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text43_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text44__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text44_GetValue_End(StiComponent sender)
        {
            return this.Text44.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text44_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text45__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text45_GetValue_End(StiComponent sender)
        {
            return this.Text45.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text45_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text46__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text46_GetValue_End(StiComponent sender)
        {
            return this.Text46.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text46_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text47__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text47_GetValue_End(StiComponent sender)
        {
            return this.Text47.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text47_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text42__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Row values rather than totals: Text42, Text48 and Text2 format the current row's
            // DESCRICAO, CODBARRA and ALIQUOTA through each text's TextFormat.
            e.Value = this.Text42.TextFormat.Format(this.CheckExcelValue(sender, this.Operacoes.DESCRICAO));
        }
        
        public void Text48__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text48.TextFormat.Format(this.CheckExcelValue(sender, this.Operacoes.CODBARRA));
        }
        
        public void Text2__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text2.TextFormat.Format(this.CheckExcelValue(sender, this.Operacoes.ALIQUOTA));
        }
        
        public void Text130__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same TOTAL_ITEM placeholder as Text43, but GroupHeaderBand5__BeginRender resets its
            // service. It therefore covers the rows of one rate group rather than one product
            // group.
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }
        
        public string Text130_GetValue_End(StiComponent sender)
        {
            return this.Text130.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text130_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text131__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text131_GetValue_End(StiComponent sender)
        {
            return this.Text131.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text131_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text132__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text132_GetValue_End(StiComponent sender)
        {
            return this.Text132.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text132_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text133__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text133_GetValue_End(StiComponent sender)
        {
            return this.Text133.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text133_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text134__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text134_GetValue_End(StiComponent sender)
        {
            return this.Text134.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text134_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text3__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL:";
        }
        
        public void Text4__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Shows the current row's rate next to the "TOTAL:" caption, formatted by Text4's
            // TextFormat.
            e.Value = this.Text4.TextFormat.Format(this.CheckExcelValue(sender, this.Operacoes.ALIQUOTA));
        }
        
        public void Text135__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Caption built from the current TIPO_OPERACAO; for example, a type "SAIDA" gives
            // "TOTAL SAIDA:".
            e.Value = "TOTAL " + this.ToString(sender, this.Operacoes.TIPO_OPERACAO, true) + ":";
        }
        
        public void Text8__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Operation-type total of TOTAL_ITEM: reset in GroupHeaderBand1__BeginRender and bound
            // to Text8_GetValue_End in GroupHeaderBand1__EndRender. Text9 to Text12 do the same
            // for the other four columns.
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }
        
        public string Text8_GetValue_End(StiComponent sender)
        {
            return this.Text8.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text8_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text9__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text9_GetValue_End(StiComponent sender)
        {
            return this.Text9.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text9_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text10__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text10_GetValue_End(StiComponent sender)
        {
            return this.Text10.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text10_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text11__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text11_GetValue_End(StiComponent sender)
        {
            return this.Text11.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text11_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void Text12__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text12_GetValue_End(StiComponent sender)
        {
            return this.Text12.TextFormat.Format(this.CheckExcelValue(sender, ((decimal)(StiReport.ChangeType(((StiAggregateFunctionService)(this.Text12_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        public void ButtonControl1_Click(object sender, System.EventArgs e)
        {
            // In a custom format, "/" is replaced by the current culture's date separator, so the
            // stored text follows the thread culture rather than always using slashes.
            this.DtInicial = this.DataInicial.Value.ToString("dd/MM/yyyy");
            this.DtFinal = this.DataFinal.Value.ToString("dd/MM/yyyy");
            // The flags are stored as "S" or "N" text, not as bool, taken directly from the check
            // boxes' state.
            this.gerarEntrada = this.chkEntrada.Checked ? "S" : "N";
            this.gerarSaida = this.chkEmissao.Checked ? "S" : "N";
            this.gerarCupom = this.chkCupons.Checked ? "S" : "N";
            // These are reset before rebuilding so a second click does not keep conditions or
            // labels from the first. Because origem starts null, C# treats it as empty in the
            // concatenations below.
            this.filtroSQL = null;
            this.filtro = "Não aplicado";
            this.origem = null;
            // Each unchecked box adds an exclusion to filtroSQL, and each checked box adds its
            // label to origem. For example, entrada and cupons checked with emissão unchecked give
            // filtroSQL " AND TOTAL.ORIGEM <> '<VarOrigemNFFat>'" and origem " Entrada de Nota,
            // <VarOrigemVdaPdv>,".
            if (!this.chkEntrada.Checked)
            {
                this.filtroSQL = this.filtroSQL + " AND TOTAL.ORIGEM <> \'" + this.VarOrigemNFEntrada + "\'";
            }
            else
            {
                this.origem = this.origem + " " + this.VarOrigemNFEntrada + ",";
            }
            if (!this.chkEmissao.Checked)
            {
                this.filtroSQL = this.filtroSQL + " AND TOTAL.ORIGEM <> \'" + this.VarOrigemNFFat + "\'";
            }
            else
            {
                this.origem = this.origem + " " + this.VarOrigemNFFat + ",";
            }
            if (!this.chkCupons.Checked)
            {
                this.filtroSQL = this.filtroSQL + " AND TOTAL.ORIGEM <> \'" + this.VarOrigemVdaPdv + "\'";
            }
            else
            {
                this.origem = this.origem + " " + this.VarOrigemVdaPdv + ",";
            }
            // Runs after every variable above is set, so anything read while the dictionary
            // connects sees the new period and origin choices.
            this.Dictionary.Connect();
        }
        
        /// <summary>
        /// Runs at the start of each product group. Init clears the five Sum services and the texts
        /// are blanked, so a group neither shows nor adds to the previous group's totals.
        /// </summary>
        public void GroupHeaderBand2__BeginRender(object sender, System.EventArgs e)
        {
            ((StiAggregateFunctionService)(this.Text43_Sum)).Init();
            ((StiSimpleText)(this.Text43)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text44_Sum)).Init();
            ((StiSimpleText)(this.Text44)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text45_Sum)).Init();
            ((StiSimpleText)(this.Text45)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text46_Sum)).Init();
            ((StiSimpleText)(this.Text46)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text47_Sum)).Init();
            ((StiSimpleText)(this.Text47)).TextValue = "";
        }
        
        /// <summary>
        /// Runs when the product group header finishes rendering. SetText binds each total text to
        /// its _GetValue_End delegate, which formats the Sum value when the stored placeholder is
        /// resolved.
        /// </summary>
        public void GroupHeaderBand2__EndRender(object sender, System.EventArgs e)
        {
            ((StiSimpleText)(this.Text43)).SetText(new StiGetValue(this.Text43_GetValue_End));
            ((StiSimpleText)(this.Text44)).SetText(new StiGetValue(this.Text44_GetValue_End));
            ((StiSimpleText)(this.Text45)).SetText(new StiGetValue(this.Text45_GetValue_End));
            ((StiSimpleText)(this.Text46)).SetText(new StiGetValue(this.Text46_GetValue_End));
            ((StiSimpleText)(this.Text47)).SetText(new StiGetValue(this.Text47_GetValue_End));
        }
        
        /// <summary>
        /// Same reset as GroupHeaderBand2__BeginRender, applied to the rate totals Text130 to
        /// Text134 whenever a new ALIQUOTA group starts.
        /// </summary>
        public void GroupHeaderBand5__BeginRender(object sender, System.EventArgs e)
        {
            ((StiAggregateFunctionService)(this.Text130_Sum)).Init();
            ((StiSimpleText)(this.Text130)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text131_Sum)).Init();
            ((StiSimpleText)(this.Text131)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text132_Sum)).Init();
            ((StiSimpleText)(this.Text132)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text133_Sum)).Init();
            ((StiSimpleText)(this.Text133)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text134_Sum)).Init();
            ((StiSimpleText)(this.Text134)).TextValue = "";
        }
        
        /// <summary>
        /// Binds the rate totals to their delegates, so each one prints the sum gathered since its
        /// group's BeginRender.
        /// </summary>
        public void GroupHeaderBand5__EndRender(object sender, System.EventArgs e)
        {
            ((StiSimpleText)(this.Text130)).SetText(new StiGetValue(this.Text130_GetValue_End));
            ((StiSimpleText)(this.Text131)).SetText(new StiGetValue(this.Text131_GetValue_End));
            ((StiSimpleText)(this.Text132)).SetText(new StiGetValue(this.Text132_GetValue_End));
            ((StiSimpleText)(this.Text133)).SetText(new StiGetValue(this.Text133_GetValue_End));
            ((StiSimpleText)(this.Text134)).SetText(new StiGetValue(this.Text134_GetValue_End));
        }
        
        /// <summary>
        /// Clears the operation-type totals Text8 to Text12 whenever a new TIPO_OPERACAO group
        /// starts.
        /// </summary>
        public void GroupHeaderBand1__BeginRender(object sender, System.EventArgs e)
        {
            ((StiAggregateFunctionService)(this.Text8_Sum)).Init();
            ((StiSimpleText)(this.Text8)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text9_Sum)).Init();
            ((StiSimpleText)(this.Text9)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text10_Sum)).Init();
            ((StiSimpleText)(this.Text10)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text11_Sum)).Init();
            ((StiSimpleText)(this.Text11)).TextValue = "";
            ((StiAggregateFunctionService)(this.Text12_Sum)).Init();
            ((StiSimpleText)(this.Text12)).TextValue = "";
        }
        
        /// <summary>
        /// Binds the operation-type totals to their delegates, completing the same
        /// Init-then-SetText cycle the other two group headers use.
        /// </summary>
        public void GroupHeaderBand1__EndRender(object sender, System.EventArgs e)
        {
            ((StiSimpleText)(this.Text8)).SetText(new StiGetValue(this.Text8_GetValue_End));
            ((StiSimpleText)(this.Text9)).SetText(new StiGetValue(this.Text9_GetValue_End));
            ((StiSimpleText)(this.Text10)).SetText(new StiGetValue(this.Text10_GetValue_End));
            ((StiSimpleText)(this.Text11)).SetText(new StiGetValue(this.Text11_GetValue_End));
            ((StiSimpleText)(this.Text12)).SetText(new StiGetValue(this.Text12_GetValue_End));
        }
    }
}
