// Report written for the DLL 016 shows with the totalizer check's DataSet (Erros_Totalizadores_ICMS_IPI):
// no file held its class. One table, PDV, DATA, TOTALIZADOR, MAPARESUMO, VENDAS, DIFERENCA; one
// line per totalizer whose day summary and sales differ.
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;

namespace Reports
{
    /// <summary>
    /// One line per totalizer difference, with no totals or grouping.
    /// </summary>
    public class Erros_Totalizadores_ICMS_IPI : StiReport
    {
        public StiPage Page1;
        public StiPageHeaderBand PageHeaderBand1;
        public StiText Text1;
        public StiHeaderBand HeaderBand1;
        public StiText Text2;
        public StiDataBand DataBand1;
        public StiText Text3;
        public DBBeldelinDataSource DBBeldelin;

        public Erros_Totalizadores_ICMS_IPI()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ReportName = "Erros dos totalizadores";
            this.DBBeldelin = new DBBeldelinDataSource();
            this.DataSources.Add(this.DBBeldelin);
            this.Text1 = new StiText { Name = "Text1" };
            this.Text1.GetValue += this.Text1__GetValue;
            this.PageHeaderBand1 = new StiPageHeaderBand { Name = "PageHeaderBand1" };
            this.PageHeaderBand1.Components.Add(this.Text1);
            this.Text2 = new StiText { Name = "Text2" };
            this.Text2.GetValue += this.Text2__GetValue;
            this.HeaderBand1 = new StiHeaderBand { Name = "HeaderBand1" };
            this.HeaderBand1.Components.Add(this.Text2);
            this.Text3 = new StiText { Name = "Text3", TextFormat = new StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ") };
            this.Text3.GetValue += this.Text3__GetValue;
            this.DataBand1 = new StiDataBand { Name = "DataBand1", DataSourceName = "DBBeldelin" };
            this.DataBand1.Components.Add(this.Text3);
            this.Page1 = new StiPage { Name = "Page1" };
            this.Page1.Components.AddRange(new StiComponent[] { this.PageHeaderBand1, this.HeaderBand1, this.DataBand1 });
            this.Pages.Add(this.Page1);
        }

        public void Text1__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "Totalizadores do mapa resumo diferentes das vendas - EFD ICMS/IPI";
        }

        public void Text2__GetValue(object sender, StiGetValueEventArgs e)
        {
            // The column order here must match the order of the values joined in Text3__GetValue.
            e.Value = "PDV | Data | Totalizador | Mapa resumo | Vendas | Diferença";
        }

        public void Text3__GetValue(object sender, StiGetValueEventArgs e)
        {
            var f = this.Text3.TextFormat;
            // Values are joined with " | " in header order. Only the three amounts are formatted,
            // so MAPARESUMO 100, VENDAS 98.5 and DIFERENCA 1.5 print as "100,00 | 98,50 | 1,50".
            // DATA prints exactly as stored.
            e.Value = string.Join(" | ", this.DBBeldelin.PDV, this.DBBeldelin.DATA, this.DBBeldelin.TOTALIZADOR,
                f.Format(this.DBBeldelin.MAPARESUMO), f.Format(this.DBBeldelin.VENDAS), f.Format(this.DBBeldelin.DIFERENCA));
        }

        public class DBBeldelinDataSource : StiDataSource
        {
            /// <summary>
            /// No query is set here. The rows come from the DataSet registered under the name
            /// "DBBeldelin".
            /// </summary>
            public DBBeldelinDataSource() : base("DBBeldelinConnection", "DBBeldelin", "DBBeldelin")
            {
            }

            public virtual int PDV => (int)StiReport.ChangeType(this["PDV"], typeof(int), true);
            public virtual string DATA => (string)StiReport.ChangeType(this["DATA"], typeof(string), true);
            public virtual string TOTALIZADOR => (string)StiReport.ChangeType(this["TOTALIZADOR"], typeof(string), true);
            public virtual decimal MAPARESUMO => (decimal)StiReport.ChangeType(this["MAPARESUMO"], typeof(decimal), true);
            public virtual decimal VENDAS => (decimal)StiReport.ChangeType(this["VENDAS"], typeof(decimal), true);
            public virtual decimal DIFERENCA => (decimal)StiReport.ChangeType(this["DIFERENCA"], typeof(decimal), true);
        }
    }
}
