/*
 * Computes and prints grouped tax totals for a Stimulsoft report over three item sources,
 * NFENTRADAITEM, NFFATITEM and VDAPDVITEM, each summed for TOTAL, BASEICMS, VALORICMS and VL_OPR.
 * A dialog button handler copies the chosen period and S/N flags into report variables and
 * connects the data dictionary, and a BeforePrint handler uses two of those flags to switch bands
 * on or off. Each group header band follows a fixed cycle: BeginRender resets its four aggregates
 * and blanks their text, Rendering adds the current row's values, and EndRender attaches the _End
 * methods that format the finished sums. The GetValue handlers meanwhile hand the engine a "#%#"
 * marked placeholder, so a total can be laid out before its rows have been summed.
 */
namespace Reports
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Controls;

    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Supplies the BASEICMS total for GroupHeaderBand18's group. The "#%#" string is only a
        /// placeholder. StoreToPrinted keeps it on the printed component so the real sum can
        /// replace it once GroupHeaderBand18__EndRender attaches Text105_GetValue_End.
        /// </summary>
        public void Text105__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#" + "{" + "Sum(VDAPDVITEM.BASEICMS)" + "}";
            e.StoreToPrinted = true;

        }

        /// <summary>
        /// Produces Text105's final text in three steps. The accumulated sum is converted to
        /// decimal with ChangeType, passed together with sender through CheckExcelValue, and
        /// formatted with Text105's own TextFormat. A change of number format therefore belongs on
        /// the component, not in this method.
        /// </summary>
        public string Text105_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text105.TextFormat.Format(this.CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(Text105_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Uses the same placeholder pattern as Text105, but for VALORICMS in GroupHeaderBand18's
        /// group. Text103 asks for the same sum under GroupHeaderBand17. The two figures stay
        /// separate because each aggregate is reset by its own band.
        /// </summary>
        public void Text106__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#" + "{" + "Sum(VDAPDVITEM.VALORICMS)" + "}";
            e.StoreToPrinted = true;

        }

        /// <summary>
        /// Formats Text106_Sum the same way Text105_GetValue_End formats its sum.
        /// </summary>
        public string Text106_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text106.TextFormat.Format(this.CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(Text106_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Builds the caption for a CFOP total line from the current VDAPDVITEM.CODCFOP, run
        /// through the report's ToString helper with sender and true. A code of 5102 would print
        /// "TOTAL CFOP 5102:".
        /// </summary>
        public void Text107__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL CFOP " + this.ToString(sender, VDAPDVITEM.CODCFOP, true) + ":";

        }

        /// <summary>
        /// Placeholder for the VL_OPR sum of GroupHeaderBand18's group, resolved later by
        /// Text119_GetValue_End.
        /// </summary>
        public void Text119__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#" + "{" + "Sum(VDAPDVITEM.VL_OPR)" + "}";
            e.StoreToPrinted = true;

        }

        public string Text119_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text119.TextFormat.Format(this.CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(Text119_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Placeholder for the VALORICMS sum of GroupHeaderBand17's group. Text103_Sum is reset in
        /// that band's BeginRender, so it totals only the rows rendered since the current group
        /// began.
        /// </summary>
        public void Text103__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#" + "{" + "Sum(VDAPDVITEM.VALORICMS)" + "}";
            e.StoreToPrinted = true;

        }

        public string Text103_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text103.TextFormat.Format(this.CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(Text103_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Fixed caption: no field or variable is read, so it prints the same text wherever it
        /// appears.
        /// </summary>
        public void Text104__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL CUPOM FISCAL:";

        }

        /// <summary>
        /// Placeholder for the VL_OPR sum of GroupHeaderBand17's group, resolved by
        /// Text121_GetValue_End.
        /// </summary>
        public void Text121__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#" + "{" + "Sum(VDAPDVITEM.VL_OPR)" + "}";
            e.StoreToPrinted = true;

        }

        public string Text121_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text121.TextFormat.Format(this.CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(Text121_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Placeholder for the TOTAL sum of GroupHeaderBand17's group. Text122_Sum is fed from
        /// VDAPDVITEM.TOTAL in that band's Rendering handler.
        /// </summary>
        public void Text122__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#" + "{" + "Sum(VDAPDVITEM.TOTAL)" + "}";
            e.StoreToPrinted = true;

        }

        public string Text122_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text122.TextFormat.Format(this.CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(Text122_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Placeholder for the BASEICMS sum of GroupHeaderBand17's group, resolved by
        /// Text120_GetValue_End. Text105 requests the same field for GroupHeaderBand18.
        /// </summary>
        public void Text120__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#" + "{" + "Sum(VDAPDVITEM.BASEICMS)" + "}";
            e.StoreToPrinted = true;

        }

        public string Text120_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text120.TextFormat.Format(this.CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(Text120_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Switches bands on or off from the flags that ButtonControl1_Click sets. The comparisons
        /// are exact and case-sensitive, so only "S" enables a band. "N", "s", an empty string or
        /// null all disable it.
        /// </summary>
        public void Cupom_Fiscal_BeforePrint(object sender, System.EventArgs e)
        {
            // Cupom_Fiscal follows gerarCupom alone and does not depend on gerarItem.
            this.Cupom_Fiscal.Enabled = gerarCupom == "S";            
            // All the item-level bands share the single gerarItem test. These are group headers 13
            // to 15, HeaderProduto, DataBand4, FooterProduto and group footers 13 to 15. Within
            // this handler, headers and footers are therefore always switched together with their
            // data band.
            this.GroupHeaderBand13.Enabled = gerarItem == "S";
            this.GroupHeaderBand14.Enabled = gerarItem == "S";
            this.GroupHeaderBand15.Enabled = gerarItem == "S";
            this.HeaderProduto.Enabled = gerarItem == "S";
            this.DataBand4.Enabled = gerarItem == "S";
            this.FooterProduto.Enabled = gerarItem == "S";
            this.GroupFooterBand13.Enabled = gerarItem == "S";
            this.GroupFooterBand14.Enabled = gerarItem == "S";
            this.GroupFooterBand15.Enabled = gerarItem == "S";
        }

        /// <summary>
        /// Copies the dialog's choices into report variables and then calls Dictionary.Connect. The
        /// assignments come first, so the variables already hold the new period and flags when the
        /// connection is made.
        /// </summary>
        public void ButtonControl1_Click(object sender, System.EventArgs e)
        {
            // "dd/MM/yyyy" gives a zero-padded day and month and a four-digit year. In a .NET
            // custom format, "/" is the current culture's date separator, so under a culture that
            // uses "." the text contains dots.
            DtInicial = DataInicial.Value.ToString("dd/MM/yyyy");
            DtFinal = DataFinal.Value.ToString("dd/MM/yyyy");
            // Each checkbox becomes "S" or "N", the form the BeforePrint handler tests. Note that
            // chkEmissao feeds gerarSaida.
            gerarEntrada = chkEntrada.Checked ? "S" : "N";
            gerarSaida = chkEmissao.Checked ? "S" : "N";
            gerarCupom = chkCupons.Checked ? "S" : "N";
            gerarItem = chkItens.Checked ? "S" : "N";

            Dictionary.Connect();
        }

        /// <summary>
        /// Starts a new NFENTRADAITEM group. Each aggregate is reset with Init and its text
        /// blanked, so sums from the previous group cannot carry over and no stale figure shows
        /// while the group renders.
        /// </summary>
        public void GroupHeaderBand8__BeginRender(object sender, System.EventArgs e)
        {
            this.Text8_Sum.Init();
            this.Text8.TextValue = "";
            this.Text11_Sum.Init();
            this.Text11.TextValue = "";
            this.Text12_Sum.Init();
            this.Text12.TextValue = "";
            this.Text34_Sum.Init();
            this.Text34.TextValue = "";
        }
        /// <summary>
        /// Attaches the _End methods as text getters only at the end of the group, so the text they
        /// produce comes from the sums accumulated over that group's rows.
        /// </summary>
        public void GroupHeaderBand8__EndRender(object sender, System.EventArgs e)
        {
            this.Text8.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text8_GetValue_End));
            this.Text11.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text11_GetValue_End));
            this.Text12.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text12_GetValue_End));
            this.Text34.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text34_GetValue_End));
        }

        /// <summary>
        /// Applies the same reset as GroupHeaderBand8, to the four NFENTRADAITEM aggregates of
        /// GroupHeaderBand6.
        /// </summary>
        public void GroupHeaderBand6__BeginRender(object sender, System.EventArgs e)
        {
            this.Text32_Sum.Init();
            this.Text32.TextValue = "";
            this.Text47_Sum.Init();
            this.Text47.TextValue = "";
            this.Text82_Sum.Init();
            this.Text82.TextValue = "";
            this.Text35_Sum.Init();
            this.Text35.TextValue = "";
        }
        /// <summary>
        /// Hands GroupHeaderBand6's finished sums to their formatting methods.
        /// </summary>
        public void GroupHeaderBand6__EndRender(object sender, System.EventArgs e)
        {
            this.Text32.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text32_GetValue_End));
            this.Text47.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text47_GetValue_End));
            this.Text82.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text82_GetValue_End));
            this.Text35.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text35_GetValue_End));
        }

        /// <summary>
        /// Resets the aggregates of GroupHeaderBand5. Its Rendering handler uses a different field
        /// order, so Text36 holds VALORICMS and Text101 holds TOTAL. In bands 8 and 6 the first
        /// aggregate holds TOTAL.
        /// </summary>
        public void GroupHeaderBand5__BeginRender(object sender, System.EventArgs e)
        {
            this.Text36_Sum.Init();
            this.Text36.TextValue = "";
            this.Text65_Sum.Init();
            this.Text65.TextValue = "";
            this.Text66_Sum.Init();
            this.Text66.TextValue = "";
            this.Text101_Sum.Init();
            this.Text101.TextValue = "";
        }
        /// <summary>
        /// Attaches the formatters for GroupHeaderBand5's totals once its rows are done.
        /// </summary>
        public void GroupHeaderBand5__EndRender(object sender, System.EventArgs e)
        {
            this.Text36.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text36_GetValue_End));
            this.Text65.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text65_GetValue_End));
            this.Text66.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text66_GetValue_End));
            this.Text101.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text101_GetValue_End));
        }

        /// <summary>
        /// Resets the aggregates of GroupHeaderBand12, the first of three bands that sum NFFATITEM
        /// rather than NFENTRADAITEM.
        /// </summary>
        public void GroupHeaderBand12__BeginRender(object sender, System.EventArgs e)
        {
            this.Text62_Sum.Init();
            this.Text62.TextValue = "";
            this.Text63_Sum.Init();
            this.Text63.TextValue = "";
            this.Text64_Sum.Init();
            this.Text64.TextValue = "";
            this.Text112_Sum.Init();
            this.Text112.TextValue = "";
        }
        /// <summary>
        /// Attaches the formatters for GroupHeaderBand12's NFFATITEM totals.
        /// </summary>
        public void GroupHeaderBand12__EndRender(object sender, System.EventArgs e)
        {
            this.Text62.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text62_GetValue_End));
            this.Text63.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text63_GetValue_End));
            this.Text64.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text64_GetValue_End));
            this.Text112.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text112_GetValue_End));
        }

        /// <summary>
        /// Resets the NFFATITEM aggregates of GroupHeaderBand10 before its first row is added.
        /// </summary>
        public void GroupHeaderBand10__BeginRender(object sender, System.EventArgs e)
        {
            this.Text108_Sum.Init();
            this.Text108.TextValue = "";
            this.Text109_Sum.Init();
            this.Text109.TextValue = "";
            this.Text110_Sum.Init();
            this.Text110.TextValue = "";
            this.Text113_Sum.Init();
            this.Text113.TextValue = "";
        }
        /// <summary>
        /// Attaches the formatters for GroupHeaderBand10's totals.
        /// </summary>
        public void GroupHeaderBand10__EndRender(object sender, System.EventArgs e)
        {
            this.Text108.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text108_GetValue_End));
            this.Text109.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text109_GetValue_End));
            this.Text110.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text110_GetValue_End));
            this.Text113.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text113_GetValue_End));
        }

        /// <summary>
        /// Resets GroupHeaderBand9's aggregates. Its Rendering handler fills Text67 with VALORICMS
        /// and Text116 with TOTAL, the reverse of bands 12 and 10.
        /// </summary>
        public void GroupHeaderBand9__BeginRender(object sender, System.EventArgs e)
        {
            this.Text67_Sum.Init();
            this.Text67.TextValue = "";
            this.Text114_Sum.Init();
            this.Text114.TextValue = "";
            this.Text115_Sum.Init();
            this.Text115.TextValue = "";
            this.Text116_Sum.Init();
            this.Text116.TextValue = "";
        }
        /// <summary>
        /// Attaches the formatters for GroupHeaderBand9's totals.
        /// </summary>
        public void GroupHeaderBand9__EndRender(object sender, System.EventArgs e)
        {
            this.Text67.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text67_GetValue_End));
            this.Text114.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text114_GetValue_End));
            this.Text115.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text115_GetValue_End));
            this.Text116.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text116_GetValue_End));
        }

        /// <summary>
        /// Resets GroupHeaderBand20, the first of three bands that sum VDAPDVITEM.
        /// </summary>
        public void GroupHeaderBand20__BeginRender(object sender, System.EventArgs e)
        {
            this.Text98_Sum.Init();
            this.Text98.TextValue = "";
            this.Text99_Sum.Init();
            this.Text99.TextValue = "";
            this.Text100_Sum.Init();
            this.Text100.TextValue = "";
            this.Text118_Sum.Init();
            this.Text118.TextValue = "";
        }
        /// <summary>
        /// Attaches the formatters for GroupHeaderBand20's VDAPDVITEM totals.
        /// </summary>
        public void GroupHeaderBand20__EndRender(object sender, System.EventArgs e)
        {
            this.Text98.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text98_GetValue_End));
            this.Text99.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text99_GetValue_End));
            this.Text100.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text100_GetValue_End));
            this.Text118.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text118_GetValue_End));
        }

        /// <summary>
        /// Resets the four aggregates that back the Text86, Text105, Text106 and Text119
        /// placeholders, so each GroupHeaderBand18 group starts from zero.
        /// </summary>
        public void GroupHeaderBand18__BeginRender(object sender, System.EventArgs e)
        {
            this.Text86_Sum.Init();
            this.Text86.TextValue = "";
            this.Text105_Sum.Init();
            this.Text105.TextValue = "";
            this.Text106_Sum.Init();
            this.Text106.TextValue = "";
            this.Text119_Sum.Init();
            this.Text119.TextValue = "";
        }
        /// <summary>
        /// Swaps GroupHeaderBand18's placeholders for the _End methods, which turn the finished
        /// sums into formatted text.
        /// </summary>
        public void GroupHeaderBand18__EndRender(object sender, System.EventArgs e)
        {
            this.Text86.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text86_GetValue_End));
            this.Text105.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text105_GetValue_End));
            this.Text106.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text106_GetValue_End));
            this.Text119.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text119_GetValue_End));
        }

        /// <summary>
        /// Resets the aggregates behind Text103, Text121, Text122 and Text120 at the start of each
        /// GroupHeaderBand17 group.
        /// </summary>
        public void GroupHeaderBand17__BeginRender(object sender, System.EventArgs e)
        {
            this.Text103_Sum.Init();
            this.Text103.TextValue = "";
            this.Text121_Sum.Init();
            this.Text121.TextValue = "";
            this.Text122_Sum.Init();
            this.Text122.TextValue = "";
            this.Text120_Sum.Init();
            this.Text120.TextValue = "";
        }
        /// <summary>
        /// Replaces GroupHeaderBand17's placeholders with their formatted sums.
        /// </summary>
        public void GroupHeaderBand17__EndRender(object sender, System.EventArgs e)
        {
            this.Text103.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text103_GetValue_End));
            this.Text121.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text121_GetValue_End));
            this.Text122.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text122_GetValue_End));
            this.Text120.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text120_GetValue_End));
        }

        /// <summary>
        /// Each time this fires, the current NFENTRADAITEM row's values are added. For a group with
        /// TOTAL values 100.00 and 50.50, Text8_Sum ends at 150.50, which Text8_GetValue_End then
        /// formats.
        /// </summary>
        public void GroupHeaderBand8__Rendering(object sender, System.EventArgs e)
        {
            this.Text8_Sum.CalcItem(NFENTRADAITEM.TOTAL);
            this.Text11_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
            this.Text12_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
            this.Text34_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }

        /// <summary>
        /// Adds the current NFENTRADAITEM row to GroupHeaderBand6's aggregates, in the same field
        /// order as band 8.
        /// </summary>
        public void GroupHeaderBand6__Rendering(object sender, System.EventArgs e)
        {
            this.Text32_Sum.CalcItem(NFENTRADAITEM.TOTAL);
            this.Text47_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
            this.Text82_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
            this.Text35_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }

        /// <summary>
        /// Adds the current NFENTRADAITEM row with VALORICMS first, matching the order described at
        /// this band's BeginRender.
        /// </summary>
        public void GroupHeaderBand5__Rendering(object sender, System.EventArgs e)
        {
            this.Text36_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
            this.Text65_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
            this.Text66_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
            this.Text101_Sum.CalcItem(NFENTRADAITEM.TOTAL);
        }

        /// <summary>
        /// Adds the current NFFATITEM row to GroupHeaderBand12's aggregates.
        /// </summary>
        public void GroupHeaderBand12__Rendering(object sender, System.EventArgs e)
        {
            this.Text62_Sum.CalcItem(NFFATITEM.TOTAL);
            this.Text63_Sum.CalcItem(NFFATITEM.BASEICMS);
            this.Text64_Sum.CalcItem(NFFATITEM.VALORICMS);
            this.Text112_Sum.CalcItem(NFFATITEM.VL_OPR);
        }

        /// <summary>
        /// Adds the current NFFATITEM row to GroupHeaderBand10's aggregates.
        /// </summary>
        public void GroupHeaderBand10__Rendering(object sender, System.EventArgs e)
        {
            this.Text108_Sum.CalcItem(NFFATITEM.TOTAL);
            this.Text109_Sum.CalcItem(NFFATITEM.BASEICMS);
            this.Text110_Sum.CalcItem(NFFATITEM.VALORICMS);
            this.Text113_Sum.CalcItem(NFFATITEM.VL_OPR);
        }

        /// <summary>
        /// Adds the current NFFATITEM row with VALORICMS first and TOTAL last.
        /// </summary>
        public void GroupHeaderBand9__Rendering(object sender, System.EventArgs e)
        {
            this.Text67_Sum.CalcItem(NFFATITEM.VALORICMS);
            this.Text114_Sum.CalcItem(NFFATITEM.BASEICMS);
            this.Text115_Sum.CalcItem(NFFATITEM.VL_OPR);
            this.Text116_Sum.CalcItem(NFFATITEM.TOTAL);
        }

        /// <summary>
        /// Adds the current VDAPDVITEM row to GroupHeaderBand20's aggregates.
        /// </summary>
        public void GroupHeaderBand20__Rendering(object sender, System.EventArgs e)
        {
            this.Text98_Sum.CalcItem(VDAPDVITEM.TOTAL);
            this.Text99_Sum.CalcItem(VDAPDVITEM.BASEICMS);
            this.Text100_Sum.CalcItem(VDAPDVITEM.VALORICMS);
            this.Text118_Sum.CalcItem(VDAPDVITEM.VL_OPR);
        }

        /// <summary>
        /// Adds the current VDAPDVITEM row. The fields here must match the Sum expressions in the
        /// Text105, Text106 and Text119 GetValue handlers, or the placeholder and the printed
        /// figure would disagree.
        /// </summary>
        public void GroupHeaderBand18__Rendering(object sender, System.EventArgs e)
        {
            this.Text86_Sum.CalcItem(VDAPDVITEM.TOTAL);
            this.Text105_Sum.CalcItem(VDAPDVITEM.BASEICMS);
            this.Text106_Sum.CalcItem(VDAPDVITEM.VALORICMS);
            this.Text119_Sum.CalcItem(VDAPDVITEM.VL_OPR);
        }

        /// <summary>
        /// Uses a different field order from GroupHeaderBand18: Text103 takes VALORICMS, Text121
        /// VL_OPR, Text122 TOTAL and Text120 BASEICMS, matching the expressions in their GetValue
        /// handlers.
        /// </summary>
        public void GroupHeaderBand17__Rendering(object sender, System.EventArgs e)
        {
            this.Text103_Sum.CalcItem(VDAPDVITEM.VALORICMS);
            this.Text121_Sum.CalcItem(VDAPDVITEM.VL_OPR);
            this.Text122_Sum.CalcItem(VDAPDVITEM.TOTAL);
            this.Text120_Sum.CalcItem(VDAPDVITEM.BASEICMS);
        }

        /// <summary>
        /// This EndRender handler attaches the getters for Text30, Text45 and Text80 when the
        /// report itself finishes rendering. Their text is therefore produced only after every
        /// group has been rendered.
        /// </summary>
        public void EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_AlíquotaWordsToEnd__EndRender(object sender, System.EventArgs e)
        {
            this.Text30.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text30_GetValue_End));
            this.Text45.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text45_GetValue_End));
            this.Text80.SetText(new Stimulsoft.Report.Components.StiGetValue(this.Text80_GetValue_End));
        }
    }
}
