/*
 * Builds a report that lists operations grouped first by TIPO_OPERACAO and then by CST, with PIS
 * and Cofins bases and values, item totals and a company header. A dialog form's button stores the
 * chosen date range as day/month/year strings and then connects the report dictionary. Three sets
 * of five decimal sum services hold running totals: one set is reset by the GroupCST handlers, one
 * by the GroupTipo_Operacao handlers and one by the DadosCST handlers. Each set follows the same
 * cycle: BeginRender clears the sums and texts, Rendering adds the current Operações values, and
 * EndRender binds each text to a _GetValue_End method that formats the finished sum. The "page N
 * of M" text is filled in the same deferred way, once the whole report has rendered.
 */
#region Using directives

using System;
using System.Windows.Forms; 
using System.Data;

using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Drawing;

using Reports;

#endregion

namespace Reports
{
    /// <summary>
    /// EFD Contribuições - Consolidação das Operações por CST
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CST : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// DtInicial and DtFinal hold the period as text in dd/MM/yyyy form, written by
        /// ButtonControl1_Click and shown by Text20. These and the three VarOrigem strings are the
        /// fields that SaveState and RestoreState carry across states.
        /// </summary>
        public string DtFinal;
        public string DtInicial;
        public string VarOrigemNFFat;
        public string VarOrigemNFEntrada;
        public string VarOrigemVdaPdv;
        public Stimulsoft.Report.Components.StiPage Page1;
        public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1;
        public Stimulsoft.Report.Components.StiText Text6;
        public Stimulsoft.Report.Components.StiText Text7;
        public Stimulsoft.Report.Components.StiText Text1;
        public Stimulsoft.Report.Components.StiReportTitleBand ReportTitleBand1;
        public Stimulsoft.Report.Components.StiText Text13;
        public Stimulsoft.Report.Components.StiText Text5;
        public Stimulsoft.Report.Components.StiText Text20;
        public Stimulsoft.Report.Components.StiText Text18;
        public Stimulsoft.Report.Components.StiText Text19;
        public Stimulsoft.Report.Components.StiText Text21;
        public Stimulsoft.Report.Components.StiText Text22;
        public Stimulsoft.Report.Components.StiText Text24;
        public Stimulsoft.Report.Components.StiText Text25;
        public Stimulsoft.Report.Components.StiGroupHeaderBand GroupTipo_Operacao;
        public Stimulsoft.Report.Components.StiText Text29;
        public Stimulsoft.Report.Components.StiText Text14;
        public Stimulsoft.Report.Components.StiText Text8;
        public Stimulsoft.Report.Components.StiText Text11;
        public Stimulsoft.Report.Components.StiText Text16;
        public Stimulsoft.Report.Components.StiText Text2;
        public Stimulsoft.Report.Components.StiText Text3;
        public Stimulsoft.Report.Components.StiGroupHeaderBand GroupCST;
        public Stimulsoft.Report.Components.StiDataBand DadosCST;
        public Stimulsoft.Report.Components.StiGroupFooterBand FooterCST;
        public Stimulsoft.Report.Components.StiText Text31;
        /// <summary>
        /// Each StiSumDecimalFunctionService is paired with the StiText declared just above it. The
        /// service accumulates the total, and that text's _GetValue_End method formats the total
        /// once the owning band finishes.
        /// </summary>
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text31_Sum;
        public Stimulsoft.Report.Components.StiText Text32;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text32_Sum;
        public Stimulsoft.Report.Components.StiText Text28;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text28_Sum;
        public Stimulsoft.Report.Components.StiText Text34;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text34_Sum;
        public Stimulsoft.Report.Components.StiText Text33;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text33_Sum;
        public Stimulsoft.Report.Components.StiText Text9;
        public Stimulsoft.Report.Components.StiText Text15;
        public Stimulsoft.Report.Components.StiGroupFooterBand FooterTipo_Operacao;
        public Stimulsoft.Report.Components.StiText Text39;
        public Stimulsoft.Report.Components.StiText Text40;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text40_Sum;
        public Stimulsoft.Report.Components.StiText Text41;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text41_Sum;
        public Stimulsoft.Report.Components.StiText Text42;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text42_Sum;
        public Stimulsoft.Report.Components.StiText Text43;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text43_Sum;
        public Stimulsoft.Report.Components.StiText Text44;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text44_Sum;
        public Stimulsoft.Report.Components.StiContainer Container2;
        public Stimulsoft.Report.Components.StiFooterBand Footer1;
        public Stimulsoft.Report.Components.StiText Text36;
        public Stimulsoft.Report.Components.StiText Text38;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text38_Sum;
        public Stimulsoft.Report.Components.StiText Text10;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text10_Sum;
        public Stimulsoft.Report.Components.StiText Text26;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text26_Sum;
        public Stimulsoft.Report.Components.StiText Text35;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text35_Sum;
        public Stimulsoft.Report.Components.StiText Text37;
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService Text37_Sum;
        public Stimulsoft.Report.Components.StiWatermark Page1_Watermark;
        public Stimulsoft.Report.Dialogs.StiForm Form1;
        public Stimulsoft.Report.Dialogs.StiDateTimePickerControl DataInicial;
        public Stimulsoft.Report.Dialogs.StiDateTimePickerControl DataFinal;
        public Stimulsoft.Report.Dialogs.StiButtonControl ButtonControl1;
        public Stimulsoft.Report.Dialogs.StiButtonControl ButtonControl2;
        public Stimulsoft.Report.Dialogs.StiLabelControl LabelControl3;
        public Stimulsoft.Report.Dialogs.StiLabelControl LabelControl4;
        public Stimulsoft.Report.Dialogs.StiLabelControl LabelControl5;
        public Stimulsoft.Report.Print.StiPrinterSettings EFD_Contribuições___Consolidação_das_Operações_por_CST_PrinterSettings;
        /// <summary>
        /// Empresa supplies the company fields used in the header (CODLOJA, FANTASIA, RAZAOSOCIAL,
        /// CNPJ). Operações supplies the current row's fields that the group conditions, detail
        /// texts and sums read.
        /// </summary>
        public EFD_Contribuições___Consolidação_das_Operações_por_CST.EmpresaDataSource Empresa;        
        public EFD_Contribuições___Consolidação_das_Operações_por_CST.OperaçõesDataSource Operações;

        public EFD_Contribuições___Consolidação_das_Operações_por_CST()
        {
            // InitializeComponent must run before any handler here is used, because every handler
            // reads these component and data source fields.
            this.InitializeComponent();
        }

        #region StiReport Designer generated methods - do not modify

        /// <summary>
        /// Save the dynamic values of the report 
        /// </summary>
        public override void SaveState(string stateName)
        {
            // The base state is saved first, then the five dynamic strings are pushed, each under
            // its own field name, so RestoreState can pop them by the same names.
            base.SaveState(stateName);
            this.States.Push(stateName, this, "DtFinal", this.DtFinal);
            this.States.Push(stateName, this, "DtInicial", this.DtInicial);
            this.States.Push(stateName, this, "VarOrigemNFFat", this.VarOrigemNFFat);
            this.States.Push(stateName, this, "VarOrigemNFEntrada", this.VarOrigemNFEntrada);
            this.States.Push(stateName, this, "VarOrigemVdaPdv", this.VarOrigemVdaPdv);
        }
        
        /// <summary>
        /// Restore the dynamic values for the report 
        /// </summary>
        public override void RestoreState(string stateName)
        {
            // Mirrors SaveState: base state first, then each string popped by name and cast back
            // to string. A name pushed in one method but not the other would be lost or fail to
            // restore.
            base.RestoreState(stateName);
            this.DtFinal = (string)this.States.Pop(stateName, this, "DtFinal");
            this.DtInicial = (string)this.States.Pop(stateName, this, "DtInicial");
            this.VarOrigemNFFat = (string)this.States.Pop(stateName, this, "VarOrigemNFFat");
            this.VarOrigemNFEntrada = (string)this.States.Pop(stateName, this, "VarOrigemNFEntrada");
            this.VarOrigemVdaPdv = (string)this.States.Pop(stateName, this, "VarOrigemVdaPdv");
        }

        public void Text6__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The "#%#" prefix marks the text as a deferred value. With StoreToPrinted set, the
            // printed component keeps this placeholder until the report's EndRender handler
            // replaces it through Text6_GetValue_End. The total page count M is only known once
            // rendering has finished.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text6_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Called only after the whole report has rendered, so base.PageNofM already has the
            // final page total.
            return this.ToString(sender, base.PageNofM, true);
        }

        public void Text7__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }

        public void Text7__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {             
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version 1.13";
        }

        public void Text1__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Builds the header line as store code, a spaced hyphen, then trade name. For example,
            // CODLOJA 3 and FANTASIA "Centro" give "3 - Centro".
            e.Value = (this.ToString(sender, this.Empresa.CODLOJA, true) + " - ") + this.ToString(sender, this.Empresa.FANTASIA, true);
        }

        public void Text13__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Shows the time the report was generated, taken from the report's Time property,
            // after the "Emissão: " label.
            e.Value = ("Emissão: " + this.ToString(sender, this.Time, true));
        }

        public void Text5__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD Contribuições - Consolidação das Operações por CST\r\n";
        }

        public void Text20__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Shows the period as typed strings. Before the dialog button runs, both fields are
            // still unset, so whatever ToString yields for them is printed.
            e.Value = (("Data De: " + this.ToString(sender, this.DtInicial, true)) + " - Até: " + this.ToString(sender, this.DtFinal, true));
        }

        public void Text18__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        public void Text19__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.Empresa.RAZAOSOCIAL, true);
        }

        public void Text21__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text22__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.Empresa.FANTASIA, true);
        }

        public void Text24__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        public void Text25__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.Empresa.CNPJ, true);
        }

        public void GroupTipo_Operacao__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Group condition for the outer group. Its value is the operation type of the current
            // Operações row, and the same field is shown by Text29 in the group header.
            e.Value = this.Operações.TIPO_OPERACAO;
        }

        public void Text29__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Prefixes the operation type with "OPERAÇÕES DE ". For example, a TIPO_OPERACAO of
            // "SAÍDA" prints "OPERAÇÕES DE SAÍDA".
            e.Value = ("OPERAÇÕES DE " + this.ToString(sender, this.Operações.TIPO_OPERACAO, true));
        }

        public void Text14__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor PIS";
        }

        public void Text8__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor Total do Item";
        }

        public void Text11__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor Cofins";
        }

        public void Text16__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST";
        }

        public void Text2__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base Cálculo PIS";
        }

        public void Text3__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base Cálculo Cofins";
        }

        public void GroupCST__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Group condition for the inner group. Rows are grouped by CST inside each
            // operation-type group, and the GroupCST handlers below reset and total one set of
            // sums per group.
            e.Value = this.Operações.CST;
        }

        public void Text31__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The placeholder is stored so the printed text can be rewritten once
            // GroupCST__EndRender binds Text31_GetValue_End and the group sum is complete. The
            // other "#%#{Sum(...)}" handlers follow this same pattern for their own field and
            // band.
            e.Value = "#%#{Sum(Operações.VALORPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text31_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Reads the accumulated sum, converts it to decimal, passes it through CheckExcelValue
            // and applies Text31's TextFormat. For example, two rows with VALORPIS 1.65 and 3.30
            // give 4.95 before formatting.
            return Text31.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text31_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text32__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Placeholder for the CST group's Cofins value total, replaced via
            // Text32_GetValue_End.
            e.Value = "#%#{Sum(Operações.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text32_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text32.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text32_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text28__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Placeholder for the CST group's Cofins base total, filled from Text28_Sum.
            e.Value = "#%#{Sum(Operações.BASECOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text28_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text28.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text28_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text34__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Placeholder for the CST group's item total, filled from Text34_Sum.
            e.Value = "#%#{Sum(Operações.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }

        public string Text34_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text34.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text34_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text33__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Placeholder for the CST group's PIS base total, filled from Text33_Sum.
            e.Value = "#%#{Sum(Operações.BASEPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text33_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text33.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text33_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text9__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Shows the CST description of the current row through Text9's own format, with no
            // aggregation.
            e.Value = this.Text9.TextFormat.Format(this.CheckExcelValue(sender, this.Operações.DESC_CST));
        }

        public void Text15__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Shows the CST code of the current row, formatted by Text15's TextFormat.
            e.Value = this.Text15.TextFormat.Format(this.CheckExcelValue(sender, this.Operações.CST));
        }

        public void Text39__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Totalizadores..:";
        }

        public void Text40__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Operation-type level PIS value total. It is reset by
            // GroupTipo_Operacao__BeginRender, so it spans every CST group within the same
            // TIPO_OPERACAO.
            e.Value = "#%#{Sum(Operações.VALORPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text40_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Same conversion as Text31_GetValue_End, but reads Text40_Sum, which keeps
            // accumulating across CST groups until the operation-type group ends.
            return Text40.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text40_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text41__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Operation-type level Cofins value total, filled from Text41_Sum.
            e.Value = "#%#{Sum(Operações.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text41_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text41.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text41_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text42__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Operation-type level Cofins base total, filled from Text42_Sum.
            e.Value = "#%#{Sum(Operações.BASECOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text42_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text42.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text42_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text43__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Operation-type level item total, filled from Text43_Sum.
            e.Value = "#%#{Sum(Operações.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }

        public string Text43_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text43.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text43_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text44__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Operation-type level PIS base total, filled from Text44_Sum.
            e.Value = "#%#{Sum(Operações.BASEPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text44_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text44.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text44_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text36__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Totalizadores..:";
        }

        public void Text38__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Item total over everything DadosCST renders, since Text38_Sum is reset only in
            // DadosCST__BeginRender rather than per group.
            e.Value = "#%#{Sum(Operações.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }

        public string Text38_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // Formats the band-wide item total once DadosCST__EndRender has bound this method.
            return Text38.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text38_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text10__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Band-wide PIS value total, filled from Text10_Sum.
            e.Value = "#%#{Sum(Operações.VALORPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text10_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text10.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text10_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text26__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Band-wide Cofins value total, filled from Text26_Sum.
            e.Value = "#%#{Sum(Operações.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text26_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text26.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text26_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text35__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Band-wide Cofins base total, filled from Text35_Sum.
            e.Value = "#%#{Sum(Operações.BASECOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text35_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text35.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text35_Sum).GetValue(), typeof(decimal), true)));
        }

        public void Text37__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Band-wide PIS base total, filled from Text37_Sum.
            e.Value = "#%#{Sum(Operações.BASEPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text37_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text37.TextFormat.Format(CheckExcelValue(sender, (decimal) StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService) this.Text37_Sum).GetValue(), typeof(decimal), true)));
        }

        public void ButtonControl1_Click(object sender, System.EventArgs e)
        {
            // Both picker values are formatted as two-digit day, two-digit month and four-digit
            // year separated by slashes, the text that Text20 prints.
            this.DtInicial = this.DataInicial.Value.ToString("dd/MM/yyyy");
            this.DtFinal = this.DataFinal.Value.ToString("dd/MM/yyyy");    
            // Connect runs after both strings are set, so the dates are already in place when the
            // dictionary's data sources are connected.
            this.Dictionary.Connect();
        }

        public void GroupCST__BeginRender(object sender, System.EventArgs e)
        {
            // Init clears the running total and TextValue is emptied before each CST group.
            // Without this, a group's sums would carry over values from the previous CST.
            this.Text31_Sum.Init();
            this.Text31.TextValue = "";

            this.Text32_Sum.Init();
            this.Text32.TextValue = "";

            this.Text28_Sum.Init();
            this.Text28.TextValue = "";

            this.Text34_Sum.Init();
            this.Text34.TextValue = "";

            this.Text33_Sum.Init();
            this.Text33.TextValue = "";
        }

        public void GroupCST__EndRender(object sender, System.EventArgs e)
        {
            // With the group finished, each text is bound to its _GetValue_End delegate, which
            // replaces the stored placeholder with the formatted sum.
            this.Text31.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text31_GetValue_End));
            this.Text32.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text32_GetValue_End));
            this.Text28.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text28_GetValue_End));
            this.Text34.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text34_GetValue_End));
            this.Text33.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text33_GetValue_End));
        }

        public void GroupTipo_Operacao__BeginRender(object sender, System.EventArgs e)
        {
            // Clears the operation-type sums at the start of each TIPO_OPERACAO group,
            // independently of the CST-level sums.
            this.Text40_Sum.Init();
            this.Text40.TextValue = "";

            this.Text41_Sum.Init();
            this.Text41.TextValue = "";

            this.Text42_Sum.Init();
            this.Text42.TextValue = "";

            this.Text43_Sum.Init();
            this.Text43.TextValue = "";

            this.Text44_Sum.Init();
            this.Text44.TextValue = "";
        }

        public void GroupTipo_Operacao__EndRender(object sender, System.EventArgs e)
        {
            // Binds the operation-type totals to their final formatting methods once the outer
            // group is complete.
            this.Text40.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text40_GetValue_End));
            this.Text41.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text41_GetValue_End));
            this.Text42.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text42_GetValue_End));
            this.Text43.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text43_GetValue_End));
            this.Text44.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text44_GetValue_End));
        }

        public void DadosCST__BeginRender(object sender, System.EventArgs e)
        {
            // Clears the band-wide sums each time DadosCST starts rendering.
            this.Text38_Sum.Init();
            this.Text38.TextValue = "";

            this.Text10_Sum.Init();
            this.Text10.TextValue = "";

            this.Text26_Sum.Init();
            this.Text26.TextValue = "";

            this.Text35_Sum.Init();
            this.Text35.TextValue = "";

            this.Text37_Sum.Init();
            this.Text37.TextValue = "";
        }

        public void DadosCST__EndRender(object sender, System.EventArgs e)
        {
            // Binds the band-wide totals to their formatting methods when DadosCST finishes.
            this.Text38.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text38_GetValue_End));
            this.Text10.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text10_GetValue_End));
            this.Text26.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text26_GetValue_End));
            this.Text35.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text35_GetValue_End));
            this.Text37.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text37_GetValue_End));
        }

        public void GroupCST__Rendering(object sender, System.EventArgs e)
        {
            // Adds the current row's values to the CST-level sums. The five CalcItem calls must
            // stay matched with the fields named in the placeholders, or a text would show a total
            // of a different column.
            this.Text31_Sum.CalcItem(this.Operações.VALORPIS);

            this.Text32_Sum.CalcItem(this.Operações.VALORCOFINS);

            this.Text28_Sum.CalcItem(this.Operações.BASECOFINS);

            this.Text34_Sum.CalcItem(this.Operações.TOTAL_ITEM);

            this.Text33_Sum.CalcItem(this.Operações.BASEPIS);
        }

        public void GroupTipo_Operacao__Rendering(object sender, System.EventArgs e)
        {
            // Adds the same row values to the operation-type sums, which are cleared less often
            // than the CST sums.
            this.Text40_Sum.CalcItem(this.Operações.VALORPIS);

            this.Text41_Sum.CalcItem(this.Operações.VALORCOFINS);

            this.Text42_Sum.CalcItem(this.Operações.BASECOFINS);

            this.Text43_Sum.CalcItem(this.Operações.TOTAL_ITEM);

            this.Text44_Sum.CalcItem(this.Operações.BASEPIS);
        }

        public void DadosCST__Rendering(object sender, System.EventArgs e)
        {
            // Adds the row to the band-wide sums. The order here differs from the text order, but
            // each sum takes only its own field, so the order does not affect the totals.
            this.Text38_Sum.CalcItem(this.Operações.TOTAL_ITEM);

            this.Text10_Sum.CalcItem(this.Operações.VALORPIS);

            this.Text26_Sum.CalcItem(this.Operações.VALORCOFINS);

            this.Text35_Sum.CalcItem(this.Operações.BASECOFINS);

            this.Text37_Sum.CalcItem(this.Operações.BASEPIS);
        }

        public void EFD_Contribuições___Consolidação_das_Operações_por_CSTWordsToEnd__EndRender(object sender, System.EventArgs e)
        {
            // Runs at the end of the whole report, when the page count is final, and binds Text6
            // to Text6_GetValue_End so every printed "page N of M" placeholder is filled.
            this.Text6.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text6_GetValue_End));
        }

        #endregion StiReport Designer generated methods - do not modify
}
}
