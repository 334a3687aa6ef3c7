/*
 * Event handlers for a Stimulsoft report: four group header rendering handlers pass the current
 * Operacoes row's item total and its PIS and COFINS base and value into summary text components
 * through CalcItem. A fifth handler gives five text components new value getters. CalcItem adds
 * each passed value to the component's running aggregate, so every rendering of a group header
 * adds one more set of values to that band's totals.
 */
using System;
using Stimulsoft.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;
using Reports;


namespace Reports
{
    /// <summary>
    /// Summary description for EFD_Contribuições___Consolidação_das_Operações_por_CST__CFOP_e_Alíquota.
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CST__CFOP_e_Alíquota : Stimulsoft.Report.StiReport
    {

        #region Events
        #region Group Header Band 1
        /// <summary>
        /// Each group header band feeds its own five summary components, which keeps the totals of
        /// different bands apart. The values are read from the current Operacoes record at the
        /// moment the band renders.
        /// </summary>
        public void GroupHeaderBand1__Rendering(object sender, EventArgs e)
        {

            Text136_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text137_Sum.CalcItem(Operacoes.BASEPIS);
            Text138_Sum.CalcItem(Operacoes.VALORPIS);
            Text139_Sum.CalcItem(Operacoes.BASECOFINS);
            Text140_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        #endregion

        #region Group Header Band 22
        public void GroupHeaderBand22__Rendering(object sender, EventArgs e)
        {

            Text151_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text152_Sum.CalcItem(Operacoes.BASEPIS);
            Text153_Sum.CalcItem(Operacoes.VALORPIS);
            // In this band the COFINS value goes to Text155 and the COFINS base goes to Text156,
            // which is the opposite order from the other bands.
            Text155_Sum.CalcItem(Operacoes.VALORCOFINS);
            Text156_Sum.CalcItem(Operacoes.BASECOFINS);
        }
        #endregion

        #region Group Header Band 19
        /// <summary>
        /// Same five-field accumulation as the other group headers, written into components Text158
        /// to Text162.
        /// </summary>
        public void GroupHeaderBand19__Rendering(object sender, EventArgs e)
        {

            Text158_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text159_Sum.CalcItem(Operacoes.BASEPIS);
            Text160_Sum.CalcItem(Operacoes.VALORPIS);
            Text161_Sum.CalcItem(Operacoes.BASECOFINS);
            Text162_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        #endregion

        #region Group Header Band 18
        /// <summary>
        /// Same five-field accumulation, written into components Text164 to Text168.
        /// </summary>
        public void GroupHeaderBand18__Rendering(object sender, EventArgs e)
        {

            Text164_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text165_Sum.CalcItem(Operacoes.BASEPIS);
            Text166_Sum.CalcItem(Operacoes.VALORPIS);
            Text167_Sum.CalcItem(Operacoes.BASECOFINS);
            Text168_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        #endregion

        /// <summary>
        /// Replaces the text getters of Text105, Text59, Text30, Text19 and Text43 with their _End
        /// counterparts, so these components take their text from those getters from now on. Each
        /// cast to StiSimpleText throws if the component is not a simple text component.
        /// </summary>
        public void EFD_Contribuições___Consolidação_das_Operações_por_CST__CFOP_e_AlíquotaWordsToEnd__EndRender(object sender, EventArgs e)
        {
            ((Stimulsoft.Report.Components.StiSimpleText)(Text105)).SetText(new Stimulsoft.Report.Components.StiGetValue (Text105_GetValue_End)); 
            ((Stimulsoft.Report.Components.StiSimpleText)(Text59)).SetText(new Stimulsoft.Report.Components.StiGetValue (Text59_GetValue_End)); 
            ((Stimulsoft.Report.Components.StiSimpleText)(Text30)).SetText(new Stimulsoft.Report.Components.StiGetValue (Text30_GetValue_End)); 
            ((Stimulsoft.Report.Components.StiSimpleText)(Text19)).SetText(new Stimulsoft.Report.Components.StiGetValue (Text19_GetValue_End)); 
            ((Stimulsoft.Report.Components.StiSimpleText)(Text43)).SetText(new Stimulsoft.Report.Components.StiGetValue (Text43_GetValue_End)); 
        }
        #endregion

    }
}
