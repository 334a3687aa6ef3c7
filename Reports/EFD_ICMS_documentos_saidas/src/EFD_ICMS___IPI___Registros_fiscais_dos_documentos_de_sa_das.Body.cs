// The parts of this report (the outgoing documents' tax records, from the DataSet 016 builds) that
// no file held: its fields, constructor, the second designer part and the handlers its layout wires,
// written as the incoming documents' report (011) has them for the same texts.
using System;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;
using Stimulsoft.Report.Print;

namespace Reports
{
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas
    {
        #region Variables
        /// <summary>
        /// Each page is one component tree: the handlers below fill the texts on their bands, and
        /// the bands and sum services declared here must all be created before any handler runs.
        /// </summary>
        public StiPage Totais, Documentos;
        public StiWatermark Totais_Watermark, Documentos_Watermark;
        public StiPageHeaderBand PageHeaderBand1, PageHeaderBand2;
        public StiPageFooterBand PageFooterBand1, PageFooterBand2;
        public StiHeaderBand HeaderTotal, HeaderBand4;
        /// <summary>
        /// These group headers break the rows by the key their GetValue handler returns: SITUACAO,
        /// CST, CFOP and ALIQUOTA for the first four, and ID for GroupHeaderBand10. A new group
        /// starts wherever that key differs from the previous row's.
        /// </summary>
        public StiGroupHeaderBand GroupHeaderSituacao, GroupHeaderCst, GroupHeaderCfop, GroupHeaderAliquota, GroupHeaderBand10;
        public StiDataBand DataBandDBBeldelin, DataBand4;
        /// <summary>
        /// Group footers open no group of their own. The six rate-group subtotal texts take their
        /// numbers from sums that GroupHeaderAliquota's render handlers keep.
        /// </summary>
        public StiGroupFooterBand GroupFooterAliquota, GroupFooterCfop, GroupFooterCst, GroupFooterSituacao, GroupFooterBand10;
        public StiFooterBand FooterTotal;
        public StiText lblResumo, lblSituacao, lblCst, lblCfop, lblVlrSt, lblVlrIpi, lblBaseSt, lblVlrIcms, lblBaseIcms, lblVlrOpr, lblAliquota;
        /// <summary>
        /// The six value texts (txtVlrOpr to txtVlrIpi) show rate-group subtotals. txtCst, txtCfop,
        /// txtAliquota and txtSituacao print the current row's group keys.
        /// </summary>
        public StiText txtCst, txtCfop, txtAliquota, txtVlrOpr, txtBaseIcms, txtVlrIcms, txtBaseSt, txtVlrSt, txtVlrIpi, txtSituacao;
        public StiText txtTotal, txtTotVlrOpr, txtTotBaseIcms, txtTotVlrIcms, txtTotBaseSt, txtTotVlrSt, txtTotVlrIpi;
        /// <summary>
        /// Text89 to Text97 repeat the header texts of Text13 to Text25, because their handlers
        /// forward to the same methods. Text123 and Text124 do the same for the footer texts Text6
        /// and Text7.
        /// </summary>
        public StiText Text5, Text13, Text18, Text19, Text20, Text21, Text22, Text24, Text25, Text6, Text7, Text89;
        public StiText Text90, Text91, Text92, Text93, Text94, Text95, Text96, Text97, Text98, Text99, Text100, Text101;
        public StiText Text102, Text103, Text104, Text105, Text106, Text107, Text108, Text109, Text110, Text111, Text112, Text113;
        public StiText Text114, Text115, Text116, Text117, Text118, Text119, Text120, Text121, Text122, Text123, Text124, Text153;
        public StiText Text154, Text155, Text156, Text157, Text158, Text159, Text160, Text161, Text162, Text163, Text164, Text165;
        public StiText Text166, Text167, Text168, Text169, Text170, Text171, Text172, Text173, Text174, Text175, Text176;
        /// <summary>
        /// There are two sets of six accumulators, one per money column. The first set is reset and
        /// fed by GroupHeaderAliquota's handlers and holds a rate group's subtotal. The second set
        /// is fed by DataBandDBBeldelin's handlers and holds the grand total across all its rows.
        /// </summary>
        public StiSumDecimalFunctionService txtVlrOpr_Sum, txtBaseIcms_Sum, txtVlrIcms_Sum, txtBaseSt_Sum, txtVlrSt_Sum, txtVlrIpi_Sum;
        public StiSumDecimalFunctionService txtTotVlrOpr_Sum, txtTotBaseIcms_Sum, txtTotVlrIcms_Sum, txtTotBaseSt_Sum, txtTotVlrSt_Sum, txtTotVlrIpi_Sum;
        public StiPrinterSettings EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas_PrinterSettings;
        /// <summary>
        /// Every data-bound handler reads the current row through this source. What a header prints
        /// therefore depends on which row is current when that header renders.
        /// </summary>
        public DBBeldelinDataSource DBBeldelin;

        /// <summary>
        /// The report's version, the variable its first designer part declares.
        /// </summary>
        public string vrsReport => (string)this["vrsReport"];
        #endregion

        /// <summary>
        /// InitializeComponent creates the pages, bands, texts and sum services and wires their
        /// handlers. Until it returns, the fields above are unset and any handler that touches them
        /// would fail.
        /// </summary>
        public EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas()
        {
            this.InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Time is formatted through the report's ToString with the text component as sender, so
        /// the emission stamp follows that component's settings.
        /// </summary>
        public void Text13__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Emissão: " + ToString(sender, Time, true);
        public void Text5__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "EFD ICMS / IPI - Registros fiscais dos documentos de saídas\r\n";

        public void Text20__GetValue(object sender, StiGetValueEventArgs e)
        {
            // Both dates come from the current row of the data source, not from report parameters.
            // If the source returns no rows, there is no row to read them from.
            e.Value = "Data De: " + ToString(sender, DBBeldelin.DTINICIAL, true) + " - Ate: " + ToString(sender, DBBeldelin.DTFINAL, true);
        }

        public void Text18__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Razão Social:";
        /// <summary>
        /// The company fields are read from each row, so the header shows whatever row is current
        /// when it renders.
        /// </summary>
        public void Text19__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.RAZAO_EMPRESA, true);
        public void Text21__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Fantasia:";
        public void Text22__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.FANTASIA_EMPRESA, true);
        public void Text24__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CNPJ:";
        public void Text25__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.CNPJ_EMPRESA, true);
        public void lblResumo__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "RESUMO - TOTAIS";
        public void lblSituacao__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Situação";
        public void lblCst__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CST ICMS";
        public void lblCfop__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CFOP";
        public void lblVlrSt__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Valor ICMS ST";
        public void lblVlrIpi__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Valor IPI";
        public void lblBaseSt__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Base de Cálculo ICMS ST";
        public void lblVlrIcms__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Total ICMS";
        public void lblBaseIcms__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Base de Cálculo ICMS";
        public void lblVlrOpr__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Total Operação";
        public void lblAliquota__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Alíquota ICMS";
        public void GroupHeaderSituacao__GetValue(object sender, StiValueEventArgs e) => e.Value = DBBeldelin.SITUACAO;
        public void GroupHeaderCst__GetValue(object sender, StiValueEventArgs e) => e.Value = DBBeldelin.CST;
        public void GroupHeaderCfop__GetValue(object sender, StiValueEventArgs e) => e.Value = DBBeldelin.CFOP;
        public void GroupHeaderAliquota__GetValue(object sender, StiValueEventArgs e) => e.Value = DBBeldelin.ALIQUOTA;
        public void txtCst__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.CST, true);
        public void txtCfop__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.CFOP, true);
        /// <summary>
        /// The rate goes through CheckExcelValue and then the text's own TextFormat. Changing the
        /// format in the layout (for example, decimal places or a percent sign) changes what prints
        /// without touching this code.
        /// </summary>
        public void txtAliquota__GetValue(object sender, StiGetValueEventArgs e) => e.Value = txtAliquota.TextFormat.Format(CheckExcelValue(sender, DBBeldelin.ALIQUOTA));
        public void txtSituacao__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.SITUACAO, true);
        /// <summary>
        /// The constant "TOTAL" is passed through the same format path as numeric cells, so the
        /// label gets the same treatment as the values beside it.
        /// </summary>
        public void txtTotal__GetValue(object sender, StiGetValueEventArgs e) => e.Value = txtTotal.TextFormat.Format(CheckExcelValue(sender, "TOTAL"));
        /// <summary>
        /// Forwarding keeps both copies of the header identical. Editing Text13's handler also
        /// changes Text89.
        /// </summary>
        public void Text89__GetValue(object sender, StiGetValueEventArgs e) => Text13__GetValue(sender, e);
        public void Text90__GetValue(object sender, StiGetValueEventArgs e) => Text5__GetValue(sender, e);
        public void Text91__GetValue(object sender, StiGetValueEventArgs e) => Text20__GetValue(sender, e);
        public void Text92__GetValue(object sender, StiGetValueEventArgs e) => Text18__GetValue(sender, e);
        public void Text93__GetValue(object sender, StiGetValueEventArgs e) => Text19__GetValue(sender, e);
        public void Text94__GetValue(object sender, StiGetValueEventArgs e) => Text21__GetValue(sender, e);
        public void Text95__GetValue(object sender, StiGetValueEventArgs e) => Text22__GetValue(sender, e);
        public void Text96__GetValue(object sender, StiGetValueEventArgs e) => Text24__GetValue(sender, e);
        public void Text97__GetValue(object sender, StiGetValueEventArgs e) => Text25__GetValue(sender, e);
        public void Text98__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "DOCUMENTOS";
        public void Text99__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Data Saída";
        public void Text100__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Data Emissão";
        public void Text101__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Nr. Doc";
        public void Text102__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Nr. Inicial";
        public void Text103__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Nr. Final";
        public void Text104__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Modelo";
        public void Text105__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Nr. Caixa";
        public void Text106__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "ECF";
        public void Text107__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Série";
        public void Text108__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Subsérie";
        public void Text109__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Situação";
        public void Text110__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CNPJ/CPF";
        public void Text111__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "IE";
        public void Text112__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "UF";
        public void Text113__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Razão Social";
        public void Text114__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CST ICMS";
        public void Text115__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CFOP";
        public void Text116__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Alíquota ICMS";
        public void Text117__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Valor Operação";
        public void Text118__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Base de Cálculo ICMS";
        public void Text119__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Valor ICMS";
        public void Text120__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Base de Cálculo ICMS ST";
        public void Text121__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Valor ICMS ST";
        public void Text122__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Valor IPI";
        /// <summary>
        /// The documents list is grouped by ID, so consecutive rows sharing an ID form one group.
        /// </summary>
        public void GroupHeaderBand10__GetValue(object sender, StiValueEventArgs e) => e.Value = DBBeldelin.ID;
        public void Text153__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.DTSAIDA, true);
        public void Text154__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.DTEMISSAO, true);
        public void Text155__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.NRDOC, true);
        public void Text156__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.INICIAL, true);
        public void Text157__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.FINAL, true);
        public void Text158__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.MODELO, true);
        public void Text159__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.NRCAIXA, true);
        public void Text160__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.ECF, true);
        public void Text161__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.SERIE, true);
        public void Text162__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.SUBSERIE, true);
        public void Text163__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.SITUACAO, true);
        public void Text164__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.CNPJ_CPF, true);
        public void Text165__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.IE, true);
        public void Text166__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.UF, true);
        public void Text167__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.RAZAO, true);
        public void Text168__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.CST, true);
        public void Text169__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, DBBeldelin.CFOP, true);
        /// <summary>
        /// The six numeric cells of a document row (Text170 to Text176) each format the raw column
        /// with their own component's TextFormat. Each cell can therefore carry its own number
        /// format.
        /// </summary>
        public void Text170__GetValue(object sender, StiGetValueEventArgs e) => e.Value = Text170.TextFormat.Format(CheckExcelValue(sender, DBBeldelin.ALIQUOTA));
        public void Text171__GetValue(object sender, StiGetValueEventArgs e) => e.Value = Text171.TextFormat.Format(CheckExcelValue(sender, DBBeldelin.VL_OPR));
        public void Text172__GetValue(object sender, StiGetValueEventArgs e) => e.Value = Text172.TextFormat.Format(CheckExcelValue(sender, DBBeldelin.BASEICMS));
        public void Text173__GetValue(object sender, StiGetValueEventArgs e) => e.Value = Text173.TextFormat.Format(CheckExcelValue(sender, DBBeldelin.VLRICMS));
        public void Text174__GetValue(object sender, StiGetValueEventArgs e) => e.Value = Text174.TextFormat.Format(CheckExcelValue(sender, DBBeldelin.BASEST));
        public void Text175__GetValue(object sender, StiGetValueEventArgs e) => e.Value = Text175.TextFormat.Format(CheckExcelValue(sender, DBBeldelin.VLRST));
        public void Text176__GetValue(object sender, StiGetValueEventArgs e) => e.Value = Text176.TextFormat.Format(CheckExcelValue(sender, DBBeldelin.VLRIPI));

        public void Text6__GetValue(object sender, StiGetValueEventArgs e)
        {
            // The value stored now is only a marker. StoreToPrinted keeps it on the printed
            // component so the report's end handler can later swap in the real page count, which
            // is unknown while pages are still being laid out.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// This runs once all pages exist, so PageNofM can resolve to its final figure, for example
        /// "Page 3 of 7" rather than a count of pages rendered so far.
        /// </summary>
        public string Text6_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        public void Text7__GetHyperlink(object sender, StiValueEventArgs e) => e.Value = "http://www.draberix.example";
        /// <summary>
        /// The version comes from the report variable vrsReport. If that variable is not a string,
        /// the cast in its getter throws.
        /// </summary>
        public void Text7__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, vrsReport, true);
        /// <summary>
        /// Text123 reuses Text6's placeholder but must have its own end method. The report's end
        /// handler replaces each component's text separately.
        /// </summary>
        public void Text123__GetValue(object sender, StiGetValueEventArgs e) => Text6__GetValue(sender, e);
        public string Text123_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        public void Text124__GetValue(object sender, StiGetValueEventArgs e) => Text7__GetValue(sender, e);

        /// <summary>
        /// The subtotals and totals print a placeholder that their _GetValue_End fills in once the
        /// rows of their group are summed.
        /// </summary>
        private static void Soma(StiGetValueEventArgs e)
        {
            // The subtotal is not known when the group header starts, so the text prints this
            // marker. The matching _GetValue_End method replaces it after the group's rows have
            // been added up.
            e.Value = "#%#{Sum}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// The accumulated value is read, coerced to decimal by ChangeType, passed through
        /// CheckExcelValue and formatted with the target text's format. For example, VL_OPR values
        /// of 100.00 and 250.50 in one rate group give a sum of 350.50, printed in txtVlrOpr's
        /// format.
        /// </summary>
        private string Total(StiComponent sender, StiText texto, StiAggregateFunctionService soma)
        {
            return texto.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(soma.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// All twelve subtotal and total texts share the same placeholder step. Only the
        /// _GetValue_End pairing below decides which sum each text finally shows.
        /// </summary>
        public void txtVlrOpr__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtBaseIcms__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtVlrIcms__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtBaseSt__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtVlrSt__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtVlrIpi__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtTotVlrOpr__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtTotBaseIcms__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtTotVlrIcms__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtTotBaseSt__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtTotVlrSt__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        public void txtTotVlrIpi__GetValue(object sender, StiGetValueEventArgs e) => Soma(e);
        /// <summary>
        /// Each end method pairs a text with the accumulator of the same name. Pairing a text with
        /// the wrong sum would silently print another column's total.
        /// </summary>
        public string txtVlrOpr_GetValue_End(StiComponent sender) => Total(sender, txtVlrOpr, txtVlrOpr_Sum);
        public string txtBaseIcms_GetValue_End(StiComponent sender) => Total(sender, txtBaseIcms, txtBaseIcms_Sum);
        public string txtVlrIcms_GetValue_End(StiComponent sender) => Total(sender, txtVlrIcms, txtVlrIcms_Sum);
        public string txtBaseSt_GetValue_End(StiComponent sender) => Total(sender, txtBaseSt, txtBaseSt_Sum);
        public string txtVlrSt_GetValue_End(StiComponent sender) => Total(sender, txtVlrSt, txtVlrSt_Sum);
        public string txtVlrIpi_GetValue_End(StiComponent sender) => Total(sender, txtVlrIpi, txtVlrIpi_Sum);
        public string txtTotVlrOpr_GetValue_End(StiComponent sender) => Total(sender, txtTotVlrOpr, txtTotVlrOpr_Sum);
        public string txtTotBaseIcms_GetValue_End(StiComponent sender) => Total(sender, txtTotBaseIcms, txtTotBaseIcms_Sum);
        public string txtTotVlrIcms_GetValue_End(StiComponent sender) => Total(sender, txtTotVlrIcms, txtTotVlrIcms_Sum);
        public string txtTotBaseSt_GetValue_End(StiComponent sender) => Total(sender, txtTotBaseSt, txtTotBaseSt_Sum);
        public string txtTotVlrSt_GetValue_End(StiComponent sender) => Total(sender, txtTotVlrSt, txtTotVlrSt_Sum);
        public string txtTotVlrIpi_GetValue_End(StiComponent sender) => Total(sender, txtTotVlrIpi, txtTotVlrIpi_Sum);

        /// <summary>
        /// Each rate group sums its own rows; the data band sums them all for the grand totals.
        /// </summary>
        public void GroupHeaderAliquota__BeginRender(object sender, EventArgs e)
        {
            // Resetting here makes every rate group start from zero. Without these calls, each
            // subtotal would also include all earlier groups' rows, and the last group would show
            // a running total.
            txtVlrOpr_Sum.Init();
            txtBaseIcms_Sum.Init();
            txtVlrIcms_Sum.Init();
            txtBaseSt_Sum.Init();
            txtVlrSt_Sum.Init();
            txtVlrIpi_Sum.Init();
        }

        public void GroupHeaderAliquota__Rendering(object sender, EventArgs e)
        {
            // Each row adds its own column value to the group's six sums. For example, rows with
            // VLRICMS 18.00 and 7.20 leave txtVlrIcms_Sum at 25.20 when the group ends.
            txtVlrOpr_Sum.CalcItem(DBBeldelin.VL_OPR);
            txtBaseIcms_Sum.CalcItem(DBBeldelin.BASEICMS);
            txtVlrIcms_Sum.CalcItem(DBBeldelin.VLRICMS);
            txtBaseSt_Sum.CalcItem(DBBeldelin.BASEST);
            txtVlrSt_Sum.CalcItem(DBBeldelin.VLRST);
            txtVlrIpi_Sum.CalcItem(DBBeldelin.VLRIPI);
        }

        public void GroupHeaderAliquota__EndRender(object sender, EventArgs e)
        {
            // SetText hands each text its end method. The placeholder set by Soma is replaced with
            // the finished group sum only now, after every row of the group has been added.
            txtVlrOpr.SetText(txtVlrOpr_GetValue_End);
            txtBaseIcms.SetText(txtBaseIcms_GetValue_End);
            txtVlrIcms.SetText(txtVlrIcms_GetValue_End);
            txtBaseSt.SetText(txtBaseSt_GetValue_End);
            txtVlrSt.SetText(txtVlrSt_GetValue_End);
            txtVlrIpi.SetText(txtVlrIpi_GetValue_End);
        }

        public void DataBandDBBeldelin__BeginRender(object sender, EventArgs e)
        {
            // The grand-total sums are reset when the data band begins, so a second rendering of
            // the report does not carry totals over from the first.
            txtTotVlrOpr_Sum.Init();
            txtTotBaseIcms_Sum.Init();
            txtTotVlrIcms_Sum.Init();
            txtTotBaseSt_Sum.Init();
            txtTotVlrSt_Sum.Init();
            txtTotVlrIpi_Sum.Init();
        }

        public void DataBandDBBeldelin__Rendering(object sender, EventArgs e)
        {
            // These feed the same columns as the rate-group sums but are never reset per group. At
            // the end they equal the sum of all the group subtotals.
            txtTotVlrOpr_Sum.CalcItem(DBBeldelin.VL_OPR);
            txtTotBaseIcms_Sum.CalcItem(DBBeldelin.BASEICMS);
            txtTotVlrIcms_Sum.CalcItem(DBBeldelin.VLRICMS);
            txtTotBaseSt_Sum.CalcItem(DBBeldelin.BASEST);
            txtTotVlrSt_Sum.CalcItem(DBBeldelin.VLRST);
            txtTotVlrIpi_Sum.CalcItem(DBBeldelin.VLRIPI);
        }

        public void DataBandDBBeldelin__EndRender(object sender, EventArgs e)
        {
            // Only after the whole data band has rendered are the totals complete. That is why the
            // footer texts get their values here rather than in their GetValue handlers.
            txtTotVlrOpr.SetText(txtTotVlrOpr_GetValue_End);
            txtTotBaseIcms.SetText(txtTotBaseIcms_GetValue_End);
            txtTotVlrIcms.SetText(txtTotVlrIcms_GetValue_End);
            txtTotBaseSt.SetText(txtTotBaseSt_GetValue_End);
            txtTotVlrSt.SetText(txtTotVlrSt_GetValue_End);
            txtTotVlrIpi.SetText(txtTotVlrIpi_GetValue_End);
        }

        public void EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídasWordsToEnd__EndRender(object sender, EventArgs e)
        {
            // Both page-number texts are completed at the very end of rendering, when the total
            // page count is fixed. Each one has its own end method because each printed component
            // is replaced separately.
            Text6.SetText(Text6_GetValue_End);
            Text123.SetText(Text123_GetValue_End);
        }
        #endregion
    }
}
