/*
 * Supplies the event handlers of a Stimulsoft report that lists NFFATITEM rows grouped by ORIGEM,
 * CODCFOP and ESTADO and prints sums of TOTAL, BASEICMS, VALORICMS and VL_OPR. Total cells work in
 * two phases. A _GetValue handler stores a Sum placeholder on the printed component. A band's
 * BeginRender resets the matching _Sum aggregate and blanks the text, and its EndRender binds the
 * _GetValue_End callback that formats the collected sum. The shared pintar flag drives alternating
 * row shading: footer AfterPrint handlers flip it, a CFOP group header clears it, and the
 * _Conditions handlers paint a cell only while it is true. A button handler copies the date range
 * and S/N option flags into report variables and reconnects the data dictionary, and
 * Emissao_de_Nota_BeforePrint uses those flags to switch bands on or off.
 */
namespace Reports
{
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dictionary;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Design;
    using Stimulsoft.Report.Events;
    using Stimulsoft.Report.Export;
    using Stimulsoft.Report.Print;
    using System;
    using System.Drawing;
    using System.Data;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Resolves the deferred total for Text52. It reads the value collected by the Text52_Sum
        /// aggregate, converts it to decimal with ChangeType, passes it through CheckExcelValue
        /// together with the sender and formats it with Text52's own TextFormat, so the printed
        /// text follows the number format set on the component.
        /// </summary>
        public string Text52_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            // ChangeType returns object, hence the explicit (decimal) cast before CheckExcelValue;
            // if the aggregate holds something ChangeType cannot turn into a decimal, the cast
            // fails here.
            return Text52.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text52_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Zebra styling for Text53. When pintar is true it sets black text on a Linen background
        /// in 8-point Arial and enables the component. When pintar is false nothing is touched
        /// here, so the component keeps whatever style it already had.
        /// </summary>
        private void Text53_Conditions(System.Object sender, System.EventArgs e)
        {
            // pintar is flipped by the footer AfterPrint handlers and cleared after every
            // GroupHeaderBand10, so printed rows alternate between plain and shaded and restart
            // plain under each CFOP header.
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Supplies a placeholder expression instead of a number; the real BASEICMS total is
        /// produced later by Text53_GetValue_End from Text53_Sum.
        /// </summary>
        public void Text53__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            // StoreToPrinted keeps the placeholder on the printed copy of the component, so the
            // total computed after the group ends can be written into that copy.
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Same conversion and formatting as Text52_GetValue_End, applied to the Text53_Sum
        /// aggregate.
        /// </summary>
        public string Text53_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text53.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text53_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Identical to Text53_Conditions. Keeping every _Conditions handler the same is what gives
        /// all cells of one row the same background.
        /// </summary>
        private void Text54_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Deferred VALORICMS sum; the number shown comes from Text54_Sum through
        /// Text54_GetValue_End.
        /// </summary>
        public void Text54__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text54_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text54.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text54_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Shading for Text106, driven by the same pintar flag as the neighbouring cells.
        /// </summary>
        private void Text106_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Deferred VL_OPR sum for Text106, resolved from Text106_Sum.
        /// </summary>
        public void Text106__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string Text106_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text106.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text106_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Shading for the CFOP cell Text56, so the code column matches the value columns of the
        /// same row.
        /// </summary>
        private void Text56_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Shows the current row's CODCFOP as text, converted through the report base ToString with
        /// the sender component.
        /// </summary>
        public void Text56__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = base.ToString(sender, this.NFFATITEM.CODCFOP, true);
        }

        /// <summary>
        /// Flips pintar after each GroupFooterBand1 prints, so the next row's _Conditions handlers
        /// take the opposite branch. Starting from false, the first footer sets it true and the
        /// second sets it back to false.
        /// </summary>
        public void GroupFooterBand1_AfterPrint(object sender, System.EventArgs e)
        {
            pintar = !pintar;
        }

        /// <summary>
        /// Text103, Text107, Text108 and Text109 cover the four summed fields: VALORICMS, BASEICMS,
        /// TOTAL and VL_OPR.
        /// </summary>
        public void Text103__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text103_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text103.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text103_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Constant caption. It sets no StoreToPrinted because nothing is filled in later.
        /// </summary>
        public void Text105__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL INTERNAS:";
        }

        /// <summary>
        /// Deferred BASEICMS sum resolved by Text107_GetValue_End.
        /// </summary>
        public void Text107__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text107_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text107.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text107_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Deferred TOTAL sum resolved by Text108_GetValue_End.
        /// </summary>
        public void Text108__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }

        public string Text108_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text108.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text108_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Deferred VL_OPR sum resolved by Text109_GetValue_End.
        /// </summary>
        public void Text109__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string Text109_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text109.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text109_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Group condition for GroupHeaderBand7. A new group starts whenever ORIGEM differs from
        /// the previous row's value.
        /// </summary>
        public void GroupHeaderBand7__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.NFFATITEM.ORIGEM;
        }

        /// <summary>
        /// Constant section caption; the rows it heads are not selected here.
        /// </summary>
        public void Text36__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações interestaduais";
        }

        /// <summary>
        /// The column captions UF, VALOR TOTAL, BASE ICMS, VALOR ICMS, VALOR OPERAÇÃO and CFOP are
        /// plain constants with no data binding.
        /// </summary>
        public void Text76__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "UF";
        }

        public void Text77__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR TOTAL";
        }

        public void Text78__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE ICMS";
        }

        public void Text79__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR ICMS";
        }

        public void Text80__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR OPERAÇÃO";
        }
        public void Text100__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }

        /// <summary>
        /// Group condition for GroupHeaderBand10: one group per run of equal CODCFOP values.
        /// </summary>
        public void GroupHeaderBand10__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.NFFATITEM.CODCFOP;
        }

        /// <summary>
        /// Clearing pintar after every CFOP header makes the first row below each header take the
        /// unshaded branch of the _Conditions handlers, whatever value the previous group left
        /// behind.
        /// </summary>
        public void GroupHeaderBand10_AfterPrint(object sender, System.EventArgs e)
        {
            pintar = false;
        }

        /// <summary>
        /// Group condition for GroupHeaderBand8: one group per run of equal ESTADO values, the same
        /// field that the UF cell Text81 prints.
        /// </summary>
        public void GroupHeaderBand8__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.NFFATITEM.ESTADO;
        }

        /// <summary>
        /// Row filter for DataBand4: a row is kept only when its ESTADO differs from
        /// Empresa.ESTADO, so rows from the company's own state are dropped.
        /// </summary>
        public void DataBand4__GetFilter(object sender, Stimulsoft.Report.Events.StiFilterEventArgs e)
        {
			// Example: with Empresa.ESTADO equal to "SP", a row with ESTADO "RJ" passes and a row
			// with "SP" is skipped.
			e.Value = this.NFFATITEM.ESTADO != this.Empresa.ESTADO;
        }

        /// <summary>
        /// Shading for the UF cell, following the same pintar rule.
        /// </summary>
        private void Text81_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// UF cell: the row's ESTADO rendered as text through the base ToString helper.
        /// </summary>
        public void Text81__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = base.ToString(sender, this.NFFATITEM.ESTADO, true);
        }

        /// <summary>
        /// Shading for Text82, identical to the other _Conditions handlers.
        /// </summary>
        private void Text82_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Deferred TOTAL sum for Text82, resolved from Text82_Sum.
        /// </summary>
        public void Text82__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }

        public string Text82_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text82.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text82_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Shading for Text83.
        /// </summary>
        private void Text83_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Deferred BASEICMS sum for Text83.
        /// </summary>
        public void Text83__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text83_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text83.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text83_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Shading for Text84.
        /// </summary>
        private void Text84_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Deferred VALORICMS sum for Text84.
        /// </summary>
        public void Text84__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text84_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text84.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text84_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Shading for Text87.
        /// </summary>
        private void Text87_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Deferred VL_OPR sum for Text87.
        /// </summary>
        public void Text87__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string Text87_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text87.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text87_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Shading for the CFOP cell Text101.
        /// </summary>
        private void Text101_Conditions(System.Object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial",8f);


                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;

            }
        }

        /// <summary>
        /// Prints the row's CODCFOP, in the same way as Text56.
        /// </summary>
        public void Text101__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = base.ToString(sender, this.NFFATITEM.CODCFOP, true);
        }

        /// <summary>
        /// Second toggle of the shared pintar flag. Because GroupFooterBand1 and GroupFooterBand6
        /// write the same field, printing either footer flips the shading for the rows that follow.
        /// </summary>
        public void GroupFooterBand6_AfterPrint(object sender, System.EventArgs e)
        {
            pintar = !pintar;
        }

        /// <summary>
        /// Deferred VALORICMS sum for Text89.
        /// </summary>
        public void Text89__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text89_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text89.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text89_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text96__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Builds the CFOP total caption from the current CODCFOP; for a CODCFOP of 6102 the
            // text reads "TOTAL CFOP 6102:".
            e.Value = "TOTAL CFOP " + base.ToString(sender, this.NFFATITEM.CODCFOP, true) + ":";
        }

        /// <summary>
        /// Deferred BASEICMS sum for Text97; Text98 and Text99 follow with TOTAL and VL_OPR.
        /// </summary>
        public void Text97__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text97_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text97.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text97_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text98__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }

        public string Text98_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text98.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text98_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text99__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string Text99_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text99.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text99_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Text110, Text112, Text113 and Text114 repeat the four deferred sums, just as Text103,
        /// Text107, Text108 and Text109 do.
        /// </summary>
        public void Text110__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text110_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text110.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text110_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Constant caption for the interstate totals; no deferred value.
        /// </summary>
        public void Text111__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL INTERESTADUAIS:";
        }

        /// <summary>
        /// Deferred BASEICMS sum for Text112.
        /// </summary>
        public void Text112__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string Text112_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text112.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text112_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Deferred TOTAL sum for Text113.
        /// </summary>
        public void Text113__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }

        public string Text113_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text113.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text113_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Deferred VL_OPR sum for Text114.
        /// </summary>
        public void Text114__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string Text114_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text114.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text114_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Applies the S/N flags set by ButtonControl1_Click. gerarSaida controls Emissao_de_Nota.
        /// gerarItem controls the CFOP and note headers, the item data band and their footers
        /// together, so those five appear or vanish as one set.
        /// </summary>
        public void Emissao_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
            // Only the exact string "S" enables a band; "N" or any other value disables it.
            Emissao_de_Nota.Enabled = (gerarSaida == "S");
            HeaderCfop1.Enabled = (gerarItem == "S");
            HeaderNota1.Enabled = (gerarItem == "S");
            DadosItens1.Enabled = (gerarItem == "S");
            FooterNota1.Enabled = (gerarItem == "S");
            FooterCfop1.Enabled = (gerarItem == "S");
        }

        /// <summary>
        /// Button handler on the parameter controls. It stores the chosen dates and options in
        /// report variables, then connects the data dictionary so the data sources use them.
        /// </summary>
        public void ButtonControl1_Click(object sender, System.EventArgs e)
        {
            // Dates are written as two-digit day, two-digit month and four-digit year separated by
            // slashes, so day 5 of month 3 gives "05/03/" followed by the year.
            DtInicial = DataInicial.Value.ToString("dd/MM/yyyy");
			DtFinal =  DataFinal.Value.ToString("dd/MM/yyyy");

            // Each checkbox becomes "S" when checked and "N" otherwise, matching the comparison
            // made in Emissao_de_Nota_BeforePrint.
            gerarEntrada = chkEntrada.Checked ? "S" : "N";
            gerarSaida = chkEmissao.Checked ? "S" : "N";
            gerarItem = chkItens.Checked ? "S" : "N";
		
			// Connect runs after all variables are assigned, so the data sources see the new dates
			// and flags.
			Dictionary.Connect();
		}

        /// <summary>
        /// Starts the HeaderCfop band's total. Init clears the Text85_Sum aggregate and the text is
        /// blanked so no value from the previous group is shown.
        /// </summary>
        public void HeaderCfop__BeginRender(object sender, System.EventArgs e)
        {
            Text85_Sum.Init();
            Text85.TextValue = "";
        }

        public void HeaderCfop__EndRender(object sender, System.EventArgs e)
        {
            // Binds Text85_GetValue_End as the text source once the band has rendered, so Text85
            // shows the sum just collected.
            Text85.SetText(new StiGetValue(Text85_GetValue_End));
        }

        /// <summary>
        /// Same reset for Text8, Text11, Text12 and Text102. Each aggregate must be cleared before
        /// rows of the new group add to it, or sums would carry over from the previous group.
        /// </summary>
        public void GroupHeaderBand6__BeginRender(object sender, System.EventArgs e)
        {
            Text8_Sum.Init();
            Text8.TextValue = "";
            Text11_Sum.Init();
            Text11.TextValue = "";
            Text12_Sum.Init();
            Text12.TextValue = "";
            Text102_Sum.Init();
            Text102.TextValue = "";
         }

        /// <summary>
        /// Binds the four matching _GetValue_End callbacks. Every component reset in BeginRender
        /// must be bound here, or its text stays blank.
        /// </summary>
        public void GroupHeaderBand6__EndRender(object sender, System.EventArgs e)
        {
            Text8.SetText(new StiGetValue(Text8_GetValue_End));
            Text11.SetText(new StiGetValue(Text11_GetValue_End));
            Text12.SetText(new StiGetValue(Text12_GetValue_End));
            Text102.SetText(new StiGetValue(Text102_GetValue_End));
        }


        /// <summary>
        /// Reset for the totals Text127, Text129, Text130 and Text131 at the start of
        /// GroupHeaderBand5.
        /// </summary>
        public void GroupHeaderBand5__BeginRender(object sender, System.EventArgs e)
        {
            Text127_Sum.Init();
            Text127.TextValue = "";
            Text129_Sum.Init();
            Text129.TextValue = "";
            Text130_Sum.Init();
            Text130.TextValue = "";
            Text131_Sum.Init();
            Text131.TextValue = "";
        }

        /// <summary>
        /// Binds the _GetValue_End callbacks for the four totals reset in
        /// GroupHeaderBand5__BeginRender.
        /// </summary>
        public void GroupHeaderBand5__EndRender(object sender, System.EventArgs e)
        {
            Text127.SetText(new StiGetValue(Text127_GetValue_End));
            Text129.SetText(new StiGetValue(Text129_GetValue_End));
            Text130.SetText(new StiGetValue(Text130_GetValue_End));
            Text131.SetText(new StiGetValue(Text131_GetValue_End));
        }

        /// <summary>
        /// Reset for the totals Text58 to Text61 at the start of GroupHeaderBand2.
        /// </summary>
        public void GroupHeaderBand2__BeginRender(object sender, System.EventArgs e)
        {
            Text58_Sum.Init();
            Text58.TextValue = "";
            Text59_Sum.Init();
            Text59.TextValue = "";
            Text60_Sum.Init();
            Text60.TextValue = "";
            Text61_Sum.Init();
            Text61.TextValue = "";
        }

        /// <summary>
        /// Binds the Text58 to Text61 callbacks, pairing with GroupHeaderBand2__BeginRender.
        /// </summary>
        public void GroupHeaderBand2__EndRender(object sender, System.EventArgs e)
        {
            Text58.SetText(new StiGetValue(Text58_GetValue_End));
            Text59.SetText(new StiGetValue(Text59_GetValue_End));
            Text60.SetText(new StiGetValue(Text60_GetValue_End));
            Text61.SetText(new StiGetValue(Text61_GetValue_End));
        }

        /// <summary>
        /// Reset for the totals Text122, Text124, Text125 and Text126 at the start of
        /// GroupHeaderBand12.
        /// </summary>
        public void GroupHeaderBand12__BeginRender(object sender, System.EventArgs e)
        {
            Text122_Sum.Init();
            Text122.TextValue = "";
            Text124_Sum.Init();
            Text124.TextValue = "";
            Text125_Sum.Init();
            Text125.TextValue = "";
            Text126_Sum.Init();
            Text126.TextValue = "";
        }

        /// <summary>
        /// Binds the callbacks for the four totals reset in GroupHeaderBand12__BeginRender.
        /// </summary>
        public void GroupHeaderBand12__EndRender(object sender, System.EventArgs e)
        {
            Text122.SetText(new StiGetValue(Text122_GetValue_End));
            Text124.SetText(new StiGetValue(Text124_GetValue_End));
            Text125.SetText(new StiGetValue(Text125_GetValue_End));
            Text126.SetText(new StiGetValue(Text126_GetValue_End));
        }



    }
}
