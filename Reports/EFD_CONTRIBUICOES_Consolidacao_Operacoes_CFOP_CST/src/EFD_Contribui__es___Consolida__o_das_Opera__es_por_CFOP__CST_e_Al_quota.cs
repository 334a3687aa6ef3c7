/*
 * Supplies the text, group keys, row filter and visibility rule for a Stimulsoft report that
 * consolidates the Operacoes data by ORIGEM, TIPO_OPERACAO, CFOP, CST and the PIS and COFINS
 * rates. The engine calls each handler while it renders a component: group header handlers return
 * a field of the current Operacoes row as the grouping key, and text handlers build captions from
 * Operacoes, Empresa and report variables such as DtInicial, filtro and vrsReport. Totals and the
 * page counter are produced in two steps: a __GetValue handler sets a placeholder with
 * StoreToPrinted on, and its matching _GetValue_End method later returns the final text from that
 * component's own *_Sum value or from PageNofM. After the summary, an item listing shows only rows
 * whose ORIGEM equals VarOrigemNFEntrada, and only when gerarEntrada and gerarItem are both "S".
 * Its page header repeats the company block, and the section headed by VarOrigemNFFat does the
 * same.
 */
using System;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using Stimulsoft.Base;
using Stimulsoft.Base.Engine;
using Stimulsoft.Controls;
using Stimulsoft.Controls.Win;
using Stimulsoft.Controls.Win.DotNetBar;
using Stimulsoft.Database;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Events;
using Stimulsoft.Report.Print;


namespace Reports
{
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Prints the CST of the current Operacoes row, the same field GroupHeaderBand20 and
        /// Text148 use, so the text follows whichever row is current when the component renders.
        /// </summary>
        public void Text120__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Operacoes.CST, true);
        }

        /// <summary>
        /// Caption for a CFOP footer: a row with CFOP 1234 gives "TOTAL CFOP 1234:". It reads the
        /// current row's CFOP, which is the CFOP the footer belongs to when rows are grouped by
        /// that field.
        /// </summary>
        public void Text129__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL CFOP " + ToString(sender, this.Operacoes.CFOP, true) + ":";
        }

        /// <summary>
        /// First half of a two-step total. The Sum expression names the column to add up, and
        /// StoreToPrinted keeps the placeholder on the printed component so Text130_GetValue_End
        /// can supply the real text later. Text130 to Text134 cover TOTAL_ITEM, BASEPIS, VALORPIS,
        /// BASECOFINS and VALORCOFINS in that order.
        /// </summary>
        public void Text130__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Second half of the total: takes the value held by Text130_Sum, converts it with
        /// ChangeType to decimal, passes it through CheckExcelValue and formats it with Text130's
        /// own TextFormat, so the number format lives on the component and not in this code.
        /// Renaming Text130 or Text130_Sum means changing both halves of the pair.
        /// </summary>
        public string Text130_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text130.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text130_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Same two-step pattern over BASEPIS; Text131__GetValue and Text131_GetValue_End work as a
        /// pair and read only Text131_Sum.
        /// </summary>
        public void Text131__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASEPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text131_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text131.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text131_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Same two-step pattern over VALORPIS, read back through Text132_Sum.
        /// </summary>
        public void Text132__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text132_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text132.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text132_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Same two-step pattern over BASECOFINS, read back through Text133_Sum.
        /// </summary>
        public void Text133__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASECOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text133_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text133.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text133_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Same two-step pattern over VALORCOFINS, read back through Text134_Sum; this closes the
        /// five totals of the CFOP footer.
        /// </summary>
        public void Text134__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text134_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text134.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text134_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Caption for the operation-type footer: a TIPO_OPERACAO of "A" gives "TOTAL A:".
        /// </summary>
        public void Text135__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL " + ToString(sender, this.Operacoes.TIPO_OPERACAO, true) + ":";
        }

        /// <summary>
        /// Text136 to Text140 repeat the five column sums of Text130 to Text134 for the
        /// operation-type footer. Each has its own *_Sum, so the CFOP level and the operation-type
        /// level are added up separately, even though the Sum expressions are identical.
        /// </summary>
        public void Text136__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Formats Text136_Sum as decimal with Text136's TextFormat, in the same way as
        /// Text130_GetValue_End.
        /// </summary>
        public string Text136_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text136.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text136_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text137__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASEPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text137_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text137.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text137_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text138__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text138_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text138.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text138_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text139__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASECOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text139_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text139.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text139_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text140__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text140_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text140.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text140_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Fixed heading of the summary section.
        /// </summary>
        public void Text58__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Resumo das Operações";
        }
        /// <summary>
        /// Issue line built from the report's Time value. Text14 and Text6 return the same text for
        /// the other page headers, so a change here has to be repeated there.
        /// </summary>
        public void Text49__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + ToString(sender, this.Time, true);
        }

        /// <summary>
        /// Report title. The trailing CR LF ends the text with a line break. Text15 and Text7
        /// return the identical string.
        /// </summary>
        public void Text50__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD Contribuições - Consolidação das Operações por CFOP, CST e Alíquota\r\n";
        }

        /// <summary>
        /// Parameter line: joins the period bounds DtInicial and DtFinal, then filtro and origem.
        /// Runs of spaces separate them inside one text box. Text1 builds the same line for the
        /// other header.
        /// </summary>
        public void Text51__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + ToString(sender, this.DtInicial, true) + " - Até: " + ToString(sender, this.DtFinal, true) + "     Filtro: " + ToString(sender, this.filtro, true) + "     Exibição: " + ToString(sender, this.origem, true);
        }

        /// <summary>
        /// Label and value pairs of the company block: Text52/53 for razão social, Text54/55 for
        /// fantasia, Text56/57 for CNPJ. Each value comes from the Empresa data source, not from
        /// Operacoes.
        /// </summary>
        public void Text52__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        public void Text53__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.RAZAOSOCIAL, true);
        }

        public void Text54__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text55__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.FANTASIA, true);
        }

        public void Text56__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        public void Text57__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.CNPJ, true);
        }

        /// <summary>
        /// The page counter uses the same deferred scheme as the totals: a placeholder is stored
        /// now, and Text59_GetValue_End returns PageNofM as text once the final page count is
        /// available.
        /// </summary>
        public void Text59__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text59_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender, this.PageNofM, true);
        }

        /// <summary>
        /// Gives the footer credit text a fixed hyperlink target.
        /// </summary>
        public void Text60__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }

        /// <summary>
        /// Footer credit with the version from vrsReport; the CR LF puts the version on its own
        /// line. Text31 returns the same text.
        /// </summary>
        public void Text60__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, this.vrsReport, true);
        }
        /// <summary>
        /// Group key on ORIGEM for the summary. GroupHeaderBand18 to GroupHeaderBand22 key on
        /// TIPO_OPERACAO, CFOP, CST, PERCPIS and PERCCOFINS, and each returns the raw field, not a
        /// formatted string.
        /// </summary>
        public void GroupHeaderBand17__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.ORIGEM;
        }

        /// <summary>
        /// Origin heading, upper-cased with StiFunctionsStrings.ToUpperCase before conversion to
        /// text, so an ORIGEM of "abc" prints as "ABC".
        /// </summary>
        public void Text101__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, StiFunctionsStrings.ToUpperCase(this.Operacoes.ORIGEM), true);
        }

        public void GroupHeaderBand18__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.TIPO_OPERACAO;
        }

        /// <summary>
        /// Fixed column headings of the summary: CST, CFOP, %PIS, VALOR TOTAL, BASE PIS, VALOR PIS,
        /// %COFINS, BASE COFINS and VALOR COFINS, set in Text102, Text112, Text113 and Text141 to
        /// Text146.
        /// </summary>
        public void Text102__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST";
        }

        public void Text112__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }

        public void Text113__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "%PIS";
        }

        public void Text141__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR TOTAL";
        }

        public void Text142__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE PIS";
        }

        public void Text143__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR PIS";
        }

        public void Text144__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "%COFINS";
        }

        public void Text145__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "BASE COFINS";
        }

        public void Text146__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "VALOR COFINS";
        }

        /// <summary>
        /// Operation type shown in its group header, without the "TOTAL" prefix and colon that
        /// Text135 and Text163 add in the footers.
        /// </summary>
        public void Text147__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Operacoes.TIPO_OPERACAO, true);
        }

        /// <summary>
        /// Group key on CFOP. The CFOP footers Text129 and Text157 caption the totals of one value
        /// of this key.
        /// </summary>
        public void GroupHeaderBand19__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.CFOP;
        }

        public void GroupHeaderBand20__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.CST;
        }

        public void GroupHeaderBand21__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.PERCPIS;
        }

        public void GroupHeaderBand22__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.PERCCOFINS;
        }

        /// <summary>
        /// Detail line of the summary: Text148 shows CST, Text149 CFOP, Text150 the PIS rate and
        /// Text154 the COFINS rate, next to the sums Text151 to Text156 for the same group.
        /// </summary>
        public void Text148__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Operacoes.CST, true);
        }

        public void Text150__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Operacoes.PERCPIS, true);
        }

        public void Text151__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Sum of TOTAL_ITEM for the detail line, finished by Text151_GetValue_End from
            // Text151_Sum.
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }

        public string Text151_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text151.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text151_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text152__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASEPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text152_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text152.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text152_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text153__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text153_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text153.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text153_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text154__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Operacoes.PERCCOFINS, true);
        }

        /// <summary>
        /// Text155 sums VALORCOFINS and Text156 sums BASECOFINS, the reverse of the numbering order
        /// used in the other sets. Check the Sum expression, not the number, when you match a
        /// component to its column.
        /// </summary>
        public void Text155__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text155_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text155.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text155_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text156__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASECOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text156_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text156.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text156_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text149__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Operacoes.CFOP, true);
        }

        /// <summary>
        /// Second set of footer texts, Text157 to Text168. It has the same captions and Sum
        /// expressions as Text129 to Text140, but its own *_Sum values, so the two sets never share
        /// a running total.
        /// </summary>
        public void Text157__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL CFOP " + ToString(sender, this.Operacoes.CFOP, true) + ":";
        }

        public void Text158__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }

        public string Text158_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text158.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text158_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text159__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASEPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text159_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text159.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text159_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text160__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text160_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text160.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text160_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text161__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASECOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text161_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text161.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text161_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text162__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text162_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text162.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text162_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Operation-type footer caption of the second set: a TIPO_OPERACAO of "A" again gives
        /// "TOTAL A:".
        /// </summary>
        public void Text163__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "TOTAL " + ToString(sender, this.Operacoes.TIPO_OPERACAO, true) + ":";
        }

        public void Text164__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.TOTAL_ITEM)}";
            e.StoreToPrinted = true;
        }

        public string Text164_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text164.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text164_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text165__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASEPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text165_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text165.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text165_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text166__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORPIS)}";
            e.StoreToPrinted = true;
        }

        public string Text166_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text166.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text166_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text167__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.BASECOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text167_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text167.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text167_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text168__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VALORCOFINS)}";
            e.StoreToPrinted = true;
        }

        public string Text168_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return Text168.TextFormat.Format(CheckExcelValue(sender, (decimal)Stimulsoft.Report.StiReport.ChangeType(this.Text168_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Heading of the entry section: a VarOrigemNFEntrada of "X" gives "Operações de X". The
        /// same variable drives the DadosItem filter, so the heading and the listed rows name one
        /// origin.
        /// </summary>
        public void Text4__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações de " + ToString(sender, this.VarOrigemNFEntrada, true);
        }

        public void Text14__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + ToString(sender, this.Time, true);
        }

        public void Text15__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD Contribuições - Consolidação das Operações por CFOP, CST e Alíquota\r\n";
        }

        public void Text17__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        public void Text23__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.RAZAOSOCIAL, true);
        }

        public void Text26__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text27__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.FANTASIA, true);
        }

        public void Text28__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        public void Text29__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.CNPJ, true);
        }

        public void Text1__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + ToString(sender, this.DtInicial, true) + " - Até: " + ToString(sender, this.DtFinal, true) + "     Filtro: " + ToString(sender, this.filtro, true) + "     Exibição: " + ToString(sender, this.origem, true);
        }

        /// <summary>
        /// Page counter for this section, deferred in the same way as Text59 and finished by
        /// Text30_GetValue_End.
        /// </summary>
        public void Text30__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text30_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender, this.PageNofM, true);
        }

        public void Text31__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }

        public void Text31__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, this.vrsReport, true);
        }

        /// <summary>
        /// Group keys of the item listing: HeaderOrigem on ORIGEM, HeaderTipoOperacao on
        /// TIPO_OPERACAO, HeaderSitTrib on CFOP, HeaderCfop on CST, then HeaderAliquotaPis and
        /// HeaderAliquotaCofins on the two rates. The key each band gets is the field its code
        /// returns.
        /// </summary>
        public void HeaderOrigem__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.ORIGEM;
        }

        public void HeaderTipoOperacao__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.TIPO_OPERACAO;
        }

        public void HeaderSitTrib__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.CFOP;
        }

        public void HeaderCfop__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.CST;
        }

        public void HeaderAliquotaPis__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.PERCPIS;
        }

        public void HeaderAliquotaCofins__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.PERCCOFINS;
        }

        /// <summary>
        /// One-line summary of the current keys. With TIPO_OPERACAO "A", CFOP 1234, CST 50, PERCPIS
        /// 2 and PERCCOFINS 7 it reads "Tipo Operação: A         CFOP: 1234   CST: 50   Alíquota
        /// Pis: 2%   Alíquota Cofins: 7%". The percent signs are added here as literal text.
        /// </summary>
        public void Text34__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Tipo Operação: " + ToString(sender, this.Operacoes.TIPO_OPERACAO, true) + "         CFOP: " + ToString(sender, this.Operacoes.CFOP, true) + "   CST: " + ToString(sender, this.Operacoes.CST, true) + "   Alíquota Pis: " + ToString(sender, this.Operacoes.PERCPIS, true) + "%   Alíquota Cofins: " + ToString(sender, this.Operacoes.PERCCOFINS, true) + "%";
        }

        /// <summary>
        /// Groups item rows by Operacoes.ID. Text2 and Text3 then show that group's CODNOTA and the
        /// Operacoes FANTASIA field.
        /// </summary>
        public void HeaderNota__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = this.Operacoes.ID;
        }

        public void Text2__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Nota: " + ToString(sender, this.Operacoes.CODNOTA, true);
        }

        public void Text3__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Reads FANTASIA from Operacoes and labels it "Fornecedor". This is a different field
            // from Empresa.FANTASIA in the page header.
            e.Value = "Fornecedor: " + ToString(sender, this.Operacoes.FANTASIA, true);
        }

        /// <summary>
        /// Row filter of DadosItem: a row is kept only when its ORIGEM equals VarOrigemNFEntrada,
        /// and all other rows are skipped by this band. An empty or unmatched variable leaves the
        /// band with no rows.
        /// </summary>
        public void DadosItem__GetFilter(object sender, Stimulsoft.Report.Events.StiFilterEventArgs e)
        {
            e.Value = this.Operacoes.ORIGEM == VarOrigemNFEntrada;
        }

        /// <summary>
        /// Item description with a leading dash, printed under the note line.
        /// </summary>
        public void Text9__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "- " + ToString(sender, this.Operacoes.DESCRICAO, true);
        }

        /// <summary>
        /// Turns the entry section on only when both flags equal "S". For example, gerarEntrada "S"
        /// with gerarItem "N" disables it. A lowercase "s" disables it too, because C# string
        /// equality is case-sensitive and ordinal.
        /// </summary>
        public void Entrada_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
            this.Entrada_de_Nota.Enabled = gerarEntrada == "S" && gerarItem == "S";
        }

        /// <summary>
        /// Heading of the invoicing section, built like Text4 but from VarOrigemNFFat: a value of
        /// "Y" gives "Operações de Y".
        /// </summary>
        public void Text5__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações de " + ToString(sender, this.VarOrigemNFFat, true);
        }

        /// <summary>
        /// This section's page header repeats the issue line, title and company pairs of the other
        /// headers: Text7 title, Text8/10 razão social, Text11/12 fantasia, Text13/16 CNPJ. Each
        /// value is read again from Time and Empresa when it renders.
        /// </summary>
        public void Text6__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + ToString(sender, this.Time, true);
        }

        public void Text7__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD Contribuições - Consolidação das Operações por CFOP, CST e Alíquota\r\n";
        }

        public void Text8__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }
        public void Text10__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.RAZAOSOCIAL, true);
        }

        public void Text11__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text12__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.FANTASIA, true);
        }

        public void Text13__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        public void Text16__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender, this.Empresa.CNPJ, true);
        }
    }
}
