/*
 * Configures a Stimulsoft report of PIS and COFINS credit amounts per product and note, drawn from
 * the NFFATITEM and NFENTRADAITEM tables and grouped by origin, operation type, CST, CFOP and
 * rates. InitializeComponent5 attaches bands to pages, controls to the dialog Form1, comparison
 * operators to the filter combos and columns to the two data sources, then hooks each source's
 * Connecting event. When a source connects, its handler writes the SQL into SqlCommand, so the
 * Operacoes query uses whatever dates, origin labels and filter text hold at that moment.
 * QuoteSqlValue doubles single quotes in each value placed inside a SQL string literal, and the
 * nested source classes expose current-row columns as typed properties.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;

namespace Reports
{
  public partial class EFD_Contribuições___Consolidação_das_Operações_por_Tipo_de_Crédito : Stimulsoft.Report.StiReport
  {
    /// <summary>
    /// Every statement dereferences component fields without a null check, so those fields must
    /// already hold their components. Each collection is cleared before AddRange, so running this
    /// again replaces the children instead of appending duplicates.
    /// </summary>
    public void InitializeComponent5()
    {
      // Bands receive their text components first; each band is then placed on its page further
      // down.
      this.PageFooterBand2.Components.Clear();
      this.PageFooterBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text30,
            this.Text31});
      this.HeaderAliquotaCofins.Components.Clear();
      this.HeaderAliquotaCofins.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text34});
      this.HeaderNota.Components.Clear();
      this.HeaderNota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text2,
            this.Text3});
      this.DadosItem.Components.Clear();
      this.DadosItem.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text9});
      // Band order matters here: seven headers nest from origin down to note, DadosItem carries
      // the item rows, and the footers follow in reverse order so each one closes the group its
      // header opened.
      this.Entrada_de_Nota.Components.Clear();
      this.Entrada_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand1,
            this.PageFooterBand2,
            this.HeaderOrigem,
            this.HeaderTipoOperacao,
            this.HeaderSitTrib,
            this.HeaderCfop,
            this.HeaderAliquotaPis,
            this.HeaderAliquotaCofins,
            this.HeaderNota,
            this.DadosItem,
            this.FooterNota,
            this.FooterAliquotaCofins,
            this.FooterAliquotaPis,
            this.FooterCfop,
            this.FooterSitTrib,
            this.FooterTipoOperacao,
            this.FooterOrigem});
      this.PageHeaderBand4.Components.Clear();
      this.PageHeaderBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text5,
            this.Text6,
            this.Text7,
            this.Text8,
            this.Text10,
            this.Text11,
            this.Text12,
            this.Text13,
            this.Text16,
            this.Container4,
            this.Text18});
      this.PageFooterBand4.Components.Clear();
      this.PageFooterBand4.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text19,
            this.Text20});
      this.GroupHeaderBand11.Components.Clear();
      this.GroupHeaderBand11.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text21});
      this.GroupHeaderBand12.Components.Clear();
      this.GroupHeaderBand12.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text22,
            this.Text24});
      this.DataBand2.Components.Clear();
      this.DataBand2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.Text25});
      this.Emissao_de_Nota.Components.Clear();
      // Same layout as the entry page: page header and footer, seven group headers, one data band,
      // then seven group footers.
      this.Emissao_de_Nota.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.PageHeaderBand4,
            this.PageFooterBand4,
            this.GroupHeaderBand6,
            this.GroupHeaderBand7,
            this.GroupHeaderBand8,
            this.GroupHeaderBand9,
            this.GroupHeaderBand10,
            this.GroupHeaderBand11,
            this.GroupHeaderBand12,
            this.DataBand2,
            this.GroupFooterBand9,
            this.GroupFooterBand10,
            this.GroupFooterBand11,
            this.GroupFooterBand12,
            this.GroupFooterBand13,
            this.GroupFooterBand14,
            this.GroupFooterBand15});
      // GroupBoxControl1 holds the three check boxes; the group box itself is then placed on
      // Form1.
      this.GroupBoxControl1.Components.Clear();
      this.GroupBoxControl1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.chkEntrada,
            this.chkEmissao,
            this.chkItens});
      // cmbCst alone gets a fifth, empty item after the four comparison operators; the COFINS, PIS
      // and credit-type combos only offer =, <>, > and <.
      this.cmbCst.Items.Clear();
      this.cmbCst.Items.AddRange(new string[] {
            "=",
            "<>",
            ">",
            "<",
            ""});
      this.cmbAliqCofins.Items.Clear();
      this.cmbAliqCofins.Items.AddRange(new string[] {
            "=",
            "<>",
            ">",
            "<"});
      this.cmbAliqPis.Items.Clear();
      this.cmbAliqPis.Items.AddRange(new string[] {
            "=",
            "<>",
            ">",
            "<"});
      this.cmbTipoCredito.Items.Clear();
      this.cmbTipoCredito.Items.AddRange(new string[] {
            "=",
            "<>",
            ">",
            "<"});
      // The controls come in sets of check box, text box and operator combo for CST, PIS rate,
      // COFINS rate and credit type.
      this.GroupBoxControl2.Components.Clear();
      this.GroupBoxControl2.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.chkCst,
            this.txtCst,
            this.chkAliqPis,
            this.txtAliqPis,
            this.chkAliqCofins,
            this.txtAliqCofins,
            this.cmbCst,
            this.cmbAliqCofins,
            this.cmbAliqPis,
            this.chkTipoCredito,
            this.txtTipoCredito,
            this.cmbTipoCredito});
      // Form1 holds the two date inputs, two buttons, three labels and both filter group boxes.
      this.Form1.Components.Clear();
      this.Form1.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
            this.DataInicial,
            this.DataFinal,
            this.ButtonControl1,
            this.ButtonControl2,
            this.LabelControl3,
            this.LabelControl4,
            this.LabelControl5,
            this.GroupBoxControl1,
            this.GroupBoxControl2});
      // Pages are registered in this order; Form1, the dialog page, comes last.
      this.Pages.Clear();
      this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
            this.Resumo,
            this.Operações,
            this.Entrada_de_Nota,
            this.Emissao_de_Nota,
            this.Form1});
      // Columns are bound by name, so these four must match the aliases selected in
      // GetEmpresa_SqlCommand.
      this.Empresa.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODLOJA", "CODLOJA", "CODLOJA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAOSOCIAL", "RAZAOSOCIAL", "RAZAOSOCIAL", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ", "CNPJ", "CNPJ", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string))});
      this.DataSources.Add(this.Empresa);
      // Types follow the query: CST_INT and TIPO_CREDITO are cast to INT in SQL and declared int
      // here, while CST keeps the code as a string and the summed bases, values and TOTAL_ITEM are
      // decimal.
      this.Operacoes.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODPROD", "CODPROD", "CODPROD", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESCRICAO", "DESCRICAO", "DESCRICAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CST", "CST", "CST", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESC_CST", "DESC_CST", "DESC_CST", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CFOP", "CFOP", "CFOP", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("PERCPIS", "PERCPIS", "PERCPIS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASEPIS", "BASEPIS", "BASEPIS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORPIS", "VALORPIS", "VALORPIS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("PERCCOFINS", "PERCCOFINS", "PERCCOFINS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("BASECOFINS", "BASECOFINS", "BASECOFINS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("VALORCOFINS", "VALORCOFINS", "VALORCOFINS", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TOTAL_ITEM", "TOTAL_ITEM", "TOTAL_ITEM", typeof(decimal)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_OPERACAO", "TIPO_OPERACAO", "TIPO_OPERACAO", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ID", "ID", "ID", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CODNOTA", "CODNOTA", "CODNOTA", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA", "FANTASIA", "FANTASIA", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("CST_INT", "CST_INT", "CST_INT", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("ORIGEM", "ORIGEM", "ORIGEM", typeof(string)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("TIPO_CREDITO", "TIPO_CREDITO", "TIPO_CREDITO", typeof(int)),
            new Stimulsoft.Report.Dictionary.StiDataColumn("DESC_TIPO", "DESC_TIPO", "DESC_TIPO", typeof(string))});
      this.DataSources.Add(this.Operacoes);
      // Registers the connection that both data source classes name in their base constructors;
      // the SQL handlers below only supply command text.
      this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", "Data Source=db-server.example;Initial Catalog=SampleDb", false));

      // Connecting fires before a source fetches its rows, so each handler sets SqlCommand at that
      // point and picks up the current dates and filters.
      this.Empresa.Connecting += new System.EventHandler(this.GetEmpresa_SqlCommand);
      this.Operacoes.Connecting += new System.EventHandler(this.GetOperacoes_SqlCommand);
    }
    /// <summary>
    /// Fixed query with no inputs; it reads every row of EMPRESA into the four Empresa columns.
    /// </summary>
    public void GetEmpresa_SqlCommand(object sender, System.EventArgs e)
    {
		Empresa.SqlCommand = "SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA FROM EMPRESA";
    }
    /// <summary>
    /// Rebuilds the credit query each time the source connects. Issued notes are kept when
    /// DTEMISSAO lies between DtInicial and DtFinal, STATUS is not 'CA' and CODSTATUSNFE is not 8;
    /// entry notes when DTENTRADA lies in the same range and STATUS_NF is not 'CA'; both branches
    /// need a CFOP whose TIPOOPERACAO is 'C'. Dates and origin labels pass through QuoteSqlValue
    /// inside quotes, while filtroSQL is appended as raw SQL after the fixed outer conditions, so
    /// its text must continue that WHERE clause.
    /// </summary>
    public void GetOperacoes_SqlCommand(object sender, System.EventArgs e)
    {
		// Per item, CST 99 keeps the rate but sums base and value only over lines with a positive
		// rate; any other CST needs TIPOOPERACAO 'C' on its CST row or everything becomes 0, and
		// CST 49, 70 and 73 again sum only positive-rate lines. The outer PERCPIS > 0 and
		// PERCCOFINS > 0 test then drops zeroed rows. UNION ALL takes names from the first select,
		// so PERCPISCRED, PERCCOFINSCRED and the unaliased IDENF surface as PERCPIS, PERCCOFINS
		// and ID. Issued totals are VLRTOTAL minus VLRDESCUNIT plus VLRACRESUNIT, nulls as 0: 100
		// - 5 + 2 = 97.
		Operacoes.SqlCommand = @"SELECT
	TOTAL.CODPROD, TOTAL.DESCRICAO,
	TOTAL.CST, TOTAL.CFOP,
	TOTAL.PERCPIS, SUM(BASEPIS) AS BASEPIS, SUM(VALORPIS) AS VALORPIS,	
	TOTAL.PERCCOFINS, SUM(BASECOFINS) AS BASECOFINS,SUM(VALORCOFINS) AS VALORCOFINS, 
	SUM(TOTAL) AS TOTAL_ITEM,	
	TOTAL.TIPO_OPERACAO,
	TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.CST_INT, TOTAL.ORIGEM, TOTAL.TIPO_CREDITO, TOTAL.DESC_TIPO
	FROM
	(
		-- NFFATITEM
		SELECT
			I.CODPROD, I.DESCRICAO,
			CST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,	
			CASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCPIS) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCPIS ELSE 0 END) END AS PERCPIS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE SUM(I.BASEPIS) END) ELSE 0 END)) END AS BASEPIS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END)) ELSE SUM(I.VLRPIS) END) ELSE 0 END)) END AS VALORPIS,					
			CASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCCOFINS) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCCOFINS ELSE 0 END) END AS PERCCOFINS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE SUM(I.BASECOFINS) END) ELSE 0 END)) END AS BASECOFINS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END)) ELSE SUM(I.VLRCOFINS) END) ELSE 0 END)) END AS VALORCOFINS,
			SUM(ISNULL(I.VLRTOTAL,0) - ISNULL(I.VLRDESCUNIT,0) + ISNULL(I.VLRACRESUNIT,0)) AS TOTAL,
			'CRÉDITOS' AS TIPO_OPERACAO,
			C.IDNFFAT AS ID, C.CODNOTA, CL.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + QuoteSqlValue(VarOrigemNFFat)+@"' AS ORIGEM,
			CAST(T.cod_tipo_credito_pis_cofins AS INT) AS TIPO_CREDITO, T.DESCRICAO AS DESC_TIPO
		FROM
			NFFATITEM I
			INNER JOIN NFFAT C ON (I.IDNFFAT = C.IDNFFAT)
			INNER JOIN CDCFOP CF ON (I.CODCFOP = CF.CODCFOP)
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)
			LEFT JOIN CDCLIENTES CL ON C.CODCLI = CL.CODCLI			
			LEFT JOIN fis_tipo_credito_pis_cofins T ON I.COD_TIPO_CREDITO_COFINS = T.id_tipo_credito_pis_cofins
		WHERE
			C.DTEMISSAO BETWEEN '" + QuoteSqlValue(DtInicial)+@"' AND '" + QuoteSqlValue(DtFinal)+@"'  AND
			C.STATUS != 'CA' AND C.CODSTATUSNFE != 8 AND
			CF.TIPOOPERACAO = 'C'
		GROUP BY
			I.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, C.IDNFFAT, C.CODNOTA, CL.FANTASIA, CF.TIPOOPERACAO, CST.TIPOOPERACAO, T.cod_tipo_credito_pis_cofins, T.DESCRICAO
		UNION ALL
		-- NFENTRADAITEM
		SELECT
			I.CODPROD,  I.DESCRNF AS DESCRICAO,
			CST.COD_CST_COFINS AS CST, I.CFOP_ENTRADA AS CFOP,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCPISCRED) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCPISCRED ELSE 0 END) END AS PERCPISCRED,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.BASEPISCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS  IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.BASEPISCRED ELSE 0 END)) ELSE SUM(I.BASEPISCRED) END) ELSE 0 END)) END AS BASEPIS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.VLRPISCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS  IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.VLRPISCRED ELSE 0 END)) ELSE SUM(I.VLRPISCRED) END) ELSE 0 END)) END AS VALORPIS,					
			CASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCCOFINSCRED) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCCOFINSCRED ELSE 0 END) END AS PERCCOFINSCRED,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.BASECOFINSCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS  IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.BASECOFINSCRED ELSE 0 END)) ELSE SUM(I.BASECOFINSCRED) END) ELSE 0 END)) END AS BASECOFINS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.VLRCOFINSCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS  IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.VLRCOFINSCRED ELSE 0 END)) ELSE SUM(I.VLRCOFINSCRED) END) ELSE 0 END)) END AS VALORCOFINS,
			SUM(I.VLRTOTAL) AS TOTAL,
			'CRÉDITOS' AS TIPO_OPERACAO,
			C.IDENF, C.CODNOTA, F.FANTASIA, CAST (CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + QuoteSqlValue(VarOrigemNFEntrada)+@"' AS ORIGEM,
			CAST(T.cod_tipo_credito_pis_cofins AS INT) AS TIPO_CREDITO, T.DESCRICAO AS DESC_TIPO
		FROM
			NFENTRADAITEM I
			INNER JOIN NFENTRADA C ON (I.IDENF = C.IDENF)
			INNER JOIN CDCFOP CF ON (I.CFOP_ENTRADA = CF.CODCFOP)
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)
			LEFT JOIN CDFORNECEDOR F ON (C.CODFORN = F.CODFORN)			
			LEFT JOIN fis_tipo_credito_pis_cofins T ON I.COD_TIPO_CREDITO_COFINS = T.id_tipo_credito_pis_cofins
		WHERE
			C.DTENTRADA BETWEEN '" + QuoteSqlValue(DtInicial)+@"' AND '" + QuoteSqlValue(DtFinal)+@"'  AND
			C.STATUS_NF != 'CA' AND
			CF.TIPOOPERACAO = 'C'
		GROUP BY
			I.CODPROD, I.DESCRNF, CST.COD_CST_COFINS, I.CFOP_ENTRADA, I.CSTPIS, I.PERCPISCRED, I.CSTCOFINS, I.PERCCOFINSCRED, C.IDENF, C.CODNOTA, F.FANTASIA, CST.TIPOOPERACAO, T.cod_tipo_credito_pis_cofins, T.DESCRICAO
	) TOTAL	
WHERE
	TOTAL.PERCPIS > 0 AND TOTAL.PERCCOFINS >0 AND TOTAL.CODPROD > -1 " + filtroSQL+ @"
GROUP BY
	 TOTAL.ORIGEM, TOTAL.TIPO_OPERACAO, TOTAL.CFOP, TOTAL.CST, TOTAL.CST_INT, TOTAL.PERCPIS, TOTAL.PERCCOFINS, TOTAL.CODPROD, TOTAL.DESCRICAO, TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.TIPO_CREDITO, TOTAL.DESC_TIPO";
    }
    /// <summary>
    /// Converts the value with ToString and doubles each single quote so the text cannot end the
    /// surrounding SQL literal early, turning d'água into d''água; a null result becomes the empty
    /// string.
    /// </summary>
    private string QuoteSqlValue(object value)
    {
		string text = ToString(value);
		return text == null ? "" : text.Replace("'", "''");
    }

    #region StiReport Designer generated code - do not modify
		#region DataSources
			/// <summary>
			/// Typed view of the Empresa query; each property reads the named column of the current
			/// row and converts it to string through StiReport.ChangeType.
			/// </summary>
			public class EmpresaDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
			{
				public EmpresaDataSource() : 
						base("DBBeldelinConnection", "Empresa", "Empresa", "", true, false, 30)
				{
				}
				public virtual string CODLOJA
				{
					get
					{
						return (string)Stimulsoft.Report.StiReport.ChangeType(this["CODLOJA"], typeof(string), true);
					}
				}
				public virtual string RAZAOSOCIAL
				{
					get
					{
						return (string)Stimulsoft.Report.StiReport.ChangeType(this["RAZAOSOCIAL"], typeof(string), true);
					}
				}
				public virtual string CNPJ
				{
					get
					{
						return (string)Stimulsoft.Report.StiReport.ChangeType(this["CNPJ"], typeof(string), true);
					}
				}
				public virtual string FANTASIA
				{
					get
					{
						return (string)Stimulsoft.Report.StiReport.ChangeType(this["FANTASIA"], typeof(string), true);
					}
				}
			}
			public partial class OperacoesDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
			{
				/// <summary>
				/// Uses the same connection name as EmpresaDataSource; each property converts the
				/// current row's column to the type it declares, int for CODPROD and string for the
				/// rest.
				/// </summary>
				public OperacoesDataSource() : 
						base("DBBeldelinConnection", "Operacoes", "Operacoes", "", true, false, 30)
				{
				}
				public virtual int CODPROD
				{
					get
					{
						return (int)Stimulsoft.Report.StiReport.ChangeType(this["CODPROD"], typeof(int), true);
					}
				}
				public virtual string DESCRICAO
				{
					get
					{
						return (string)Stimulsoft.Report.StiReport.ChangeType(this["DESCRICAO"], typeof(string), true);
					}
				}
				public virtual string CST
				{
					get
					{
						return (string)Stimulsoft.Report.StiReport.ChangeType(this["CST"], typeof(string), true);
					}
				}
				public virtual string DESC_CST
				{
					get
					{
						return (string)Stimulsoft.Report.StiReport.ChangeType(this["DESC_CST"], typeof(string), true);
					}
				}
			}
		#endregion
    #endregion Designer generated code
  }
}
