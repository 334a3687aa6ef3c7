// The parts of this report (the PIS/COFINS credits by credit type, then CST, CFOP and rates) that
// no file held: its fields and variables, constructor, the handlers its layout calls for and its
// dialog's, as the CFOP, CST and rate report (005) has them.
using System;
using System.Globalization;
using System.Linq;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;

namespace Reports
{
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Tipo_de_Crédito
    {
        #region Variables
        /// <summary>
        /// Filled from the dialog by ButtonControl1_Click and read by the text handlers and
        /// BeforePrint events below. Until the button runs they are null, so the gerar flags
        /// compare unequal to "S" and both detail pages stay disabled. The three gerar flags hold
        /// "S" or "N".
        /// </summary>
        public string DtInicial, DtFinal, gerarEntrada, gerarSaida, gerarItem, filtroSQL, filtro, origem, vrsReport;
        /// <summary>
        /// The two origin labels serve three purposes: they are compared with Operacoes.ORIGEM to
        /// split rows between the two detail data bands, placed inside the SQL filter as quoted
        /// literals, and appended to the origem caption. All three uses need the exact same text.
        /// </summary>
        public string VarOrigemNFEntrada = "Entrada de Nota", VarOrigemNFFat = "Emissão de Nota";
        public StiPage Resumo, Operações, Entrada_de_Nota, Emissao_de_Nota;
        public StiPageHeaderBand PageHeaderBand3, PageHeaderBand2, PageHeaderBand1, PageHeaderBand4;
        public StiPageFooterBand PageFooterBand3, PageFooterBand1, PageFooterBand2, PageFooterBand4;
        public StiHeaderBand HeaderBand1;
        public StiGroupHeaderBand GroupHeaderBand1, GroupHeaderBand2, GroupHeaderBand3, GroupHeaderBand4, GroupHeaderBand5, GroupHeaderBand17, GroupHeaderBand18, GroupHeaderBand19, GroupHeaderBand20, GroupHeaderBand21;
        public StiGroupHeaderBand GroupHeaderBand22, HeaderOrigem, HeaderTipoOperacao, HeaderSitTrib, HeaderCfop, HeaderAliquotaPis, HeaderAliquotaCofins, HeaderNota, GroupHeaderBand6, GroupHeaderBand7;
        public StiGroupHeaderBand GroupHeaderBand8, GroupHeaderBand9, GroupHeaderBand10, GroupHeaderBand11, GroupHeaderBand12;
        public StiDataBand DataBand1, DataBand4, DadosItem, DataBand2;
        public StiGroupFooterBand GroupFooterBand1, GroupFooterBand2, GroupFooterBand3, GroupFooterBand4, GroupFooterBand5, GroupFooterBand17, GroupFooterBand6, GroupFooterBand7, GroupFooterBand20, GroupFooterBand22;
        public StiGroupFooterBand GroupFooterBand8, FooterNota, FooterAliquotaCofins, FooterAliquotaPis, FooterCfop, FooterSitTrib, FooterTipoOperacao, FooterOrigem, GroupFooterBand9, GroupFooterBand10;
        public StiGroupFooterBand GroupFooterBand11, GroupFooterBand12, GroupFooterBand13, GroupFooterBand14, GroupFooterBand15;
        public StiText Text104, Text93, Text94, Text95, Text96, Text97, Text98, Text99, Text100, Text103;
        public StiText Text105, txtVersao, Text107, Text119, Text108, Text109, Text110, Text116, Text111, Text114;
        public StiText Text117, Text115, Text118, Text120, Text121, Text122, Text126, Text123, Text124, Text128;
        public StiText Text125, Text127, Text129, Text130, Text131, Text133, Text132, Text134, Text135, Text136;
        public StiText Text137, Text138, Text139, Text140, Text58, Text49, Text50, Text51, Text52, Text53;
        public StiText Text54, Text55, Text56, Text57, Text59, Text60, Text101, Text147, Text102, Text112;
        public StiText Text113, Text144, Text141, Text142, Text145, Text143, Text146, Text148, Text149, Text150;
        public StiText Text154, Text151, Text152, Text156, Text153, Text155, Text157, Text158, Text159, Text161;
        public StiText Text160, Text162, Text163, Text164, Text165, Text166, Text167, Text168, Text4, Text14;
        public StiText Text15, Text17, Text23, Text26, Text27, Text28, Text29, Text1, Text30, Text31;
        public StiText Text34, Text2, Text3, Text9, Text5, Text6, Text7, Text8, Text10, Text11;
        public StiText Text12, Text13, Text16, Text18, Text19, Text20, Text21, Text22, Text24, Text25;
        public StiContainer Container4;
        /// <summary>
        /// Thirty running sums, five for each of six group footers. In each footer they total
        /// TOTAL_ITEM, BASEPIS, VALORPIS, BASECOFINS and VALORCOFINS, in that order. A Text…_Sum
        /// belongs to the Text of the same number, and the pairing in Total and the group handlers
        /// must stay aligned.
        /// </summary>
        public StiSumDecimalFunctionService Text136_Sum, Text137_Sum, Text138_Sum, Text139_Sum, Text140_Sum, Text130_Sum, Text131_Sum, Text132_Sum, Text133_Sum, Text134_Sum;
        public StiSumDecimalFunctionService Text123_Sum, Text124_Sum, Text125_Sum, Text128_Sum, Text127_Sum, Text151_Sum, Text152_Sum, Text153_Sum, Text156_Sum, Text155_Sum;
        public StiSumDecimalFunctionService Text158_Sum, Text159_Sum, Text160_Sum, Text161_Sum, Text162_Sum, Text164_Sum, Text165_Sum, Text166_Sum, Text167_Sum, Text168_Sum;
        public StiForm Form1;
        public StiDateTimePickerControl DataInicial, DataFinal;
        public StiButtonControl ButtonControl1, ButtonControl2;
        public StiLabelControl LabelControl3, LabelControl4, LabelControl5;
        public StiGroupBoxControl GroupBoxControl1, GroupBoxControl2;
        public StiCheckBoxControl chkEntrada, chkEmissao, chkItens, chkCst, chkAliqPis, chkAliqCofins, chkTipoCredito;
        public StiTextBoxControl txtCst, txtAliqPis, txtAliqCofins, txtTipoCredito;
        public StiComboBoxControl cmbCst, cmbAliqPis, cmbAliqCofins, cmbTipoCredito;
        public EmpresaDataSource Empresa;
        public OperacoesDataSource Operacoes;
        #endregion

        public EFD_Contribuições___Consolidação_das_Operações_por_Tipo_de_Crédito()
        {
            // Builds the pages, bands, texts and data sources declared above. All handlers below
            // depend on these fields, so the call must stay in the constructor.
            this.InitializeComponent();
        }

        #region Events
        public void Text104__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Resumo das Operações";
        /// <summary>
        /// Time is the report's run time, so every header shows when the report was generated
        /// rather than when a page was printed.
        /// </summary>
        public void Text93__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Emissão: " + ToString(sender, Time, true);
        public void Text94__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "EFD Contribuições - Consolidação das Operações por Tipo de Crédito\r\n";
        /// <summary>
        /// Builds the criteria line from the fields set by the dialog. For example, a run from
        /// 01/01 to 31/01 with only a CST filter reads "Data De: 01/01… - Até: 31/01…     Filtro:
        /// Cst = 50     Exibição:  Entrada de Nota,".
        /// </summary>
        public void Text95__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Data De: " + ToString(sender, DtInicial, true) + " - Até: " + ToString(sender, DtFinal, true) + "     Filtro: " + ToString(sender, filtro, true) + "     Exibição: " + ToString(sender, origem, true);
        public void Text96__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Razão Social:";
        public void Text97__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, Empresa.RAZAOSOCIAL, true);
        public void Text98__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Fantasia:";
        public void Text99__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, Empresa.FANTASIA, true);
        public void Text100__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CNPJ:";
        public void Text103__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, Empresa.CNPJ, true);
        /// <summary>
        /// Page-number text. It prints a placeholder that is swapped for the real "page N of M"
        /// only after rendering ends, when the page count is known.
        /// </summary>
        public void Text105__GetValue(object sender, StiGetValueEventArgs e) => Pagina(e);
        /// <summary>
        /// Two-line footer built from vrsReport, the version string assigned elsewhere before
        /// printing.
        /// </summary>
        public void txtVersao__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version " + ToString(sender, vrsReport, true);
        public void Text107__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CONSOLIDAÇÃO";
        /// <summary>
        /// Caption for the credit-type group: code and description joined with " - ". The two parts
        /// are separate columns of the same row.
        /// </summary>
        public void Text119__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, Operacoes.TIPO_CREDITO, true) + " - " + ToString(sender, Operacoes.DESC_TIPO, true);
        public void Text108__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CST";
        public void Text109__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "CFOP";
        public void Text110__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "%PIS";
        public void Text116__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "%COFINS";
        public void Text111__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "VALOR TOTAL";
        public void Text114__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "BASE PIS";
        public void Text117__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "BASE COFINS";
        public void Text115__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "VALOR PIS";
        public void Text118__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "VALOR COFINS";
        public void Text120__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, Operacoes.CST, true);
        public void Text121__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, Operacoes.CFOP, true);
        public void Text122__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, Operacoes.PERCPIS, true);
        public void Text126__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, Operacoes.PERCCOFINS, true);
        /// <summary>
        /// Footer label for the CST group. It reads Operacoes.CST when the footer renders, so it
        /// shows the code of the group being closed.
        /// </summary>
        public void Text129__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "TOTAL CST " + ToString(sender, Operacoes.CST, true) + ":";
        public void Text135__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "TOTAL TIPO DE CRÉDITO " + ToString(sender, Operacoes.TIPO_CREDITO, true) + ":";
        /// <summary>
        /// From here the handlers only delegate to the ones above. The matching texts on the other
        /// pages then share one definition of wording and formatting, and changing the original
        /// changes every copy.
        /// </summary>
        public void Text58__GetValue(object sender, StiGetValueEventArgs e) => Text104__GetValue(sender, e);
        public void Text49__GetValue(object sender, StiGetValueEventArgs e) => Text93__GetValue(sender, e);
        public void Text50__GetValue(object sender, StiGetValueEventArgs e) => Text94__GetValue(sender, e);
        public void Text51__GetValue(object sender, StiGetValueEventArgs e) => Text95__GetValue(sender, e);
        public void Text52__GetValue(object sender, StiGetValueEventArgs e) => Text96__GetValue(sender, e);
        public void Text53__GetValue(object sender, StiGetValueEventArgs e) => Text97__GetValue(sender, e);
        public void Text54__GetValue(object sender, StiGetValueEventArgs e) => Text98__GetValue(sender, e);
        public void Text55__GetValue(object sender, StiGetValueEventArgs e) => Text99__GetValue(sender, e);
        public void Text56__GetValue(object sender, StiGetValueEventArgs e) => Text100__GetValue(sender, e);
        public void Text57__GetValue(object sender, StiGetValueEventArgs e) => Text103__GetValue(sender, e);
        public void Text59__GetValue(object sender, StiGetValueEventArgs e) => Pagina(e);
        public void Text60__GetValue(object sender, StiGetValueEventArgs e) => txtVersao__GetValue(sender, e);
        /// <summary>
        /// Origin caption, upper-cased so that "Entrada de Nota" prints as "ENTRADA DE NOTA". The
        /// grouping key in GroupHeaderBand17 and HeaderOrigem is the raw value, not this
        /// upper-cased form.
        /// </summary>
        public void Text101__GetValue(object sender, StiGetValueEventArgs e) => e.Value = ToString(sender, StiFunctionsStrings.ToUpperCase(Operacoes.ORIGEM), true);
        public void Text147__GetValue(object sender, StiGetValueEventArgs e) => Text119__GetValue(sender, e);
        public void Text102__GetValue(object sender, StiGetValueEventArgs e) => Text108__GetValue(sender, e);
        public void Text112__GetValue(object sender, StiGetValueEventArgs e) => Text109__GetValue(sender, e);
        public void Text113__GetValue(object sender, StiGetValueEventArgs e) => Text110__GetValue(sender, e);
        public void Text144__GetValue(object sender, StiGetValueEventArgs e) => Text116__GetValue(sender, e);
        public void Text141__GetValue(object sender, StiGetValueEventArgs e) => Text111__GetValue(sender, e);
        public void Text142__GetValue(object sender, StiGetValueEventArgs e) => Text114__GetValue(sender, e);
        public void Text145__GetValue(object sender, StiGetValueEventArgs e) => Text117__GetValue(sender, e);
        public void Text143__GetValue(object sender, StiGetValueEventArgs e) => Text115__GetValue(sender, e);
        public void Text146__GetValue(object sender, StiGetValueEventArgs e) => Text118__GetValue(sender, e);
        public void Text148__GetValue(object sender, StiGetValueEventArgs e) => Text120__GetValue(sender, e);
        public void Text149__GetValue(object sender, StiGetValueEventArgs e) => Text121__GetValue(sender, e);
        public void Text150__GetValue(object sender, StiGetValueEventArgs e) => Text122__GetValue(sender, e);
        public void Text154__GetValue(object sender, StiGetValueEventArgs e) => Text126__GetValue(sender, e);
        public void Text157__GetValue(object sender, StiGetValueEventArgs e) => Text129__GetValue(sender, e);
        public void Text163__GetValue(object sender, StiGetValueEventArgs e) => Text135__GetValue(sender, e);
        /// <summary>
        /// Detail-page title built from the origin label, giving "Operações de Entrada de Nota".
        /// Text5 below does the same with the emission label.
        /// </summary>
        public void Text4__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Operações de " + ToString(sender, VarOrigemNFEntrada, true);
        public void Text14__GetValue(object sender, StiGetValueEventArgs e) => Text93__GetValue(sender, e);
        public void Text15__GetValue(object sender, StiGetValueEventArgs e) => Text94__GetValue(sender, e);
        public void Text17__GetValue(object sender, StiGetValueEventArgs e) => Text96__GetValue(sender, e);
        public void Text23__GetValue(object sender, StiGetValueEventArgs e) => Text97__GetValue(sender, e);
        public void Text26__GetValue(object sender, StiGetValueEventArgs e) => Text98__GetValue(sender, e);
        public void Text27__GetValue(object sender, StiGetValueEventArgs e) => Text99__GetValue(sender, e);
        public void Text28__GetValue(object sender, StiGetValueEventArgs e) => Text100__GetValue(sender, e);
        public void Text29__GetValue(object sender, StiGetValueEventArgs e) => Text103__GetValue(sender, e);
        public void Text1__GetValue(object sender, StiGetValueEventArgs e) => Text95__GetValue(sender, e);
        public void Text30__GetValue(object sender, StiGetValueEventArgs e) => Pagina(e);
        public void Text31__GetValue(object sender, StiGetValueEventArgs e) => txtVersao__GetValue(sender, e);
        /// <summary>
        /// One-line breadcrumb of every group key above a note, from credit type down to the COFINS
        /// rate. The "%" signs are appended after the raw rate values.
        /// </summary>
        public void Text34__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Tipo de Crédito: " + ToString(sender, Operacoes.TIPO_CREDITO, true) + " - " + ToString(sender, Operacoes.DESC_TIPO, true) + "   CST: " + ToString(sender, Operacoes.CST, true) + "   CFOP: " + ToString(sender, Operacoes.CFOP, true) + "   Alíquota Pis: " + ToString(sender, Operacoes.PERCPIS, true) + "%   Alíquota Cofins: " + ToString(sender, Operacoes.PERCCOFINS, true) + "%";
        /// <summary>
        /// Note caption. It shows CODNOTA, while the note groups below are keyed on Operacoes.ID.
        /// </summary>
        public void Text2__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Nota: " + ToString(sender, Operacoes.CODNOTA, true);
        /// <summary>
        /// Entry notes label FANTASIA as the supplier. Text24 labels the same column as the
        /// customer on the emission page.
        /// </summary>
        public void Text3__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Fornecedor: " + ToString(sender, Operacoes.FANTASIA, true);
        public void Text9__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "- " + ToString(sender, Operacoes.DESCRICAO, true);
        public void Text5__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Operações de " + ToString(sender, VarOrigemNFFat, true);
        public void Text6__GetValue(object sender, StiGetValueEventArgs e) => Text93__GetValue(sender, e);
        public void Text7__GetValue(object sender, StiGetValueEventArgs e) => Text94__GetValue(sender, e);
        public void Text8__GetValue(object sender, StiGetValueEventArgs e) => Text96__GetValue(sender, e);
        public void Text10__GetValue(object sender, StiGetValueEventArgs e) => Text97__GetValue(sender, e);
        public void Text11__GetValue(object sender, StiGetValueEventArgs e) => Text98__GetValue(sender, e);
        public void Text12__GetValue(object sender, StiGetValueEventArgs e) => Text99__GetValue(sender, e);
        public void Text13__GetValue(object sender, StiGetValueEventArgs e) => Text100__GetValue(sender, e);
        public void Text16__GetValue(object sender, StiGetValueEventArgs e) => Text103__GetValue(sender, e);
        public void Text18__GetValue(object sender, StiGetValueEventArgs e) => Text95__GetValue(sender, e);
        public void Text19__GetValue(object sender, StiGetValueEventArgs e) => Pagina(e);
        public void Text20__GetValue(object sender, StiGetValueEventArgs e) => txtVersao__GetValue(sender, e);
        public void Text21__GetValue(object sender, StiGetValueEventArgs e) => Text34__GetValue(sender, e);
        public void Text22__GetValue(object sender, StiGetValueEventArgs e) => Text2__GetValue(sender, e);
        public void Text24__GetValue(object sender, StiGetValueEventArgs e) => e.Value = "Cliente: " + ToString(sender, Operacoes.FANTASIA, true);
        public void Text25__GetValue(object sender, StiGetValueEventArgs e) => Text9__GetValue(sender, e);

        /// <summary>
        /// Group keys for the first hierarchy: credit type, then CST, CFOP, PIS rate and COFINS
        /// rate, through GroupHeaderBand5. A new group starts whenever the returned value changes
        /// from the previous row, so the rows must arrive sorted in this key order.
        /// </summary>
        public void GroupHeaderBand1__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.TIPO_CREDITO;
        public void GroupHeaderBand2__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CST;
        public void GroupHeaderBand3__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CFOP;
        public void GroupHeaderBand4__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.PERCPIS;
        public void GroupHeaderBand5__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.PERCCOFINS;
        /// <summary>
        /// Second hierarchy: the same keys as above with ORIGEM in front. Each origin therefore
        /// gets its own credit-type, CST, CFOP and rate subtotals.
        /// </summary>
        public void GroupHeaderBand17__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.ORIGEM;
        public void GroupHeaderBand18__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.TIPO_CREDITO;
        public void GroupHeaderBand19__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CST;
        public void GroupHeaderBand20__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CFOP;
        public void GroupHeaderBand21__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.PERCPIS;
        public void GroupHeaderBand22__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.PERCCOFINS;
        /// <summary>
        /// Entry-note page hierarchy: origin through COFINS rate as above, plus HeaderNota keyed on
        /// Operacoes.ID. Items of one note are grouped under it.
        /// </summary>
        public void HeaderOrigem__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.ORIGEM;
        public void HeaderTipoOperacao__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.TIPO_CREDITO;
        public void HeaderSitTrib__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CST;
        public void HeaderCfop__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CFOP;
        public void HeaderAliquotaPis__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.PERCPIS;
        public void HeaderAliquotaCofins__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.PERCCOFINS;
        public void HeaderNota__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.ID;
        /// <summary>
        /// Emission-note page hierarchy. It mirrors the entry-note one key for key, ending with the
        /// note ID in GroupHeaderBand12.
        /// </summary>
        public void GroupHeaderBand6__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.ORIGEM;
        public void GroupHeaderBand7__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.TIPO_CREDITO;
        public void GroupHeaderBand8__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CST;
        public void GroupHeaderBand9__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CFOP;
        public void GroupHeaderBand10__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.PERCPIS;
        public void GroupHeaderBand11__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.PERCCOFINS;
        public void GroupHeaderBand12__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.ID;
        /// <summary>
        /// Exact, case-sensitive string match on the origin. A row whose ORIGEM differs from the
        /// label in any character is dropped from both detail bands.
        /// </summary>
        public void DadosItem__GetFilter(object sender, StiFilterEventArgs e) => e.Value = Operacoes.ORIGEM == VarOrigemNFEntrada;
        public void DataBand2__GetFilter(object sender, StiFilterEventArgs e) => e.Value = Operacoes.ORIGEM == VarOrigemNFFat;
        /// <summary>
        /// The entry-note detail page prints only when both the entry origin and the item listing
        /// were ticked. Unticking either hides the page, but the summary pages still render.
        /// </summary>
        public void Entrada_de_Nota_BeforePrint(object sender, System.EventArgs e) => Entrada_de_Nota.Enabled = gerarEntrada == "S" && gerarItem == "S";
        public void Emissao_de_Nota_BeforePrint(object sender, System.EventArgs e) => Emissao_de_Nota.Enabled = gerarSaida == "S" && gerarItem == "S";

        /// <summary>
        /// Takes the dialog's period, pages and filters (each an operator and a number, checked
        /// as the CFOP, CST and rate report checks them), then fills the data sources.
        /// </summary>
        public void ButtonControl1_Click(object sender, EventArgs e)
        {
            // The "/" in a custom date format is replaced by the current culture's date separator.
            // The text printed in the criteria line therefore follows the machine's culture.
            DtInicial = DataInicial.Value.ToString("dd/MM/yyyy");
            DtFinal = DataFinal.Value.ToString("dd/MM/yyyy");
            gerarEntrada = chkEntrada.Checked ? "S" : "N";
            gerarSaida = chkEmissao.Checked ? "S" : "N";
            gerarItem = chkItens.Checked ? "S" : "N";
            // Reset before building, because the steps below append with +=. Without the reset, a
            // second click would add the previous click's conditions again.
            filtroSQL = null;
            filtro = null;
            origem = null;
            // The filters are appended in this order, so the Filtro caption always lists CST, PIS
            // rate, COFINS rate and credit type in that sequence. The column names are qualified
            // with TOTAL.
            Filtrar(chkCst, cmbCst, txtCst, "TOTAL.CST_INT", "Cst");
            Filtrar(chkAliqPis, cmbAliqPis, txtAliqPis, "TOTAL.PERCPIS", "% Pis");
            Filtrar(chkAliqCofins, cmbAliqCofins, txtAliqCofins, "TOTAL.PERCCOFINS", "% Cofins");
            Filtrar(chkTipoCredito, cmbTipoCredito, txtTipoCredito, "TOTAL.TIPO_CREDITO", "Tipo de crédito");
            // None of the four filters was ticked, so filtro is still null. The caption then shows
            // "Não aplicado" instead of being blank.
            if (filtro == null) filtro = "Não aplicado";
            // An unticked origin is excluded from the query with a <> condition, and a ticked one
            // is added to the Exibição caption. For example, entry ticked and emission not gives
            // filtroSQL ending " AND TOTAL.ORIGEM <> 'Emissão de Nota'" and origem " Entrada de
            // Nota,".
            if (!chkEntrada.Checked) filtroSQL += " AND TOTAL.ORIGEM <> '" + VarOrigemNFEntrada + "'";
            else origem += " " + VarOrigemNFEntrada + ",";
            if (!chkEmissao.Checked) filtroSQL += " AND TOTAL.ORIGEM <> '" + VarOrigemNFFat + "'";
            else origem += " " + VarOrigemNFFat + ",";
            // Runs last, after every field above is set. Anything the connection or its queries
            // read sees this click's period, flags and filter.
            Dictionary.Connect();
        }

        /// <summary>
        /// Appends one optional filter: the chosen operator and a number become an AND condition on
        /// coluna, and a readable copy goes into filtro. It does nothing when the checkbox is
        /// unticked.
        /// </summary>
        private void Filtrar(StiCheckBoxControl chk, StiComboBoxControl cmb, StiTextBoxControl txt, string coluna, string nome)
        {
            if (!chk.Checked) return;
            // Only =, <>, > and < pass through. An empty, null or other entry, such as ">=", falls
            // back to "=". Surrounding spaces are trimmed before the check.
            string op = new[] { "=", "<>", ">", "<" }.Contains((cmb.Text ?? "").Trim()) ? cmb.Text.Trim() : "=";
            // Commas become dots and the text is parsed with the invariant culture, so "1,65" and
            // "1.65" both give 1.65. If parsing fails, as with "abc" or "1.234,5" (which becomes
            // "1.234.5"), valor keeps its default of 0.
            decimal.TryParse((txt.Text ?? "").Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal valor);
            // Only the parsed decimal, written with the invariant culture's dot, goes into the
            // SQL. For example, CST with "=" and "50" appends " AND TOTAL.CST_INT = 50".
            filtroSQL += " AND " + coluna + " " + op + " " + valor.ToString(CultureInfo.InvariantCulture);
            // The caption uses the combo and textbox text as typed, not the normalised operator
            // and value used in the SQL condition.
            filtro += "     " + nome + " " + cmb.Text + " " + txt.Text;
        }

        /// <summary>
        /// Chained assignment: the combo and the textbox are both enabled exactly when their
        /// checkbox is ticked. Unticking greys them out but leaves their text in place.
        /// </summary>
        public void chkCst_CheckedChanged(object sender, EventArgs e) => cmbCst.Enabled = txtCst.Enabled = chkCst.Checked;
        public void chkAliqPis_CheckedChanged(object sender, EventArgs e) => cmbAliqPis.Enabled = txtAliqPis.Enabled = chkAliqPis.Checked;
        public void chkAliqCofins_CheckedChanged(object sender, EventArgs e) => cmbAliqCofins.Enabled = txtAliqCofins.Enabled = chkAliqCofins.Checked;
        public void chkTipoCredito_CheckedChanged(object sender, EventArgs e) => cmbTipoCredito.Enabled = txtTipoCredito.Enabled = chkTipoCredito.Checked;

        /// <summary>
        /// Runs after the whole report has rendered, when the total page count is final. It
        /// replaces the page-number placeholder in the four page-number texts.
        /// </summary>
        public void EFD_Contribuições___Consolidação_das_Operações_por_Tipo_de_CréditoWordsToEnd__EndRender(object sender, EventArgs e)
        {
            Text105.SetText(Text105_GetValue_End);
            Text59.SetText(Text59_GetValue_End);
            Text30.SetText(Text30_GetValue_End);
            Text19.SetText(Text19_GetValue_End);
        }

        /// <summary>
        /// The page numbers and totals print a placeholder that their _GetValue_End fills in once
        /// the pages are counted or the group's rows summed.
        /// </summary>
        private static void Pagina(StiGetValueEventArgs e)
        {
            // The literal is a marker, not visible text. StoreToPrinted keeps the component in the
            // printed output so that SetText can later give it its computed value.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Same deferral as Pagina, for the group total texts. The value is not known when the
        /// footer is laid out, so a marker is printed and filled in by the group's EndRender.
        /// </summary>
        public void Soma__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// Produces a footer total as text. The sum's current value is converted to decimal with
        /// ChangeType, passed through CheckExcelValue, and formatted with the target text's own
        /// TextFormat, so the total uses the same number format as that text.
        /// </summary>
        private string Total(StiComponent sender, StiText texto, StiAggregateFunctionService soma)
        {
            // The cast is to decimal, so each summed column must convert to decimal.
            return texto.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(soma.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Each End method ties one text to its own sum service. The pairs must match those used in
        /// Init and CalcItem; otherwise a footer would show another column's total.
        /// </summary>
        public string Text136_GetValue_End(StiComponent sender) => Total(sender, Text136, Text136_Sum);
        public string Text137_GetValue_End(StiComponent sender) => Total(sender, Text137, Text137_Sum);
        public string Text138_GetValue_End(StiComponent sender) => Total(sender, Text138, Text138_Sum);
        public string Text139_GetValue_End(StiComponent sender) => Total(sender, Text139, Text139_Sum);
        public string Text140_GetValue_End(StiComponent sender) => Total(sender, Text140, Text140_Sum);
        public string Text130_GetValue_End(StiComponent sender) => Total(sender, Text130, Text130_Sum);
        public string Text131_GetValue_End(StiComponent sender) => Total(sender, Text131, Text131_Sum);
        public string Text132_GetValue_End(StiComponent sender) => Total(sender, Text132, Text132_Sum);
        public string Text133_GetValue_End(StiComponent sender) => Total(sender, Text133, Text133_Sum);
        public string Text134_GetValue_End(StiComponent sender) => Total(sender, Text134, Text134_Sum);
        public string Text123_GetValue_End(StiComponent sender) => Total(sender, Text123, Text123_Sum);
        public string Text124_GetValue_End(StiComponent sender) => Total(sender, Text124, Text124_Sum);
        public string Text125_GetValue_End(StiComponent sender) => Total(sender, Text125, Text125_Sum);
        public string Text128_GetValue_End(StiComponent sender) => Total(sender, Text128, Text128_Sum);
        public string Text127_GetValue_End(StiComponent sender) => Total(sender, Text127, Text127_Sum);
        public string Text151_GetValue_End(StiComponent sender) => Total(sender, Text151, Text151_Sum);
        public string Text152_GetValue_End(StiComponent sender) => Total(sender, Text152, Text152_Sum);
        public string Text153_GetValue_End(StiComponent sender) => Total(sender, Text153, Text153_Sum);
        public string Text156_GetValue_End(StiComponent sender) => Total(sender, Text156, Text156_Sum);
        public string Text155_GetValue_End(StiComponent sender) => Total(sender, Text155, Text155_Sum);
        public string Text158_GetValue_End(StiComponent sender) => Total(sender, Text158, Text158_Sum);
        public string Text159_GetValue_End(StiComponent sender) => Total(sender, Text159, Text159_Sum);
        public string Text160_GetValue_End(StiComponent sender) => Total(sender, Text160, Text160_Sum);
        public string Text161_GetValue_End(StiComponent sender) => Total(sender, Text161, Text161_Sum);
        public string Text162_GetValue_End(StiComponent sender) => Total(sender, Text162, Text162_Sum);
        public string Text164_GetValue_End(StiComponent sender) => Total(sender, Text164, Text164_Sum);
        public string Text165_GetValue_End(StiComponent sender) => Total(sender, Text165, Text165_Sum);
        public string Text166_GetValue_End(StiComponent sender) => Total(sender, Text166, Text166_Sum);
        public string Text167_GetValue_End(StiComponent sender) => Total(sender, Text167, Text167_Sum);
        public string Text168_GetValue_End(StiComponent sender) => Total(sender, Text168, Text168_Sum);
        /// <summary>
        /// The page-number End methods read PageNofM when SetText runs at the end of the report. At
        /// that point the page total is known.
        /// </summary>
        public string Text105_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        public string Text59_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        public string Text30_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        public string Text19_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);

        /// <summary>
        /// Each group header starts its sums at zero and, when it ends, has its footer's texts
        /// filled in from the rows it rendered.
        /// </summary>
        public void GroupHeaderBand1__BeginRender(object sender, System.EventArgs e)
        {
            // Clears the five credit-type totals, so each new credit type starts from zero and
            // does not carry the previous group's amounts.
            Text136_Sum.Init();
            Text137_Sum.Init();
            Text138_Sum.Init();
            Text139_Sum.Init();
            Text140_Sum.Init();
        }

        /// <summary>
        /// The footer texts take their final value here, after every row of the group has been
        /// added by Rendering.
        /// </summary>
        public void GroupHeaderBand1__EndRender(object sender, System.EventArgs e)
        {
            Text136.SetText(Text136_GetValue_End);
            Text137.SetText(Text137_GetValue_End);
            Text138.SetText(Text138_GetValue_End);
            Text139.SetText(Text139_GetValue_End);
            Text140.SetText(Text140_GetValue_End);
        }

        /// <summary>
        /// Adds the current Operacoes row to the five credit-type totals. The column order is
        /// total, PIS base, PIS value, COFINS base, COFINS value, and it must match the
        /// Text136–Text140 pairing.
        /// </summary>
        public void GroupHeaderBand1__Rendering(object sender, System.EventArgs e)
        {
            Text136_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text137_Sum.CalcItem(Operacoes.BASEPIS);
            Text138_Sum.CalcItem(Operacoes.VALORPIS);
            Text139_Sum.CalcItem(Operacoes.BASECOFINS);
            Text140_Sum.CalcItem(Operacoes.VALORCOFINS);
        }

        public void GroupHeaderBand2__BeginRender(object sender, System.EventArgs e)
        {
            // CST group of the first hierarchy: its totals restart at every change of CST inside a
            // credit type.
            Text130_Sum.Init();
            Text131_Sum.Init();
            Text132_Sum.Init();
            Text133_Sum.Init();
            Text134_Sum.Init();
        }

        /// <summary>
        /// Fills the CST footer texts Text130–Text134 once the group's rows have all been added.
        /// </summary>
        public void GroupHeaderBand2__EndRender(object sender, System.EventArgs e)
        {
            Text130.SetText(Text130_GetValue_End);
            Text131.SetText(Text131_GetValue_End);
            Text132.SetText(Text132_GetValue_End);
            Text133.SetText(Text133_GetValue_End);
            Text134.SetText(Text134_GetValue_End);
        }

        public void GroupHeaderBand2__Rendering(object sender, System.EventArgs e)
        {
            // Same five columns as the credit-type group, added to the CST-level sums.
            Text130_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text131_Sum.CalcItem(Operacoes.BASEPIS);
            Text132_Sum.CalcItem(Operacoes.VALORPIS);
            Text133_Sum.CalcItem(Operacoes.BASECOFINS);
            Text134_Sum.CalcItem(Operacoes.VALORCOFINS);
        }

        public void GroupHeaderBand5__BeginRender(object sender, System.EventArgs e)
        {
            // COFINS-rate group, the innermost key of the first hierarchy, so its totals cover the
            // smallest set of rows.
            Text123_Sum.Init();
            Text124_Sum.Init();
            Text125_Sum.Init();
            Text128_Sum.Init();
            Text127_Sum.Init();
        }

        /// <summary>
        /// Fills Text123–Text127 from the rate-level sums. Text128 holds the COFINS base and
        /// Text127 the COFINS value.
        /// </summary>
        public void GroupHeaderBand5__EndRender(object sender, System.EventArgs e)
        {
            Text123.SetText(Text123_GetValue_End);
            Text124.SetText(Text124_GetValue_End);
            Text125.SetText(Text125_GetValue_End);
            Text128.SetText(Text128_GetValue_End);
            Text127.SetText(Text127_GetValue_End);
        }

        public void GroupHeaderBand5__Rendering(object sender, System.EventArgs e)
        {
            // Row values added at the COFINS-rate level. Text128_Sum takes BASECOFINS and
            // Text127_Sum takes VALORCOFINS, so the numbering does not follow the column order.
            Text123_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text124_Sum.CalcItem(Operacoes.BASEPIS);
            Text125_Sum.CalcItem(Operacoes.VALORPIS);
            Text128_Sum.CalcItem(Operacoes.BASECOFINS);
            Text127_Sum.CalcItem(Operacoes.VALORCOFINS);
        }

        public void GroupHeaderBand22__BeginRender(object sender, System.EventArgs e)
        {
            // COFINS-rate group of the origin hierarchy. It restarts independently of
            // GroupHeaderBand5, although both groups key on the same column.
            Text151_Sum.Init();
            Text152_Sum.Init();
            Text153_Sum.Init();
            Text156_Sum.Init();
            Text155_Sum.Init();
        }

        public void GroupHeaderBand22__EndRender(object sender, System.EventArgs e)
        {
            // Fills Text151–Text155. Text156 gets the COFINS base and Text155 the COFINS value.
            Text151.SetText(Text151_GetValue_End);
            Text152.SetText(Text152_GetValue_End);
            Text153.SetText(Text153_GetValue_End);
            Text156.SetText(Text156_GetValue_End);
            Text155.SetText(Text155_GetValue_End);
        }

        public void GroupHeaderBand22__Rendering(object sender, System.EventArgs e)
        {
            // Row values added at the origin hierarchy's rate level. The same out-of-sequence
            // numbering holds: Text156 holds the base and Text155 the value.
            Text151_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text152_Sum.CalcItem(Operacoes.BASEPIS);
            Text153_Sum.CalcItem(Operacoes.VALORPIS);
            Text156_Sum.CalcItem(Operacoes.BASECOFINS);
            Text155_Sum.CalcItem(Operacoes.VALORCOFINS);
        }

        public void GroupHeaderBand19__BeginRender(object sender, System.EventArgs e)
        {
            // CST group of the origin hierarchy: totals restart at each CST within an origin and
            // credit type.
            Text158_Sum.Init();
            Text159_Sum.Init();
            Text160_Sum.Init();
            Text161_Sum.Init();
            Text162_Sum.Init();
        }

        public void GroupHeaderBand19__EndRender(object sender, System.EventArgs e)
        {
            // Fills Text158–Text162 from the CST-level sums of the origin hierarchy.
            Text158.SetText(Text158_GetValue_End);
            Text159.SetText(Text159_GetValue_End);
            Text160.SetText(Text160_GetValue_End);
            Text161.SetText(Text161_GetValue_End);
            Text162.SetText(Text162_GetValue_End);
        }

        public void GroupHeaderBand19__Rendering(object sender, System.EventArgs e)
        {
            // Row values added to the origin hierarchy's CST totals, in the same five-column
            // order.
            Text158_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text159_Sum.CalcItem(Operacoes.BASEPIS);
            Text160_Sum.CalcItem(Operacoes.VALORPIS);
            Text161_Sum.CalcItem(Operacoes.BASECOFINS);
            Text162_Sum.CalcItem(Operacoes.VALORCOFINS);
        }

        public void GroupHeaderBand18__BeginRender(object sender, System.EventArgs e)
        {
            // Credit-type group of the origin hierarchy. Its totals reset at each credit type
            // within an origin, not across the whole report.
            Text164_Sum.Init();
            Text165_Sum.Init();
            Text166_Sum.Init();
            Text167_Sum.Init();
            Text168_Sum.Init();
        }

        public void GroupHeaderBand18__EndRender(object sender, System.EventArgs e)
        {
            // Fills Text164–Text168 once every row of the credit type has been added.
            Text164.SetText(Text164_GetValue_End);
            Text165.SetText(Text165_GetValue_End);
            Text166.SetText(Text166_GetValue_End);
            Text167.SetText(Text167_GetValue_End);
            Text168.SetText(Text168_GetValue_End);
        }

        public void GroupHeaderBand18__Rendering(object sender, System.EventArgs e)
        {
            // Row values added to the origin hierarchy's credit-type totals. This is the last of
            // the six groups, and only these six groups' footers carry totals.
            Text164_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text165_Sum.CalcItem(Operacoes.BASEPIS);
            Text166_Sum.CalcItem(Operacoes.VALORPIS);
            Text167_Sum.CalcItem(Operacoes.BASECOFINS);
            Text168_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        #endregion
    }
}
