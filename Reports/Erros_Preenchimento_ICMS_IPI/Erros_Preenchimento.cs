// Report written for the DLLs 016 shows with its validation DataSet (Erros_Preenchimento_ICMS_IPI,
// Erros_Preenchimento_EFD_ICMS): no file held its class. One table, TIPO, ID, NOME, CAMPOSINVALIDO,
// NOMECOLUNAS; the records are grouped by TIPO and counted.
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;

namespace Reports
{
    /// <summary>
    /// Lists validation errors grouped by TIPO, with a count of records under each group.
    /// </summary>
    public class Erros_Preenchimento : StiReport
    {
        public StiPage Page1;
        public StiPageHeaderBand PageHeaderBand1;
        public StiText Text1;
        public StiText Text2;
        public StiGroupHeaderBand GroupTipo;
        public StiText Text3;
        public StiDataBand DataBand1;
        public StiText Text4;
        public StiGroupFooterBand FooterTipo;
        public StiText Text5;
        public StiCountFunctionService Text5_Count;
        public DBBeldelinDataSource DBBeldelin;

        public Erros_Preenchimento()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ReportName = "Erros de preenchimento";
            this.DBBeldelin = new DBBeldelinDataSource();
            this.DataSources.Add(this.DBBeldelin);
            this.Text5_Count = new StiCountFunctionService();
            this.Text1 = new StiText { Name = "Text1" };
            this.Text1.GetValue += this.Text1__GetValue;
            this.Text2 = new StiText { Name = "Text2" };
            this.Text2.GetValue += this.Text2__GetValue;
            this.PageHeaderBand1 = new StiPageHeaderBand { Name = "PageHeaderBand1" };
            this.PageHeaderBand1.Components.AddRange(new StiComponent[] { this.Text1, this.Text2 });
            this.Text3 = new StiText { Name = "Text3" };
            this.Text3.GetValue += this.Text3__GetValue;
            this.GroupTipo = new StiGroupHeaderBand { Name = "GroupTipo" };
            this.GroupTipo.GetValue += this.GroupTipo__GetValue;
            this.GroupTipo.BeginRender += this.GroupTipo__BeginRender;
            this.GroupTipo.EndRender += this.GroupTipo__EndRender;
            this.GroupTipo.Rendering += this.GroupTipo__Rendering;
            this.GroupTipo.Components.Add(this.Text3);
            this.Text4 = new StiText { Name = "Text4" };
            this.Text4.GetValue += this.Text4__GetValue;
            this.DataBand1 = new StiDataBand { Name = "DataBand1", DataSourceName = "DBBeldelin" };
            this.DataBand1.Components.Add(this.Text4);
            this.Text5 = new StiText { Name = "Text5" };
            this.Text5.GetValue += this.Text5__GetValue;
            this.FooterTipo = new StiGroupFooterBand { Name = "FooterTipo" };
            this.FooterTipo.Components.Add(this.Text5);
            this.Page1 = new StiPage { Name = "Page1" };
            this.Page1.Components.AddRange(new StiComponent[] { this.PageHeaderBand1, this.GroupTipo, this.DataBand1, this.FooterTipo });
            this.Pages.Add(this.Page1);
            this.AggregateFunctions = new object[] { this.Text5_Count };
        }

        public void Text1__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "Erros de preenchimento dos cadastros - EFD ICMS/IPI";
        }

        public void Text2__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "Emissão: " + this.ToString(sender, this.Time, true);
        }

        public void GroupTipo__GetValue(object sender, StiValueEventArgs e)
        {
            // The group key. Every row with the same TIPO falls under one header and one footer
            // count.
            e.Value = this.DBBeldelin.TIPO;
        }

        public void Text3__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, this.DBBeldelin.TIPO, true);
        }

        public void Text4__GetValue(object sender, StiGetValueEventArgs e)
        {
            // Prints "ID - NAME: fields", so ID 42 with NOME "ABC" and CAMPOSINVALIDO "CNPJ" gives
            // "42 - ABC: CNPJ".
            e.Value = this.ToString(sender, this.DBBeldelin.ID, true) + " - " + this.DBBeldelin.NOME + ": " + this.DBBeldelin.CAMPOSINVALIDO;
        }

        public void Text5__GetValue(object sender, StiGetValueEventArgs e)
        {
            // The placeholder is filled in when the group ends, once the count for that TIPO is
            // known.
            e.Value = "#%#{Count()}";
            e.StoreToPrinted = true;
        }

        public string Text5_GetValue_End(StiComponent sender)
        {
            return "Registros com erro: " + this.ToString(sender, this.Text5_Count.GetValue(), true);
        }

        public void GroupTipo__BeginRender(object sender, System.EventArgs e)
        {
            // Resetting at each group start makes every footer count only its own TIPO.
            this.Text5_Count.Init();
        }

        public void GroupTipo__Rendering(object sender, System.EventArgs e)
        {
            // Each row adds one to the count. The ID value itself does not change the result.
            this.Text5_Count.CalcItem(this.DBBeldelin.ID);
        }

        public void GroupTipo__EndRender(object sender, System.EventArgs e)
        {
            // Runs after the last row of the group, so the footer gets the final count for that
            // group.
            this.Text5.SetText(new StiGetValue(this.Text5_GetValue_End));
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

            public virtual string TIPO => (string)StiReport.ChangeType(this["TIPO"], typeof(string), true);
            public virtual int ID => (int)StiReport.ChangeType(this["ID"], typeof(int), true);
            public virtual string NOME => (string)StiReport.ChangeType(this["NOME"], typeof(string), true);
            public virtual string CAMPOSINVALIDO => (string)StiReport.ChangeType(this["CAMPOSINVALIDO"], typeof(string), true);
        }
    }
}
