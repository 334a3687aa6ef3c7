// Report written for the DLL 016 exports with DtInicial and DtFinal (EFD_ICMS_operacoes_cartoes):
// no file held its class. Sales paid by card in the period, per card administrator; from the
// Relatórios menu its dialog (008's) asks the period.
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
    /// Lists card sales over the chosen period, one line per card administrator, with the total in
    /// the footer. DtInicial and DtFinal must be set before the data source connects, because the
    /// query parameters are parsed from them.
    /// </summary>
    public class EFD_ICMS___Operações_com_cartões : StiReport
    {
        public string DtInicial;
        public string DtFinal;
        public StiPage Page1;
        public StiPageHeaderBand PageHeaderBand1;
        public StiText Text1;
        public StiText Text2;
        public StiDataBand DataBand1;
        public StiText Text3;
        public StiText Text4;
        public StiFooterBand Footer1;
        public StiText Text5;
        public StiSumDecimalFunctionService Text5_Sum;
        public CartoesDataSource Cartoes;
        public StiForm Form1;
        public StiDateTimePickerControl DataInicial;
        public StiDateTimePickerControl DataFinal;
        public StiButtonControl ButtonControl1;
        public StiButtonControl ButtonControl2;
        public StiLabelControl LabelControl3;
        public StiLabelControl LabelControl4;
        public StiLabelControl LabelControl5;

        public EFD_ICMS___Operações_com_cartões()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Text4 and Text5 share one number format with "," as the decimal mark, "." as the group
        /// mark and two decimals, so 1234.5 is shown as "1.234,50".
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportName = "EFD ICMS - Operações com cartões";
            this.Cartoes = new CartoesDataSource();
            this.Cartoes.Connecting += this.GetCartoes_SqlCommand;
            this.DataSources.Add(this.Cartoes);
            this.Dictionary.Databases.Add(new StiSqlDatabase("DBBeldelinConnection", "", "", false));
            this.Text5_Sum = new StiSumDecimalFunctionService();
            this.Text1 = new StiText { Name = "Text1" };
            this.Text1.GetValue += this.Text1__GetValue;
            this.Text2 = new StiText { Name = "Text2" };
            this.Text2.GetValue += this.Text2__GetValue;
            this.PageHeaderBand1 = new StiPageHeaderBand { Name = "PageHeaderBand1" };
            this.PageHeaderBand1.Components.AddRange(new StiComponent[] { this.Text1, this.Text2 });
            this.Text3 = new StiText { Name = "Text3" };
            this.Text3.GetValue += this.Text3__GetValue;
            this.Text4 = new StiText { Name = "Text4", TextFormat = new StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ") };
            this.Text4.GetValue += this.Text4__GetValue;
            this.DataBand1 = new StiDataBand { Name = "DataBand1", DataSourceName = "Cartoes" };
            this.DataBand1.Components.AddRange(new StiComponent[] { this.Text3, this.Text4 });
            this.DataBand1.BeginRender += this.DataBand1__BeginRender;
            this.DataBand1.Rendering += this.DataBand1__Rendering;
            this.DataBand1.EndRender += this.DataBand1__EndRender;
            this.Text5 = new StiText { Name = "Text5", TextFormat = this.Text4.TextFormat };
            this.Text5.GetValue += this.Text5__GetValue;
            this.Footer1 = new StiFooterBand { Name = "Footer1" };
            this.Footer1.Components.Add(this.Text5);
            this.Page1 = new StiPage { Name = "Page1" };
            this.Page1.Components.AddRange(new StiComponent[] { this.PageHeaderBand1, this.DataBand1, this.Footer1 });
            this.Form1 = new StiForm { Name = "Form1", Text = "Informe os critérios" };
            this.DataInicial = new StiDateTimePickerControl { Name = "DataInicial" };
            this.DataFinal = new StiDateTimePickerControl { Name = "DataFinal" };
            this.ButtonControl1 = new StiButtonControl { Name = "ButtonControl1", Text = "&OK", DialogResult = DialogResult.OK };
            this.ButtonControl2 = new StiButtonControl { Name = "ButtonControl2", Text = "&Cancelar", DialogResult = DialogResult.Cancel, Cancel = true };
            this.LabelControl3 = new StiLabelControl { Name = "LabelControl3", Text = "Data inicial :" };
            this.LabelControl4 = new StiLabelControl { Name = "LabelControl4", Text = "Data final :" };
            this.LabelControl5 = new StiLabelControl { Name = "LabelControl5", Text = "(c) DRABERIX Beldelin Report" };
            this.ButtonControl1.Click += this.ButtonControl1_Click;
            this.Form1.Components.AddRange(new StiComponent[] { this.LabelControl3, this.DataInicial, this.LabelControl4, this.DataFinal,
                this.ButtonControl1, this.ButtonControl2, this.LabelControl5 });
            this.Pages.AddRange(new StiPage[] { this.Page1, this.Form1 });
            this.AggregateFunctions = new object[] { this.Text5_Sum };
        }

        public void GetCartoes_SqlCommand(object sender, EventArgs e)
        {
            // Sums VLRFORMAPGTO per administrator for sales not marked cancelled. BETWEEN keeps
            // sales on both boundary dates. Rows are ordered by name, which is the order the band
            // prints them in.
            this.Cartoes.SqlCommand = "SELECT A.NOME, SUM(F.VLRFORMAPGTO) AS VALOR FROM VDAFORMAPGTO F " +
                "INNER JOIN VDAPDV V ON V.IDVDAPDV = F.IDVDAPDV INNER JOIN CDADMINISTRADORAS A ON A.CODADMINISTRADORA = F.CODADMINISTRADORA " +
                "WHERE V.DTMOVTO BETWEEN @DtInicial AND @DtFinal AND V.CANCELADO = 'N' GROUP BY A.NOME ORDER BY A.NOME";
            // Clearing first keeps the parameter list from growing each time the source connects.
            this.Cartoes.Parameters.Clear();
            // DateTime.Parse uses the current culture, so the dd/MM/yyyy text written by
            // ButtonControl1_Click only reads back as the same day where that culture puts the day
            // first. A null DtInicial or DtFinal throws here.
            this.Cartoes.Parameters.Add(new StiDataParameter("DtInicial", DateTime.Parse(this.DtInicial)));
            this.Cartoes.Parameters.Add(new StiDataParameter("DtFinal", DateTime.Parse(this.DtFinal)));
        }

        public void ButtonControl1_Click(object sender, EventArgs e)
        {
            // Runs only when OK is pressed. Cancel leaves DtInicial and DtFinal unset.
            DtInicial = DataInicial.Value.ToString("dd/MM/yyyy");
            DtFinal = DataFinal.Value.ToString("dd/MM/yyyy");
        }

        public void Text1__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "EFD ICMS - Operações com cartões";
        }

        public void Text2__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + this.ToString(sender, this.DtInicial, true) + " - Até: " + this.ToString(sender, this.DtFinal, true);
        }

        public void Text3__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.Cartoes.NOME, true);
        }

        public void Text4__GetValue(object sender, StiGetValueEventArgs e)
        {
            // Formats the value here, so the cell receives text rather than a number.
            e.Value = this.Text4.TextFormat.Format(this.Cartoes.VALOR);
        }

        public void Text5__GetValue(object sender, StiGetValueEventArgs e)
        {
            // The placeholder reserves the cell. With StoreToPrinted it is replaced after the band
            // ends, once Text5_Sum holds the full sum.
            e.Value = "#%#{Sum(Cartoes.VALOR)}";
            e.StoreToPrinted = true;
        }

        public string Text5_GetValue_End(StiComponent sender)
        {
            // Uses the same format object as Text4, so the total matches the row values, as in
            // "TOTAL: 1.234,50".
            return "TOTAL: " + this.Text5.TextFormat.Format(this.Text5_Sum.GetValue());
        }

        public void DataBand1__BeginRender(object sender, EventArgs e)
        {
            // Resetting when the band starts keeps a second render from adding onto the previous
            // sum.
            this.Text5_Sum.Init();
        }

        public void DataBand1__Rendering(object sender, EventArgs e)
        {
            // Adds one value per printed row, so the footer equals the sum of the VALOR cells
            // shown.
            this.Text5_Sum.CalcItem(this.Cartoes.VALOR);
        }

        public void DataBand1__EndRender(object sender, EventArgs e)
        {
            // Only at this point has every row been added, so the footer text is swapped for the
            // final total now.
            this.Text5.SetText(new StiGetValue(this.Text5_GetValue_End));
        }

        public class CartoesDataSource : StiSqlSource
        {
            public CartoesDataSource() : base("DBBeldelinConnection", "Cartoes", "Cartoes", "", false, false, 6000)
            {
            }

            public virtual string NOME => (string)StiReport.ChangeType(this["NOME"], typeof(string), true);
            public virtual decimal VALOR => (decimal)StiReport.ChangeType(this["VALOR"], typeof(decimal), true);
        }
    }
}
