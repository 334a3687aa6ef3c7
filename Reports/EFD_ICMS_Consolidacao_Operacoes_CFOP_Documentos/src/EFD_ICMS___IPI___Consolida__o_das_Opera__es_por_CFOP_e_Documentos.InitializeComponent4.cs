/*
 * Finishes building the report's object tree for three printed pages and one dialog form. Every
 * band and text gets the page it lands on and its direct container. Each page's and band's child
 * list is then rebuilt in a fixed order, and the Pages list is filled as Entrada_de_Nota,
 * Emissao_de_Nota, Cupom_Fiscal, Form1. After that it hooks render handlers on ten header bands
 * and on the report itself, lists 28 sum objects in AggregateFunctions, and defines and registers
 * four data sources. Last, it adds one SQL database and hooks a Connecting handler per source.
 * Every field it touches must already hold an object, or the first property set on it throws
 * NullReferenceException.
 */
namespace Reports
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.Runtime;
    using System.Windows.Forms;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;

    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos : Stimulsoft.Report.StiReport
    {
        #region StiReport Designer generated code - do not modify
        #region Components

        /// <summary>
        /// Sets both ends of each parent–child link by hand, so the tree stays consistent only if
        /// both sides agree. Each item is cast to StiComponent to set its Page and Parent. Page is
        /// always the top-level page the item sits on, and a page points at itself. Parent is the
        /// direct container. For example, Text7 gets Page Entrada_de_Nota but Parent
        /// GroupFooterBand5. Pages set Report to this in place of Parent. Later in the method, each
        /// container's Components list is rebuilt to name the same children.
        /// </summary>
        public void InitializeComponent4() 
		{
			((Stimulsoft.Report.Components.StiComponent)(this.DataBand2)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.DataBand2)).Parent = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand5)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand5)).Parent = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text7)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text7)).Parent = this.GroupFooterBand5;
			((Stimulsoft.Report.Components.StiComponent)(this.Text8)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text8)).Parent = this.GroupFooterBand5;
			((Stimulsoft.Report.Components.StiComponent)(this.Text11)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text11)).Parent = this.GroupFooterBand5;
			((Stimulsoft.Report.Components.StiComponent)(this.Text12)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text12)).Parent = this.GroupFooterBand5;
			((Stimulsoft.Report.Components.StiComponent)(this.Text102)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text102)).Parent = this.GroupFooterBand5;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand8)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand8)).Parent = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text36)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text36)).Parent = this.GroupFooterBand8;
			((Stimulsoft.Report.Components.StiComponent)(this.Text24)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text24)).Parent = this.GroupFooterBand8;
			((Stimulsoft.Report.Components.StiComponent)(this.Text96)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text96)).Parent = this.GroupFooterBand8;
			((Stimulsoft.Report.Components.StiComponent)(this.Text100)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text100)).Parent = this.GroupFooterBand8;
			((Stimulsoft.Report.Components.StiComponent)(this.Text103)).Page = this.Entrada_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text103)).Parent = this.GroupFooterBand8;
			((Stimulsoft.Report.Components.StiComponent)(this.Emissao_de_Nota)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Emissao_de_Nota)).Report = this;
			// Each printed page takes its watermark from a field of its own: here
			// Emissao_de_Nota_Watermark, and Cupom_Fiscal_Watermark further down. Container2 below
			// is parented to PageHeaderBand2 like the texts, so it is one of the header's children
			// and not a band of the page.
			this.Emissao_de_Nota.Watermark = this.Emissao_de_Nota_Watermark;
			((Stimulsoft.Report.Components.StiComponent)(this.PageHeaderBand2)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.PageHeaderBand2)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text6)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text6)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text13)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text13)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text18)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text18)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text25)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text25)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text32)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text32)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text33)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text33)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text34)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text34)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text35)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text35)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text37)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text37)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Container2)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Container2)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text38)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text38)).Parent = this.PageHeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.PageFooterBand1)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.PageFooterBand1)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text39)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text39)).Parent = this.PageFooterBand1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text40)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text40)).Parent = this.PageFooterBand1;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderCfop1)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderCfop1)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text44)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text44)).Parent = this.HeaderCfop1;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderNota1)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderNota1)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text41)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text41)).Parent = this.HeaderNota1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text42)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text42)).Parent = this.HeaderNota1;
			((Stimulsoft.Report.Components.StiComponent)(this.DadosItens1)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.DadosItens1)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text5)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text5)).Parent = this.DadosItens1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text45)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text45)).Parent = this.DadosItens1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text93)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text93)).Parent = this.DadosItens1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text94)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text94)).Parent = this.DadosItens1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text95)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text95)).Parent = this.DadosItens1;
			((Stimulsoft.Report.Components.StiComponent)(this.FooterNota1)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.FooterNota1)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.FooterCfop1)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.FooterCfop1)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text43)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text43)).Parent = this.FooterCfop1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text86)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text86)).Parent = this.FooterCfop1;
			((Stimulsoft.Report.Components.StiComponent)(this.Container5)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Container5)).Parent = this.FooterCfop1;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupHeaderBand3)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupHeaderBand3)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderBand2)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderBand2)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text46)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text46)).Parent = this.HeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text47)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text47)).Parent = this.HeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text48)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text48)).Parent = this.HeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text49)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text49)).Parent = this.HeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text50)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text50)).Parent = this.HeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text104)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text104)).Parent = this.HeaderBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupHeaderBand4)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupHeaderBand4)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.DataBand3)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.DataBand3)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand1)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand1)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text51)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text51)).Parent = this.GroupFooterBand1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text52)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text52)).Parent = this.GroupFooterBand1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text53)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text53)).Parent = this.GroupFooterBand1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text54)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text54)).Parent = this.GroupFooterBand1;
			((Stimulsoft.Report.Components.StiComponent)(this.Text106)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text106)).Parent = this.GroupFooterBand1;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand4)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand4)).Parent = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text55)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text55)).Parent = this.GroupFooterBand4;
			((Stimulsoft.Report.Components.StiComponent)(this.Text56)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text56)).Parent = this.GroupFooterBand4;
			((Stimulsoft.Report.Components.StiComponent)(this.Text107)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text107)).Parent = this.GroupFooterBand4;
			((Stimulsoft.Report.Components.StiComponent)(this.Text108)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text108)).Parent = this.GroupFooterBand4;
			((Stimulsoft.Report.Components.StiComponent)(this.Text109)).Page = this.Emissao_de_Nota;
			((Stimulsoft.Report.Components.StiComponent)(this.Text109)).Parent = this.GroupFooterBand4;
			((Stimulsoft.Report.Components.StiComponent)(this.Cupom_Fiscal)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Cupom_Fiscal)).Report = this;
			// Cupom_Fiscal repeats the band layout of the other two pages under its own numbers.
			// It has PageHeaderBand3 and PageFooterBand3, then HeaderCfop2, HeaderNota2,
			// DadosItens2, FooterNota2 and FooterCfop2. After those come HeaderBand3,
			// GroupHeaderBand9 and 10, DataBand5, and GroupFooterBand2 and 10. Unlike on the other
			// pages, the texts under the note level are parented to FooterNota2. HeaderNota2 and
			// DadosItens2 get no texts in this method.
			this.Cupom_Fiscal.Watermark = this.Cupom_Fiscal_Watermark;
			((Stimulsoft.Report.Components.StiComponent)(this.PageHeaderBand3)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.PageHeaderBand3)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text57)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text57)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text58)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text58)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text59)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text59)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text60)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text60)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text61)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text61)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text62)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text62)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text63)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text63)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text64)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text64)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text65)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text65)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Container3)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Container3)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text66)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text66)).Parent = this.PageHeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.PageFooterBand3)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.PageFooterBand3)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text67)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text67)).Parent = this.PageFooterBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text68)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text68)).Parent = this.PageFooterBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderCfop2)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderCfop2)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text72)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text72)).Parent = this.HeaderCfop2;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderNota2)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderNota2)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.DadosItens2)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.DadosItens2)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.FooterNota2)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.FooterNota2)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text69)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text69)).Parent = this.FooterNota2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text70)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text70)).Parent = this.FooterNota2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text73)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text73)).Parent = this.FooterNota2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text97)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text97)).Parent = this.FooterNota2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text98)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text98)).Parent = this.FooterNota2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text99)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text99)).Parent = this.FooterNota2;
			((Stimulsoft.Report.Components.StiComponent)(this.FooterCfop2)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.FooterCfop2)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text87)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text87)).Parent = this.FooterCfop2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text89)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text89)).Parent = this.FooterCfop2;
			((Stimulsoft.Report.Components.StiComponent)(this.Container6)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Container6)).Parent = this.FooterCfop2;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderBand3)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.HeaderBand3)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text74)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text74)).Parent = this.HeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text75)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text75)).Parent = this.HeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text76)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text76)).Parent = this.HeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text77)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text77)).Parent = this.HeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text78)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text78)).Parent = this.HeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.Text110)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text110)).Parent = this.HeaderBand3;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupHeaderBand9)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupHeaderBand9)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupHeaderBand10)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupHeaderBand10)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.DataBand5)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.DataBand5)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand2)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand2)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text79)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text79)).Parent = this.GroupFooterBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text80)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text80)).Parent = this.GroupFooterBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text81)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text81)).Parent = this.GroupFooterBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text82)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text82)).Parent = this.GroupFooterBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.Text114)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text114)).Parent = this.GroupFooterBand2;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand10)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupFooterBand10)).Parent = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text83)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text83)).Parent = this.GroupFooterBand10;
			((Stimulsoft.Report.Components.StiComponent)(this.Text84)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text84)).Parent = this.GroupFooterBand10;
			((Stimulsoft.Report.Components.StiComponent)(this.Text111)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text111)).Parent = this.GroupFooterBand10;
			((Stimulsoft.Report.Components.StiComponent)(this.Text112)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text112)).Parent = this.GroupFooterBand10;
			((Stimulsoft.Report.Components.StiComponent)(this.Text113)).Page = this.Cupom_Fiscal;
			((Stimulsoft.Report.Components.StiComponent)(this.Text113)).Parent = this.GroupFooterBand10;
			((Stimulsoft.Report.Components.StiComponent)(this.Form1)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.Form1)).Report = this;
			((Stimulsoft.Report.Components.StiComponent)(this.DataInicial)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.DataInicial)).Parent = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.DataFinal)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.DataFinal)).Parent = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.ButtonControl1)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.ButtonControl1)).Parent = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.ButtonControl2)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.ButtonControl2)).Parent = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.LabelControl3)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.LabelControl3)).Parent = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.LabelControl4)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.LabelControl4)).Parent = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.LabelControl5)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.LabelControl5)).Parent = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupBoxControl1)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.GroupBoxControl1)).Parent = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.chkEntrada)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.chkEntrada)).Parent = this.GroupBoxControl1;
			((Stimulsoft.Report.Components.StiComponent)(this.chkEmissao)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.chkEmissao)).Parent = this.GroupBoxControl1;
			((Stimulsoft.Report.Components.StiComponent)(this.chkCupons)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.chkCupons)).Parent = this.GroupBoxControl1;
			((Stimulsoft.Report.Components.StiComponent)(this.chkItens)).Page = this.Form1;
			((Stimulsoft.Report.Components.StiComponent)(this.chkItens)).Parent = this.GroupBoxControl1;
			// Render events are hooked on ten bands. On Entrada_de_Nota these are HeaderCfop,
			// GroupHeaderBand5 and GroupHeaderBand6. On Emissao_de_Nota they are HeaderCfop1,
			// GroupHeaderBand3 and GroupHeaderBand4. On Cupom_Fiscal they are HeaderCfop2,
			// HeaderNota2, GroupHeaderBand9 and GroupHeaderBand10. Each band gets a BeginRender
			// and an EndRender handler here and a Rendering handler below. Handler names are the
			// band name, a double underscore and the event name.
			this.HeaderCfop.BeginRender += new System.EventHandler(this.HeaderCfop__BeginRender);
			this.HeaderCfop.EndRender += new System.EventHandler(this.HeaderCfop__EndRender);
			// GroupHeaderBand6 is hooked before GroupHeaderBand5 although 5 comes first on the
			// page. Each band has its own invocation list, so the order of these lines across
			// bands does not change when each handler fires.
			this.GroupHeaderBand6.BeginRender += new System.EventHandler(this.GroupHeaderBand6__BeginRender);
			this.GroupHeaderBand6.EndRender += new System.EventHandler(this.GroupHeaderBand6__EndRender);
			this.GroupHeaderBand5.BeginRender += new System.EventHandler(this.GroupHeaderBand5__BeginRender);
			this.GroupHeaderBand5.EndRender += new System.EventHandler(this.GroupHeaderBand5__EndRender);
			// The Emissao_de_Nota bands follow, in the same Begin/End pairing as the three
			// Entrada_de_Nota bands above.
			this.HeaderCfop1.BeginRender += new System.EventHandler(this.HeaderCfop1__BeginRender);
			this.HeaderCfop1.EndRender += new System.EventHandler(this.HeaderCfop1__EndRender);
			this.GroupHeaderBand4.BeginRender += new System.EventHandler(this.GroupHeaderBand4__BeginRender);
			this.GroupHeaderBand4.EndRender += new System.EventHandler(this.GroupHeaderBand4__EndRender);
			this.GroupHeaderBand3.BeginRender += new System.EventHandler(this.GroupHeaderBand3__BeginRender);
			this.GroupHeaderBand3.EndRender += new System.EventHandler(this.GroupHeaderBand3__EndRender);
			// HeaderNota2 is the only note-level header given handlers. HeaderNota and HeaderNota1
			// on the other pages get none in this method.
			this.HeaderNota2.BeginRender += new System.EventHandler(this.HeaderNota2__BeginRender);
			this.HeaderNota2.EndRender += new System.EventHandler(this.HeaderNota2__EndRender);
			// HeaderCfop2 and GroupHeaderBand10 and 9 complete the Cupom_Fiscal set. Band 10 is
			// hooked before band 9, although the page lists 9 first.
			this.HeaderCfop2.BeginRender += new System.EventHandler(this.HeaderCfop2__BeginRender);
			this.HeaderCfop2.EndRender += new System.EventHandler(this.HeaderCfop2__EndRender);
			this.GroupHeaderBand10.BeginRender += new System.EventHandler(this.GroupHeaderBand10__BeginRender);
			this.GroupHeaderBand10.EndRender += new System.EventHandler(this.GroupHeaderBand10__EndRender);
			this.GroupHeaderBand9.BeginRender += new System.EventHandler(this.GroupHeaderBand9__BeginRender);
			this.GroupHeaderBand9.EndRender += new System.EventHandler(this.GroupHeaderBand9__EndRender);
			// The Rendering handlers go to the same ten bands in the same order. For one band,
			// BeginRender, Rendering and EndRender are separate events, so adding Rendering after
			// the pairs does not change which handler answers which event.
			this.HeaderCfop.Rendering += new System.EventHandler(this.HeaderCfop__Rendering);
			this.GroupHeaderBand6.Rendering += new System.EventHandler(this.GroupHeaderBand6__Rendering);
			this.GroupHeaderBand5.Rendering += new System.EventHandler(this.GroupHeaderBand5__Rendering);
			this.HeaderCfop1.Rendering += new System.EventHandler(this.HeaderCfop1__Rendering);
			this.GroupHeaderBand4.Rendering += new System.EventHandler(this.GroupHeaderBand4__Rendering);
			this.GroupHeaderBand3.Rendering += new System.EventHandler(this.GroupHeaderBand3__Rendering);
			this.HeaderNota2.Rendering += new System.EventHandler(this.HeaderNota2__Rendering);
			this.HeaderCfop2.Rendering += new System.EventHandler(this.HeaderCfop2__Rendering);
			this.GroupHeaderBand10.Rendering += new System.EventHandler(this.GroupHeaderBand10__Rendering);
			this.GroupHeaderBand9.Rendering += new System.EventHandler(this.GroupHeaderBand9__Rendering);
			// This handler is attached to the report object, not to a band. It fires when
			// rendering of the report as a whole ends, not once per band instance.
			this.EndRender += new System.EventHandler(this.EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_DocumentosWordsToEnd__EndRender);
			// Replaces the aggregate list with a new array of exactly 28 sum objects, grouped by
			// page. The first nine belong to Entrada_de_Nota: Text85 in FooterCfop, then four
			// texts each from GroupFooterBand5 and GroupFooterBand8. The next nine belong to
			// Emissao_de_Nota: Text43 in FooterCfop1, then four each from GroupFooterBand1 and
			// GroupFooterBand4. The last ten belong to Cupom_Fiscal: Text73 in FooterNota2, Text87
			// in FooterCfop2, then four each from GroupFooterBand2 and GroupFooterBand10.
			this.AggregateFunctions = new System.Object[] {
        ((System.Object)(this.Text85_Sum)),
        ((System.Object)(this.Text8_Sum)),
        ((System.Object)(this.Text11_Sum)),
        ((System.Object)(this.Text12_Sum)),
        ((System.Object)(this.Text102_Sum)),
        ((System.Object)(this.Text36_Sum)),
        ((System.Object)(this.Text96_Sum)),
        ((System.Object)(this.Text100_Sum)),
        ((System.Object)(this.Text103_Sum)),
        ((System.Object)(this.Text43_Sum)),
        ((System.Object)(this.Text52_Sum)),
        ((System.Object)(this.Text53_Sum)),
        ((System.Object)(this.Text54_Sum)),
        ((System.Object)(this.Text106_Sum)),
        ((System.Object)(this.Text55_Sum)),
        ((System.Object)(this.Text107_Sum)),
        ((System.Object)(this.Text108_Sum)),
        ((System.Object)(this.Text109_Sum)),
        ((System.Object)(this.Text73_Sum)),
        ((System.Object)(this.Text87_Sum)),
        ((System.Object)(this.Text80_Sum)),
        ((System.Object)(this.Text81_Sum)),
        ((System.Object)(this.Text82_Sum)),
        ((System.Object)(this.Text114_Sum)),
        ((System.Object)(this.Text83_Sum)),
        ((System.Object)(this.Text111_Sum)),
        ((System.Object)(this.Text112_Sum)),
        ((System.Object)(this.Text113_Sum))};
			// Each child list is cleared before AddRange, so running this method again leaves one
			// copy of each component rather than appending a second.
			this.PageHeaderBand1.Components.Clear();
			// The page header of Entrada_de_Nota gets 11 children: nine texts, Container1, then
			// Text4. Parent links and these lists describe the same tree from both ends and are
			// set separately. Moving a component between bands therefore needs both its Parent
			// line and its entry here changed.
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
			// Entrada_de_Nota's page footer is cleared and refilled like the header above.
			this.PageFooterBand2.Components.Clear();
			// Two texts, the same two-text shape as PageFooterBand1 and PageFooterBand3 on the
			// other pages.
			this.PageFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text30,
            this.Text31});
			// HeaderCfop, the CFOP-level header of Entrada_de_Nota, is reset before its single
			// child is added.
			this.HeaderCfop.Components.Clear();
			// One text only, matching HeaderCfop1 with Text44 and HeaderCfop2 with Text72.
			this.HeaderCfop.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text1});
			// HeaderNota gets children here, although it has no render handlers hooked above.
			this.HeaderNota.Components.Clear();
			// Two texts, paired with HeaderNota1's Text41 and Text42 on Emissao_de_Nota.
			this.HeaderNota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text2,
            this.Text3});
			// The item band of Entrada_de_Nota is rebuilt with its five texts.
			this.DadosItens.Components.Clear();
			// None of these five item texts has a sum object in AggregateFunctions. The totals are
			// kept on the footer texts instead.
			this.DadosItens.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text9,
            this.Text88,
            this.Text90,
            this.Text91,
            this.Text92});
			// FooterCfop closes the CFOP level on Entrada_de_Nota.
			this.FooterCfop.Components.Clear();
			// Of these three, only Text85 has a sum object, Text85_Sum. Container4 sits beside the
			// texts as a direct child of the band.
			this.FooterCfop.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text85,
            this.Text71,
            this.Container4});
			// HeaderBand1 is the plain header band of Entrada_de_Nota, separate from the CFOP and
			// note headers.
			this.HeaderBand1.Components.Clear();
			// Six texts, the same count as HeaderBand2 and HeaderBand3 on the other two pages.
			this.HeaderBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text10,
            this.Text19,
            this.Text20,
            this.Text21,
            this.Text22,
            this.Text101});
			// GroupFooterBand5 is the first of the two group footers after DataBand2.
			this.GroupFooterBand5.Components.Clear();
			// Text8, Text11, Text12 and Text102 have sum objects. Text7, listed first, does not.
			this.GroupFooterBand5.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text7,
            this.Text8,
            this.Text11,
            this.Text12,
            this.Text102});
			// GroupFooterBand8 is the second group footer after DataBand2.
			this.GroupFooterBand8.Components.Clear();
			// Text36, Text96, Text100 and Text103 have sum objects. Text24, listed second here,
			// does not.
			this.GroupFooterBand8.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text36,
            this.Text24,
            this.Text96,
            this.Text100,
            this.Text103});
			// The page's own list holds bands only; texts reach the page through the bands filled
			// above.
			this.Entrada_de_Nota.Components.Clear();
			// Entrada_de_Nota gets 13 bands. GroupHeaderBand5 and GroupHeaderBand6 sit just before
			// DataBand2, and GroupFooterBand5 and GroupFooterBand8 just after it. Stimulsoft pairs
			// group headers and footers with a data band by their position around it in this list,
			// so that order has to be kept when bands are added or moved.
			this.Entrada_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand1,
            this.PageFooterBand2,
            this.HeaderCfop,
            this.HeaderNota,
            this.DadosItens,
            this.FooterNota,
            this.FooterCfop,
            this.HeaderBand1,
            this.GroupHeaderBand5,
            this.GroupHeaderBand6,
            this.DataBand2,
            this.GroupFooterBand5,
            this.GroupFooterBand8});
			// Emissao_de_Nota's page header is rebuilt on the same pattern as PageHeaderBand1.
			this.PageHeaderBand2.Components.Clear();
			// Nine texts, Container2, then Text38, mirroring the 11-item header of
			// Entrada_de_Nota.
			this.PageHeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text6,
            this.Text13,
            this.Text18,
            this.Text25,
            this.Text32,
            this.Text33,
            this.Text34,
            this.Text35,
            this.Text37,
            this.Container2,
            this.Text38});
			// Emissao_de_Nota's page footer.
			this.PageFooterBand1.Components.Clear();
			// Text39 and Text40, the counterpart of Text30 and Text31.
			this.PageFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text39,
            this.Text40});
			// CFOP header of Emissao_de_Nota.
			this.HeaderCfop1.Components.Clear();
			// Single text, as on the other pages.
			this.HeaderCfop1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text44});
			// HeaderNota1 gets its two texts. Like HeaderNota, it has no render handlers.
			this.HeaderNota1.Components.Clear();
			// Counterparts of Text2 and Text3 on Entrada_de_Nota.
			this.HeaderNota1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text41,
            this.Text42});
			// Item band of Emissao_de_Nota.
			this.DadosItens1.Components.Clear();
			// Text5 is an item text on this page despite its low number. Component numbers do not
			// follow page order, so look a text up by its Parent, not by its number.
			this.DadosItens1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text5,
            this.Text45,
            this.Text93,
            this.Text94,
            this.Text95});
			// CFOP footer of Emissao_de_Nota.
			this.FooterCfop1.Components.Clear();
			// Text43 is the summed text, with Text43_Sum. Text86 and Container5 have no aggregate.
			this.FooterCfop1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text43,
            this.Text86,
            this.Container5});
			// Plain header band of Emissao_de_Nota.
			this.HeaderBand2.Components.Clear();
			// Text46 to Text50 plus Text104: six texts, as in HeaderBand1.
			this.HeaderBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text46,
            this.Text47,
            this.Text48,
            this.Text49,
            this.Text50,
            this.Text104});
			// First group footer of Emissao_de_Nota.
			this.GroupFooterBand1.Components.Clear();
			// Text52, Text53, Text54 and Text106 are summed. Text51, listed first, is not.
			this.GroupFooterBand1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text51,
            this.Text52,
            this.Text53,
            this.Text54,
            this.Text106});
			// Second group footer of Emissao_de_Nota.
			this.GroupFooterBand4.Components.Clear();
			// Text55, Text107, Text108 and Text109 are summed. Text56, listed second, is not.
			this.GroupFooterBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text55,
            this.Text56,
            this.Text107,
            this.Text108,
            this.Text109});
			// Emissao_de_Nota's band list is reset before its 13 bands are added.
			this.Emissao_de_Nota.Components.Clear();
			// Same 13-band set as Entrada_de_Nota. Here GroupHeaderBand3 is listed before
			// HeaderBand2, whereas the other two pages put their HeaderBand ahead of both group
			// headers. The two group footers again follow DataBand3.
			this.Emissao_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand2,
            this.PageFooterBand1,
            this.HeaderCfop1,
            this.HeaderNota1,
            this.DadosItens1,
            this.FooterNota1,
            this.FooterCfop1,
            this.GroupHeaderBand3,
            this.HeaderBand2,
            this.GroupHeaderBand4,
            this.DataBand3,
            this.GroupFooterBand1,
            this.GroupFooterBand4});
			// Cupom_Fiscal's page header is rebuilt on the same pattern.
			this.PageHeaderBand3.Components.Clear();
			// Nine texts, Container3, then Text66: the third copy of the 11-item page header.
			this.PageHeaderBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text57,
            this.Text58,
            this.Text59,
            this.Text60,
            this.Text61,
            this.Text62,
            this.Text63,
            this.Text64,
            this.Text65,
            this.Container3,
            this.Text66});
			// Cupom_Fiscal's page footer.
			this.PageFooterBand3.Components.Clear();
			// Text67 and Text68, the two-text footer again.
			this.PageFooterBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text67,
            this.Text68});
			// CFOP header of Cupom_Fiscal.
			this.HeaderCfop2.Components.Clear();
			// Single text, Text72.
			this.HeaderCfop2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text72});
			// FooterNota2 is the only note footer that gets children in this method. FooterNota
			// and FooterNota1 are left as they are.
			this.FooterNota2.Components.Clear();
			// Six texts, of which only Text73 has a sum object.
			this.FooterNota2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text69,
            this.Text70,
            this.Text73,
            this.Text97,
            this.Text98,
            this.Text99});
			// CFOP footer of Cupom_Fiscal.
			this.FooterCfop2.Components.Clear();
			// Text87 is summed through Text87_Sum. Text89 and Container6 are not.
			this.FooterCfop2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text87,
            this.Text89,
            this.Container6});
			// Plain header band of Cupom_Fiscal.
			this.HeaderBand3.Components.Clear();
			// Text74 to Text78 plus Text110: six texts.
			this.HeaderBand3.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text74,
            this.Text75,
            this.Text76,
            this.Text77,
            this.Text78,
            this.Text110});
			// First group footer of Cupom_Fiscal.
			this.GroupFooterBand2.Components.Clear();
			// Text80, Text81, Text82 and Text114 are summed. Text79, listed first, is not.
			this.GroupFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text79,
            this.Text80,
            this.Text81,
            this.Text82,
            this.Text114});
			// Second group footer of Cupom_Fiscal.
			this.GroupFooterBand10.Components.Clear();
			// Text83, Text111, Text112 and Text113 are summed. Text84, listed second, is not.
			this.GroupFooterBand10.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text83,
            this.Text84,
            this.Text111,
            this.Text112,
            this.Text113});
			// Cupom_Fiscal's band list is reset before its 13 bands are added.
			this.Cupom_Fiscal.Components.Clear();
			// Bands come in the Entrada_de_Nota order: HeaderBand3 first, then GroupHeaderBand9
			// and GroupHeaderBand10 before DataBand5, then GroupFooterBand2 and GroupFooterBand10
			// after it.
			this.Cupom_Fiscal.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand3,
            this.PageFooterBand3,
            this.HeaderCfop2,
            this.HeaderNota2,
            this.DadosItens2,
            this.FooterNota2,
            this.FooterCfop2,
            this.HeaderBand3,
            this.GroupHeaderBand9,
            this.GroupHeaderBand10,
            this.DataBand5,
            this.GroupFooterBand2,
            this.GroupFooterBand10});
			// The check boxes are children of the group box, not of Form1, matching the Parent
			// links set earlier.
			this.GroupBoxControl1.Components.Clear();
			// Four check boxes: chkEntrada, chkEmissao, chkCupons and chkItens.
			this.GroupBoxControl1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.chkEntrada,
            this.chkEmissao,
            this.chkCupons,
            this.chkItens});
			// Form1's own list leaves the check boxes out; they are reached only through
			// GroupBoxControl1.
			this.Form1.Components.Clear();
			// Eight controls: DataInicial, DataFinal, two buttons, three labels and the group box.
			this.Form1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.DataInicial,
            this.DataFinal,
            this.ButtonControl1,
            this.ButtonControl2,
            this.LabelControl3,
            this.LabelControl4,
            this.LabelControl5,
            this.GroupBoxControl1});
			// The page list is cleared so a repeat call leaves four pages, not eight.
			this.Pages.Clear();
			// Array order is page order: the three printed pages, then Form1. Form1 fits in a
			// StiPage array, so it is a StiPage type like the other three.
			this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
            this.Entrada_de_Nota,
            this.Emissao_de_Nota,
            this.Cupom_Fiscal,
            this.Form1});
			// Seventeen columns. Each passes the same string for all three names, plus its CLR
			// type. Here CODCFOP is int, while NFFATITEM and VDAPDVITEM declare it as string. An
			// expression that compares CFOP across sources therefore has to convert one side.
			this.NFENTRADAITEM.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("IDENF", "IDENF", "IDENF", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRNF", "DESCRNF", "DESCRNF", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODCFOP", "CODCFOP", "CODCFOP", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CIDADE", "CIDADE", "CIDADE", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ESTADO", "ESTADO", "ESTADO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TOTNOTA", "TOTNOTA", "TOTNOTA", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("SITTRIB", "SITTRIB", "SITTRIB", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL", "TOTAL", "TOTAL", typeof(decimal))});
			// The source is added to the dictionary only after its column list is filled.
			this.DataSources.Add(this.NFENTRADAITEM);
			// Four string columns, CODLOJA among them. FANTASIA also appears in NFENTRADAITEM and
			// NFFATITEM under the same name.
			this.Empresa.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODLOJA", "CODLOJA", "CODLOJA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAOSOCIAL", "RAZAOSOCIAL", "RAZAOSOCIAL", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ", "CNPJ", "CNPJ", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string))});
			// Empresa is registered second, after NFENTRADAITEM.
			this.DataSources.Add(this.Empresa);
			// Seventeen columns, like NFENTRADAITEM but with several different names: TIPOES for
			// TIPO_OPERACAO, TOTVLRNOTA for TOTNOTA, DESCRICAO for DESCRNF, and IDNFFAT as the id.
			// Expressions moved between pages need these names swapped.
			this.NFFATITEM.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("IDNFFAT", "IDNFFAT", "IDNFFAT", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TIPOES", "TIPOES", "TIPOES", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODCFOP", "CODCFOP", "CODCFOP", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL", "TOTAL", "TOTAL", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TOTVLRNOTA", "TOTVLRNOTA", "TOTVLRNOTA", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CIDADE", "CIDADE", "CIDADE", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ESTADO", "ESTADO", "ESTADO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("SITTRIB", "SITTRIB", "SITTRIB", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VL_OPR", "VL_OPR", "VL_OPR", typeof(decimal))});
			// NFFATITEM is registered third.
			this.DataSources.Add(this.NFFATITEM);
			// Eleven columns: no note code, FANTASIA, CIDADE or ESTADO. The operation value is
			// spelled VLR_OPR here, while the other two item sources use VL_OPR.
			this.VDAPDVITEM.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODCFOP", "CODCFOP", "CODCFOP", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL", "TOTAL", "TOTAL", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORICMS", "VALORICMS", "VALORICMS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("SITTRIB", "SITTRIB", "SITTRIB", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VLR_OPR", "VLR_OPR", "VLR_OPR", typeof(decimal))});
			// Last of the four sources. Registration order is NFENTRADAITEM, Empresa, NFFATITEM,
			// VDAPDVITEM.
			this.DataSources.Add(this.VDAPDVITEM);
			// Adds a single SQL database entry to the dictionary. Its connection string is fixed
			// in code, so running against another server means changing that string here.
			this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", "Data Source=(local);Initial Catalog=DbBeldelin_cerveja2;Integrated Security=False", false));
			// Each source raises Connecting when it connects. The handler hooked here runs then,
			// so anything it prepares is in place before that source reads data.
			this.NFENTRADAITEM.Connecting += new System.EventHandler(this.GetNFENTRADAITEM_SqlCommand);
			// The Empresa handler follows the same Get..._SqlCommand naming.
			this.Empresa.Connecting += new System.EventHandler(this.GetEmpresa_SqlCommand);
			// The NFFATITEM handler.
			this.NFFATITEM.Connecting += new System.EventHandler(this.GetNFFATITEM_SqlCommand);
			// The VDAPDVITEM handler is the last of the four Connecting hooks.
			this.VDAPDVITEM.Connecting += new System.EventHandler(this.GetVDAPDVITEM_SqlCommand);
		}
		#endregion
		#endregion
    }
}
