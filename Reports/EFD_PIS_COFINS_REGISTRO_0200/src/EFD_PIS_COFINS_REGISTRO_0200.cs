/*
 * Builds a Stimulsoft report that lists every product that moved in a date range, one
 * pipe-delimited 0200 line per product, with the range chosen on a dialog. Clicking OK in Form1
 * stores both dates as dd/MM/yyyy strings and calls Dictionary.Connect. That call runs the
 * Connecting handlers, which write the SQL for the company source and, using those dates, for the
 * product source. The title band reads company fields, and DataBand1 renders one registro line per
 * product row using four calculated columns supplied by the GetProdutos_* methods. The footer
 * count is kept by Text26_Count across the band's BeginRender, Rendering and EndRender events, and
 * the two date fields are carried through SaveState and RestoreState.
 */
namespace Reports
{
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Components.TextFormats;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Dictionary;
    using Stimulsoft.Report.Engine;
    using Stimulsoft.Report.Events;
    using Stimulsoft.Report.Print;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Drawing.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Stimulsoft report for the item register (record 0200): a date dialog (Form1), a title band
    /// with company data, one pipe-delimited line per product, and a footer holding the row count.
    /// </summary>
    public class Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período : StiReport
    {
        /// <summary>
        /// Both hold dates as dd/MM/yyyy text and are set only in ButtonControl1_Click. They start
        /// empty, and the same names are also registered as dictionary string variables in
        /// InitializeComponent.
        /// </summary>
        public string DtFinal = "";
        public string DtInicial = "";
        public StiPage Page1;
        public StiReportTitleBand ReportTitleBand1;
        public StiText Text13;
        public StiText Text5;
        public StiText Text20;
        public StiText Text18;
        public StiText Text19;
        public StiText Text21;
        public StiText Text22;
        public StiText Text24;
        public StiText Text25;
        public StiDataBand DataBand1;
        public StiText registro;
        public StiFooterBand Footer1;
        public StiText Text36;
        public StiText Text26;
        /// <summary>
        /// This is the aggregate behind the footer count. It is listed in AggregateFunctions, reset
        /// in DataBand1__BeginRender, fed once per row in DataBand1__Rendering and read in
        /// Text26_GetValue_End, so all four places have to stay consistent.
        /// </summary>
        public StiCountFunctionService Text26_Count = new StiCountFunctionService();
        public StiWatermark Page1_Watermark;
        /// <summary>
        /// Form1 is the dialog page. Its pickers DataInicial and DataFinal are read only in
        /// ButtonControl1_Click.
        /// </summary>
        public StiForm Form1;
        public StiDateTimePickerControl DataInicial;
        public StiDateTimePickerControl DataFinal;
        public StiButtonControl ButtonControl1;
        public StiButtonControl ButtonControl2;
        public StiLabelControl LabelControl3;
        public StiLabelControl LabelControl4;
        public StiLabelControl LabelControl5;
        public StiPrinterSettings Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período_PrinterSettings;
        /// <summary>
        /// Empresa and Produtos are created in InitializeComponent and get their SqlCommand from
        /// GetEmpresa_SqlCommand and GetProdutos_SqlCommand when the dictionary connects.
        /// </summary>
        public EmpresaDataSource Empresa;
        public ProdutosDataSource Produtos;

        public Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// DtInicial and DtFinal are pushed along with the engine state, so rendering passes that
        /// restore state keep the chosen dates.
        /// </summary>
        public override void SaveState(string stateName)
        {
            base.SaveState(stateName);
            base.States.Push(stateName, this, "DtFinal", this.DtFinal);
            base.States.Push(stateName, this, "DtInicial", this.DtInicial);
        }

        /// <summary>
        /// The pops mirror the pushes in SaveState and need the same keys.
        /// </summary>
        public override void RestoreState(string stateName)
        {
            base.RestoreState(stateName);
            // The casts assume each popped value is a string, which holds as long as SaveState
            // pushes these fields unchanged.
            this.DtFinal = (string) base.States.Pop(stateName, this, "DtFinal");
            this.DtInicial = (string) base.States.Pop(stateName, this, "DtInicial");
        }

        public void Text13__GetValue(object sender, StiGetValueEventArgs e)
        {
            // This uses the engine's Time value, so the line shows when the report runs, not the
            // selected period.
            e.Value = "Emissão: " + base.ToString(sender, base.Time, true);
        }

        public void Text5__GetValue(object sender, StiGetValueEventArgs e)
        {
            // The two trailing line breaks are part of the text, so they add empty lines below the
            // heading inside Text5's 1.4 cm height.
            e.Value = "REGISTRO 0200 - TABELA DE IDENTIFICAÇÃO DO ITEM (PRODUTOS E SERVIÇOS)\r\n\r\n";
        }

        public void Text20__GetValue(object sender, StiGetValueEventArgs e)
        {
            // Before OK is pressed both fields are empty, so the line shows no dates.
            e.Value = "Data De: " + base.ToString(sender, this.DtInicial, true) + " - Até: " + base.ToString(sender, this.DtFinal, true);
        }

        public void Text18__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        public void Text19__GetValue(object sender, StiGetValueEventArgs e)
        {
            // This reads RAZAOSOCIAL from the current Empresa row. Text22 and Text25 read FANTASIA
            // and CNPJ the same way.
            e.Value = base.ToString(sender, this.Empresa.RAZAOSOCIAL, true);
        }

        public void Text21__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text22__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = base.ToString(sender, this.Empresa.FANTASIA, true);
        }

        public void Text24__GetValue(object sender, StiGetValueEventArgs e)
		{
            e.Value = "CNPJ:";
        }

        public void Text25__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = base.ToString(sender, this.Empresa.CNPJ, true);
        }

        /// <summary>
        /// The field order is fixed by the record layout. Reordering or dropping a field shifts
        /// every later column, and null values print as empty text between the pipes.
        /// </summary>
        public void registro__GetValue(object sender, StiGetValueEventArgs e)
        {
            // The columns after UNID_INV come from the calculated TIPO_ITEM_TRATADO,
            // COD_NCM_TRATADO, EX_IPI_TRATADO and COD_GEN columns, not the raw ones. For example,
            // a row with TIPO_ITEM 0, COD_NCM "22030000" and a blank EX_IPI gives 99, 22030000, an
            // empty field and 22 in those four places.
            e.Value = "0200|" + base.ToString(sender, this.Produtos.COD_ITEM, true) + "|" + base.ToString(sender, this.Produtos.COD_BARRA, true) + "|" + base.ToString(sender, this.Produtos.DESCR_ITEM, true) + "|" + base.ToString(sender, this.Produtos.COD_ANT_ITEM, true) + "|" + base.ToString(sender, this.Produtos.UNID_INV, true) + "|" + base.ToString(sender, this.Produtos.TIPO_ITEM_TRATADO, true) + "|" + base.ToString(sender, this.Produtos.COD_NCM_TRATADO, true) + "|" + base.ToString(sender, this.Produtos.EX_IPI_TRATADO, true) + "|" + base.ToString(sender, this.Produtos.COD_GEN, true) + "|" + base.ToString(sender, this.Produtos.COD_LST, true) + "|" + base.ToString(sender, this.Produtos.ALIQ_ICMS, true);
        }

        public void Text36__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "Registros..:";
        }

        /// <summary>
        /// The text returned here is only a placeholder. StoreToPrinted keeps the component so that
        /// DataBand1__EndRender can replace its text with the final count.
        /// </summary>
        public void Text26__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "#%#{Count(DataBand1)}";
            e.StoreToPrinted = true;
        }

        /// <summary>
        /// The count is converted to long before formatting with Text26's number format (no
        /// decimals, "." as group separator), so 1234 rows show as "1.234".
        /// </summary>
        public string Text26_GetValue_End(StiComponent sender)
        {
            return this.Text26.TextFormat.Format(base.CheckExcelValue(sender, (long) StiReport.ChangeType(this.Text26_Count.GetValue(), typeof(long), true)));
        }

        /// <summary>
        /// ButtonControl1 is the dialog's OK button. ButtonControl2 (Cancel) has no Click handler,
        /// so only OK assigns the dates and connects the data sources.
        /// </summary>
        public void ButtonControl1_Click(object sender, EventArgs e)
        {
            // The fixed dd/MM/yyyy format has to match what the SQL in GetProdutos_SqlCommand
            // expects and what Text20 prints.
            this.DtInicial = this.DataInicial.Value.ToString("dd/MM/yyyy");
            this.DtFinal = this.DataFinal.Value.ToString("dd/MM/yyyy");
            // Connect runs the data sources' Connecting handlers, which build their SQL from the
            // two fields set just above. Setting the fields after this call would query with the
            // old dates.
            base.Dictionary.Connect();
        }

        /// <summary>
        /// The counter and the footer text are reset at the start of each band render, so a second
        /// run does not add to the previous total.
        /// </summary>
        public void DataBand1__BeginRender(object sender, EventArgs e)
        {
            this.Text26_Count.Init();
            this.Text26.TextValue = "";
        }

        /// <summary>
        /// The footer text is assigned only after all rows are rendered, because a value read
        /// earlier would be incomplete.
        /// </summary>
        public void DataBand1__EndRender(object sender, EventArgs e)
        {
            this.Text26.SetText(new StiGetValue(this.Text26_GetValue_End));
        }

        /// <summary>
        /// Called once per Produtos row, so the count equals the number of record lines printed.
        /// </summary>
        public void DataBand1__Rendering(object sender, EventArgs e)
        {
            this.Text26_Count.CalcItem(null);
        }

        /// <summary>
        /// Builds the whole report in code: Page1 (21 x 29.7 cm with 1 cm margins) holds the title
        /// band, DataBand1 over Produtos sorted ascending by COD_ITEM, and the footer. Form1 is
        /// added as a second page carrying the date pickers, buttons and labels. Each component's
        /// Page and Parent must match the Components list it is added to. It also registers both
        /// data sources with their columns, the four Produtos calculated columns, the SQL
        /// connection, and the Connecting handlers that fill in each SqlCommand.
        /// </summary>
        private void InitializeComponent()
        {
            this.Produtos = new Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período.ProdutosDataSource();
            this.Empresa = new Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período.EmpresaDataSource();
            base.Dictionary.Variables.Add(new StiVariable("", "DtFinal", "DtFinal", typeof(string), "", false, false));
            base.Dictionary.Variables.Add(new StiVariable("", "DtInicial", "DtInicial", typeof(string), "", false, false));
            base.NeedsCompiling = false;
            base.EngineVersion = StiEngineVersion.EngineV1;
            base.ReferencedAssemblies = new string[] { "System.Dll", "System.Drawing.Dll", "System.Windows.Forms.Dll", "System.Data.Dll", "System.Xml.Dll", "Stimulsoft.Base.Dll", "Stimulsoft.Controls.Dll", "Stimulsoft.Report.Dll" };
            base.ReportAlias = "Detalhamento da contribuição para o PIS/PASEP do período";
            base.ReportChanged = new DateTime(0x7df, 9, 11, 15, 0x30, 0x2b, 0x3f);
            base.ReportCreated = new DateTime(0x7d4, 5, 0x1d, 10, 0x3b, 0, 0);
            base.ReportGuid = "bf380a5537ce4c5aba6b55567b092fa9";
            base.ReportName = "Detalhamento da contribuição para o PIS/PASEP do período";
            base.ReportUnit = StiReportUnitType.Centimeters;
            base.ScriptLanguage = StiReportLanguageType.CSharp;
            this.Page1 = new StiPage();
            this.Page1.Guid = "1ebf4b63aed64168982023de5b98a6c3";
            this.Page1.Name = "Page1";
            this.Page1.PageHeight = 29.7;
            this.Page1.PageWidth = 21.0;
            this.Page1.Border = new StiBorder(StiBorderSides.None, Color.Black, 2.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Page1.Brush = new StiSolidBrush(Color.Transparent);
            this.ReportTitleBand1 = new StiReportTitleBand();
            this.ReportTitleBand1.ClientRectangle = new RectangleD(0.0, 0.4, 19.0, 3.2);
            this.ReportTitleBand1.Name = "ReportTitleBand1";
            this.ReportTitleBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.ReportTitleBand1.Brush = new StiSolidBrush(Color.Transparent);
            this.Text13 = new StiText();
            this.Text13.ClientRectangle = new RectangleD(15.0, 0.0, 4.0, 0.4);
            this.Text13.HorAlignment = StiTextHorAlignment.Right;
            this.Text13.Name = "Text13";
            this.Text13.GetValue += new StiGetValueEventHandler(this.Text13__GetValue);
            this.Text13.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text13.Brush = new StiSolidBrush(Color.Transparent);
            this.Text13.Font = new Font("Arial", 8f);
            this.Text13.Guid = null;
            this.Text13.Interaction = null;
            this.Text13.Margins = new StiMargins(0, 0, 0, 0);
            this.Text13.TextBrush = new StiSolidBrush(Color.Black);
            this.Text13.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text5 = new StiText();
            this.Text5.ClientRectangle = new RectangleD(0.0, 0.0, 14.4, 1.4);
            this.Text5.Name = "Text5";
            this.Text5.GetValue += new StiGetValueEventHandler(this.Text5__GetValue);
            this.Text5.Type = StiSystemTextType.Expression;
            this.Text5.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text5.Brush = new StiSolidBrush(Color.Transparent);
            this.Text5.Font = new Font("Arial", 18f, FontStyle.Bold);
            this.Text5.Guid = null;
            this.Text5.Interaction = null;
            this.Text5.Margins = new StiMargins(0, 0, 0, 0);
            this.Text5.TextBrush = new StiSolidBrush(Color.Black);
            this.Text5.TextOptions = new StiTextOptions(false, false, true, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text20 = new StiText();
            this.Text20.ClientRectangle = new RectangleD(0.0, 1.4, 13.6, 0.4);
            this.Text20.Name = "Text20";
            this.Text20.GetValue += new StiGetValueEventHandler(this.Text20__GetValue);
            this.Text20.Type = StiSystemTextType.Expression;
            this.Text20.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text20.Brush = new StiSolidBrush(Color.Transparent);
            this.Text20.Font = new Font("Arial", 8f);
            this.Text20.Guid = null;
            this.Text20.Interaction = null;
            this.Text20.Margins = new StiMargins(0, 0, 0, 0);
            this.Text20.TextBrush = new StiSolidBrush(Color.Black);
            this.Text20.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text18 = new StiText();
            this.Text18.ClientRectangle = new RectangleD(0.0, 2.2, 2.0, 0.4);
            this.Text18.Guid = "9c078c5812b645b7af22af473a79660e";
            this.Text18.Name = "Text18";
            this.Text18.GetValue += new StiGetValueEventHandler(this.Text18__GetValue);
            this.Text18.Type = StiSystemTextType.Expression;
            this.Text18.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text18.Brush = new StiSolidBrush(Color.Transparent);
            this.Text18.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.Text18.Interaction = null;
            this.Text18.Margins = new StiMargins(0, 0, 0, 0);
            this.Text18.TextBrush = new StiSolidBrush(Color.Black);
            this.Text18.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text19 = new StiText();
            this.Text19.ClientRectangle = new RectangleD(2.2, 2.2, 16.8, 0.4);
            this.Text19.Guid = "b6f5915da8c544e6988f610e23f97025";
            this.Text19.Name = "Text19";
            this.Text19.GetValue += new StiGetValueEventHandler(this.Text19__GetValue);
            this.Text19.Type = StiSystemTextType.Expression;
            this.Text19.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text19.Brush = new StiSolidBrush(Color.Transparent);
            this.Text19.Font = new Font("Arial", 8f);
            this.Text19.Interaction = null;
            this.Text19.Margins = new StiMargins(0, 0, 0, 0);
            this.Text19.TextBrush = new StiSolidBrush(Color.Black);
            this.Text19.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text21 = new StiText();
            this.Text21.ClientRectangle = new RectangleD(0.0, 2.6, 2.0, 0.4);
            this.Text21.Guid = "613a92968b194299af18e9ee7905fe3d";
            this.Text21.Name = "Text21";
            this.Text21.GetValue += new StiGetValueEventHandler(this.Text21__GetValue);
            this.Text21.Type = StiSystemTextType.Expression;
            this.Text21.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text21.Brush = new StiSolidBrush(Color.Transparent);
            this.Text21.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.Text21.Interaction = null;
            this.Text21.Margins = new StiMargins(0, 0, 0, 0);
            this.Text21.TextBrush = new StiSolidBrush(Color.Black);
            this.Text21.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text22 = new StiText();
            this.Text22.ClientRectangle = new RectangleD(2.2, 2.6, 12.6, 0.4);
            this.Text22.Guid = "c3f1054c19c449a2a849233760278140";
            this.Text22.Name = "Text22";
            this.Text22.GetValue += new StiGetValueEventHandler(this.Text22__GetValue);
            this.Text22.Type = StiSystemTextType.DataColumn;
            this.Text22.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text22.Brush = new StiSolidBrush(Color.Transparent);
            this.Text22.Font = new Font("Arial", 8f);
            this.Text22.Interaction = null;
            this.Text22.Margins = new StiMargins(0, 0, 0, 0);
            this.Text22.TextBrush = new StiSolidBrush(Color.Black);
            this.Text22.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text24 = new StiText();
            this.Text24.ClientRectangle = new RectangleD(15.0, 2.6, 1.0, 0.4);
            this.Text24.Guid = "34e87b4347a740a28bf95445b5ebf392";
            this.Text24.Name = "Text24";
            this.Text24.GetValue += new StiGetValueEventHandler(this.Text24__GetValue);
            this.Text24.Type = StiSystemTextType.Expression;
            this.Text24.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text24.Brush = new StiSolidBrush(Color.Transparent);
            this.Text24.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.Text24.Interaction = null;
            this.Text24.Margins = new StiMargins(0, 0, 0, 0);
            this.Text24.TextBrush = new StiSolidBrush(Color.Black);
            this.Text24.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text25 = new StiText();
            this.Text25.ClientRectangle = new RectangleD(16.2, 2.6, 2.8, 0.4);
            this.Text25.Guid = "7643315d738646128bf5e6b95cc2e744";
            this.Text25.HorAlignment = StiTextHorAlignment.Right;
            this.Text25.Name = "Text25";
            this.Text25.GetValue += new StiGetValueEventHandler(this.Text25__GetValue);
            this.Text25.Type = StiSystemTextType.DataColumn;
            this.Text25.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text25.Brush = new StiSolidBrush(Color.Transparent);
            this.Text25.Font = new Font("Arial", 8f);
            this.Text25.Interaction = null;
            this.Text25.Margins = new StiMargins(0, 0, 0, 0);
            this.Text25.TextBrush = new StiSolidBrush(Color.Black);
            this.Text25.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.ReportTitleBand1.Guid = null;
            this.ReportTitleBand1.Interaction = null;
            this.DataBand1 = new StiDataBand();
            this.DataBand1.ClientRectangle = new RectangleD(0.0, 4.4, 19.0, 0.4);
            this.DataBand1.DataSourceName = "Produtos";
            this.DataBand1.KeepFooterTogether = false;
            this.DataBand1.Name = "DataBand1";
            this.DataBand1.Sort = new string[] { "ASC", "COD_ITEM" };
            this.DataBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.DataBand1.Brush = new StiSolidBrush(Color.Transparent);
            this.registro = new StiText();
            this.registro.ClientRectangle = new RectangleD(0.0, 0.0, 19.0, 0.4);
            this.registro.Guid = "8ccf5e48bc9c4ba798602f82621cbf00";
            this.registro.Name = "registro";
            this.registro.GetValue += new StiGetValueEventHandler(this.registro__GetValue);
            this.registro.Type = StiSystemTextType.Expression;
            this.registro.VertAlignment = StiVertAlignment.Center;
            this.registro.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.registro.Brush = new StiSolidBrush(Color.Transparent);
            this.registro.Font = new Font("Arial", 8f);
            this.registro.Interaction = null;
            this.registro.Margins = new StiMargins(0, 0, 0, 0);
            this.registro.TextBrush = new StiSolidBrush(Color.Black);
            this.registro.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.DataBand1.DataRelationName = null;
            this.DataBand1.Guid = null;
            this.DataBand1.Interaction = null;
            this.DataBand1.MasterComponent = null;
            this.Footer1 = new StiFooterBand();
            this.Footer1.ClientRectangle = new RectangleD(0.0, 5.6, 19.0, 1.2);
            this.Footer1.Name = "Footer1";
            this.Footer1.Border = new StiBorder(StiBorderSides.Top | StiBorderSides.Bottom, Color.Black, 1.0, StiPenStyle.Dash, false, 4, new StiSolidBrush(Color.Black));
            this.Footer1.Brush = new StiSolidBrush(Color.LightGray);
            this.Text36 = new StiText();
            this.Text36.ClientRectangle = new RectangleD(9.6, 0.4, 2.2, 0.4);
            this.Text36.Name = "Text36";
            this.Text36.GetValue += new StiGetValueEventHandler(this.Text36__GetValue);
            this.Text36.Type = StiSystemTextType.Expression;
            this.Text36.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text36.Brush = new StiSolidBrush(Color.Transparent);
            this.Text36.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.Text36.Guid = null;
            this.Text36.Interaction = null;
            this.Text36.Margins = new StiMargins(0, 0, 0, 0);
            this.Text36.TextBrush = new StiSolidBrush(Color.Black);
            this.Text36.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Text26 = new StiText();
            this.Text26.ClientRectangle = new RectangleD(12.0, 0.4, 2.4, 0.4);
            this.Text26.Guid = "4203a11a2cee4bc183907968b2a5e01d";
            this.Text26.HorAlignment = StiTextHorAlignment.Right;
            this.Text26.Name = "Text26";
            this.Text26.GetValue += new StiGetValueEventHandler(this.Text26__GetValue);
            this.Text26.Type = StiSystemTextType.SystemVariables;
            this.Text26.VertAlignment = StiVertAlignment.Center;
            this.Text26.Border = new StiBorder(StiBorderSides.None, Color.Black, 1.0, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            this.Text26.Brush = new StiSolidBrush(Color.Transparent);
            this.Text26.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.Text26.Interaction = null;
            this.Text26.Margins = new StiMargins(0, 0, 0, 0);
            this.Text26.TextBrush = new StiSolidBrush(Color.Black);
            this.Text26.TextFormat = new StiNumberFormatService(1, ".", 0, ",", 3, true, false, " ");
            this.Text26.TextOptions = new StiTextOptions(false, false, false, 0f, HotkeyPrefix.None, StringTrimming.None);
            this.Footer1.Guid = null;
            this.Footer1.Interaction = null;
            this.Page1.ExcelSheetValue = null;
            this.Page1.Interaction = null;
            this.Page1.Margins = new StiMargins(1.0, 1.0, 1.0, 1.0);
            this.Page1_Watermark = new StiWatermark();
            this.Page1_Watermark.Font = new Font("Arial", 100f);
            this.Page1_Watermark.Image = null;
            this.Page1_Watermark.TextBrush = new StiSolidBrush(Color.FromArgb(50, 0, 0, 0));
            this.Form1 = new StiForm();
            this.Form1.BackColor = SystemColors.Control;
            this.Form1.Guid = "b0102653847b4fadabda74195e0495ce";
            this.Form1.Location = new Point(0, 0);
            this.Form1.Name = "Form1";
            this.Form1.Size = new Size(0xe0, 0xb0);
            this.Form1.Text = "Informe os Critérios";
            this.DataInicial = new StiDateTimePickerControl();
            this.DataInicial.BackColor = SystemColors.Window;
            this.DataInicial.ClientRectangle = new RectangleD(112.0, 16.0, 96.0, 20.0);
            this.DataInicial.ForeColor = Color.Black;
            this.DataInicial.Format = DateTimePickerFormat.Short;
            this.DataInicial.Location = new Point(0x70, 0x10);
            this.DataInicial.MaxDate = new DateTime(0x270e, 12, 0x1f, 0, 0, 0, 0);
            this.DataInicial.MinDate = new DateTime(0x6d9, 1, 1, 0, 0, 0, 0);
            this.DataInicial.Name = "DataInicial";
            this.DataInicial.Size = new Size(0x60, 20);
            this.DataInicial.Value = new DateTime(0x7d5, 12, 13, 0, 0, 0, 0);
            this.DataInicial.Font = new Font("Microsoft Sans Serif", 8f);
            this.DataInicial.Guid = null;
            this.DataFinal = new StiDateTimePickerControl();
            this.DataFinal.BackColor = SystemColors.Window;
            this.DataFinal.ClientRectangle = new RectangleD(112.0, 48.0, 96.0, 20.0);
            this.DataFinal.ForeColor = Color.Black;
            this.DataFinal.Format = DateTimePickerFormat.Short;
            this.DataFinal.Location = new Point(0x70, 0x30);
            this.DataFinal.MaxDate = new DateTime(0x270e, 12, 0x1f, 0, 0, 0, 0);
            this.DataFinal.MinDate = new DateTime(0x6d9, 1, 1, 0, 0, 0, 0);
            this.DataFinal.Name = "DataFinal";
            this.DataFinal.Size = new Size(0x60, 20);
            this.DataFinal.Value = new DateTime(0x7d5, 12, 13, 0, 0, 0, 0);
            this.DataFinal.Font = new Font("Microsoft Sans Serif", 8f);
            this.DataFinal.Guid = null;
            this.ButtonControl1 = new StiButtonControl();
            this.ButtonControl1.ClientRectangle = new RectangleD(8.0, 88.0, 96.0, 24.0);
            this.ButtonControl1.DialogResult = DialogResult.OK;
            this.ButtonControl1.ForeColor = Color.Black;
            this.ButtonControl1.Location = new Point(8, 0x58);
            this.ButtonControl1.Name = "ButtonControl1";
            this.ButtonControl1.Size = new Size(0x60, 0x18);
            this.ButtonControl1.Text = "&OK";
            this.ButtonControl1.Font = new Font("Microsoft Sans Serif", 8f);
            this.ButtonControl1.Guid = null;
            this.ButtonControl1.Image = null;
            this.ButtonControl1.Click += new EventHandler(this.ButtonControl1_Click);
            this.ButtonControl2 = new StiButtonControl();
            this.ButtonControl2.Cancel = true;
            this.ButtonControl2.ClientRectangle = new RectangleD(112.0, 88.0, 96.0, 24.0);
            this.ButtonControl2.DialogResult = DialogResult.Cancel;
            this.ButtonControl2.ForeColor = Color.Black;
            this.ButtonControl2.Location = new Point(0x70, 0x58);
            this.ButtonControl2.Name = "ButtonControl2";
            this.ButtonControl2.Size = new Size(0x60, 0x18);
            this.ButtonControl2.Text = "&Cancelar";
            this.ButtonControl2.Font = new Font("Microsoft Sans Serif", 8f);
            this.ButtonControl2.Guid = null;
            this.ButtonControl2.Image = null;
            this.LabelControl3 = new StiLabelControl();
            this.LabelControl3.BackColor = SystemColors.Control;
            this.LabelControl3.ClientRectangle = new RectangleD(8.0, 16.0, 96.0, 24.0);
            this.LabelControl3.ForeColor = Color.Black;
            this.LabelControl3.Location = new Point(8, 0x10);
            this.LabelControl3.Name = "LabelControl3";
            this.LabelControl3.Size = new Size(0x60, 0x18);
            this.LabelControl3.Text = "Data inicial :";
            this.LabelControl3.Font = new Font("Microsoft Sans Serif", 8f);
            this.LabelControl3.Guid = null;
            this.LabelControl4 = new StiLabelControl();
            this.LabelControl4.BackColor = SystemColors.Control;
            this.LabelControl4.ClientRectangle = new RectangleD(8.0, 48.0, 96.0, 24.0);
            this.LabelControl4.ForeColor = Color.Black;
            this.LabelControl4.Location = new Point(8, 0x30);
            this.LabelControl4.Name = "LabelControl4";
            this.LabelControl4.Size = new Size(0x60, 0x18);
            this.LabelControl4.Text = "Data final :";
            this.LabelControl4.Font = new Font("Microsoft Sans Serif", 8f);
            this.LabelControl4.Guid = null;
            this.LabelControl5 = new StiLabelControl();
            this.LabelControl5.BackColor = SystemColors.Control;
            this.LabelControl5.ClientRectangle = new RectangleD(8.0, 128.0, 136.0, 16.0);
            this.LabelControl5.ForeColor = Color.Black;
            this.LabelControl5.Location = new Point(8, 0x80);
            this.LabelControl5.Name = "LabelControl5";
            this.LabelControl5.Size = new Size(0x88, 0x10);
            this.LabelControl5.Text = "(c) DRABERIX Beldelin Report";
            this.LabelControl5.Font = new Font("Microsoft Sans Serif", 8f);
            this.LabelControl5.Guid = null;
            this.Form1.ExcelSheetValue = null;
            this.Form1.Font = new Font("Microsoft Sans Serif", 8f);
            this.Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período_PrinterSettings = new StiPrinterSettings();
            base.PrinterSettings = this.Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período_PrinterSettings;
            this.Page1.Page = this.Page1;
            this.Page1.Report = this;
            this.Page1.Watermark = this.Page1_Watermark;
            this.ReportTitleBand1.Page = this.Page1;
            this.ReportTitleBand1.Parent = this.Page1;
            this.Text13.Page = this.Page1;
            this.Text13.Parent = this.ReportTitleBand1;
            this.Text5.Page = this.Page1;
            this.Text5.Parent = this.ReportTitleBand1;
            this.Text20.Page = this.Page1;
            this.Text20.Parent = this.ReportTitleBand1;
            this.Text18.Page = this.Page1;
            this.Text18.Parent = this.ReportTitleBand1;
            this.Text19.Page = this.Page1;
            this.Text19.Parent = this.ReportTitleBand1;
            this.Text21.Page = this.Page1;
            this.Text21.Parent = this.ReportTitleBand1;
            this.Text22.Page = this.Page1;
            this.Text22.Parent = this.ReportTitleBand1;
            this.Text24.Page = this.Page1;
            this.Text24.Parent = this.ReportTitleBand1;
            this.Text25.Page = this.Page1;
            this.Text25.Parent = this.ReportTitleBand1;
            this.DataBand1.Page = this.Page1;
            this.DataBand1.Parent = this.Page1;
            this.registro.Page = this.Page1;
            this.registro.Parent = this.DataBand1;
            this.Footer1.Page = this.Page1;
            this.Footer1.Parent = this.Page1;
            this.Text36.Page = this.Page1;
            this.Text36.Parent = this.Footer1;
            this.Text26.Page = this.Page1;
            this.Text26.Parent = this.Footer1;
            this.Form1.Page = this.Form1;
            this.Form1.Report = this;
            this.DataInicial.Page = this.Form1;
            this.DataInicial.Parent = this.Form1;
            this.DataFinal.Page = this.Form1;
            this.DataFinal.Parent = this.Form1;
            this.ButtonControl1.Page = this.Form1;
            this.ButtonControl1.Parent = this.Form1;
            this.ButtonControl2.Page = this.Form1;
            this.ButtonControl2.Parent = this.Form1;
            this.LabelControl3.Page = this.Form1;
            this.LabelControl3.Parent = this.Form1;
            this.LabelControl4.Page = this.Form1;
            this.LabelControl4.Parent = this.Form1;
            this.LabelControl5.Page = this.Form1;
            this.LabelControl5.Parent = this.Form1;
            this.DataBand1.BeginRender += new EventHandler(this.DataBand1__BeginRender);
            this.DataBand1.EndRender += new EventHandler(this.DataBand1__EndRender);
            this.DataBand1.Rendering += new EventHandler(this.DataBand1__Rendering);
            base.AggregateFunctions = new object[] { this.Text26_Count };
            this.ReportTitleBand1.Components.Clear();
            this.ReportTitleBand1.Components.AddRange(new StiComponent[] { this.Text13, this.Text5, this.Text20, this.Text18, this.Text19, this.Text21, this.Text22, this.Text24, this.Text25 });
            this.DataBand1.Components.Clear();
            this.DataBand1.Components.AddRange(new StiComponent[] { this.registro });
            this.Footer1.Components.Clear();
            this.Footer1.Components.AddRange(new StiComponent[] { this.Text36, this.Text26 });
            this.Page1.Components.Clear();
            this.Page1.Components.AddRange(new StiComponent[] { this.ReportTitleBand1, this.DataBand1, this.Footer1 });
            this.Form1.Components.Clear();
            this.Form1.Components.AddRange(new StiComponent[] { this.DataInicial, this.DataFinal, this.ButtonControl1, this.ButtonControl2, this.LabelControl3, this.LabelControl4, this.LabelControl5 });
            base.Pages.Clear();
            base.Pages.AddRange(new StiPage[] { this.Page1, this.Form1 });
            this.Empresa.Columns.AddRange(new StiDataColumn[] { new StiDataColumn("CODLOJA", "CODLOJA", "CODLOJA", typeof(string)), new StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)), new StiDataColumn("RAZAOSOCIAL", "RAZAOSOCIAL", "RAZAOSOCIAL", typeof(string)), new StiDataColumn("CNPJ", "CNPJ", "CNPJ", typeof(string)) });
            base.DataSources.Add(this.Empresa);
            this.Produtos.Columns.AddRange(new StiDataColumn[] { new StiDataColumn("COD_ITEM", "COD_ITEM", "COD_ITEM", typeof(int)), new StiDataColumn("COD_BARRA", "COD_BARRA", "COD_BARRA", typeof(string)), new StiDataColumn("DESCR_ITEM", "DESCR_ITEM", "DESCR_ITEM", typeof(string)), new StiDataColumn("UNID_INV", "UNID_INV", "UNID_INV", typeof(string)), new StiDataColumn("TIPO_ITEM", "TIPO_ITEM", "TIPO_ITEM", typeof(int)), new StiDataColumn("COD_NCM", "COD_NCM", "COD_NCM", typeof(string)), new StiDataColumn("EX_IPI", "EX_IPI", "EX_IPI", typeof(string)), new StiDataColumn("ALIQ_ICMS", "ALIQ_ICMS", "ALIQ_ICMS", typeof(decimal)), new StiDataColumn("COD_ANT_ITEM", "COD_ANT_ITEM", "COD_ANT_ITEM", typeof(string)), new StiDataColumn("COD_LST", "COD_LST", "COD_LST", typeof(string)), new StiCalcDataColumn("TIPO_ITEM_TRATADO", "TIPO_ITEM_TRATADO", typeof(int)), new StiCalcDataColumn("COD_GEN", "COD_GEN", typeof(string)), new StiCalcDataColumn("COD_NCM_TRATADO", "COD_NCM_TRATADO", typeof(string)), new StiCalcDataColumn("EX_IPI_TRATADO", "EX_IPI_TRATADO", typeof(string)) });
            base.DataSources.Add(this.Produtos);
            base.Dictionary.Databases.Add(new StiSqlDatabase("DBBeldelinConnection", "", @"Data Source=db-server.example;Initial Catalog=DbBeldelin;Integrated Security=False", false));
            this.Empresa.Connecting += new EventHandler(this.GetEmpresa_SqlCommand);
            this.Produtos.Connecting += new EventHandler(this.GetProdutos_SqlCommand);
        }

        /// <summary>
        /// There is no WHERE clause, so every EMPRESA row is fetched even though the title band
        /// uses a single one.
        /// </summary>
        public void GetEmpresa_SqlCommand(object sender, EventArgs e)
        {
            this.Empresa.SqlCommand = "SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA FROM EMPRESA";
        }

        /// <summary>
        /// Any TIPO_ITEM outside 1..10 is written as 0x63 (99). For example, 0 or 12 give 99, and 5
        /// stays 5.
        /// </summary>
        public int GetProdutos_TIPO_ITEM_TRATADO()
        {
            if ((this.Produtos.TIPO_ITEM < 1) || (this.Produtos.TIPO_ITEM > 10))
            {
                return 0x63;
            }
            return this.Produtos.TIPO_ITEM;
        }

        /// <summary>
        /// COD_GEN is the first two characters of COD_NCM, for example "22030000" gives "22". A
        /// null, empty or one-character NCM gives null, so the field between the pipes is left
        /// empty.
        /// </summary>
        public string GetProdutos_COD_GEN()
        {
            if (!string.IsNullOrEmpty(this.Produtos.COD_NCM))
            {
                // With exactly two characters, such as "22", the whole string is returned.
                if (this.Produtos.COD_NCM.Length < 2L)
                {
                    return null;
                }
                return StiFunctionsStrings.Substring(this.Produtos.COD_NCM, 0, 2);
            }
            return null;
        }

        /// <summary>
        /// Only an empty string is turned into null. Unlike GetProdutos_EX_IPI_TRATADO, a
        /// whitespace-only NCM is passed through unchanged.
        /// </summary>
        public string GetProdutos_COD_NCM_TRATADO()
        {
            if (!string.IsNullOrEmpty(this.Produtos.COD_NCM))
            {
                return this.Produtos.COD_NCM;
            }
            return null;
        }

        /// <summary>
        /// Whitespace alone counts as empty here. A non-blank value is returned as stored, without
        /// trimming.
        /// </summary>
        public string GetProdutos_EX_IPI_TRATADO()
        {
            if (!string.IsNullOrEmpty(StiFunctionsStrings.Trim(this.Produtos.EX_IPI)))
            {
                return this.Produtos.EX_IPI;
            }
            return null;
        }

        /// <summary>
        /// Each single quote is doubled, so a value a'b comes back as a''b.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs when the Produtos source connects, so DtInicial and DtFinal must already be set by
        /// ButtonControl1_Click. The dates are put into the SQL as dd/MM/yyyy literals, and the
        /// server's date settings decide how those strings are read. The three UNION branches
        /// gather products from point-of-sale items, issued invoices and received invoices in the
        /// range, and BETWEEN includes both end dates.
        /// </summary>
        public void GetProdutos_SqlCommand(object sender, EventArgs e)
        {
            // Single quotes are doubled so a date string cannot end the SQL literal early. A null
            // date becomes an empty string here.
            string inicial = EscapeSqlLiteral(this.DtInicial);
            string final = EscapeSqlLiteral(this.DtFinal);
            // A product is listed when its code appears in any of three sources. The first is
            // items of point-of-sale sales with TIPO 1, MODELO_DOC '2D' or '59', CODMOVIMENTO 100
            // and CANCELADO 'N'. The second and third are items of issued invoices and of received
            // invoices. In the two invoice branches the inner query selects whole invoices that
            // have at least one item with a CFOP of operation type C or D, so every product on
            // such an invoice is listed. UNION and DISTINCT leave each CODPROD once. The LEFT
            // JOINs keep products without an aliquota or NCM, with those columns NULL, and
            // COD_ANT_ITEM and COD_LST are always NULL.
            this.Produtos.SqlCommand = "SELECT\r\n\tP.CODPROD AS COD_ITEM,P.CODBARRA AS COD_BARRA, P.DESCRICAO AS DESCR_ITEM, NULL AS COD_ANT_ITEM, P.UNIDADE AS UNID_INV,\r\n\tP.CODTIPOPRODUTO AS TIPO_ITEM, N.CODNCM AS COD_NCM, P.EX_IPI, NULL AS COD_LST,  A.PERCENTUAL AS ALIQ_ICMS\r\nFROM\r\n\tCDPRODUTOS P\r\n\tLEFT OUTER JOIN CDALIQUOTA A ON P.CODALIQ = A.CODALIQ\r\n\tLEFT OUTER JOIN CDNCM N ON P.IDNCM = N.IDNCM\r\n\tWHERE CODPROD IN \r\n\t(\r\n\t\tSELECT DISTINCT(CODIGOS.CODPROD) FROM \r\n\t\t(\r\n\t\t\tSELECT DISTINCT(I.CODPROD)\r\n\t\t\tFROM VDAPDVITEM I\r\n\t\t\tINNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV\r\n\t\t\tWHERE V.TIPO = 1 AND V.MODELO_DOC IN ('2D', '59') AND\r\n\t\t\tV.DTMOVTO BETWEEN '" + inicial + "' AND '" + final + "' AND\r\n\t\t\tV.CODMOVIMENTO = 100 AND I.CANCELADO = 'N'\r\n\t\t\r\n\t\t\tUNION\r\n\t\t\r\n\t\t\tSELECT DISTINCT CODPROD\r\n\t\t\tFROM NFFATITEM\r\n\t\t\tWHERE IDNFFAT IN \r\n\t\t\t(\r\n\t\t\t\tSELECT DISTINCT(I.IDNFFAT)\r\n\t\t\t\tFROM NFFATITEM I\r\n\t\t\t\tINNER JOIN NFFAT N ON I.IDNFFAT = N.IDNFFAT \r\n\t\t\t\tLEFT JOIN CDCFOP C ON I.CODCFOP = C.CODCFOP\r\n\t\t\t\tWHERE N.DTEMISSAO BETWEEN '" + inicial + "' AND '" + final + "' AND \r\n\t\t\t\t(C.TIPOOPERACAO = 'C' OR C.TIPOOPERACAO = 'D') AND  N.STATUS != 'CA' AND N.CODSTATUSNFE != 8\r\n\t\t\t) \r\n\t\t\r\n\t\t\tUNION\r\n\r\n\t\t\tSELECT DISTINCT CODPROD\r\n\t\t\tFROM NFENTRADAITEM \r\n\t\t\tWHERE IDENF IN\r\n\t\t\t(\r\n\t\t\t\tSELECT DISTINCT(I.IDENF)\r\n\t\t\t\tFROM NFENTRADAITEM I\r\n\t\t\t\tINNER JOIN NFENTRADA N ON I.IDENF = N.IDENF\r\n\t\t\t\tLEFT JOIN CDCFOP C ON I.CFOP_ENTRADA = C.CODCFOP\r\n\t\t\t\tWHERE N.DTENTRADA BETWEEN '" + inicial + "' AND '" + final + "' AND\r\n\t\t\t\t(C.TIPOOPERACAO = 'C' OR C.TIPOOPERACAO = 'D') AND  N.STATUS_NF != 'CA'\r\n\t\t\t)\r\n\t\t) AS CODIGOS\r\n\t)\r\nORDER BY CODPROD";
        }

        /// <summary>
        /// Only the first company row is shown in the title band, because that band is not bound to
        /// this source.
        /// </summary>
        public class EmpresaDataSource : StiSqlSource
        {
            public EmpresaDataSource() : base("DBBeldelinConnection", "Empresa", "Empresa", "", true, false, 30)
            {
            }

            public virtual string CODLOJA
            {
                get
                {
                    return (string) StiReport.ChangeType(base["CODLOJA"], typeof(string), true);
                }
            }

            public virtual string FANTASIA
            {
                get
                {
                    return (string) StiReport.ChangeType(base["FANTASIA"], typeof(string), true);
                }
            }

            public virtual string RAZAOSOCIAL
            {
                get
                {
                    return (string) StiReport.ChangeType(base["RAZAOSOCIAL"], typeof(string), true);
                }
            }

            public virtual string CNPJ
            {
                get
                {
                    return (string) StiReport.ChangeType(base["CNPJ"], typeof(string), true);
                }
            }
        }

        /// <summary>
        /// The constructor argument 0x1770 (6000) is kept as passed. The calculated columns read
        /// the current row through the report's GetProdutos_* methods.
        /// </summary>
        public class ProdutosDataSource : StiSqlSource
        {
            public ProdutosDataSource() : base("DBBeldelinConnection", "Produtos", "Produtos", "", false, false, 0x1770)
            {
            }

            public virtual int COD_ITEM
            {
                get
                {
                    return (int) StiReport.ChangeType(base["COD_ITEM"], typeof(int), true);
                }
            }

            public virtual string COD_BARRA
            {
                get
                {
                    return (string) StiReport.ChangeType(base["COD_BARRA"], typeof(string), true);
                }
            }

            public virtual string DESCR_ITEM
            {
                get
                {
                    return (string) StiReport.ChangeType(base["DESCR_ITEM"], typeof(string), true);
                }
            }

            public virtual string UNID_INV
            {
                get
                {
                    return (string) StiReport.ChangeType(base["UNID_INV"], typeof(string), true);
                }
            }

            public virtual int TIPO_ITEM
            {
                get
                {
                    // TIPO_ITEM is not printed directly; registro prints it through
                    // GetProdutos_TIPO_ITEM_TRATADO, which replaces out-of-range values.
                    return (int) StiReport.ChangeType(base["TIPO_ITEM"], typeof(int), true);
                }
            }

            public virtual string COD_NCM
            {
                get
                {
                    return (string) StiReport.ChangeType(base["COD_NCM"], typeof(string), true);
                }
            }

            public virtual string EX_IPI
            {
                get
                {
                    return (string) StiReport.ChangeType(base["EX_IPI"], typeof(string), true);
                }
            }

            public virtual decimal ALIQ_ICMS
            {
                get
                {
                    return (decimal) StiReport.ChangeType(base["ALIQ_ICMS"], typeof(decimal), true);
                }
            }

            public virtual string COD_ANT_ITEM
            {
                get
                {
                    return (string) StiReport.ChangeType(base["COD_ANT_ITEM"], typeof(string), true);
                }
            }

            public virtual string COD_LST
            {
                get
                {
                    return (string) StiReport.ChangeType(base["COD_LST"], typeof(string), true);
                }
            }

            public virtual int TIPO_ITEM_TRATADO
            {
                get
                {
                    // The cast to this report class means these calculated columns only work when
                    // the source's dictionary belongs to this report. Each read runs the matching
                    // GetProdutos_* method again against the current row.
                    return ((Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período) base.Dictionary.Report).GetProdutos_TIPO_ITEM_TRATADO();
                }
            }

            public virtual string COD_GEN
            {
                get
                {
                    // COD_GEN is derived from COD_NCM on every read and is not a column returned
                    // by the SQL.
                    return ((Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período) base.Dictionary.Report).GetProdutos_COD_GEN();
                }
            }

            public virtual string COD_NCM_TRATADO
            {
                get
                {
                    // The SQL has no COD_NCM_TRATADO column; this value is recomputed from COD_NCM
                    // each time it is read.
                    return ((Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período) base.Dictionary.Report).GetProdutos_COD_NCM_TRATADO();
                }
            }

            public virtual string EX_IPI_TRATADO
            {
                get
                {
                    // This value comes from GetProdutos_EX_IPI_TRATADO, where a whitespace-only
                    // EX_IPI becomes null and other values are returned untrimmed.
                    return ((Detalhamento_da_contribuição_para_o_PIS_PASEP_do_período) base.Dictionary.Report).GetProdutos_EX_IPI_TRATADO();
                }
            }
        }
    }
}
