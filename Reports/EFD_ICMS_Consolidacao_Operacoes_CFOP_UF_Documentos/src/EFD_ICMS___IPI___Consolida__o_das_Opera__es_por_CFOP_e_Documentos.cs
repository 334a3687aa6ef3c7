/*
 * Computes per-group running totals for a Stimulsoft report and shows them in the group headers,
 * summing item rows from the NFENTRADAITEM and NFFATITEM sources. For each group header,
 * BeginRender clears the accumulators and their texts, Rendering adds the current row's VALORICMS,
 * BASEICMS, TOTAL or VL_OPR value, and EndRender gives each text a delegate that supplies its
 * final value. The accumulators are fields shared by these three handlers. They only give correct
 * per-group totals if the handlers run in that order once per group.
 */
namespace Reports
{
    using System;
    using System.Windows.Forms;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;
    
    
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Starts a new group: Init restarts each running total, so a group of rows with VALORICMS
        /// 10, 20 and 5 yields 35 and not 35 plus the previous group's sum. Blanking TextValue
        /// keeps the previous group's figure from appearing before this group's total is assigned.
        /// </summary>
        public void GroupHeaderBand1__BeginRender(object sender, System.EventArgs e)
        {
            Text132_Sum.Init();
			Text132.TextValue = "";
			Text134_Sum.Init();
			Text134.TextValue = "";
			Text135_Sum.Init();
			Text135.TextValue = "";
			Text136_Sum.Init();
			Text136.TextValue = "";
        }
        
        public void GroupHeaderBand1__EndRender(object sender, System.EventArgs e)
        {
            // The header is laid out before its rows are summed, so each text gets a StiGetValue
            // delegate rather than a value. The delegate is evaluated later, once the group's
            // accumulated total is known.
            Text132.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text132_GetValue_End));
			Text134.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text134_GetValue_End));
			Text135.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text135_GetValue_End));
			Text136.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text136_GetValue_End));
        }
        
        /// <summary>
        /// Uses the same reset-then-deferred-value pattern as GroupHeaderBand1, but with a single
        /// accumulator, Text43_Sum.
        /// </summary>
        public void HeaderCfop1__BeginRender(object sender, System.EventArgs e)
        {
            Text43_Sum.Init();
			Text43.TextValue = "";
        }
        
        public void HeaderCfop1__EndRender(object sender, System.EventArgs e)
        {
            Text43.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text43_GetValue_End));
        }
        
        /// <summary>
        /// Resets four NFFATITEM totals. The text-to-field mapping differs from GroupHeaderBand1:
        /// Text52 holds TOTAL and Text54 holds VALORICMS, as set in GroupHeaderBand9__Rendering.
        /// </summary>
        public void GroupHeaderBand9__BeginRender(object sender, System.EventArgs e)
        {
            Text52_Sum.Init();
			Text52.TextValue = "";
			Text53_Sum.Init();
			Text53.TextValue = "";
			Text54_Sum.Init();
			Text54.TextValue = "";
			Text106_Sum.Init();
			Text106.TextValue = "";
        }
        
        /// <summary>
        /// Must run after the group's rows, so the deferred values read completed sums.
        /// </summary>
        public void GroupHeaderBand9__EndRender(object sender, System.EventArgs e)
        {
            Text52.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text52_GetValue_End));
			Text53.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text53_GetValue_End));
			Text54.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text54_GetValue_End));
			Text106.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text106_GetValue_End));
        }
        
        /// <summary>
        /// Resets the accumulators filled in GroupHeaderBand3__Rendering. The fields follow the
        /// same order as GroupHeaderBand1: VALORICMS, BASEICMS, TOTAL, VL_OPR.
        /// </summary>
        public void GroupHeaderBand3__BeginRender(object sender, System.EventArgs e)
        {
            Text103_Sum.Init();
			Text103.TextValue = "";
			Text107_Sum.Init();
			Text107.TextValue = "";
			Text108_Sum.Init();
			Text108.TextValue = "";
			Text109_Sum.Init();
			Text109.TextValue = "";
        }
        
        public void GroupHeaderBand3__EndRender(object sender, System.EventArgs e)
        {
            Text103.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text103_GetValue_End));
			Text107.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text107_GetValue_End));
			Text108.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text108_GetValue_End));
			Text109.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text109_GetValue_End));
        }
        
        /// <summary>
        /// Resets the totals for GroupHeaderBand8, whose field order matches GroupHeaderBand9:
        /// TOTAL, BASEICMS, VALORICMS, VL_OPR.
        /// </summary>
        public void GroupHeaderBand8__BeginRender(object sender, System.EventArgs e)
        {
            Text82_Sum.Init();
			Text82.TextValue = "";
			Text83_Sum.Init();
			Text83.TextValue = "";
			Text84_Sum.Init();
			Text84.TextValue = "";
			Text87_Sum.Init();
			Text87.TextValue = "";
        }
        
        public void GroupHeaderBand8__EndRender(object sender, System.EventArgs e)
        {
            Text82.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text82_GetValue_End));
			Text83.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text83_GetValue_End));
			Text84.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text84_GetValue_End));
			Text87.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text87_GetValue_End));
        }
        
        /// <summary>
        /// Resets the totals for GroupHeaderBand10, which sums VALORICMS, BASEICMS, TOTAL and
        /// VL_OPR into Text89, Text97, Text98 and Text99.
        /// </summary>
        public void GroupHeaderBand10__BeginRender(object sender, System.EventArgs e)
        {
            Text89_Sum.Init();
			Text89.TextValue = "";
			Text97_Sum.Init();
			Text97.TextValue = "";
			Text98_Sum.Init();
			Text98.TextValue = "";
			Text99_Sum.Init();
			Text99.TextValue = "";
        }
        
        public void GroupHeaderBand10__EndRender(object sender, System.EventArgs e)
        {
            Text89.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text89_GetValue_End));
			Text97.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text97_GetValue_End));
			Text98.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text98_GetValue_End));
			Text99.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text99_GetValue_End));
        }
        
        /// <summary>
        /// Resets the totals for GroupHeaderBand7. If one of these Init calls is dropped, that text
        /// keeps adding across groups and shows a cumulative figure.
        /// </summary>
        public void GroupHeaderBand7__BeginRender(object sender, System.EventArgs e)
        {
            Text110_Sum.Init();
			Text110.TextValue = "";
			Text112_Sum.Init();
			Text112.TextValue = "";
			Text113_Sum.Init();
			Text113.TextValue = "";
			Text114_Sum.Init();
			Text114.TextValue = "";
        }
        
        public void GroupHeaderBand7__EndRender(object sender, System.EventArgs e)
        {
            Text110.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text110_GetValue_End));
			Text112.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text112_GetValue_End));
			Text113.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text113_GetValue_End));
			Text114.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text114_GetValue_End));
        }
        
        /// <summary>
        /// Runs once per data row while the band renders, adding the row's NFENTRADAITEM.VALORICMS
        /// to Text85_Sum.
        /// </summary>
        public void HeaderCfop__Rendering(object sender, System.EventArgs e)
        {
            Text85_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
        }
        
        /// <summary>
        /// Adds four NFENTRADAITEM fields per row. Because the mapping changes between bands, check
        /// the field against each text here, not by the text's number.
        /// </summary>
        public void GroupHeaderBand6__Rendering(object sender, System.EventArgs e)
        {
            Text8_Sum.CalcItem(NFENTRADAITEM.TOTAL);
			Text11_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
			Text12_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
			Text102_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }
        
        /// <summary>
        /// Adds the current NFENTRADAITEM row into the GroupHeaderBand5 totals, so that after rows
        /// with TOTAL 100 and 50, Text130_Sum holds 150.
        /// </summary>
        public void GroupHeaderBand5__Rendering(object sender, System.EventArgs e)
        {
            Text127_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
			Text129_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
			Text130_Sum.CalcItem(NFENTRADAITEM.TOTAL);
			Text131_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }
        
        /// <summary>
        /// Accumulates NFENTRADAITEM TOTAL, BASEICMS, VALORICMS and VL_OPR for GroupHeaderBand2, in
        /// the same order as GroupHeaderBand6.
        /// </summary>
        public void GroupHeaderBand2__Rendering(object sender, System.EventArgs e)
        {
            Text58_Sum.CalcItem(NFENTRADAITEM.TOTAL);
			Text59_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
			Text60_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
			Text61_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }
        
        public void GroupHeaderBand12__Rendering(object sender, System.EventArgs e)
        {
            Text122_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
			Text124_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
			Text125_Sum.CalcItem(NFENTRADAITEM.TOTAL);
			Text126_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }
        
        /// <summary>
        /// Feeds the accumulators that GroupHeaderBand1__BeginRender resets and
        /// GroupHeaderBand1__EndRender reads. The three handlers must use the same Text132–Text136
        /// set.
        /// </summary>
        public void GroupHeaderBand1__Rendering(object sender, System.EventArgs e)
        {
            Text132_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
			Text134_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
			Text135_Sum.CalcItem(NFENTRADAITEM.TOTAL);
			Text136_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }
        
        /// <summary>
        /// Adds NFFATITEM.VALORICMS per row into Text43_Sum, which HeaderCfop1 resets and displays.
        /// </summary>
        public void HeaderCfop1__Rendering(object sender, System.EventArgs e)
        {
            Text43_Sum.CalcItem(NFFATITEM.VALORICMS);
        }
        
        /// <summary>
        /// Sums NFFATITEM rows for GroupHeaderBand9. Text106 collects VL_OPR, matching the set
        /// reset in GroupHeaderBand9__BeginRender.
        /// </summary>
        public void GroupHeaderBand9__Rendering(object sender, System.EventArgs e)
        {
            Text52_Sum.CalcItem(NFFATITEM.TOTAL);
			Text53_Sum.CalcItem(NFFATITEM.BASEICMS);
			Text54_Sum.CalcItem(NFFATITEM.VALORICMS);
			Text106_Sum.CalcItem(NFFATITEM.VL_OPR);
        }
        
        /// <summary>
        /// Adds NFFATITEM fields to GroupHeaderBand3's totals. Each call adds one row, so a row
        /// rendered twice would be counted twice.
        /// </summary>
        public void GroupHeaderBand3__Rendering(object sender, System.EventArgs e)
        {
            Text103_Sum.CalcItem(NFFATITEM.VALORICMS);
			Text107_Sum.CalcItem(NFFATITEM.BASEICMS);
			Text108_Sum.CalcItem(NFFATITEM.TOTAL);
			Text109_Sum.CalcItem(NFFATITEM.VL_OPR);
        }
        
        /// <summary>
        /// Accumulates NFFATITEM TOTAL, BASEICMS, VALORICMS and VL_OPR for GroupHeaderBand8.
        /// </summary>
        public void GroupHeaderBand8__Rendering(object sender, System.EventArgs e)
        {
            Text82_Sum.CalcItem(NFFATITEM.TOTAL);
			Text83_Sum.CalcItem(NFFATITEM.BASEICMS);
			Text84_Sum.CalcItem(NFFATITEM.VALORICMS);
			Text87_Sum.CalcItem(NFFATITEM.VL_OPR);
        }
        
        /// <summary>
        /// Adds NFFATITEM VALORICMS, BASEICMS, TOTAL and VL_OPR for GroupHeaderBand10.
        /// </summary>
        public void GroupHeaderBand10__Rendering(object sender, System.EventArgs e)
        {
            Text89_Sum.CalcItem(NFFATITEM.VALORICMS);
			Text97_Sum.CalcItem(NFFATITEM.BASEICMS);
			Text98_Sum.CalcItem(NFFATITEM.TOTAL);
			Text99_Sum.CalcItem(NFFATITEM.VL_OPR);
        }
        
        /// <summary>
        /// Accumulates the totals that GroupHeaderBand7__EndRender exposes through Text110–Text114.
        /// </summary>
        public void GroupHeaderBand7__Rendering(object sender, System.EventArgs e)
        {
            Text110_Sum.CalcItem(NFFATITEM.VALORICMS);
			Text112_Sum.CalcItem(NFFATITEM.BASEICMS);
			Text113_Sum.CalcItem(NFFATITEM.TOTAL);
			Text114_Sum.CalcItem(NFFATITEM.VL_OPR);
        }
        
        /// <summary>
        /// At the end of rendering the WordsToEnd component, Text30 and Text39 get deferred value
        /// delegates, so their values are computed only when the texts are output.
        /// </summary>
        public void EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__UF_e_DocumentosWordsToEnd__EndRender(object sender, System.EventArgs e)
        {
            Text30.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text30_GetValue_End));
			Text39.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text39_GetValue_End));
        }
    }
}
