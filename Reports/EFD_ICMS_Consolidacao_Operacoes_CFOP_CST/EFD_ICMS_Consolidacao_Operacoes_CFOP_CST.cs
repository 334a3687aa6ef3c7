// Report written for the DLL 016 exports as "Consolidação por CST, CFOP e Alíquota"
// (EFD_ICMS_Consolidacao_Operacoes_CFOP_CST): no file held its class. The operations of the period
// (entry invoices, issued invoices, coupons, as the CFOP report reads them) by CST, then CFOP and
// rate, with the items when gerarItem is "S". From the Relatórios menu its dialog (008's) asks the
// period and what to show.
using System;
using System.Windows.Forms;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;

namespace Reports
{
    /// <summary>
    /// Report built wholly in code: the dialog's OK handler stores the period and switches, the
    /// Connecting handler turns them into SQL parameters, and the filter, group keys and sums read
    /// the current row of Operacoes while the report renders.
    /// </summary>
    public class EFD_ICMS___IPI___Consolidação_das_Operações_por_CST__CFOP_e_Alíquota : StiReport
    {
        /// <summary>
        /// Dates are kept as dd/MM/yyyy strings; they are parsed back with DateTime.Parse for the
        /// SQL parameters and printed as stored in the page header.
        /// </summary>
        public string DtInicial;
        public string DtFinal;
        /// <summary>
        /// Switches hold "S" or "N" from the dialog; the handlers compare with "S" only, so any
        /// other value, including null before OK is clicked, counts as off.
        /// </summary>
        public string gerarEntrada;
        public string gerarSaida;
        public string gerarCupom;
        public string gerarItem;
        public StiPage Page1;
        public StiPageHeaderBand PageHeaderBand1;
        public StiText Text1;
        public StiGroupHeaderBand GroupCst;
        public StiText Text2;
        public StiGroupHeaderBand GroupCfop;
        public StiDataBand DataBand1;
        public StiText Text3;
        public StiGroupFooterBand FooterCfop;
        public StiText Text4;
        public StiFooterBand Footer1;
        public StiText Text5;
        /// <summary>
        /// Accumulators for one CFOP and rate group, in the fixed order VL_OPR, BASEICMS,
        /// VALORICMS; Somar and Valores both rely on that position order.
        /// </summary>
        public StiSumDecimalFunctionService[] Text4_Sum = { new StiSumDecimalFunctionService(), new StiSumDecimalFunctionService(), new StiSumDecimalFunctionService() };
        /// <summary>
        /// The same three accumulators over every row the data band renders, reset once when the
        /// band begins, giving the report's grand total.
        /// </summary>
        public StiSumDecimalFunctionService[] Text5_Sum = { new StiSumDecimalFunctionService(), new StiSumDecimalFunctionService(), new StiSumDecimalFunctionService() };
        public OperacoesDataSource Operacoes;
        public StiForm Form1;
        public StiDateTimePickerControl DataInicial;
        public StiDateTimePickerControl DataFinal;
        public StiButtonControl ButtonControl1;
        public StiButtonControl ButtonControl2;
        public StiLabelControl LabelControl3;
        public StiLabelControl LabelControl4;
        public StiLabelControl LabelControl5;
        public StiGroupBoxControl GroupBoxControl1;
        public StiCheckBoxControl chkEntrada;
        public StiCheckBoxControl chkEmissao;
        public StiCheckBoxControl chkCupons;
        public StiCheckBoxControl chkItens;

        public EFD_ICMS___IPI___Consolidação_das_Operações_por_CST__CFOP_e_Alíquota()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ReportName = "EFD ICMS/IPI - Consolidação das Operações por CST, CFOP e Alíquota";
            this.Operacoes = new OperacoesDataSource();
            this.Operacoes.Connecting += this.GetOperacoes_SqlCommand;
            this.DataSources.Add(this.Operacoes);
            this.Dictionary.Databases.Add(new StiSqlDatabase("DBBeldelinConnection", "", "", false));
            var formato = new StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.Text1 = new StiText { Name = "Text1" };
            this.Text1.GetValue += this.Text1__GetValue;
            this.PageHeaderBand1 = new StiPageHeaderBand { Name = "PageHeaderBand1" };
            this.PageHeaderBand1.Components.Add(this.Text1);
            this.Text2 = new StiText { Name = "Text2" };
            this.Text2.GetValue += this.Text2__GetValue;
            this.GroupCst = new StiGroupHeaderBand { Name = "GroupCst" };
            this.GroupCst.GetValue += this.GroupCst__GetValue;
            this.GroupCst.Components.Add(this.Text2);
            this.GroupCfop = new StiGroupHeaderBand { Name = "GroupCfop" };
            this.GroupCfop.GetValue += this.GroupCfop__GetValue;
            this.GroupCfop.BeginRender += this.GroupCfop__BeginRender;
            this.GroupCfop.Rendering += this.GroupCfop__Rendering;
            this.GroupCfop.EndRender += this.GroupCfop__EndRender;
            this.Text3 = new StiText { Name = "Text3", TextFormat = formato };
            this.Text3.GetValue += this.Text3__GetValue;
            this.DataBand1 = new StiDataBand { Name = "DataBand1", DataSourceName = "Operacoes" };
            this.DataBand1.Components.Add(this.Text3);
            this.DataBand1.GetFilter += this.DataBand1__GetFilter;
            this.DataBand1.BeforePrint += this.DataBand1_BeforePrint;
            this.DataBand1.BeginRender += this.DataBand1__BeginRender;
            this.DataBand1.Rendering += this.DataBand1__Rendering;
            this.DataBand1.EndRender += this.DataBand1__EndRender;
            this.Text4 = new StiText { Name = "Text4", TextFormat = formato };
            this.Text4.GetValue += this.Text4__GetValue;
            this.FooterCfop = new StiGroupFooterBand { Name = "FooterCfop" };
            this.FooterCfop.Components.Add(this.Text4);
            this.Text5 = new StiText { Name = "Text5", TextFormat = formato };
            this.Text5.GetValue += this.Text5__GetValue;
            this.Footer1 = new StiFooterBand { Name = "Footer1" };
            this.Footer1.Components.Add(this.Text5);
            this.Page1 = new StiPage { Name = "Page1" };
            this.Page1.Components.AddRange(new StiComponent[] { this.PageHeaderBand1, this.GroupCst, this.GroupCfop, this.DataBand1, this.FooterCfop, this.Footer1 });
            this.Form1 = new StiForm { Name = "Form1", Text = "Informe os critérios" };
            this.DataInicial = new StiDateTimePickerControl { Name = "DataInicial" };
            this.DataFinal = new StiDateTimePickerControl { Name = "DataFinal" };
            this.ButtonControl1 = new StiButtonControl { Name = "ButtonControl1", Text = "&OK", DialogResult = DialogResult.OK };
            this.ButtonControl2 = new StiButtonControl { Name = "ButtonControl2", Text = "&Cancelar", DialogResult = DialogResult.Cancel, Cancel = true };
            this.LabelControl3 = new StiLabelControl { Name = "LabelControl3", Text = "Data inicial :" };
            this.LabelControl4 = new StiLabelControl { Name = "LabelControl4", Text = "Data final :" };
            this.LabelControl5 = new StiLabelControl { Name = "LabelControl5", Text = "(c) DRABERIX Beldelin Report" };
            this.ButtonControl1.Click += this.ButtonControl1_Click;
            this.GroupBoxControl1 = new StiGroupBoxControl { Name = "GroupBoxControl1", Text = "Exibir" };
            this.chkEntrada = new StiCheckBoxControl { Name = "chkEntrada", Text = "Entradas de nota", Checked = true };
            this.chkEmissao = new StiCheckBoxControl { Name = "chkEmissao", Text = "Emissões de nota", Checked = true };
            this.chkCupons = new StiCheckBoxControl { Name = "chkCupons", Text = "Cupons Fiscais", Checked = true };
            this.chkItens = new StiCheckBoxControl { Name = "chkItens", Text = "Exibir itens", Checked = true };
            this.GroupBoxControl1.Components.AddRange(new StiComponent[] { this.chkEntrada, this.chkEmissao, this.chkCupons, this.chkItens });
            this.Form1.Components.AddRange(new StiComponent[] { this.LabelControl3, this.DataInicial, this.LabelControl4, this.DataFinal, this.GroupBoxControl1,
                this.ButtonControl1, this.ButtonControl2, this.LabelControl5 });
            this.Pages.AddRange(new StiPage[] { this.Page1, this.Form1 });
        }

        public void ButtonControl1_Click(object sender, EventArgs e)
        {
            // The period is read only here, so the data must not connect before OK is clicked;
            // until then DtInicial and DtFinal are null and cannot be parsed.
            DtInicial = DataInicial.Value.ToString("dd/MM/yyyy");
            DtFinal = DataFinal.Value.ToString("dd/MM/yyyy");
            gerarEntrada = chkEntrada.Checked ? "S" : "N";
            gerarSaida = chkEmissao.Checked ? "S" : "N";
            gerarCupom = chkCupons.Checked ? "S" : "N";
            gerarItem = chkItens.Checked ? "S" : "N";
        }

        public void GetOperacoes_SqlCommand(object sender, EventArgs e)
        {
            // Three selects joined with UNION ALL give one row per item; the first select's
            // aliases name the columns, so the later selects must list the same eight values in
            // the same order. The ORIGEM literals are what the band filter compares. VALORICMS is
            // base times rate rounded to two places: 33.33 at 7 percent gives 2.3331, stored as
            // 2.33. Receipt lines get a base and tax only when their rate is above zero.
            this.Operacoes.SqlCommand =
                "SELECT 'Entrada de Nota' AS ORIGEM, I.SITTRIBSAIDA AS CST, I.CFOP_ENTRADA AS CFOP, I.PERCICMSCR AS ALIQUOTA, I.DESCRNF AS DESCRICAO, " +
                "I.VL_OPR, I.BASEICMS, ROUND(I.BASEICMS * I.PERCICMSCR / 100, 2) AS VALORICMS " +
                "FROM NFENTRADAITEM I INNER JOIN NFENTRADA C ON I.IDENF = C.IDENF WHERE C.DTENTRADA BETWEEN @DtInicial AND @DtFinal AND C.STATUS_NF <> 'CA' " +
                "UNION ALL SELECT 'Emissão de Nota', I.SITTRIB, I.CODCFOP, I.ALIQICMS, I.DESCRICAO, I.VL_OPR, I.BASEICMS, ROUND(I.BASEICMS * I.ALIQICMS / 100, 2) " +
                "FROM NFFATITEM I INNER JOIN NFFAT C ON I.IDNFFAT = C.IDNFFAT WHERE C.DTEMISSAO BETWEEN @DtInicial AND @DtFinal AND C.STATUS <> 'CA' AND C.CODSTATUSNFE NOT IN (8, 9, 10) " +
                "UNION ALL SELECT 'Cupom Fiscal', I.CSTICMS, I.CODCFOP, I.PERCICMS, I.DESCRICAO, I.TOTALITEMLIQ, CASE WHEN I.PERCICMS > 0 THEN I.TOTALITEMLIQ ELSE 0 END, " +
                "CASE WHEN I.PERCICMS > 0 THEN ROUND(I.TOTALITEMLIQ * I.PERCICMS / 100, 2) ELSE 0 END " +
                "FROM VDAPDV V INNER JOIN VDAPDVITEM I ON V.IDVDAPDV = I.IDVDAPDV WHERE V.DTMOVTO BETWEEN @DtInicial AND @DtFinal " +
                "AND V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND V.CANCELADO = 'N' AND I.CANCELADO = 'N'";
            // Cleared first so that connecting again does not add a second pair of parameters with
            // the same names.
            this.Operacoes.Parameters.Clear();
            this.Operacoes.Parameters.Add(new StiDataParameter("DtInicial", DateTime.Parse(this.DtInicial)));
            this.Operacoes.Parameters.Add(new StiDataParameter("DtFinal", DateTime.Parse(this.DtFinal)));
        }

        public void DataBand1__GetFilter(object sender, StiFilterEventArgs e)
        {
            string origem = this.Operacoes.ORIGEM;
            // Rows are kept by their origin's switch: with gerarEntrada "S" and gerarSaida "N", an
            // 'Entrada de Nota' row passes and an 'Emissão de Nota' row is dropped; any other
            // origin falls to gerarCupom.
            e.Value = origem == "Entrada de Nota" ? gerarEntrada == "S" : origem == "Emissão de Nota" ? gerarSaida == "S" : gerarCupom == "S";
        }

        public void DataBand1_BeforePrint(object sender, EventArgs e)
        {
            // Only the item text is switched; the band keeps rendering every filtered row, so its
            // Rendering handler still adds them to the grand total.
            this.Text3.Enabled = (gerarItem == "S");
        }

        public void Text1__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS/IPI - Consolidação das Operações por CST, CFOP e Alíquota - Data De: " + this.ToString(sender, this.DtInicial, true) + " - Até: " + this.ToString(sender, this.DtFinal, true);
        }

        public void GroupCst__GetValue(object sender, StiValueEventArgs e)
        {
            e.Value = this.Operacoes.CST;
        }

        public void Text2__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "CST: " + this.Operacoes.CST;
        }

        public void GroupCfop__GetValue(object sender, StiValueEventArgs e)
        {
            // The CFOP group key joins the CFOP and the rate padded to a fixed width, so CFOP 5102
            // at 18 gives "5102 0018.00", and a new group starts whenever either changes within a
            // CST.
            e.Value = this.Operacoes.CFOP + " " + this.Operacoes.ALIQUOTA.ToString("0000.00");
        }

        public void Text3__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "- " + this.Operacoes.ORIGEM + ": " + this.Operacoes.DESCRICAO + " | " + Valores(this.Operacoes.VL_OPR, this.Operacoes.BASEICMS, this.Operacoes.VALORICMS);
        }

        public void Text4__GetValue(object sender, StiGetValueEventArgs e)
        {
            // A placeholder only; StoreToPrinted keeps this text on the printed component so the
            // EndRender handler can later replace it with Text4_GetValue_End once the group is
            // summed.
            e.Value = "#%#{Sum(Operacoes.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string Text4_GetValue_End(StiComponent sender)
        {
            // Labels the CFOP footer with the current row's CST, CFOP and rate, the rate going
            // through the shared format (18 becomes "18,00"), followed by the three group sums.
            return "CST " + this.Operacoes.CST + " | CFOP " + this.Operacoes.CFOP + " | " + this.Text4.TextFormat.Format(this.Operacoes.ALIQUOTA) + "% | " + Valores(this.Text4_Sum);
        }

        public void Text5__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(Operacoes.VL_OPR)}";
            e.StoreToPrinted = true;
        }

        public string Text5_GetValue_End(StiComponent sender)
        {
            return "TOTAL | " + Valores(this.Text5_Sum);
        }

        private string Valores(params object[] valores)
        {
            // A StiSumDecimalFunctionService[] passed here becomes the params array itself, so
            // each element is unwrapped with GetValue, while plain decimals are formatted
            // unchanged. Every value uses Text3's format.
            return string.Join(" | ", Array.ConvertAll(valores, v => this.Text3.TextFormat.Format(v is StiAggregateFunctionService s ? s.GetValue() : v)));
        }

        private static void Somar(StiSumDecimalFunctionService[] somas, params decimal[] valores)
        {
            // Pairs accumulators and values by position; valores needs at least as many entries as
            // somas, or the indexing throws.
            for (int i = 0; i < somas.Length; i++) somas[i].CalcItem(valores[i]);
        }

        public void GroupCfop__BeginRender(object sender, EventArgs e)
        {
            // Runs as each CFOP and rate group starts, zeroing its three sums so that one group's
            // values do not carry into the next.
            Array.ForEach(this.Text4_Sum, s => s.Init());
        }

        public void GroupCfop__Rendering(object sender, EventArgs e)
        {
            Somar(this.Text4_Sum, this.Operacoes.VL_OPR, this.Operacoes.BASEICMS, this.Operacoes.VALORICMS);
        }

        public void GroupCfop__EndRender(object sender, EventArgs e)
        {
            // After the group has rendered, the footer text is swapped for a delegate that builds
            // its label from the finished sums.
            this.Text4.SetText(new StiGetValue(this.Text4_GetValue_End));
        }

        public void DataBand1__BeginRender(object sender, EventArgs e)
        {
            // Zeroed once per band render, so Text5_Sum spans every filtered row rather than a
            // single group.
            Array.ForEach(this.Text5_Sum, s => s.Init());
        }

        public void DataBand1__Rendering(object sender, EventArgs e)
        {
            Somar(this.Text5_Sum, this.Operacoes.VL_OPR, this.Operacoes.BASEICMS, this.Operacoes.VALORICMS);
        }

        public void DataBand1__EndRender(object sender, EventArgs e)
        {
            this.Text5.SetText(new StiGetValue(this.Text5_GetValue_End));
        }

        public class OperacoesDataSource : StiSqlSource
        {
            public OperacoesDataSource() : base("DBBeldelinConnection", "Operacoes", "Operacoes", "", false, false, 6000)
            {
            }

            public virtual string ORIGEM => (string)StiReport.ChangeType(this["ORIGEM"], typeof(string), true);
            public virtual string CST => (string)StiReport.ChangeType(this["CST"], typeof(string), true);
            public virtual int CFOP => (int)StiReport.ChangeType(this["CFOP"], typeof(int), true);
            public virtual decimal ALIQUOTA => (decimal)StiReport.ChangeType(this["ALIQUOTA"], typeof(decimal), true);
            public virtual string DESCRICAO => (string)StiReport.ChangeType(this["DESCRICAO"], typeof(string), true);
            public virtual decimal VL_OPR => (decimal)StiReport.ChangeType(this["VL_OPR"], typeof(decimal), true);
            public virtual decimal BASEICMS => (decimal)StiReport.ChangeType(this["BASEICMS"], typeof(decimal), true);
            public virtual decimal VALORICMS => (decimal)StiReport.ChangeType(this["VALORICMS"], typeof(decimal), true);
        }
    }
}
