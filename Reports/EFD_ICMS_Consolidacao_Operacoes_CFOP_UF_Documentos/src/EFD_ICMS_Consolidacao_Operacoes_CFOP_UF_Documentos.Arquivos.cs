/*
 * Supplies the event handlers for a Stimulsoft report that consolidates fiscal operations by CFOP,
 * state (UF) and document. Entry-note items (NFENTRADAITEM) are grouped by ORIGEM, CFOP and ESTADO
 * and filtered to states other than the company's; issued-note items (NFFATITEM) are grouped the
 * same way and filtered to the company's own state. A header shows company data and the period,
 * and a detail section lists each issued note with its items. The shared field pintar drives
 * alternating row shading: Conditions handlers paint their component while it is true, group
 * footers flip it, and some bands force it to true or false. Totals are filled in two phases:
 * GetValue leaves a "#%#{Sum(...)}" placeholder stored with the printed page, and the matching
 * _GetValue_End method formats the finished aggregate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;

namespace Reports
{
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Paints the sender only while pintar is true, with black text, a light beige fill and 8pt
        /// regular Arial, and also enables it. When pintar is false nothing is changed, so the
        /// component keeps its designed look. Every other _Conditions handler below follows this
        /// same rule.
        /// </summary>
        private void Text102_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        /// <summary>
        /// Does not compute the sum here. The placeholder text marks the value for later
        /// replacement, and StoreToPrinted keeps it on the rendered page so that
        /// Text102_GetValue_End can substitute the total once the aggregate has seen every row of
        /// its range.
        /// </summary>
        public void Text102__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
          e.StoreToPrinted = true;
        }

        /// <summary>
        /// Reads the finished Text102_Sum aggregate and converts it to decimal, which lets a null
        /// or differently typed total still reach the formatter. The result is passed through
        /// CheckExcelValue and then through the component's own TextFormat. For example, rows with
        /// VL_OPR 100.00 and 250.50 leave 350.50, which is shown in whatever format Text102
        /// defines. The other _GetValue_End methods here differ only in the component and aggregate
        /// they use.
        /// </summary>
        public string Text102_GetValue_End(StiComponent sender)
        {
          return Text102.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text102_Sum.GetValue(), typeof(decimal), true)));
        }

        private void Text116_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        /// <summary>
        /// Shows the current row's CFOP code as text.
        /// </summary>
        public void Text116__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = ToString(sender, NFENTRADAITEM.CODCFOP, true);
        }

        /// <summary>
        /// Flips the shading flag after each footer of this group prints, so the following group's
        /// cells alternate between plain and shaded. Starting from false, the first group prints
        /// plain, the flip makes the second group shaded, and the third prints plain again.
        /// </summary>
        public void GroupFooterBand5_AfterPrint(object sender, System.EventArgs e)
        {
          pintar = !pintar;
        }

        /// <summary>
        /// Placeholder for the ICMS value total of the entry items in this band's range, completed
        /// by Text127_GetValue_End.
        /// </summary>
        public void Text127__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text127_GetValue_End(StiComponent sender)
        {
          return Text127.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text127_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Fixed caption for a row of totals.
        /// </summary>
        public void Text128__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "TOTAL INTERNAS:";
        }

        public void Text129__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.BASEICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text129_GetValue_End(StiComponent sender)
        {
          return Text129.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text129_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text130__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
          e.StoreToPrinted = true;
        }

        public string Text130_GetValue_End(StiComponent sender)
        {
          return Text130.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text130_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text131__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
          e.StoreToPrinted = true;
        }

        public string Text131_GetValue_End(StiComponent sender)
        {
          return Text131.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text131_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Starts a new entry-item group each time ORIGEM changes between consecutive rows.
        /// </summary>
        public void GroupHeaderBand1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = NFENTRADAITEM.ORIGEM;
        }

        /// <summary>
        /// The fixed captions below form the column headings of the interstate entry section: UF,
        /// total value, ICMS base, ICMS value, operation value and CFOP.
        /// </summary>
        public void Text19__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "Operações interestaduais";
        }

        public void Text20__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "UF";
        }

        public void Text21__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "VALOR TOTAL";
        }

        public void Text22__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "BASE ICMS";
        }

        public void Text74__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "VALOR ICMS";
        }

        public void Text75__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "VALOR OPERAÇÃO";
        }

        public void Text62__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "CFOP";
        }

        /// <summary>
        /// Starts a new entry-item group whenever the CFOP code changes.
        /// </summary>
        public void GroupHeaderBand12__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = NFENTRADAITEM.CODCFOP;
        }

        /// <summary>
        /// Resets shading after each CFOP group header, so the first state line under every CFOP is
        /// printed unshaded no matter how many states the previous CFOP had.
        /// </summary>
        public void GroupHeaderBand12_AfterPrint(object sender, System.EventArgs e)
        {
          pintar = false;
        }

        /// <summary>
        /// Starts a new entry-item group whenever the item's state changes.
        /// </summary>
        public void GroupHeaderBand2__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = NFENTRADAITEM.ESTADO;
        }

        /// <summary>
        /// Keeps only entry items whose state differs from the company's state. With a company in
        /// "SP", an item from "MG" stays and an item from "SP" is dropped. The groups and sums fed
        /// by this band therefore cover interstate entries only.
        /// </summary>
        public void DataBand1__GetFilter(object sender, Stimulsoft.Report.Events.StiFilterEventArgs e)
        {
          e.Value = (NFENTRADAITEM.ESTADO != Empresa.ESTADO);
        }

        private void Text57_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        /// <summary>
        /// Prints the state of the current group's row.
        /// </summary>
        public void Text57__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = ToString(sender, NFENTRADAITEM.ESTADO, true);
        }

        private void Text58_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        /// <summary>
        /// Placeholder for the state's TOTAL sum, shaded through Text58_Conditions when pintar is
        /// set.
        /// </summary>
        public void Text58__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
          e.StoreToPrinted = true;
        }

        public string Text58_GetValue_End(StiComponent sender)
        {
          return Text58.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text58_Sum.GetValue(), typeof(decimal), true)));
        }

        private void Text59_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        public void Text59__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.BASEICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text59_GetValue_End(StiComponent sender)
        {
          return Text59.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text59_Sum.GetValue(), typeof(decimal), true)));
        }

        private void Text60_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        public void Text60__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text60_GetValue_End(StiComponent sender)
        {
          return Text60.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text60_Sum.GetValue(), typeof(decimal), true)));
        }

        private void Text61_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        /// <summary>
        /// Placeholder for the operation value (VL_OPR) sum of the current state line.
        /// </summary>
        public void Text61__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
          e.StoreToPrinted = true;
        }

        public string Text61_GetValue_End(StiComponent sender)
        {
          return Text61.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text61_Sum.GetValue(), typeof(decimal), true)));
        }

        private void Text63_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        public void Text63__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = ToString(sender, NFENTRADAITEM.CODCFOP, true);
        }

        /// <summary>
        /// Flips shading after each state footer, so consecutive state lines under one CFOP
        /// alternate between plain and shaded.
        /// </summary>
        public void GroupFooterBand2_AfterPrint(object sender, System.EventArgs e)
        {
          pintar = !pintar;
        }

        public void Text122__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text122_GetValue_End(StiComponent sender)
        {
          return Text122.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text122_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Builds a caption from the current CFOP, e.g. CFOP "2102" gives "TOTAL CFOP 2102:". The
        /// value comes from the row in context when the footer is rendered.
        /// </summary>
        public void Text123__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "TOTAL CFOP " + ToString(sender, NFENTRADAITEM.CODCFOP, true) + ":";
        }

        public void Text124__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.BASEICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text124_GetValue_End(StiComponent sender)
        {
          return Text124.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text124_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text125__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
          e.StoreToPrinted = true;
        }

        public string Text125_GetValue_End(StiComponent sender)
        {
          return Text125.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text125_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text126__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
          e.StoreToPrinted = true;
        }

        public string Text126_GetValue_End(StiComponent sender)
        {
          return Text126.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text126_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Clears shading after every CFOP footer so the next block begins from the unshaded state.
        /// </summary>
        public void GroupFooterBand12_AfterPrint(object sender, System.EventArgs e)
        {
          pintar = false;
        }

        /// <summary>
        /// These four placeholders (ICMS, base, total, operation value) feed the interstate
        /// grand-total line that is captioned by Text133.
        /// </summary>
        public void Text132__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VALORICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text132_GetValue_End(StiComponent sender)
        {
          return Text132.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text132_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text133__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "TOTAL INTERESTADUAIS:";
        }

        public void Text134__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.BASEICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text134_GetValue_End(StiComponent sender)
        {
          return Text134.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text134_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text135__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.TOTAL)}";
          e.StoreToPrinted = true;
        }

        public string Text135_GetValue_End(StiComponent sender)
        {
          return Text135.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text135_Sum.GetValue(), typeof(decimal), true)));
        }

        public void Text136__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFENTRADAITEM.VL_OPR)}";
          e.StoreToPrinted = true;
        }

        public string Text136_GetValue_End(StiComponent sender)
        {
          return Text136.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text136_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Clears shading after this footer, so any shaded band printed later starts unshaded.
        /// </summary>
        public void GroupFooterBand14_AfterPrint(object sender, System.EventArgs e)
        {
          pintar = false;
        }

        /// <summary>
        /// Turns report sections on or off from the string flags gerarEntrada and gerarItem. Only
        /// an exact "S" enables them, so "s", "N" or null all disable. One item flag controls all
        /// five item sections, which keeps the CFOP and note headers, the item data and their
        /// footers on or off together.
        /// </summary>
        public void Entrada_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
          Entrada_de_Nota.Enabled = (gerarEntrada == "S");
          HeaderCfop.Enabled = (gerarItem == "S");
          HeaderNota.Enabled = (gerarItem == "S");
          DadosItens.Enabled = (gerarItem == "S");
          FooterNota.Enabled = (gerarItem == "S");
          FooterCfop.Enabled = (gerarItem == "S");
        }

        /// <summary>
        /// Header line with the report's run time, converted to text by the report's ToString
        /// helper.
        /// </summary>
        public void Text6__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "Emissão: " + ToString(sender, Time, true);
        }

        public void Text13__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "EFD ICMS/IPI - Consolidação das Operações por CFOP, UF e Documento";
        }
        public void Text18__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          // Shows the requested period, e.g. start and end dates rendered as "Data De: <DtInicial>
          // - Até: <DtFinal>".
          e.Value = "Data De: " + ToString(sender, DtInicial, true) + " - Até: " + ToString(sender, DtFinal, true);
        }

        public void Text25__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "Razão Social:";
        }

        /// <summary>
        /// The company fields below (legal name, trade name, CNPJ) each come from the single
        /// Empresa record, each next to its fixed caption.
        /// </summary>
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
        /// Page numbering in "page N of M" form needs the total page count, which is known only
        /// after rendering. The placeholder is therefore stored and resolved later by
        /// Text39_GetValue_End.
        /// </summary>
        public void Text39__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{PageNofM}";
          e.StoreToPrinted = true;
        }

        public string Text39_GetValue_End(StiComponent sender)
        {
          return ToString(sender, PageNofM, true);
        }

        /// <summary>
        /// Gives the footer credit text a fixed hyperlink target.
        /// </summary>
        public void Text40__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = "http://www.report-vendor.example";
        }

        public void Text40__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version 1.0";
        }

        /// <summary>
        /// Starts a new issued-note group each time the item's state changes.
        /// </summary>
        public void HeaderCfop1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = NFFATITEM.ESTADO;
        }

        public void Text44__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "UF: " + ToString(sender, NFFATITEM.ESTADO, true);
        }

        /// <summary>
        /// Starts a new group per issued note, keyed by IDNFFAT, so each note's items print under
        /// their own header.
        /// </summary>
        public void HeaderNota1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = NFFATITEM.IDNFFAT;
        }

        public void Text41__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          // Combines the note number with its total, formatted by the C2 specifier as currency
          // with two decimals under the current culture, before being appended after the caption.
          e.Value = "Nota: Nr. " + ToString(sender, NFFATITEM.CODNOTA, true) + " Valor R$ " + ToString(sender, Format("{0:C2}", NFFATITEM.TOTVLRNOTA), true);
        }

        public void Text42__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "Cliente: " + ToString(sender, NFFATITEM.FANTASIA, true) + " Cidade: " + ToString(sender, NFFATITEM.CIDADE, true) + " - " + ToString(sender, NFFATITEM.ESTADO, true);
        }

        /// <summary>
        /// Formats one item's ICMS value directly. A single row's value is known at once, so no
        /// placeholder is used here.
        /// </summary>
        public void Text5__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = Text5.TextFormat.Format(CheckExcelValue(sender, NFFATITEM.VALORICMS));
        }

        public void Text45__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "- " + ToString(sender, NFFATITEM.DESCRICAO, true);
        }

        public void Text93__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = ToString(sender, NFFATITEM.SITTRIB, true);
        }

        public void Text94__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = Text94.TextFormat.Format(CheckExcelValue(sender, NFFATITEM.ALIQUOTA));
        }

        public void Text95__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = Text95.TextFormat.Format(CheckExcelValue(sender, "%"));
        }

        /// <summary>
        /// Placeholder for the ICMS sum of the issued-note detail range, completed by
        /// Text43_GetValue_End.
        /// </summary>
        public void Text43__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFFATITEM.VALORICMS)}";
          e.StoreToPrinted = true;
        }

        public string Text43_GetValue_End(StiComponent sender)
        {
          return Text43.TextFormat.Format(CheckExcelValue(sender, (decimal)StiReport.ChangeType(Text43_Sum.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Caption for a state's subtotal, e.g. state "MG" gives "Total de MG:".
        /// </summary>
        public void Text86__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "Total de " + ToString(sender, NFFATITEM.ESTADO, true) + ":";
        }

        public void Text46__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "RESUMO POR UF - EMISSÃO DE NOTA";
        }

        /// <summary>
        /// Forces shading on before this header prints, so cells that check pintar start painted in
        /// this summary.
        /// </summary>
        public void HeaderBand2_BeforePrint(object sender, System.EventArgs e)
        {
          pintar = true;
        }

        /// <summary>
        /// Starts a new issued-note summary group whenever ORIGEM changes.
        /// </summary>
        public void GroupHeaderBand3__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = NFFATITEM.ORIGEM;
        }

        /// <summary>
        /// The captions below head the internal-operations summary of issued notes, in the same
        /// column order as the interstate entry section.
        /// </summary>
        public void Text24__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "Operações internas";
        }

        public void Text47__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "UF";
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

        public void Text55__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "CFOP";
        }

        /// <summary>
        /// Starts a new issued-note summary group whenever the CFOP changes.
        /// </summary>
        public void GroupHeaderBand9__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = NFFATITEM.CODCFOP;
        }

        /// <summary>
        /// Starts a new issued-note summary group whenever the item's state changes.
        /// </summary>
        public void GroupHeaderBand4__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs  e)
        {
            e.Value = NFFATITEM.ESTADO;
        }

        /// <summary>
        /// Keeps only issued-note items from the company's own state. With a company in "SP", an
        /// "SP" item stays and an "RJ" item is dropped, which makes this the internal-operations
        /// summary.
        /// </summary>
        public void DataBand3__GetFilter(object sender, Stimulsoft.Report.Events.StiFilterEventArgs e)
        {
          e.Value = (NFFATITEM.ESTADO == Empresa.ESTADO);
        }

        private void Text51_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        /// <summary>
        /// Prints the state of the current summary line.
        /// </summary>
        public void Text51__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = ToString(sender, NFFATITEM.ESTADO, true);
        }

        private void Text52_Conditions(object sender, System.EventArgs e)
        {          
          if (pintar)
          {
            ((IStiTextBrush)(sender)).TextBrush = new StiSolidBrush(Color.FromArgb(0, 0, 0));
            ((IStiBrush)(sender)).Brush = new StiSolidBrush(Color.FromArgb(250, 240, 230));
            ((IStiFont)(sender)).Font = new Font("Arial",8f,FontStyle.Regular);
            ((StiComponent)(sender)).Enabled = true;         
          }   
        }

        /// <summary>
        /// Placeholder for the TOTAL sum of the current issued-note summary line, resolved later
        /// from the stored aggregate.
        /// </summary>
        public void Text52__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
          e.Value = "#%#{Sum(NFFATITEM.TOTAL)}";
          e.StoreToPrinted = true;
        }
    }
}
