/*
 * Builds the runtime structure of a Stimulsoft report that totals PIS and COFINS operations,
 * nested by operation type and then by CST. InitializeComponent2 links every band, text box and
 * dialog control to its page and parent container. It attaches render event handlers, registers
 * the sum aggregates, and fills each container's child list in layout order. It then registers the
 * printable page and the dialog form, declares the columns of the two data sources, and adds a SQL
 * connection. Finally it hooks each source's Connecting event, so the source's query text is
 * assigned only when that source opens; GetEmpresa_SqlCommand supplies the company query.
 */
namespace Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Design;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Export;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Components.ShapeTypes;
    
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CST : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Assigns the ownership links, events, aggregates, child lists, pages and data dictionary
        /// for every component the report uses, so the report is fully wired only after this method
        /// has run.
        /// </summary>
        public void InitializeComponent2()
        {
            // A page is its own top container, so Page1 points to itself as its Page; Report ties
            // it back to this report instance so its bands can reach the data dictionary.
            this.Page1.Page = this.Page1;
            this.Page1.Report = ((Stimulsoft.Report.StiReport)(this));
            // Page1 takes its watermark from the Page1_Watermark field.
            this.Page1.Watermark = this.Page1_Watermark;
            // From here each component gets Page1 as its page and the band or page that holds it
            // as Parent; each Parent matches the container whose Components list receives that
            // component further down, and the two must stay in step when a component is moved.
            this.PageFooterBand1.Page = this.Page1;
            this.PageFooterBand1.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Page1));
            this.Text6.Page = this.Page1;
            this.Text6.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.PageFooterBand1));
            this.Text7.Page = this.Page1;
            this.Text7.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.PageFooterBand1));
            this.Text1.Page = this.Page1;
            this.Text1.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.PageFooterBand1));
            // The report title band sits directly on Page1 and owns nine text boxes, Text13
            // through Text25.
            this.ReportTitleBand1.Page = this.Page1;
            this.ReportTitleBand1.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Page1));
            this.Text13.Page = this.Page1;
            this.Text13.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            this.Text5.Page = this.Page1;
            this.Text5.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            this.Text20.Page = this.Page1;
            this.Text20.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            this.Text18.Page = this.Page1;
            this.Text18.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            this.Text19.Page = this.Page1;
            this.Text19.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            this.Text21.Page = this.Page1;
            this.Text21.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            this.Text22.Page = this.Page1;
            this.Text22.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            this.Text24.Page = this.Page1;
            this.Text24.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            this.Text25.Page = this.Page1;
            this.Text25.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.ReportTitleBand1));
            // The operation-type group header is the outer grouping level and owns seven text
            // boxes.
            this.GroupTipo_Operacao.Page = this.Page1;
            this.GroupTipo_Operacao.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Page1));
            this.Text29.Page = this.Page1;
            this.Text29.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.GroupTipo_Operacao));
            this.Text14.Page = this.Page1;
            this.Text14.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.GroupTipo_Operacao));
            this.Text8.Page = this.Page1;
            this.Text8.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.GroupTipo_Operacao));
            this.Text11.Page = this.Page1;
            this.Text11.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.GroupTipo_Operacao));
            this.Text16.Page = this.Page1;
            this.Text16.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.GroupTipo_Operacao));
            this.Text2.Page = this.Page1;
            this.Text2.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.GroupTipo_Operacao));
            this.Text3.Page = this.Page1;
            this.Text3.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.GroupTipo_Operacao));
            // GroupCST and DadosCST hang directly on Page1 with no children listed here; their
            // placement in Page1's component order makes CST the inner group around the data band.
            this.GroupCST.Page = this.Page1;
            this.GroupCST.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Page1));
            this.DadosCST.Page = this.Page1;
            this.DadosCST.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Page1));
            // The CST footer owns seven text boxes, five of which carry sum aggregates registered
            // below.
            this.FooterCST.Page = this.Page1;
            this.FooterCST.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Page1));
            this.Text31.Page = this.Page1;
            this.Text31.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterCST));
            this.Text32.Page = this.Page1;
            this.Text32.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterCST));
            this.Text28.Page = this.Page1;
            this.Text28.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterCST));
            this.Text34.Page = this.Page1;
            this.Text34.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterCST));
            this.Text33.Page = this.Page1;
            this.Text33.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterCST));
            this.Text9.Page = this.Page1;
            this.Text9.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterCST));
            this.Text15.Page = this.Page1;
            this.Text15.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterCST));
            // The operation-type footer owns six text boxes plus Container2, which is listed as a
            // child of its own.
            this.FooterTipo_Operacao.Page = this.Page1;
            this.FooterTipo_Operacao.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Page1));
            this.Text39.Page = this.Page1;
            this.Text39.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterTipo_Operacao));
            this.Text40.Page = this.Page1;
            this.Text40.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterTipo_Operacao));
            this.Text41.Page = this.Page1;
            this.Text41.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterTipo_Operacao));
            this.Text42.Page = this.Page1;
            this.Text42.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterTipo_Operacao));
            this.Text43.Page = this.Page1;
            this.Text43.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterTipo_Operacao));
            this.Text44.Page = this.Page1;
            this.Text44.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterTipo_Operacao));
            this.Container2.Page = this.Page1;
            this.Container2.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.FooterTipo_Operacao));
            // Footer1 comes after both group footers in Page1's order and owns six text boxes,
            // five of which carry sums.
            this.Footer1.Page = this.Page1;
            this.Footer1.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Page1));
            this.Text36.Page = this.Page1;
            this.Text36.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Footer1));
            this.Text38.Page = this.Page1;
            this.Text38.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Footer1));
            this.Text10.Page = this.Page1;
            this.Text10.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Footer1));
            this.Text26.Page = this.Page1;
            this.Text26.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Footer1));
            this.Text35.Page = this.Page1;
            this.Text35.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Footer1));
            this.Text37.Page = this.Page1;
            this.Text37.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Footer1));
            // Form1 is cast to StiPage and, like Page1, is its own page; its date fields, two
            // buttons and three labels all use it as both page and parent.
            this.Form1.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.Form1.Report = ((Stimulsoft.Report.StiReport)(this));
            this.DataInicial.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.DataInicial.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Form1));
            this.DataFinal.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.DataFinal.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Form1));
            this.ButtonControl1.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.ButtonControl1.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Form1));
            this.ButtonControl2.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.ButtonControl2.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Form1));
            this.LabelControl3.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.LabelControl3.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Form1));
            this.LabelControl4.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.LabelControl4.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Form1));
            this.LabelControl5.Page = ((Stimulsoft.Report.Components.StiPage)(this.Form1));
            this.LabelControl5.Parent = ((Stimulsoft.Report.Components.StiContainer)(this.Form1));
            // Both group headers and the data band get BeginRender and EndRender handlers, which
            // run as each band starts and finishes rendering, and Rendering handlers, which run as
            // each band instance is produced.
            this.GroupCST.BeginRender += new System.EventHandler(this.GroupCST__BeginRender);
            this.GroupCST.EndRender += new System.EventHandler(this.GroupCST__EndRender);
            this.GroupTipo_Operacao.BeginRender += new System.EventHandler(this.GroupTipo_Operacao__BeginRender);
            this.GroupTipo_Operacao.EndRender += new System.EventHandler(this.GroupTipo_Operacao__EndRender);
            this.DadosCST.BeginRender += new System.EventHandler(this.DadosCST__BeginRender);
            this.DadosCST.EndRender += new System.EventHandler(this.DadosCST__EndRender);
            this.GroupCST.Rendering += new System.EventHandler(this.GroupCST__Rendering);
            this.GroupTipo_Operacao.Rendering += new System.EventHandler(this.GroupTipo_Operacao__Rendering);
            this.DadosCST.Rendering += new System.EventHandler(this.DadosCST__Rendering);
            // The report-level EndRender handler runs once the whole report has finished
            // rendering, after every band event above.
            this.EndRender += new System.EventHandler(this.EFD_Contribuições___Consolidação_das_Operações_por_CSTWordsToEnd__EndRender);
            // Fifteen sum objects are registered with the report so the engine evaluates them
            // while rendering, five per footer. Text31, 32, 28, 34 and 33 belong to FooterCST,
            // Text40 to 44 to FooterTipo_Operacao, and Text38, 10, 26, 35 and 37 to Footer1. A
            // text box whose _Sum object is missing from this array would not get its total.
            this.AggregateFunctions = new object[] {
                    this.Text31_Sum,
                    this.Text32_Sum,
                    this.Text28_Sum,
                    this.Text34_Sum,
                    this.Text33_Sum,
                    this.Text40_Sum,
                    this.Text41_Sum,
                    this.Text42_Sum,
                    this.Text43_Sum,
                    this.Text44_Sum,
                    this.Text38_Sum,
                    this.Text10_Sum,
                    this.Text26_Sum,
                    this.Text35_Sum,
                    this.Text37_Sum};
            // Each child list is cleared before AddRange, so running this method a second time
            // replaces the children rather than adding them twice.
            this.PageFooterBand1.Components.Clear();
            this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text6,
                    this.Text7,
                    this.Text1});
            // Title children are listed in the same order as their Page and Parent assignments
            // above.
            this.ReportTitleBand1.Components.Clear();
            this.ReportTitleBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text13,
                    this.Text5,
                    this.Text20,
                    this.Text18,
                    this.Text19,
                    this.Text21,
                    this.Text22,
                    this.Text24,
                    this.Text25});
            // Seven header texts for the operation-type group; none of them has a registered
            // aggregate.
            this.GroupTipo_Operacao.Components.Clear();
            this.GroupTipo_Operacao.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text29,
                    this.Text14,
                    this.Text8,
                    this.Text11,
                    this.Text16,
                    this.Text2,
                    this.Text3});
            // Text9 and Text15 sit in the CST footer without a sum object, unlike the other five.
            this.FooterCST.Components.Clear();
            this.FooterCST.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text31,
                    this.Text32,
                    this.Text28,
                    this.Text34,
                    this.Text33,
                    this.Text9,
                    this.Text15});
            // Text39 and Container2 have no sum object; Text40 to Text44 do.
            this.FooterTipo_Operacao.Components.Clear();
            this.FooterTipo_Operacao.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text39,
                    this.Text40,
                    this.Text41,
                    this.Text42,
                    this.Text43,
                    this.Text44,
                    this.Container2});
            // Text36 is the only Footer1 child without a registered sum.
            this.Footer1.Components.Clear();
            this.Footer1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.Text36,
                    this.Text38,
                    this.Text10,
                    this.Text26,
                    this.Text35,
                    this.Text37});
            // The order of this list sets the band layout: page footer, title, operation-type
            // header, CST header, data band, CST footer, operation-type footer, then Footer1. For
            // two operation types with two CSTs each, this yields operation header, CST header,
            // rows and CST totals twice, then operation totals, repeated for the second type, and
            // the Footer1 totals last.
            this.Page1.Components.Clear();
            this.Page1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.PageFooterBand1,
                    this.ReportTitleBand1,
                    this.GroupTipo_Operacao,
                    this.GroupCST,
                    this.DadosCST,
                    this.FooterCST,
                    this.FooterTipo_Operacao,
                    this.Footer1});
            // The dialog form's controls, including the DataInicial and DataFinal fields, make up
            // its whole child list.
            this.Form1.Components.Clear();
            this.Form1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.DataInicial,
                    this.DataFinal,
                    this.ButtonControl1,
                    this.ButtonControl2,
                    this.LabelControl3,
                    this.LabelControl4,
                    this.LabelControl5});
            // Page1 comes first and Form1 second; both are registered as report pages.
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                    this.Page1,
                    this.Form1});
            // The company source declares four string columns whose names match the four columns
            // selected in GetEmpresa_SqlCommand, though in a different order.
            this.Empresa.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODLOJA", "CODLOJA", "CODLOJA", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAOSOCIAL", "RAZAOSOCIAL", "RAZAOSOCIAL", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ", "CNPJ", "CNPJ", typeof(string))});
            // The data source is registered with the report only after its columns exist, so its
            // fields are known when bands bind to it.
            this.DataSources.Add(this.Empresa);
            // The operations source declares eighteen columns. CST appears both as a string and as
            // the integer CST_INT, and the PIS and COFINS rate, base and value fields together
            // with TOTAL_ITEM are decimals that feed the footer sums.
            this.Operações.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CST", "CST", "CST", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CFOP", "CFOP", "CFOP", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERCPIS", "PERCPIS", "PERCPIS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BASEPIS", "BASEPIS", "BASEPIS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VALORPIS", "VALORPIS", "VALORPIS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("PERCCOFINS", "PERCCOFINS", "PERCCOFINS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("BASECOFINS", "BASECOFINS", "BASECOFINS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("VALORCOFINS", "VALORCOFINS", "VALORCOFINS", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL_ITEM", "TOTAL_ITEM", "TOTAL_ITEM", typeof(decimal)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ID", "ID", "ID", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("CST_INT", "CST_INT", "CST_INT", typeof(int)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string)),
                    new Stimulsoft.Report.Dictionary.StiDataColumn("DESC_CST", "DESC_CST", "DESC_CST", typeof(string))});
            // Operações is registered after Empresa, giving the dictionary two data sources.
            this.DataSources.Add(this.Operações);
            // Adds the single SQL Server connection that both sources query, with integrated
            // security turned off in its connection string.
            this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "", "Data Source=reports-db.example;Initial Catalog=DBSOLUS;Integrated Security=False", false));
            // The Connecting handlers assign each source's SqlCommand just before it opens, so the
            // query text can be set at run time instead of being stored in the dictionary.
            this.Empresa.Connecting += new System.EventHandler(this.GetEmpresa_SqlCommand);
            this.Operações.Connecting += new System.EventHandler(this.GetOperações_SqlCommand);
        }
        
        /// <summary>
        /// Ignores sender and e and sets a fixed query with no WHERE clause, so the company source
        /// receives every row of EMPRESA; the query string must keep the four columns declared for
        /// Empresa.
        /// </summary>
        public void GetEmpresa_SqlCommand(object sender, System.EventArgs e)
        {
            this.Empresa.SqlCommand = "SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA FROM EMPRESA";
        }
    }
}
