/*
 * Builds the text and styling for an EFD ICMS/IPI report that consolidates ICMS operations by CFOP
 * in three sections: incoming notes (NFENTRADAITEM), issued notes (NFFATITEM) and fiscal coupons
 * (VDAPDVITEM). Each section's BeforePrint handler reads the "S" flags gerarEntrada, gerarSaida
 * and gerarItem to switch the section and its item-level bands on or off. Value handlers fill
 * headers, group keys, detail cells and totals. Each total is resolved in two steps: a Sum
 * placeholder kept on the printed component, then a matching _End method that formats the finished
 * aggregate. The shared field pintar drives alternating Linen shading of CFOP summary rows: a
 * header sets it, a group footer flips it after each row, and the Conditions handlers read it.
 */
namespace Reports
{
    using Stimulsoft.Report.Dialogs;
    using System;
    using System.Data;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    using System.Drawing;
    
    
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Total of TOTAL over incoming-note items. Instead of a number it returns a Sum expression
        /// and sets StoreToPrinted, so the expression stays on the printed component until the
        /// aggregate is complete.
        /// </summary>
        public void Text100__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        /// <summary>
        /// Second half of the Text100 total. It reads the finished aggregate from Text100_Sum,
        /// converts it with ChangeType to decimal (the cast unboxes that result), passes it through
        /// CheckExcelValue, then applies the component's own TextFormat. Every _End method below
        /// follows this same chain with its own aggregate field.
        /// </summary>
        public string Text100_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text100.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text100_Sum)).GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Same two-step total as Text100, but it sums VL_OPR (operation value) instead of TOTAL
        /// for the incoming items.
        /// </summary>
        public void Text103__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        
        public string Text103_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text103.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text103_Sum)).GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Gates the incoming-note section. The section appears only when gerarEntrada is exactly
        /// "S". Its CFOP and note headers, item detail and footers appear only when gerarItem is
        /// exactly "S", so any other value, including "s" or null, leaves just the non-item bands.
        /// The comparison is ordinal and case-sensitive.
        /// </summary>
        public void Entrada_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
            // This section's own Enabled flag is set from inside its own BeforePrint handler.
            this.Entrada_de_Nota.Enabled = (gerarEntrada == "S");
            // All five item-level bands share the single gerarItem test, so they are shown or
            // hidden together.
            this.HeaderCfop.Enabled = (gerarItem == "S");
            this.HeaderNota.Enabled = (gerarItem == "S");
            this.DadosItens.Enabled = (gerarItem == "S");
            this.FooterNota.Enabled = (gerarItem == "S");
            this.FooterCfop.Enabled = (gerarItem == "S");
        }

        /// <summary>
        /// Header line that prefixes the report's Time value with "Emissão: ". Text57 in the coupon
        /// section repeats it.
        /// </summary>
        public void Text6__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("Emissão: " + ToString(sender, Time, true));
        }
        
        public void Text13__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS/IPI - Consolidação das Operações por CFOP e Documento";
        }
        
        /// <summary>
        /// Period line built from DtInicial and DtFinal. It reads, for example, "Data De:
        /// &lt;start&gt; - Até: &lt;end&gt;", and each date is rendered through the report's
        /// ToString helper.
        /// </summary>
        public void Text18__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = (("Data De: " 
                        + (ToString(sender, DtInicial, true) + " - Até: ")) 
                        + ToString(sender, DtFinal, true));
        }
        
        public void Text25__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }
        
        public void Text32__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.RAZAOSOCIAL, true);
        }
        
        public void Text33__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }
        
        public void Text34__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.FANTASIA, true);
        }
        
        public void Text35__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }
        
        public void Text37__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.CNPJ, true);
        }
        
        public void Text38__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações de Emissão de Nota\r\n";
        }
        
        /// <summary>
        /// Page "N of M" for the issued-note section. PageNofM is deferred like the sums, so the
        /// total page count M is known when Text39_GetValue_End supplies the text.
        /// </summary>
        public void Text39__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }
        
        /// <summary>
        /// Resolves the deferred PageNofM placeholder set by Text39__GetValue into its final
        /// string.
        /// </summary>
        public string Text39_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender, PageNofM, true);
        }

        public void Text40__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }
        
        /// <summary>
        /// Footer credit line. It joins a fixed credit to vrsReport after a CRLF, so it renders as
        /// two lines.
        /// </summary>
        public void Text40__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, vrsReport, true));
        }
        
        /// <summary>
        /// Group key for the CFOP header of the issued-note section. A new group starts whenever
        /// NFFATITEM.CODCFOP changes, so the data must arrive ordered by CFOP for each code to form
        /// one group.
        /// </summary>
        public void HeaderCfop1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.CODCFOP;
        }
        
        public void Text44__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("CFOP: " + ToString(sender, NFFATITEM.CODCFOP, true));
        }
        
        /// <summary>
        /// Groups the issued items by note id IDNFFAT inside each CFOP group. The label in Text41
        /// shows CODNOTA, so two notes sharing a number but not an id still form separate groups.
        /// </summary>
        public void HeaderNota1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.IDNFFAT;
        }
        
        public void Text41__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Composes "Nota: Nr. <CODNOTA> Valor R$ <total>". The total is preformatted with
            // "{0:C2}", meaning currency with two decimals under the current culture, and only
            // then passed through ToString.
            e.Value = ((("Nota: Nr. " + ToString(sender, NFFATITEM.CODNOTA, true)) + " Valor R$ ") 
                        + ToString(sender, Format("{0:C2}", NFFATITEM.TOTVLRNOTA), true));
        }
        
        /// <summary>
        /// Customer line with trade name, city and state. Each part is passed through ToString
        /// separately, so an empty field leaves its label and separators in place.
        /// </summary>
        public void Text42__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ((((("Cliente: " + ToString(sender, NFFATITEM.FANTASIA, true)) + " Cidade: ") 
                        + ToString(sender, NFFATITEM.CIDADE, true)) + " - ") 
                        + ToString(sender, NFFATITEM.ESTADO, true));
        }
        
        /// <summary>
        /// Item ICMS value cell. The raw VALORICMS goes through CheckExcelValue and then the cell's
        /// TextFormat, rather than the report's ToString helper.
        /// </summary>
        public void Text5__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text5.TextFormat.Format(CheckExcelValue(sender, NFFATITEM.VALORICMS));
        }
        
        public void Text45__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("- " + ToString(sender, NFFATITEM.DESCRICAO, true));
        }
        
        public void Text93__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, NFFATITEM.SITTRIB, true);
        }
        
        public void Text94__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Item ICMS rate cell. Text95 supplies the "%" sign as a separate cell, so the
            // number's format need not include it.
            e.Value = this.Text94.TextFormat.Format(CheckExcelValue(sender, NFFATITEM.ALIQUOTA));
        }
        
        /// <summary>
        /// Emits a constant "%" through the same format chain as numeric cells, to sit beside the
        /// Text94 rate.
        /// </summary>
        public void Text95__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text95.TextFormat.Format(CheckExcelValue(sender, "%"));
        }
        
        /// <summary>
        /// Sum of VALORICMS over issued items. The band holding this component sets the scope of
        /// the sum, so this one covers the group it footers.
        /// </summary>
        public void Text43__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text43_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text43.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text43_Sum)).GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Caption for the CFOP footer total, for example "Total do CFOP 5102:" when the current
        /// CODCFOP is 5102.
        /// </summary>
        public void Text86__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("Total do CFOP " + ToString(sender, NFFATITEM.CODCFOP, true) + ":");
        }
        
        /// <summary>
        /// Outer summary grouping by ORIGEM. The CFOP grouping of GroupHeaderBand4 sits inside it,
        /// so CFOP rows are listed per origin.
        /// </summary>
        public void GroupHeaderBand3__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.ORIGEM;
        }
        
        public void Text46__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "RESUMO POR CFOP - EMISSÃO DE NOTA";
        }
        
        public void Text47__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }
        
        public void Text48__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR TOTAL";
        }
        
        public void Text49__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE ICMS";
        }
        
        public void Text50__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR ICMS";
        }
        
        public void Text104__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR OPERAÇÃO";
        }
        
        /// <summary>
        /// Starts each issued-note CFOP summary with pintar true, so its first row is shaded
        /// whatever the earlier sections left in the field.
        /// </summary>
        public void HeaderBand2_BeforePrint(object sender, System.EventArgs e)
        {
            this.pintar = true;
        }
        
        /// <summary>
        /// Inner summary group key. Each distinct CODCFOP within an origin becomes one summary row,
        /// and the shading handlers style that row.
        /// </summary>
        public void GroupHeaderBand4__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = NFFATITEM.CODCFOP;
        }
        
        /// <summary>
        /// Shading rule for the CFOP cell of a summary row. When pintar is true, it sets black
        /// text, a Linen background, Arial 8 and forces the cell visible. When pintar is false it
        /// changes nothing, so the cell keeps its designed look. Text52, Text53, Text54 and Text106
        /// repeat this rule so the whole row shades together.
        /// </summary>
        private void Text51_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8f);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }
        
        /// <summary>
        /// CFOP code shown in the summary row that Text51_Conditions shades.
        /// </summary>
        public void Text51__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            e.Value = ToString(sender, NFFATITEM.CODCFOP, true);
        }

        /// <summary>
        /// Same shading rule as Text51_Conditions, applied to the VALOR TOTAL cell of the row.
        /// </summary>
        private void Text52_Conditions(object sender, System.EventArgs e)
        {
            if (this.pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8f);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }
        
        /// <summary>
        /// Row total of TOTAL for one CFOP in the issued-note summary. It is deferred through
        /// StoreToPrinted and resolved by Text52_GetValue_End.
        /// </summary>
        public void Text52__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        /// <summary>
        /// Final formatted CFOP TOTAL from the Text52_Sum aggregate.
        /// </summary>
        public string Text52_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text52.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text52_Sum)).GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Same shading rule for the BASE ICMS cell.
        /// </summary>
        private void Text53_Conditions(object sender, System.EventArgs e)
        {
            if (this.pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8f);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }
        
        /// <summary>
        /// Deferred sum of BASEICMS for the CFOP summary row.
        /// </summary>
        public void Text53__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text53_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text53.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text53_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        /// <summary>
        /// Same shading rule for the VALOR ICMS cell.
        /// </summary>
        private void Text54_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8f);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }
        
        /// <summary>
        /// Deferred sum of VALORICMS for the CFOP summary row.
        /// </summary>
        public void Text54__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text54_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text54.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text54_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        /// <summary>
        /// Same shading rule for the VALOR OPERAÇÃO cell. It is written with short type names and
        /// an explicit == true test, but it behaves the same as the other four.
        /// </summary>
        private void Text106_Conditions(object sender, System.EventArgs e)
        {
            if ((this.pintar == true))
            {
                ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.Black);
                ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.Linen);
                ((IStiFont)(sender)).Font = new Font("Arial", 8f);
                ((StiComponent)(sender)).Enabled = true;
            }
        }
        
        /// <summary>
        /// Deferred sum of VL_OPR for the CFOP summary row.
        /// </summary>
        public void Text106__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        
        public string Text106_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text106.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text106_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        /// <summary>
        /// Flips pintar after each CFOP footer prints, so rows alternate between shaded and plain.
        /// With three CFOPs, the first is shaded (true from HeaderBand2), the second plain, and the
        /// third shaded again.
        /// </summary>
        public void GroupFooterBand1_AfterPrint(object sender, System.EventArgs e)
        {
            // Equivalent to negating pintar. It runs after print, so the row just finished is not
            // affected.
            this.pintar = (pintar == false);
        }
        
        /// <summary>
        /// Section-wide ICMS total in the closing "TOTAL EMISSÃO DE NOTA:" line, again a deferred
        /// Sum over VALORICMS. Text107, Text108 and Text109 complete that line for BASEICMS, TOTAL
        /// and VL_OPR.
        /// </summary>
        public void Text55__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text55_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text55.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text55_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        /// <summary>
        /// Caption for the grand totals of the issued-note section.
        /// </summary>
        public void Text56__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL EMISSÃO DE NOTA:";
        }
        
        /// <summary>
        /// Grand total of BASEICMS for issued notes, resolved by Text107_GetValue_End.
        /// </summary>
        public void Text107__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text107_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text107.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text107_Sum)).GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Grand total of TOTAL for issued notes, resolved by Text108_GetValue_End.
        /// </summary>
        public void Text108__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        public string Text108_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text108.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text108_Sum)).GetValue(), typeof(decimal), true)))));
        }

        /// <summary>
        /// Grand total of VL_OPR for issued notes, resolved by Text109_GetValue_End.
        /// </summary>
        public void Text109__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(NFFATITEM.VL_OPR)}";
            e.StoreToPrinted = true;
        }
        
        public string Text109_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text109.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text109_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        /// <summary>
        /// Gates the issued-note section the same way as Entrada_de_Nota_BeforePrint. Here the
        /// section flag is gerarSaida, and the item bands use the suffix 1.
        /// </summary>
        public void Emissao_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
            // Only the exact value "S" enables the section. Any other value hides it.
            this.Emissao_de_Nota.Enabled = (gerarSaida == "S");
            // The item-level bands again share gerarItem, so turning it off leaves only the
            // headers, summary and totals.
            this.HeaderCfop1.Enabled = (gerarItem == "S");
            this.HeaderNota1.Enabled = (gerarItem == "S");
            this.DadosItens1.Enabled = (gerarItem == "S");
            this.FooterNota1.Enabled = (gerarItem == "S");
            this.FooterCfop1.Enabled = (gerarItem == "S");
        }
        
        /// <summary>
        /// Coupon-section copy of the Text6 issue-time line.
        /// </summary>
        public void Text57__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("Emissão: " + ToString(sender, Time, true));
        }
        
        /// <summary>
        /// Title of the coupon section. Its detail is grouped by product instead of by document, so
        /// this title differs from Text13.
        /// </summary>
        public void Text58__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS/IPI - Consolidação das Operações por CFOP e Produto";
        }
        
        public void Text59__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = (("Data De: " 
                        + (ToString(sender, DtInicial, true) + " - Até: ")) 
                        + ToString(sender, DtFinal, true));
        }
        
        public void Text60__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }
        
        public void Text61__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.RAZAOSOCIAL, true);
        }
        
        public void Text62__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }
        
        public void Text63__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.FANTASIA, true);
        }
        
        public void Text64__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }
        
        public void Text65__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, Empresa.CNPJ, true);
        }
        
        /// <summary>
        /// Coupon section caption, ending with a CRLF like Text38.
        /// </summary>
        public void Text66__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações de Cupom Fiscal\r\n";
        }
        
        /// <summary>
        /// Resets pintar to false whenever this page header prints. Paging therefore restarts the
        /// flag, and later toggles count from that point.
        /// </summary>
        public void PageHeaderBand3_BeforePrint(object sender, System.EventArgs e)
        {
            this.pintar = false;
        }
        
        /// <summary>
        /// Deferred "N of M" page counter for the coupon section, resolved by Text67_GetValue_End.
        /// </summary>
        public void Text67__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }
        
        public string Text67_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender, PageNofM, true);
        }
        
        public void Text68__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }
        
        public void Text68__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, vrsReport, true));
        }

        /// <summary>
        /// CFOP group key for the coupon detail. The VDAPDVITEM rows must arrive ordered by CODCFOP
        /// for each code to form one group.
        /// </summary>
        public void HeaderCfop2__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.CODCFOP;
        }

        public void Text72__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("CFOP: " + ToString(sender, VDAPDVITEM.CODCFOP, true));
        }

        /// <summary>
        /// Second-level coupon grouping by product code. It takes the place of the per-note
        /// grouping used for issued notes.
        /// </summary>
        public void HeaderNota2__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.CODPROD;
        }

        /// <summary>
        /// Product code label, which pairs with Text70's description on the product header.
        /// </summary>
        public void Text69__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("Cód: " + ToString(sender, VDAPDVITEM.CODPROD, true));
        }

        public void Text70__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("Produto: " + ToString(sender, VDAPDVITEM.DESCRICAO, true));
        }

        /// <summary>
        /// Deferred sum of VDAPDVITEM.VALORICMS over the current product group, resolved by
        /// Text73_GetValue_End.
        /// </summary>
        public void Text73__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        /// <summary>
        /// Final formatted ICMS total for one product within a CFOP.
        /// </summary>
        public string Text73_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text73.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text73_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        /// <summary>
        /// Tax situation code of the coupon item, shown as plain text.
        /// </summary>
        public void Text97__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, VDAPDVITEM.SITTRIB, true);
        }
        
        /// <summary>
        /// Coupon item rate, formatted like Text94. Its "%" sign comes from Text99.
        /// </summary>
        public void Text98__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text98.TextFormat.Format(CheckExcelValue(sender, VDAPDVITEM.ALIQUOTA));
        }
        
        /// <summary>
        /// Constant "%" suffix for the coupon rate cell.
        /// </summary>
        public void Text99__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.Text99.TextFormat.Format(CheckExcelValue(sender, "%"));
        }
        
        /// <summary>
        /// Flips pintar after each product footer in the coupon detail. HeaderBand3 sets it back to
        /// true before the summary, so this toggling does not change which summary row is shaded
        /// first.
        /// </summary>
        public void FooterNota2_AfterPrint(object sender, System.EventArgs e)
        {
            this.pintar = (this.pintar == false);
        }
        
        /// <summary>
        /// Deferred ICMS sum shown in the coupon CFOP footer, labelled by Text89.
        /// </summary>
        public void Text87__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.VALORICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text87_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text87.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text87_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        /// <summary>
        /// Caption for the coupon CFOP total, built from VDAPDVITEM.CODCFOP in the same way as
        /// Text86.
        /// </summary>
        public void Text89__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ("Total do CFOP " + ToString(sender, VDAPDVITEM.CODCFOP, true) + ":");
        }
        
        /// <summary>
        /// Title of the coupon CFOP summary, whose column captions follow.
        /// </summary>
        public void Text74__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "RESUMO POR CFOP - CUPOM FISCAL";
        }
        
        public void Text75__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }
        
        public void Text76__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR TOTAL";
        }
        
        public void Text77__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE ICMS";
        }
        
        public void Text78__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR ICMS";
        }
        
        public void Text110__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR OPERAÇÃO";
        }
        
        /// <summary>
        /// Starts the coupon summary with pintar true, so its first CFOP row is shaded whatever the
        /// detail toggles left in the field.
        /// </summary>
        public void HeaderBand3_BeforePrint(object sender, System.EventArgs e)
        {
            this.pintar = true;
        }
        
        /// <summary>
        /// Outer coupon summary grouping by ORIGEM, with CFOP groups nested inside.
        /// </summary>
        public void GroupHeaderBand9__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.ORIGEM;
        }
        
        /// <summary>
        /// Inner coupon summary key. Each distinct CODCFOP within an origin yields one summary row.
        /// </summary>
        public void GroupHeaderBand10__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = VDAPDVITEM.CODCFOP;
        }
        
        /// <summary>
        /// Shading rule for the CFOP cell of a coupon summary row, identical to Text51_Conditions.
        /// Text80 and Text81 repeat it for the other cells of the row.
        /// </summary>
        private void Text79_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8f);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }
        
        /// <summary>
        /// CFOP code shown in the coupon summary row.
        /// </summary>
        public void Text79__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e) {
            e.Value = ToString(sender, VDAPDVITEM.CODCFOP, true);
        }
        
        /// <summary>
        /// Same shading rule, applied to the coupon VALOR TOTAL cell.
        /// </summary>
        private void Text80_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8f);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }
        
        /// <summary>
        /// Deferred sum of VDAPDVITEM.TOTAL for the coupon summary row.
        /// </summary>
        public void Text80__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.TOTAL)}";
            e.StoreToPrinted = true;
        }
        
        public string Text80_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text80.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text80_Sum)).GetValue(), typeof(decimal), true)))));
        }
        
        /// <summary>
        /// Same shading rule, applied to the coupon BASE ICMS cell.
        /// </summary>
        private void Text81_Conditions(object sender, System.EventArgs e)
        {
            if (pintar)
            {
                ((Stimulsoft.Report.Components.IStiTextBrush)(sender)).TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                ((Stimulsoft.Report.Components.IStiBrush)(sender)).Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Linen);
                ((Stimulsoft.Report.Components.IStiFont)(sender)).Font = new System.Drawing.Font("Arial", 8f);
                ((Stimulsoft.Report.Components.StiComponent)(sender)).Enabled = true;
            }
        }
        
        /// <summary>
        /// Deferred sum of VDAPDVITEM.BASEICMS for the coupon summary row. It is resolved by
        /// Text81_GetValue_End through the usual ChangeType, CheckExcelValue and TextFormat chain.
        /// </summary>
        public void Text81__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(VDAPDVITEM.BASEICMS)}";
            e.StoreToPrinted = true;
        }
        
        public string Text81_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return this.Text81.TextFormat.Format(CheckExcelValue(sender, ((decimal)(ChangeType(((Stimulsoft.Report.Dictionary.StiAggregateFunctionService)(this.Text81_Sum)).GetValue(), typeof(decimal), true)))));
        }
    }
}
