/*
 * Accumulates running totals for an EFD-Contribuições operations report and fills in deferred text
 * once rendering ends. Four group-header rendering handlers each feed the current Operacoes row's
 * item total, PIS base and value, and COFINS base and value into five sum aggregates that belong
 * to text components. The aggregates keep their state between calls, so each total grows by one
 * row's values per call. A final end-render handler binds five text components to their
 * end-of-report value getters, so their text is produced from the completed report.
 */
using System;
using System.Collections.Generic;
using Stimulsoft.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.TextFormats;
namespace Reports
{
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Casts each text component's Sum field to StiAggregateFunctionService and calls CalcItem
        /// with one Operacoes column, so Text136 through Text140 receive TOTAL_ITEM, BASEPIS,
        /// VALORPIS, BASECOFINS and VALORCOFINS for the current row.
        /// </summary>
        public void GroupHeaderBand1__Rendering(object sender, System.EventArgs e)
        {
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text136_Sum)).CalcItem(this.Operacoes.TOTAL_ITEM);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text137_Sum)).CalcItem(this.Operacoes.BASEPIS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text138_Sum)).CalcItem(this.Operacoes.VALORPIS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text139_Sum)).CalcItem(this.Operacoes.BASECOFINS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text140_Sum)).CalcItem(this.Operacoes.VALORCOFINS);
        }

        /// <summary>
        /// Feeds the same five columns into Text151 to Text156, but here Text155 receives
        /// VALORCOFINS and Text156 receives BASECOFINS, so the COFINS base and value pairing runs
        /// the other way from the neighbouring handlers.
        /// </summary>
        public void GroupHeaderBand22__Rendering(object sender, System.EventArgs e)
        {
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text151_Sum)).CalcItem(this.Operacoes.TOTAL_ITEM);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text152_Sum)).CalcItem(this.Operacoes.BASEPIS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text153_Sum)).CalcItem(this.Operacoes.VALORPIS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text155_Sum)).CalcItem(this.Operacoes.VALORCOFINS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text156_Sum)).CalcItem(this.Operacoes.BASECOFINS);
        }

        /// <summary>
        /// Adds the current row to the Text158 to Text162 sums, one column per aggregate, in the
        /// same column order as the first handler.
        /// </summary>
        public void GroupHeaderBand19__Rendering(object sender, System.EventArgs e)
        {
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text158_Sum)).CalcItem(this.Operacoes.TOTAL_ITEM);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text159_Sum)).CalcItem(this.Operacoes.BASEPIS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text160_Sum)).CalcItem(this.Operacoes.VALORPIS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text161_Sum)).CalcItem(this.Operacoes.BASECOFINS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text162_Sum)).CalcItem(this.Operacoes.VALORCOFINS);
        }

        /// <summary>
        /// Adds the current row to the Text164 to Text168 sums, so each of these totals grows by
        /// that row's values.
        /// </summary>
        public void GroupHeaderBand18__Rendering(object sender, System.EventArgs e)
        {
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text164_Sum)).CalcItem(this.Operacoes.TOTAL_ITEM);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text165_Sum)).CalcItem(this.Operacoes.BASEPIS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text166_Sum)).CalcItem(this.Operacoes.VALORPIS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text167_Sum)).CalcItem(this.Operacoes.BASECOFINS);
            ((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text168_Sum)).CalcItem(this.Operacoes.VALORCOFINS);
        }

        /// <summary>
        /// Runs on the report's EndRender event and sets each of Text105, Text59, Text30, Text19
        /// and Text43 to read from its own _GetValue_End delegate, so those components take their
        /// text from values available after rendering has finished.
        /// </summary>
        public void EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_AlíquotaWordsToEnd__EndRender(object sender, System.EventArgs e)
        {
            ((Stimulsoft.Report.Components.StiSimpleText)(this.Text105)).SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text105_GetValue_End));
            ((Stimulsoft.Report.Components.StiSimpleText)(this.Text59)).SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text59_GetValue_End));
            ((Stimulsoft.Report.Components.StiSimpleText)(this.Text30)).SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text30_GetValue_End));
            ((Stimulsoft.Report.Components.StiSimpleText)(this.Text19)).SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text19_GetValue_End));
            ((Stimulsoft.Report.Components.StiSimpleText)(this.Text43)).SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text43_GetValue_End));
        }
    }
}
