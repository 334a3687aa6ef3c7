/*
 * Builds a two-page Stimulsoft report of incoming energy documents from a single data source,
 * DBBeldelin. Every value handler reads that source's current row. Most GetValue handlers return a
 * fixed caption or one row field as text. The Totais page nests groups by situation, CST, CFOP and
 * rate, and shows four decimal subtotals per rate group plus four grand totals. Those sums are
 * deferred: the GetValue handler emits a "#%#" placeholder, a Sum service accumulates while rows
 * render, and a _GetValue_End method later formats the final sum. The reset handlers must run
 * before each group or band accumulates, so sums never carry over.
 */
namespace Reports
{
    using Stimulsoft.Base;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Engine;
    using System;
    
    
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas : Stimulsoft.Report.StiReport
    {
        
        /// <summary>
        /// Components of the Totais summary page. Each StiText gets its content from the handler
        /// that carries its name, such as Text34__GetValue for Text34.
        /// </summary>
        public Stimulsoft.Report.Components.StiPage Totais;
        
        public Stimulsoft.Report.Components.StiPageHeaderBand PageHeaderBand2;
        
        public Stimulsoft.Report.Components.StiText Text34;
        
        public Stimulsoft.Report.Components.StiText Text36;
        
        public Stimulsoft.Report.Components.StiText Text37;
        
        public Stimulsoft.Report.Components.StiText Text39;
        
        public Stimulsoft.Report.Components.StiText Text42;
        
        public Stimulsoft.Report.Components.StiText Text43;
        
        public Stimulsoft.Report.Components.StiText Text44;
        
        public Stimulsoft.Report.Components.StiText Text46;
        
        public Stimulsoft.Report.Components.StiText Text48;
        
        /// <summary>
        /// Column captions of the summary grid. Their handlers only return fixed strings, so
        /// renaming a caption touches just its handler.
        /// </summary>
        public Stimulsoft.Report.Components.StiText lblResumo;
        
        public Stimulsoft.Report.Components.StiText lblSituacao;
        
        public Stimulsoft.Report.Components.StiText lblCst;
        
        public Stimulsoft.Report.Components.StiText lblCfop;
        
        public Stimulsoft.Report.Components.StiText lblVlrSt;
        
        public Stimulsoft.Report.Components.StiText lblBaseSt;
        
        public Stimulsoft.Report.Components.StiText lblVlrIcms;
        
        public Stimulsoft.Report.Components.StiText lblBaseIcms;
        
        public Stimulsoft.Report.Components.StiText lblAliquota;
        
        public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand2;
        
        public Stimulsoft.Report.Components.StiText Text57;
        
        public Stimulsoft.Report.Components.StiText Text60;
        
        public Stimulsoft.Report.Components.StiHeaderBand HeaderTotal;
        
        /// <summary>
        /// Nested group headers of the summary. Each one's GetValue handler returns the DBBeldelin
        /// column whose change starts a new group at that level.
        /// </summary>
        public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderSituacao;
        
        public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderCst;
        
        public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderCfop;
        
        public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderAliquota;
        
        public Stimulsoft.Report.Components.StiDataBand DataBandDBBeldelin;
        
        public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterAliquota;
        
        public Stimulsoft.Report.Components.StiText txtCst;
        
        public Stimulsoft.Report.Components.StiText txtCfop;
        
        public Stimulsoft.Report.Components.StiText txtAliquota;
        
        public Stimulsoft.Report.Components.StiText txtBaseIcms;

        /// <summary>
        /// Each *_Sum service accumulates the decimal total for the StiText declared just before it
        /// (txtBaseIcms_Sum feeds txtBaseIcms, and so on). The pairing is made only through the
        /// _GetValue_End methods below.
        /// </summary>
        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtBaseIcms_Sum;

        public Stimulsoft.Report.Components.StiText txtVlrIcms;

        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtVlrIcms_Sum;

        public Stimulsoft.Report.Components.StiText txtBaseSt;

        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtBaseSt_Sum;

        public Stimulsoft.Report.Components.StiText txtVlrSt;

        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtVlrSt_Sum;

        public Stimulsoft.Report.Components.StiText txtSituacao;
        
        public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterCfop;
        
        public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterCst;
        
        public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterSituacao;
        
        public Stimulsoft.Report.Components.StiFooterBand FooterTotal;
        
        public Stimulsoft.Report.Components.StiText txtTotal;
        
        /// <summary>
        /// Grand-total texts with their own accumulators. They are separate from the per-rate ones,
        /// so resetting a rate group never clears the grand totals.
        /// </summary>
        public Stimulsoft.Report.Components.StiText txtTotBaseIcms;

        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotBaseIcms_Sum;

        public Stimulsoft.Report.Components.StiText txtTotVlrIcms;

        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotVlrIcms_Sum;

        public Stimulsoft.Report.Components.StiText txtTotBaseSt;

        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotBaseSt_Sum;

        public Stimulsoft.Report.Components.StiText txtTotVlrSt;

        public Stimulsoft.Report.Dictionary.StiSumDecimalFunctionService txtTotVlrSt_Sum;
        
        public Stimulsoft.Report.Components.StiWatermark Totais_Watermark;
        
        /// <summary>
        /// Components of the Documentos page, which lists document fields and the tax values of
        /// each row.
        /// </summary>
        public Stimulsoft.Report.Components.StiPage Documentos;
        
        public Stimulsoft.Report.Components.StiPageHeaderBand PageHeaderBand1;
        
        public Stimulsoft.Report.Components.StiText Text13;
        
        public Stimulsoft.Report.Components.StiText Text5;
        
        public Stimulsoft.Report.Components.StiText Text20;
        
        public Stimulsoft.Report.Components.StiText Text18;
        
        public Stimulsoft.Report.Components.StiText Text19;
        
        public Stimulsoft.Report.Components.StiText Text21;
        
        public Stimulsoft.Report.Components.StiText Text22;
        
        public Stimulsoft.Report.Components.StiText Text24;
        
        public Stimulsoft.Report.Components.StiText Text25;
        
        public Stimulsoft.Report.Components.StiText Text2;
        
        public Stimulsoft.Report.Components.StiText Text3;
        
        public Stimulsoft.Report.Components.StiText Text9;
        
        public Stimulsoft.Report.Components.StiText Text16;
        
        public Stimulsoft.Report.Components.StiText Text17;
        
        public Stimulsoft.Report.Components.StiText Text23;
        
        public Stimulsoft.Report.Components.StiText Text26;
        
        public Stimulsoft.Report.Components.StiText Text30;
        
        public Stimulsoft.Report.Components.StiText Text38;
        
        public Stimulsoft.Report.Components.StiText Text40;
        
        public Stimulsoft.Report.Components.StiText Text41;
        
        public Stimulsoft.Report.Components.StiText Text45;
        
        public Stimulsoft.Report.Components.StiText Text1;
        
        public Stimulsoft.Report.Components.StiText Text12;
        
        public Stimulsoft.Report.Components.StiText Text14;
        
        public Stimulsoft.Report.Components.StiText Text15;
        
        public Stimulsoft.Report.Components.StiText Text27;
        
        public Stimulsoft.Report.Components.StiText Text31;
        
        public Stimulsoft.Report.Components.StiText Text33;
        
        public Stimulsoft.Report.Components.StiPageFooterBand PageFooterBand1;
        
        public Stimulsoft.Report.Components.StiText Text6;
        
        public Stimulsoft.Report.Components.StiText Text7;
        
        public Stimulsoft.Report.Components.StiHeaderBand HeaderBand1;
        
        /// <summary>
        /// Groups the document list by DBBeldelin.ID, as returned by GroupHeaderBand1__GetValue.
        /// </summary>
        public Stimulsoft.Report.Components.StiGroupHeaderBand GroupHeaderBand1;
        
        public Stimulsoft.Report.Components.StiText Text4;
        
        public Stimulsoft.Report.Components.StiText Text8;
        
        public Stimulsoft.Report.Components.StiText Text28;
        
        public Stimulsoft.Report.Components.StiText Text29;
        
        public Stimulsoft.Report.Components.StiText Text47;
        
        public Stimulsoft.Report.Components.StiText Text49;
        
        public Stimulsoft.Report.Components.StiText Text51;
        
        public Stimulsoft.Report.Components.StiText Text53;
        
        public Stimulsoft.Report.Components.StiText Text54;
        
        public Stimulsoft.Report.Components.StiText Text55;
        
        public Stimulsoft.Report.Components.StiText Text56;
        
        public Stimulsoft.Report.Components.StiText Text59;
        
        public Stimulsoft.Report.Components.StiDataBand DataBand1;
        
        public Stimulsoft.Report.Components.StiText Text10;
        
        public Stimulsoft.Report.Components.StiText Text11;
        
        public Stimulsoft.Report.Components.StiText Text32;
        
        public Stimulsoft.Report.Components.StiText Text50;
        
        public Stimulsoft.Report.Components.StiText Text52;
        
        public Stimulsoft.Report.Components.StiText Text58;
        
        public Stimulsoft.Report.Components.StiText Text35;
        
        public Stimulsoft.Report.Components.StiGroupFooterBand GroupFooterBand1;
        
        public Stimulsoft.Report.Components.StiWatermark Documentos_Watermark;
        
        public Stimulsoft.Report.Print.StiPrinterSettings EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas_PrinterSettings;
        
        /// <summary>
        /// The one data source shared by every handler. Handlers read whichever row is current when
        /// the engine calls them, so a value depends on the band and moment in which it renders.
        /// </summary>
        public EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas.DBBeldelinDataSource DBBeldelin;
		
		/// <summary>
		/// Generated Stimulsoft report class with two pages: "Documentos" lists each document, and
		/// "Totais" summarizes tax bases and amounts, grouped by situation, CST, CFOP and rate. All
		/// values come from the DBBeldelin data source, and the per-component handlers below are bound
		/// by name in InitializeComponent.
		/// </summary>
		public EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas()
		{
            this.InitializeComponent();
		}

		#region Events
        public void Text34__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // this.Time gives the current time when the caption is produced. Text13 builds the
            // same caption for the Documentos page, so a wording change must be made in both.
            e.Value = "Emissão: " + this.ToString(sender, this.Time, true);
        }


        public void Text36__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The trailing CR LF adds an empty line under the title. Text5 repeats this exact
            // title for the Documentos page.
            e.Value = "EFD ICMS / IPI - Registros fiscais dos documentos de entradas de energia" + "\r\n";
        }

        /// <summary>
        /// The period bounds are read from the current DBBeldelin row. This assumes every row carries
        /// the same DTINICIAL and DTFINAL values.
        /// </summary>
        public void Text37__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + this.ToString(sender, DBBeldelin.DTINICIAL, true) + " - Ate: " + this.ToString(sender, DBBeldelin.DTFINAL, true);
        }

        public void Text39__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }


        public void Text42__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Company identity comes from the current row rather than from a report parameter. The
            // header therefore shows whatever row is current when the page header renders.
            e.Value = this.ToString(sender, DBBeldelin.RAZAO_EMPRESA, true);
        }

        public void Text43__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text44__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, DBBeldelin.FANTASIA_EMPRESA, true);
        }


        public void Text46__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }


        public void Text48__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, DBBeldelin.CNPJ_EMPRESA, true);
        }

        public void lblResumo__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "RESUMO - TOTAIS";
        }

        public void lblSituacao__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Situação";
        }

        public void lblCst__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST ICMS";
        }

        public void lblCfop__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }

        public void lblVlrSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor ICMS ST";
        }

        public void lblBaseSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base de Cálculo ICMS ST";
        }

        public void lblVlrIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Total ICMS";
        }

        public void lblBaseIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base de Cálculo ICMS";
        }

        public void lblAliquota__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Alíquota ICMS";
        }

        public void Text57__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Emits a placeholder instead of final text. StoreToPrinted keeps it on the printed
            // component so Text57_GetValue_End can supply the real value later.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text57_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
                // PageNofM needs the total page count. On page 2 of a 5-page report, for example,
                // the 5 is only known once the last page exists, which is why this runs at the end
                // rather than in Text57__GetValue.
                return this.ToString((object)sender, this.PageNofM, true);
        }

        public void Text60__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Makes the footer text a link in viewers and exports that support hyperlinks. Text7
            // on the Documentos page uses the same target.
            e.Value = "http://www.reportvendor.example";
        }

        public void Text60__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report" + "\r\n" + "Report Version 1.2";
        }

		public void GroupHeaderSituacao__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
		{
			// A new situation group starts whenever this value differs from the previous row's.
			// Rows must arrive sorted by it, or one situation appears as several separate groups.
			e.Value = DBBeldelin.SITUACAO;
		}

		public void GroupHeaderCst__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
		{
			// Second level: a change in CST starts a new CST group inside the current situation
			// group, under the same sorting need.
			e.Value = DBBeldelin.CST;
		}

		public void GroupHeaderCfop__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
		{
			// Third level, inside the CST group. Sorting must follow the same situation, CST,
			// CFOP, rate order for groups to merge as expected.
			e.Value = DBBeldelin.CFOP;
		}

		public void GroupHeaderAliquota__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
		{
			// Innermost level. GroupHeaderAliquota__BeginRender and __EndRender bracket the rows
			// of each group, so the four subtotals cover exactly one rate value.
			e.Value = DBBeldelin.ALIQUOTA;
		}
		public void txtCst__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.CST, true);
		}

		public void txtCfop__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.CFOP, true);
		}

		public void txtAliquota__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// The rate goes through the component's TextFormat here, while Text32 on the
			// Documentos page uses ToString. The same rate can therefore print differently on the
			// two pages.
			e.Value = this.txtAliquota.TextFormat.Format(this.CheckExcelValue(sender, DBBeldelin.ALIQUOTA));
		}
        public void txtBaseIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // The Sum expression inside the placeholder is not evaluated in this handler. The
            // printed text is replaced later by txtBaseIcms_GetValue_End, which reads
            // txtBaseIcms_Sum.
            e.Value = "#%#{Sum(DBBeldelin.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string txtBaseIcms_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
                // Converts the accumulated sum to decimal, passes it through CheckExcelValue, then
                // applies the component's format. Example: two rows with BASEICMS 100.00 and 50.50
                // in one rate group give 150.50 before formatting.
                return this.txtBaseIcms.TextFormat.Format(this.CheckExcelValue((object)sender, (decimal)StiReport.ChangeType(this.txtBaseIcms_Sum.GetValue(), typeof(decimal), true)));
        }

		public void txtVlrIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// Same deferred pattern for the ICMS amount, completed by txtVlrIcms_GetValue_End.
			e.Value = "#%#{Sum(DBBeldelin.VLRICMS)}";
            e.StoreToPrinted = true;
		}

		public string txtVlrIcms_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
		{
            // Reads txtVlrIcms_Sum. Pointing this at another accumulator would print a different
            // column's total under the ICMS amount column.
            return this.txtVlrIcms.TextFormat.Format(this.CheckExcelValue((object)sender, (decimal)StiReport.ChangeType(this.txtVlrIcms_Sum.GetValue(), typeof(decimal), true)));
		}

		public void txtBaseSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// Deferred subtotal of the ST base, completed by txtBaseSt_GetValue_End.
			e.Value = "#%#{Sum(DBBeldelin.BASEST)}";
            e.StoreToPrinted = true;
		}

		public string txtBaseSt_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
		{
            // Same conversion and format chain as txtBaseIcms_GetValue_End, fed by txtBaseSt_Sum.
            return this.txtBaseSt.TextFormat.Format(this.CheckExcelValue((object)sender, (decimal)StiReport.ChangeType(this.txtBaseSt_Sum.GetValue(), typeof(decimal), true)));
		}

		public void txtVlrSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// Deferred subtotal of the ST amount, completed by txtVlrSt_GetValue_End.
			e.Value = "#%#{Sum(DBBeldelin.VLRST)}";
            e.StoreToPrinted = true;
		}

		public string txtVlrSt_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
		{
            // Fed by txtVlrSt_Sum and formatted by txtVlrSt's own TextFormat.
            return this.txtVlrSt.TextFormat.Format(this.CheckExcelValue((object)sender, (decimal)StiReport.ChangeType(this.txtVlrSt_Sum.GetValue(), typeof(decimal), true)));
		}

		public void txtSituacao__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.SITUACAO, true);
		}

		/// <summary>
		/// Runs as each rate group starts. Without it, a second group would add its rows to the
		/// first group's 150.50 instead of starting from zero.
		/// </summary>
		public void GroupHeaderAliquota__BeginRender(object sender, System.EventArgs e)
		{
			// Init zeroes the accumulator. Clearing TextValue drops the text left from the
			// previous group, and each of the four sums is handled the same way.
			this.txtBaseIcms_Sum.Init();
			this.txtBaseIcms.TextValue = "";
			this.txtVlrIcms_Sum.Init();
			this.txtVlrIcms.TextValue = "";
			this.txtBaseSt_Sum.Init();
			this.txtBaseSt.TextValue = "";
			this.txtVlrSt_Sum.Init();
			this.txtVlrSt.TextValue = "";
		}

		public void GroupHeaderAliquota__EndRender(object sender, System.EventArgs e)
		{
			// Binds each subtotal text to its _End method once the group's rows are summed. The
			// printed text then comes from the final accumulator value rather than from the
			// placeholder.
			this.txtBaseIcms.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtBaseIcms_GetValue_End));
			this.txtVlrIcms.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtVlrIcms_GetValue_End));
			this.txtBaseSt.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtBaseSt_GetValue_End));
			this.txtVlrSt.SetText(new Stimulsoft.Report.Components.StiGetValue(this.txtVlrSt_GetValue_End));
		}
		public void txtTotal__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// A fixed caption, passed through the component's format and CheckExcelValue like the
			// numeric cells.
			e.Value = this.txtTotal.TextFormat.Format(this.CheckExcelValue(sender, "TOTAL"));
		}
        /// <summary>
        /// Uses the same deferred "#%#" pattern as the group subtotals, but is fed by the
        /// txtTot*_Sum accumulators. Those are reset only in DataBandDBBeldelin__BeginRender.
        /// </summary>
        public void txtTotBaseIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum(DBBeldelin.BASEICMS)}";
            e.StoreToPrinted = true;
        }

        public string txtTotBaseIcms_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
                // Only DataBandDBBeldelin__BeginRender resets the grand-total accumulators, so
                // each one covers every row of that band. Example: rate groups summing 150.50 and
                // 40.00 give 190.50.
                return this.txtTotBaseIcms.TextFormat.Format(this.CheckExcelValue((object)sender, (decimal)StiReport.ChangeType(this.txtTotBaseIcms_Sum.GetValue(), typeof(decimal), true)));
        }

		public void txtTotVlrIcms__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// Grand-total counterpart of txtVlrIcms__GetValue, fed by txtTotVlrIcms_Sum.
			e.Value = "#%#{Sum(DBBeldelin.VLRICMS)}";
            e.StoreToPrinted = true;
		}

		public string txtTotVlrIcms_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
		{
            // Same decimal conversion, CheckExcelValue and format chain as the subtotal version.
            return this.txtTotVlrIcms.TextFormat.Format(this.CheckExcelValue((object)sender, (decimal)StiReport.ChangeType(this.txtTotVlrIcms_Sum.GetValue(), typeof(decimal), true)));
		}

		public void txtTotBaseSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// Grand-total ST base placeholder, completed by txtTotBaseSt_GetValue_End.
			e.Value = "#%#{Sum(DBBeldelin.BASEST)}";
            e.StoreToPrinted = true;
		}

		public string txtTotBaseSt_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
		{
			// Reads txtTotBaseSt_Sum, which the per-rate reset in GroupHeaderAliquota__BeginRender
			// never touches.
			return this.txtTotBaseSt.TextFormat.Format(this.CheckExcelValue((object)sender, (decimal)StiReport.ChangeType(this.txtTotBaseSt_Sum.GetValue(), typeof(decimal), true)));
		}

		public void txtTotVlrSt__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// Grand-total ST amount placeholder, completed by txtTotVlrSt_GetValue_End.
			e.Value = "#%#{Sum(DBBeldelin.VLRST)}";
            e.StoreToPrinted = true;
		}

		public string txtTotVlrSt_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
		{
            // Fed by txtTotVlrSt_Sum and formatted by txtTotVlrSt's TextFormat.
            return this.txtTotVlrSt.TextFormat.Format(this.CheckExcelValue((object)sender, (decimal)StiReport.ChangeType(this.txtTotVlrSt_Sum.GetValue(), typeof(decimal), true)));
		}

		/// <summary>
		/// Runs when the data band begins, before any row is summed, so the grand totals start at
		/// zero for each render of the band.
		/// </summary>
		public void DataBandDBBeldelin__BeginRender(object sender, System.EventArgs e)
		{
			this.txtTotBaseIcms_Sum.Init();
			this.txtTotBaseIcms.TextValue = "";
			this.txtTotVlrIcms_Sum.Init();
			this.txtTotVlrIcms.TextValue = "";
			this.txtTotBaseSt_Sum.Init();
			this.txtTotBaseSt.TextValue = "";
			this.txtTotVlrSt_Sum.Init();
			this.txtTotVlrSt.TextValue = "";
		}
        public void Text13__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same caption as Text34, built for the Documentos page header.
            e.Value = "Emissão: " + this.ToString(sender, this.Time, true);
        }


        public void Text5__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Copy of the Text36 title, including the trailing line break.
            e.Value = "EFD ICMS / IPI - Registros fiscais dos documentos de entradas de energia" + "\r\n";
        }


        public void Text20__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same period caption as Text37, read from the current row in the same way.
            e.Value = "Data De: " + this.ToString(sender, DBBeldelin.DTINICIAL, true) + " - Ate: " + this.ToString(sender, DBBeldelin.DTFINAL, true);
        }


        public void Text18__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }


        public void Text19__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Company fields repeat the Totais header: Text19, Text22 and Text25 mirror Text42,
            // Text44 and Text48.
            e.Value = this.ToString(sender, DBBeldelin.RAZAO_EMPRESA, true);
        }


        public void Text21__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }


        public void Text22__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, DBBeldelin.FANTASIA_EMPRESA, true);
        }


        public void Text24__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }


        public void Text25__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, DBBeldelin.CNPJ_EMPRESA, true);
        }


        public void Text2__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Column captions of the document list. These handlers only return fixed strings.
            e.Value = "Data Entrada";
        }


        public void Text3__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data Emissão";
        }


        public void Text9__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Nr. Doc";
        }


        public void Text16__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Modelo";
        }


        public void Text17__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CST ICMS";
        }


        public void Text23__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Série";
        }


        public void Text26__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CFOP";
        }


        public void Text30__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Alíquota ICMS";
        }


        public void Text38__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base de Cálculo ICMS";
        }


        public void Text40__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor ICMS";
        }

        public void Text41__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base de Cálculo ICMS ST";
        }


        public void Text45__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Valor ICMS ST";
        }


        public void Text1__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Subsérie";
        }


        public void Text12__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Situação";
        }


        public void Text14__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ/CPF";
        }


        public void Text15__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "IE";
        }


        public void Text27__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "UF";
        }


        public void Text31__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Município";
        }


        public void Text33__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social";
        }

        public void Text6__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Same deferred page-number pattern as Text57, completed by Text6_GetValue_End.
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text6_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
                // Runs after pagination, when PageNofM holds the final count, exactly as
                // Text57_GetValue_End does.
                return this.ToString((object)sender, this.PageNofM, true);
        }

        public void Text7__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            // Same link target as Text60, on the Documentos page footer.
            e.Value = "http://www.reportvendor.example";
        }

        public void Text7__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report" + "\r\n" + "Report Version 1.2";
        }

		public void GroupHeaderBand1__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
		{
			// A new document group starts whenever ID differs from the previous row's. Rows
			// sharing an ID must be adjacent to stay in one group.
			e.Value = DBBeldelin.ID;
		}
		public void Text4__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// Document fields come from the current row as plain ToString text. Text4 through
			// Text59 each read one column.
			e.Value = this.ToString(sender, DBBeldelin.DTENTRADA, true);
		}

		public void Text8__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.DTEMISSAO, true);
		}

		public void Text28__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.NRDOC, true);
		}

		public void Text29__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.MODELO, true);
		}

		public void Text47__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.SERIE, true);
		}

		public void Text49__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.SUBSERIE, true);
		}

		public void Text51__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			// Shows the same SITUACAO column that drives the top grouping level on the Totais
			// page.
			e.Value = this.ToString(sender, DBBeldelin.SITUACAO, true);
		}

		public void Text53__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.CNPJ_CPF, true);
		}

		public void Text54__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.IE, true);
		}

		public void Text55__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.UF, true);
		}

		public void Text56__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.MUNICIPIO, true);
		}

		public void Text59__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
		{
			e.Value = this.ToString(sender, DBBeldelin.RAZAO, true);
		}
        public void Text10__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Row-level tax values are printed through ToString, while the Totais page formats its
            // sums and rate with each component's TextFormat.
            e.Value = this.ToString(sender, DBBeldelin.CST, true);
        }


        public void Text11__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, DBBeldelin.CFOP, true);
        }


        public void Text32__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, DBBeldelin.ALIQUOTA, true);
        }


        public void Text50__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // A single row's value, not an accumulated one. Only the Totais page keeps Sum
            // services, so this band has no reset handler.
            e.Value = this.ToString(sender, DBBeldelin.BASEICMS, true);
        }


        public void Text52__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, DBBeldelin.VLRICMS, true);
        }


        public void Text58__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = this.ToString(sender, DBBeldelin.BASEST, true);
        }

        public void Text35__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Last of the four tax amounts. It reads the same VLRST column that txtVlrSt_Sum and
            // txtTotVlrSt_Sum total on the Totais page.
            e.Value = this.ToString(sender, DBBeldelin.VLRST, true);
        }
		#endregion Events
	}
}
