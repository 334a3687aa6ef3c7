/*
 * Report event handlers that accumulate group totals from the Operacoes data source and fill in
 * one text box once rendering ends. The three group header handlers each feed the current row's
 * item total, ICMS base, PIS, ICMS and COFINS values into five sum boxes of their group.
 */
namespace Reports
{
    using System;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Dictionary;
    
    /// <summary>
    /// Relatorio feito para consolidar operacoes recebido da EFD
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota : Stimulsoft.Report.StiReport
    {
        public void GroupHeaderBand2__Rendering(object sender, System.EventArgs e)
        {
            // The text boxes pair with fields by position: 43 takes item total, 44 ICMS base, 45
            // PIS, 46 ICMS and 47 COFINS, so reordering these calls swaps the totals.
            this.Text43_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            this.Text44_Sum.CalcItem(Operacoes.BASEICMS);
            this.Text45_Sum.CalcItem(Operacoes.VALORPIS);
            this.Text46_Sum.CalcItem(Operacoes.VALORICMS);
            this.Text47_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        
        public void GroupHeaderBand5__Rendering(object sender, System.EventArgs e)
        {
            // These are the same five fields in the same order as the other group handlers, here
            // for sum boxes 130 to 134.
            this.Text130_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            this.Text131_Sum.CalcItem(Operacoes.BASEICMS);
            this.Text132_Sum.CalcItem(Operacoes.VALORPIS);
            this.Text133_Sum.CalcItem(Operacoes.VALORICMS);
            this.Text134_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        
        public void GroupHeaderBand1__Rendering(object sender, System.EventArgs e)
        {
            // Boxes 8 to 12 follow that same field order.
            this.Text8_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            this.Text9_Sum.CalcItem(Operacoes.BASEICMS);
            this.Text10_Sum.CalcItem(Operacoes.VALORPIS);
            this.Text11_Sum.CalcItem(Operacoes.VALORICMS);
            this.Text12_Sum.CalcItem(Operacoes.VALORCOFINS);
        }

        public void EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_AlíquotaWordsToEnd__EndRender(object sender, System.EventArgs e)
        {
            // Binds Text105 to the Text105_GetValue_End delegate in the EndRender handler.
            this.Text105.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text105_GetValue_End));
        }
    }
}
