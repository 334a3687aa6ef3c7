// The parts of this report (the CFOP and documents consolidation with a Cupom Fiscal page) that no
// file held: its fields and variables, constructor, the receipt source and its SQL, and the handlers
// its layout wires for the entry-invoice page, the totals and the dialog, written as the report's
// own issued-invoice and receipt handlers are.
using System;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;

namespace Reports
{
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos
    {
        #region Variables
        /// <summary>
        /// Period as dd/MM/yyyy strings and "S"/"N" switches, all written by the OK handler; the
        /// receipt SQL parses the dates back, and the BeforePrint handlers compare the switches
        /// with "S".
        /// </summary>
        public string DtInicial, DtFinal, gerarEntrada, gerarSaida, gerarCupom, gerarItem, vrsReport;
        public bool pintar;
        public StiPage Entrada_de_Nota, Emissao_de_Nota, Cupom_Fiscal;
        public StiWatermark Emissao_de_Nota_Watermark, Cupom_Fiscal_Watermark;
        public StiPageHeaderBand PageHeaderBand1, PageHeaderBand2, PageHeaderBand3;
        public StiPageFooterBand PageFooterBand1, PageFooterBand2, PageFooterBand3;
        public StiHeaderBand HeaderBand1, HeaderBand2, HeaderBand3;
        public StiGroupHeaderBand HeaderCfop, HeaderCfop1, HeaderCfop2, HeaderNota, HeaderNota1, HeaderNota2;
        public StiGroupHeaderBand GroupHeaderBand3, GroupHeaderBand4, GroupHeaderBand5, GroupHeaderBand6, GroupHeaderBand9, GroupHeaderBand10;
        public StiDataBand DadosItens, DadosItens1, DadosItens2, DataBand2, DataBand3, DataBand5;
        public StiGroupFooterBand FooterNota, FooterNota1, FooterNota2, FooterCfop, FooterCfop1, FooterCfop2;
        public StiGroupFooterBand GroupFooterBand1, GroupFooterBand2, GroupFooterBand4, GroupFooterBand5, GroupFooterBand8, GroupFooterBand10;
        public StiContainer Container1, Container2, Container3, Container4, Container5, Container6;
        public StiText Text1, Text2, Text3, Text4, Text5, Text6, Text7, Text8, Text9, Text10, Text11, Text12;
        public StiText Text13, Text14, Text15, Text16, Text17, Text18, Text19, Text20, Text21, Text22, Text23, Text24;
        public StiText Text25, Text26, Text27, Text28, Text29, Text30, Text31, Text32, Text33, Text34, Text35, Text36;
        public StiText Text37, Text38, Text39, Text40, Text41, Text42, Text43, Text44, Text45, Text46, Text47, Text48;
        public StiText Text49, Text50, Text51, Text52, Text53, Text54, Text55, Text56, Text57, Text58, Text59, Text60;
        public StiText Text61, Text62, Text63, Text64, Text65, Text66, Text67, Text68, Text69, Text70, Text71, Text72;
        public StiText Text73, Text74, Text75, Text76, Text77, Text78, Text79, Text80, Text81, Text82, Text83, Text84;
        public StiText Text85, Text86, Text87, Text88, Text89, Text90, Text91, Text92, Text93, Text94, Text95, Text96;
        public StiText Text97, Text98, Text99, Text100, Text101, Text102, Text103, Text104, Text106, Text107, Text108, Text109;
        public StiText Text110, Text111, Text112, Text113, Text114;
        /// <summary>
        /// Each accumulator belongs to the text with the same number: a group header's BeginRender
        /// zeroes it, its Rendering adds one column of the current row, and its EndRender points
        /// the text at a _GetValue_End that reads the result.
        /// </summary>
        public StiSumDecimalFunctionService Text8_Sum, Text11_Sum, Text12_Sum, Text36_Sum, Text43_Sum, Text52_Sum, Text53_Sum;
        public StiSumDecimalFunctionService Text54_Sum, Text55_Sum, Text73_Sum, Text80_Sum, Text81_Sum, Text82_Sum, Text83_Sum;
        public StiSumDecimalFunctionService Text85_Sum, Text87_Sum, Text96_Sum, Text100_Sum, Text102_Sum, Text103_Sum, Text106_Sum;
        public StiSumDecimalFunctionService Text107_Sum, Text108_Sum, Text109_Sum, Text111_Sum, Text112_Sum, Text113_Sum, Text114_Sum;
        public StiForm Form1;
        public StiDateTimePickerControl DataInicial, DataFinal;
        public StiButtonControl ButtonControl1, ButtonControl2;
        public StiLabelControl LabelControl3, LabelControl4, LabelControl5;
        public StiGroupBoxControl GroupBoxControl1;
        public StiCheckBoxControl chkEntrada, chkEmissao, chkCupons, chkItens;
        /// <summary>
        /// Each page's handlers read only their own source: NFENTRADAITEM for entries, NFFATITEM
        /// for issued invoices and VDAPDVITEM for receipts.
        /// </summary>
        public NFENTRADAITEMDataSource NFENTRADAITEM;
        public EmpresaDataSource Empresa;
        public NFFATITEMDataSource NFFATITEM;
        public VDAPDVITEMDataSource VDAPDVITEM;
        #endregion

        public EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos()
        {
            this.InitializeComponent();
        }

        #region Receipts
        /// <summary>
        /// Receipt items of the period (models 2D, with their day summary, and 59), by product,
        /// CFOP, CST and rate, as the CFOP, CST and rate report reads them.
        /// </summary>
        public void GetVDAPDVITEM_SqlCommand(object sender, EventArgs e)
        {
            // One row per product, description, CST, CFOP and rate, with TOTAL and VLR_OPR both
            // the summed net item total. The rate is a grouping column, so the CASE on PERCICMS is
            // fixed within each row. VALORICMS sums the tax already rounded per item, so two items
            // of 33.33 at 7 percent give 2.33 + 2.33 = 4.66, not the 4.67 from rounding 66.66 at 7
            // percent. Because AND binds tighter than OR, the day-summary EXISTS check applies
            // only to model '2D'; model '59' rows pass without it.
            this.VDAPDVITEM.SqlCommand = @"-- VDAPDVITEM
SELECT I.CODPROD, I.DESCRICAO, I.CODCFOP, I.CSTICMS AS SITTRIB, I.PERCICMS AS ALIQUOTA,
    SUM(I.TOTALITEMLIQ) AS TOTAL, SUM(I.TOTALITEMLIQ) AS VLR_OPR,
    CASE WHEN I.PERCICMS > 0 THEN SUM(I.TOTALITEMLIQ) ELSE 0 END AS BASEICMS,
    CASE WHEN I.PERCICMS > 0 THEN SUM(ROUND(I.TOTALITEMLIQ * I.PERCICMS / 100, 2)) ELSE 0 END AS VALORICMS,
    'SAÍDAS' AS TIPO_OPERACAO, 'Cupom Fiscal' AS ORIGEM
FROM VDAPDV V INNER JOIN VDAPDVITEM I ON V.IDVDAPDV = I.IDVDAPDV
WHERE V.DTMOVTO BETWEEN @DtInicial AND @DtFinal AND V.CODMOVIMENTO = 100 AND V.TIPO = 1
    AND V.CANCELADO = 'N' AND I.CANCELADO = 'N'
    AND (V.MODELO_DOC = '59' OR V.MODELO_DOC = '2D' AND EXISTS (SELECT 1 FROM CDMAPARESUMO MP INNER JOIN CDECFS E ON MP.NRECF = E.NUMECF
        WHERE V.NUMSERIEECF = E.NUMSERIE AND V.MODELOECF = E.MODELO AND V.CODPDV = MP.PDV AND V.DTMOVTO = MP.DTMAPA))
GROUP BY I.CODPROD, I.DESCRICAO, I.CSTICMS, I.CODCFOP, I.PERCICMS";
            // Cleared before adding so that a second connect sends one pair of date parameters,
            // not two; DateTime.Parse needs DtInicial and DtFinal already set by the OK handler.
            this.VDAPDVITEM.Parameters.Clear();
            this.VDAPDVITEM.Parameters.Add(new StiDataParameter("DtInicial", DateTime.Parse(this.DtInicial)));
            this.VDAPDVITEM.Parameters.Add(new StiDataParameter("DtFinal", DateTime.Parse(this.DtFinal)));
        }

        public class VDAPDVITEMDataSource : StiSqlSource
        {
            public VDAPDVITEMDataSource() : base("DBBeldelinConnection", "VDAPDVITEM", "VDAPDVITEM", "", true, false, 900)
            {
            }

            /// <summary>
            /// The getters convert by SQL alias, so each name here must match an alias in the
            /// select; CODCFOP comes back as a string in this source.
            /// </summary>
            public virtual int CODPROD => (int)StiReport.ChangeType(this["CODPROD"], typeof(int), true);
            public virtual string DESCRICAO => (string)StiReport.ChangeType(this["DESCRICAO"], typeof(string), true);
            public virtual string CODCFOP => (string)StiReport.ChangeType(this["CODCFOP"], typeof(string), true);
            public virtual decimal TOTAL => (decimal)StiReport.ChangeType(this["TOTAL"], typeof(decimal), true);
            public virtual decimal BASEICMS => (decimal)StiReport.ChangeType(this["BASEICMS"], typeof(decimal), true);
            public virtual decimal VALORICMS => (decimal)StiReport.ChangeType(this["VALORICMS"], typeof(decimal), true);
            public virtual string TIPO_OPERACAO => (string)StiReport.ChangeType(this["TIPO_OPERACAO"], typeof(string), true);
            public virtual string ORIGEM => (string)StiReport.ChangeType(this["ORIGEM"], typeof(string), true);
            public virtual string SITTRIB => (string)StiReport.ChangeType(this["SITTRIB"], typeof(string), true);
            public virtual decimal ALIQUOTA => (decimal)StiReport.ChangeType(this["ALIQUOTA"], typeof(decimal), true);
            public virtual decimal VLR_OPR => (decimal)StiReport.ChangeType(this["VLR_OPR"], typeof(decimal), true);
        }
        #endregion

        #region Events
        public void ButtonControl1_Click(object sender, EventArgs e)
        {
            // The dates are written as day/month/year text for the SQL handlers to parse back.
            DtInicial = DataInicial.Value.ToString("dd/MM/yyyy");
            DtFinal = DataFinal.Value.ToString("dd/MM/yyyy");
            gerarEntrada = chkEntrada.Checked ? "S" : "N";
            gerarSaida = chkEmissao.Checked ? "S" : "N";
            gerarCupom = chkCupons.Checked ? "S" : "N";
            gerarItem = chkItens.Checked ? "S" : "N";
            // Connect runs only after every field above is set, because GetVDAPDVITEM_SqlCommand
            // parses DtInicial and DtFinal when it builds its parameters.
            Dictionary.Connect();
        }

        /// <summary>
        /// gerarCupom switches the receipt page, and gerarItem its per-product bands, as the two
        /// invoice pages do.
        /// </summary>
        public void Cupom_Fiscal_BeforePrint(object sender, EventArgs e)
        {
            // With the page off, none of the receipt bands print, whatever gerarItem says.
            this.Cupom_Fiscal.Enabled = (gerarCupom == "S");
            // Only these five bands follow gerarItem; GroupHeaderBand9 and GroupHeaderBand10,
            // which also sum receipt rows, are not touched here.
            this.HeaderCfop2.Enabled = (gerarItem == "S");
            this.HeaderNota2.Enabled = (gerarItem == "S");
            this.DadosItens2.Enabled = (gerarItem == "S");
            this.FooterNota2.Enabled = (gerarItem == "S");
            this.FooterCfop2.Enabled = (gerarItem == "S");
        }

        /// <summary>
        /// A text that forwards to another text's handler prints the same value; changing the
        /// target, such as Text6__GetValue, changes every text that forwards to it.
        /// </summary>
        public void Text14__GetValue(object sender, StiGetValueEventArgs e) => Text6__GetValue(sender, e);
        public void Text15__GetValue(object sender, StiGetValueEventArgs e) => Text13__GetValue(sender, e);
        public void Text16__GetValue(object sender, StiGetValueEventArgs e) => Text18__GetValue(sender, e);
        public void Text17__GetValue(object sender, StiGetValueEventArgs e) => Text25__GetValue(sender, e);
        public void Text23__GetValue(object sender, StiGetValueEventArgs e) => Text32__GetValue(sender, e);
        public void Text26__GetValue(object sender, StiGetValueEventArgs e) => Text33__GetValue(sender, e);
        public void Text27__GetValue(object sender, StiGetValueEventArgs e) => Text34__GetValue(sender, e);
        public void Text28__GetValue(object sender, StiGetValueEventArgs e) => Text35__GetValue(sender, e);
        public void Text29__GetValue(object sender, StiGetValueEventArgs e) => Text37__GetValue(sender, e);
        /// <summary>
        /// Fixed title; the trailing line break is part of the printed text.
        /// </summary>
        public void Text4__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Operações de Entrada de Nota\r\n";
        public void Text30__GetValue(object sender, StiGetValueEventArgs e) => Text39__GetValue(sender, e);
        /// <summary>
        /// The end value forwards too, so Text30 shows whatever Text39's end handler builds.
        /// </summary>
        public string Text30_GetValue_End(StiComponent sender) => Text39_GetValue_End(sender);
        public void Text31__GetValue(object sender, StiGetValueEventArgs e) => Text40__GetValue(sender, e);
        /// <summary>
        /// The group key is the raw CFOP, so a new entry CFOP group starts whenever the code
        /// changes between consecutive rows.
        /// </summary>
        public void HeaderCfop__GetValue(object sender, StiValueEventArgs e) => e.Value = NFENTRADAITEM.CODCFOP;
        public void Text1__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CFOP: " + ToString(sender, NFENTRADAITEM.CODCFOP, true);
        /// <summary>
        /// Keyed on the invoice id rather than the invoice number, so two invoices that share a
        /// number still form separate groups.
        /// </summary>
        public void HeaderNota__GetValue(object sender, StiValueEventArgs e) => e.Value = NFENTRADAITEM.IDENF;

        public void Text2__GetValue(object sender, StiGetValueEventArgs e)
        {
            // TOTNOTA goes through the report's Format with {0:C2}, which uses the running
            // culture's currency pattern with two decimals.
            e.Value = "Nota: Nr. " + ToString(sender, NFENTRADAITEM.CODNOTA, true) + " Valor R$ " + ToString(sender, Format("{0:C2}", NFENTRADAITEM.TOTNOTA), true);
        }

        public void Text3__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "Fornecedor: " + ToString(sender, NFENTRADAITEM.FANTASIA, true) + " Cidade: " + ToString(sender, NFENTRADAITEM.CIDADE, true) + " - " + ToString(sender, NFENTRADAITEM.ESTADO, true);
        }

        public void Text9__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "- " + ToString(sender, NFENTRADAITEM.DESCRNF, true);
        /// <summary>
        /// Values pass through CheckExcelValue before the text's own format is applied, the same
        /// route Total uses for the sums.
        /// </summary>
        public void Text88__GetValue(object sender, StiGetValueEventArgs e) => e.Value = this.Text88.TextFormat.Format(CheckExcelValue(sender, NFENTRADAITEM.VALORICMS));
        public void Text90__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, NFENTRADAITEM.SITTRIB, true);
        public void Text91__GetValue(object sender, StiGetValueEventArgs e) => e.Value = this.Text91.TextFormat.Format(CheckExcelValue(sender, NFENTRADAITEM.ALIQUOTA));
        /// <summary>
        /// Even the percent sign goes through CheckExcelValue and Text92's format.
        /// </summary>
        public void Text92__GetValue(object sender, StiGetValueEventArgs e) => e.Value = this.Text92.TextFormat.Format(CheckExcelValue(sender, "%"));
        public void Text71__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Total do CFOP " + ToString(sender, NFENTRADAITEM.CODCFOP, true) + ":";
        public void Text10__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "RESUMO POR CFOP - ENTRADA DE NOTA";
        public void Text19__GetValue(object sender, StiGetValueEventArgs e) => Text47__GetValue(sender, e);
        public void Text20__GetValue(object sender, StiGetValueEventArgs e) => Text48__GetValue(sender, e);
        public void Text21__GetValue(object sender, StiGetValueEventArgs e) => Text49__GetValue(sender, e);
        public void Text22__GetValue(object sender, StiGetValueEventArgs e) => Text50__GetValue(sender, e);
        public void Text101__GetValue(object sender, StiGetValueEventArgs e) => Text104__GetValue(sender, e);
        /// <summary>
        /// GroupHeaderBand5 is keyed on ORIGEM and GroupHeaderBand6 on CODCFOP; their Rendering
        /// handlers below produce the origin total and the per-CFOP totals of the entry summary.
        /// </summary>
        public void GroupHeaderBand5__GetValue(object sender, StiValueEventArgs e) => e.Value = NFENTRADAITEM.ORIGEM;
        public void GroupHeaderBand6__GetValue(object sender, StiValueEventArgs e) => e.Value = NFENTRADAITEM.CODCFOP;
        public void Text7__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, NFENTRADAITEM.CODCFOP, true);
        public void Text24__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "TOTAL ENTRADA DE NOTA:";
        public void Text84__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "TOTAL CUPOM FISCAL:";

        /// <summary>
        /// The totals that no file held print, as the others do, a placeholder that their
        /// _GetValue_End fills in once the group's rows are summed.
        /// </summary>
        public void Soma__GetValue(object sender, StiGetValueEventArgs e)
        {
            // StoreToPrinted keeps this placeholder on the printed copy, where a later SetText
            // with a _GetValue_End delegate replaces it.
            e.Value = "#%#{Sum}";
            e.StoreToPrinted = true;
        }

        private string Total(StiComponent sender, StiText texto, StiAggregateFunctionService soma)
        {
            // Reads the finished sum, converts it to decimal with ChangeType, passes it through
            // CheckExcelValue and then through the given text's format, so each total prints in
            // its own text's pattern.
            return texto.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(soma.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Each text is paired with the accumulator of the same number; the pairing is by name
        /// only, so renaming one side means updating the other.
        /// </summary>
        public string Text85_GetValue_End(StiComponent sender) => Total(sender, Text85, Text85_Sum);
        public string Text8_GetValue_End(StiComponent sender) => Total(sender, Text8, Text8_Sum);
        public string Text11_GetValue_End(StiComponent sender) => Total(sender, Text11, Text11_Sum);
        public string Text12_GetValue_End(StiComponent sender) => Total(sender, Text12, Text12_Sum);
        public string Text102_GetValue_End(StiComponent sender) => Total(sender, Text102, Text102_Sum);
        public string Text36_GetValue_End(StiComponent sender) => Total(sender, Text36, Text36_Sum);
        public string Text96_GetValue_End(StiComponent sender) => Total(sender, Text96, Text96_Sum);
        public string Text82_GetValue_End(StiComponent sender) => Total(sender, Text82, Text82_Sum);
        public string Text114_GetValue_End(StiComponent sender) => Total(sender, Text114, Text114_Sum);
        public string Text83_GetValue_End(StiComponent sender) => Total(sender, Text83, Text83_Sum);
        public string Text111_GetValue_End(StiComponent sender) => Total(sender, Text111, Text111_Sum);
        public string Text112_GetValue_End(StiComponent sender) => Total(sender, Text112, Text112_Sum);
        public string Text113_GetValue_End(StiComponent sender) => Total(sender, Text113, Text113_Sum);

        /// <summary>
        /// Each group header starts its sums at zero, adds every row it renders, and when it ends
        /// has its footer's texts filled in from them.
        /// </summary>
        public void HeaderCfop__BeginRender(object sender, EventArgs e) => Text85_Sum.Init();
        /// <summary>
        /// Every row rendered inside an entry CFOP group adds its VALORICMS, and EndRender runs
        /// after the group's last row, so Text85 shows that CFOP's full ICMS.
        /// </summary>
        public void HeaderCfop__Rendering(object sender, EventArgs e) => Text85_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
        public void HeaderCfop__EndRender(object sender, EventArgs e) => Text85.SetText(Text85_GetValue_End);

        public void GroupHeaderBand6__BeginRender(object sender, EventArgs e)
        {
            // Zeroed at each summary CFOP group, so Text8, Text11, Text12 and Text102 show one
            // CFOP's totals, not a running sum.
            Text8_Sum.Init();
            Text11_Sum.Init();
            Text12_Sum.Init();
            Text102_Sum.Init();
        }

        public void GroupHeaderBand6__Rendering(object sender, EventArgs e)
        {
            // Columns map by accumulator, not by position: Text8 TOTAL, Text11 BASEICMS, Text12
            // VALORICMS, Text102 VL_OPR. GroupHeaderBand5 below uses another order, with Text36
            // taking VALORICMS first.
            Text8_Sum.CalcItem(NFENTRADAITEM.TOTAL);
            Text11_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
            Text12_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
            Text102_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }

        public void GroupHeaderBand6__EndRender(object sender, EventArgs e)
        {
            Text8.SetText(Text8_GetValue_End);
            Text11.SetText(Text11_GetValue_End);
            Text12.SetText(Text12_GetValue_End);
            Text102.SetText(Text102_GetValue_End);
        }

        public void GroupHeaderBand5__BeginRender(object sender, EventArgs e)
        {
            // Zeroed per ORIGEM group, so these four hold that origin's totals across all its
            // CFOPs.
            Text36_Sum.Init();
            Text96_Sum.Init();
            Text100_Sum.Init();
            Text103_Sum.Init();
        }

        public void GroupHeaderBand5__Rendering(object sender, EventArgs e)
        {
            Text36_Sum.CalcItem(NFENTRADAITEM.VALORICMS);
            Text96_Sum.CalcItem(NFENTRADAITEM.BASEICMS);
            Text100_Sum.CalcItem(NFENTRADAITEM.TOTAL);
            Text103_Sum.CalcItem(NFENTRADAITEM.VL_OPR);
        }

        public void GroupHeaderBand5__EndRender(object sender, EventArgs e)
        {
            // Set only after the whole origin group has rendered, so the four texts show its final
            // totals.
            Text36.SetText(Text36_GetValue_End);
            Text96.SetText(Text96_GetValue_End);
            Text100.SetText(Text100_GetValue_End);
            Text103.SetText(Text103_GetValue_End);
        }

        public void HeaderCfop1__BeginRender(object sender, EventArgs e) => Text43_Sum.Init();
        /// <summary>
        /// The issued-invoice page follows the same pattern as the entry page, reading NFFATITEM
        /// instead.
        /// </summary>
        public void HeaderCfop1__Rendering(object sender, EventArgs e) => Text43_Sum.CalcItem(NFFATITEM.VALORICMS);
        public void HeaderCfop1__EndRender(object sender, EventArgs e) => Text43.SetText(Text43_GetValue_End);

        public void GroupHeaderBand4__BeginRender(object sender, EventArgs e)
        {
            // Zeroed per GroupHeaderBand4 group, so its four issued-invoice totals restart each
            // time.
            Text52_Sum.Init();
            Text53_Sum.Init();
            Text54_Sum.Init();
            Text106_Sum.Init();
        }

        public void GroupHeaderBand4__Rendering(object sender, EventArgs e)
        {
            // Per-group issued totals: Text52 TOTAL, Text53 BASEICMS, Text54 VALORICMS, Text106
            // VL_OPR.
            Text52_Sum.CalcItem(NFFATITEM.TOTAL);
            Text53_Sum.CalcItem(NFFATITEM.BASEICMS);
            Text54_Sum.CalcItem(NFFATITEM.VALORICMS);
            Text106_Sum.CalcItem(NFFATITEM.VL_OPR);
        }

        public void GroupHeaderBand4__EndRender(object sender, EventArgs e)
        {
            Text52.SetText(Text52_GetValue_End);
            Text53.SetText(Text53_GetValue_End);
            Text54.SetText(Text54_GetValue_End);
            Text106.SetText(Text106_GetValue_End);
        }

        public void GroupHeaderBand3__BeginRender(object sender, EventArgs e)
        {
            Text55_Sum.Init();
            Text107_Sum.Init();
            Text108_Sum.Init();
            Text109_Sum.Init();
        }

        public void GroupHeaderBand3__Rendering(object sender, EventArgs e)
        {
            // As in GroupHeaderBand5, ICMS comes first here: Text55 VALORICMS, Text107 BASEICMS,
            // Text108 TOTAL, Text109 VL_OPR.
            Text55_Sum.CalcItem(NFFATITEM.VALORICMS);
            Text107_Sum.CalcItem(NFFATITEM.BASEICMS);
            Text108_Sum.CalcItem(NFFATITEM.TOTAL);
            Text109_Sum.CalcItem(NFFATITEM.VL_OPR);
        }

        public void GroupHeaderBand3__EndRender(object sender, EventArgs e)
        {
            Text55.SetText(Text55_GetValue_End);
            Text107.SetText(Text107_GetValue_End);
            Text108.SetText(Text108_GetValue_End);
            Text109.SetText(Text109_GetValue_End);
        }

        public void HeaderNota2__BeginRender(object sender, EventArgs e) => Text73_Sum.Init();
        /// <summary>
        /// Both receipt group headers sum only VALORICMS, one per HeaderNota2 group and one per
        /// HeaderCfop2 group; both are among the bands Cupom_Fiscal_BeforePrint switches with
        /// gerarItem.
        /// </summary>
        public void HeaderNota2__Rendering(object sender, EventArgs e) => Text73_Sum.CalcItem(VDAPDVITEM.VALORICMS);
        public void HeaderNota2__EndRender(object sender, EventArgs e) => Text73.SetText(Text73_GetValue_End);
        public void HeaderCfop2__BeginRender(object sender, EventArgs e) => Text87_Sum.Init();
        public void HeaderCfop2__Rendering(object sender, EventArgs e) => Text87_Sum.CalcItem(VDAPDVITEM.VALORICMS);
        public void HeaderCfop2__EndRender(object sender, EventArgs e) => Text87.SetText(Text87_GetValue_End);

        public void GroupHeaderBand10__BeginRender(object sender, EventArgs e)
        {
            // Zeroed at the start of each GroupHeaderBand10 group, so Text80, Text81, Text82 and
            // Text114 hold that group's receipt totals.
            Text80_Sum.Init();
            Text81_Sum.Init();
            Text82_Sum.Init();
            Text114_Sum.Init();
        }

        public void GroupHeaderBand10__Rendering(object sender, EventArgs e)
        {
            // Receipts are summed from TOTAL, BASEICMS, VALORICMS and VLR_OPR; the receipt source
            // spells the operation value VLR_OPR, unlike VL_OPR in the invoice sources.
            Text80_Sum.CalcItem(VDAPDVITEM.TOTAL);
            Text81_Sum.CalcItem(VDAPDVITEM.BASEICMS);
            Text82_Sum.CalcItem(VDAPDVITEM.VALORICMS);
            Text114_Sum.CalcItem(VDAPDVITEM.VLR_OPR);
        }

        public void GroupHeaderBand10__EndRender(object sender, EventArgs e)
        {
            // Applied after the group's last row, as on the invoice pages, so the footer texts
            // read finished sums.
            Text80.SetText(Text80_GetValue_End);
            Text81.SetText(Text81_GetValue_End);
            Text82.SetText(Text82_GetValue_End);
            Text114.SetText(Text114_GetValue_End);
        }

        public void GroupHeaderBand9__BeginRender(object sender, EventArgs e)
        {
            Text83_Sum.Init();
            Text111_Sum.Init();
            Text112_Sum.Init();
            Text113_Sum.Init();
        }

        public void GroupHeaderBand9__Rendering(object sender, EventArgs e)
        {
            // The same four receipt columns with ICMS first: Text83 VALORICMS, Text111 BASEICMS,
            // Text112 TOTAL, Text113 VLR_OPR.
            Text83_Sum.CalcItem(VDAPDVITEM.VALORICMS);
            Text111_Sum.CalcItem(VDAPDVITEM.BASEICMS);
            Text112_Sum.CalcItem(VDAPDVITEM.TOTAL);
            Text113_Sum.CalcItem(VDAPDVITEM.VLR_OPR);
        }

        public void GroupHeaderBand9__EndRender(object sender, EventArgs e)
        {
            Text83.SetText(Text83_GetValue_End);
            Text111.SetText(Text111_GetValue_End);
            Text112.SetText(Text112_GetValue_End);
            Text113.SetText(Text113_GetValue_End);
        }

        public void EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_DocumentosWordsToEnd__EndRender(object sender, EventArgs e)
        {
            // Fills three texts at once; because Text30_GetValue_End forwards to
            // Text39_GetValue_End, Text30 and Text39 end up showing the same value.
            Text30.SetText(Text30_GetValue_End);
            Text39.SetText(Text39_GetValue_End);
            Text67.SetText(Text67_GetValue_End);
        }
        #endregion
    }
}
