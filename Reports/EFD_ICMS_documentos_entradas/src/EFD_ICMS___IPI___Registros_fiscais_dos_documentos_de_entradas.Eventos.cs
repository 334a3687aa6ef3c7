/*
 * Report event handlers that format DBBeldelin columns into text cells and keep two parallel sets
 * of sums over six amount fields: subtotals per GroupHeaderAliquota group and totals for the whole
 * DBBeldelin band. Each set follows the same cycle. BeginRender calls Init on its sums and blanks
 * their text boxes. Rendering passes the current row's fields to CalcItem. EndRender binds an _End
 * getter to each text box through SetText. The two sets read the same row fields but share no
 * sums, so resetting a group never touches the band totals.
 */
namespace Reports
{
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Chart;
    using Stimulsoft.Report.Components;
    using System;
    
    
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas : Stimulsoft.Report.StiReport
    {
        
        #region Component Designer generated code
        /// <summary>
        /// Each TextNN getter formats one column of the current DBBeldelin row for display.
        /// Changing one changes only the printed cell, because the totals read the fields directly.
        /// </summary>
        public void Text56__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.MUNICIPIO, true);
        }
        
        public void Text59__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.RAZAO, true);
        }
        
        public void Text10__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.CST, true);
        }
        
        public void Text11__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.CFOP, true);
        }
        
        public void Text32__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.ALIQUOTA, true);
        }
        
        public void Text48__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.VL_OPR, true);
        }
        
        public void Text50__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.BASEICMS, true);
        }
        
        public void Text52__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.VLRICMS, true);
        }
        
        public void Text57__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.BASEST, true);
        }
        
        public void Text58__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.VLRST, true);
        }
        
        public void Text60__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.VLRIPI, true);
        }
        
        public void Text35__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // VLRREDBASEICMS is printed per row but is not passed to CalcItem in either set of
            // sums, so it has no subtotal or total here.
            e.Value = this.ToString(sender, this.DBBeldelin.VLRREDBASEICMS, true);
        }
        
        public void GroupHeaderAliquota__BeginRender(object sender, System.EventArgs e)
        {
            // Init clears the group sum before any row of the new group reaches CalcItem. Without
            // it, a first group with VL_OPR 100 and 50 (sum 150) would carry 150 into the next
            // group's subtotal. Setting TextValue to an empty string keeps the previous group's
            // figure from showing before EndRender rebinds the getter.
            this.txtVlrOpr_Sum.Init();
            this.txtVlrOpr.TextValue = "";
            this.txtBaseIcms_Sum.Init();
            this.txtBaseIcms.TextValue = "";
            this.txtVlrIcms_Sum.Init();
            this.txtVlrIcms.TextValue = "";
            this.txtBaseSt_Sum.Init();
            this.txtBaseSt.TextValue = "";
            this.txtVlrSt_Sum.Init();
            this.txtVlrSt.TextValue = "";
            this.txtVlrIpi_Sum.Init();
            this.txtVlrIpi.TextValue = "";
        }
        
        public void GroupHeaderAliquota__EndRender(object sender, System.EventArgs e)
        {
            // Each subtotal box gets its getter only after the group has finished rendering, so
            // its text comes from the txt*_GetValue_End method after all of that group's CalcItem
            // calls, not at the moment the box was laid out.
            this.txtVlrOpr.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtVlrOpr_GetValue_End));
            this.txtBaseIcms.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtBaseIcms_GetValue_End));
            this.txtVlrIcms.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtVlrIcms_GetValue_End));
            this.txtBaseSt.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtBaseSt_GetValue_End));
            this.txtVlrSt.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtVlrSt_GetValue_End));
            this.txtVlrIpi.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtVlrIpi_GetValue_End));
        }
        
        public void DataBandDBBeldelin__BeginRender(object sender, System.EventArgs e)
        {
            // This is the same reset as the group header but for the band-wide totals.
            // GroupHeaderAliquota__BeginRender never touches these sums, so they keep growing
            // across groups. For example, groups summing 150 and 70 give a band total of 220.
            this.txtTotVlrOpr_Sum.Init();
            this.txtTotVlrOpr.TextValue = "";
            this.txtTotBaseIcms_Sum.Init();
            this.txtTotBaseIcms.TextValue = "";
            this.txtTotVlrIcms_Sum.Init();
            this.txtTotVlrIcms.TextValue = "";
            this.txtTotBaseSt_Sum.Init();
            this.txtTotBaseSt.TextValue = "";
            this.txtTotVlrSt_Sum.Init();
            this.txtTotVlrSt.TextValue = "";
            this.txtTotVlrIpi_Sum.Init();
            this.txtTotVlrIpi.TextValue = "";
        }
        
        public void DataBandDBBeldelin__EndRender(object sender, System.EventArgs e)
        {
            // As with the subtotals, the total boxes are bound to their _End getters only once the
            // band has finished rendering.
            this.txtTotVlrOpr.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtTotVlrOpr_GetValue_End));
            this.txtTotBaseIcms.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtTotBaseIcms_GetValue_End));
            this.txtTotVlrIcms.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtTotVlrIcms_GetValue_End));
            this.txtTotBaseSt.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtTotBaseSt_GetValue_End));
            this.txtTotVlrSt.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtTotVlrSt_GetValue_End));
            this.txtTotVlrIpi.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtTotVlrIpi_GetValue_End));
        }
        
        public void GroupHeaderAliquota__Rendering(object sender, System.EventArgs e)
        {
            // Each call adds the current DBBeldelin row's field to its group sum. These are the
            // same six fields, in the same order, as in DataBandDBBeldelin__Rendering, so each
            // subtotal pairs with a matching band total.
            this.txtVlrOpr_Sum.CalcItem(this.DBBeldelin.VL_OPR);
            this.txtBaseIcms_Sum.CalcItem(this.DBBeldelin.BASEICMS);
            this.txtVlrIcms_Sum.CalcItem(this.DBBeldelin.VLRICMS);
            this.txtBaseSt_Sum.CalcItem(this.DBBeldelin.BASEST);
            this.txtVlrSt_Sum.CalcItem(this.DBBeldelin.VLRST);
            this.txtVlrIpi_Sum.CalcItem(this.DBBeldelin.VLRIPI);
        }
        
        public void DataBandDBBeldelin__Rendering(object sender, System.EventArgs e)
        {
            // This accumulates the same row fields into the band-wide sums, alongside the group
            // accumulation. Only Init in DataBandDBBeldelin__BeginRender resets these sums.
            this.txtTotVlrOpr_Sum.CalcItem(this.DBBeldelin.VL_OPR);
            this.txtTotBaseIcms_Sum.CalcItem(this.DBBeldelin.BASEICMS);
            this.txtTotVlrIcms_Sum.CalcItem(this.DBBeldelin.VLRICMS);
            this.txtTotBaseSt_Sum.CalcItem(this.DBBeldelin.BASEST);
            this.txtTotVlrSt_Sum.CalcItem(this.DBBeldelin.VLRST);
            this.txtTotVlrIpi_Sum.CalcItem(this.DBBeldelin.VLRIPI);
        }
        
        public void EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradasWordsToEnd__EndRender(object sender, System.EventArgs e)
        {
            // Text36 and Text6 get their _End getters when this section finishes rendering,
            // following the same deferred binding pattern as the group and band totals.
            this.Text36.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text36_GetValue_End));
            this.Text6.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text6_GetValue_End));
        }
        #endregion
    }
}
