// The parts of this report (the PIS/COFINS credits by base of credit, then CST and rates) that no
// file held: the fields, variables and data sources its handlers read, its constructor, the group
// conditions and totals its layout calls for, and its SQL, written after the credit type report
// (007), with the base of credit of the item, else of its product, as EFD PIS/COFINS reads it.
using System;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;

namespace Reports
{
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Base_de_Cálculo_de_Crédito
    {
        #region Variables
        /// <summary>
        /// Handlers set these strings before Operacoes connects. DtInicial and DtFinal are parsed
        /// as dates, and filtroSQL is appended to the outer WHERE as it stands.
        /// </summary>
        public string DtInicial, DtFinal, gerarEntrada, gerarSaida, gerarItem, filtroSQL, filtro, origem;
        /// <summary>
        /// These texts are written into the SQL as literals and come back in ORIGEM, which
        /// GroupHeaderBand17 groups on. They must not contain a single quote.
        /// </summary>
        public string VarOrigemNFEntrada = "Entrada de Nota", VarOrigemNFFat = "Emissão de Nota";
        public StiPage Resumo, Operações, Emissao_de_Nota;
        public StiPageFooterBand PageFooterBand3, PageFooterBand1, PageFooterBand4;
        public StiGroupHeaderBand GroupHeaderBand1, GroupHeaderBand26, GroupHeaderBand5, GroupHeaderBand17, GroupHeaderBand19, GroupHeaderBand22, GroupHeaderBand12;
        public StiDataBand DataBand1, DataBand4, DataBand2;
        public StiGroupFooterBand GroupFooterBand1, GroupFooterBand4, GroupFooterBand5, GroupFooterBand17, GroupFooterBand20, GroupFooterBand22;
        public StiText Text105, Text59, Text30, Text19, Text21, Text22, Text24, Text25;
        public StiText Text123, Text124, Text125, Text127, Text128, Text130, Text131, Text132, Text133, Text134;
        public StiText Text136, Text137, Text138, Text139, Text140, Text73, Text74, Text75, Text77, Text78;
        public StiText Text82, Text83, Text84, Text85, Text86, Text88, Text89, Text90, Text91, Text92;
        public StiSumDecimalFunctionService Text123_Sum, Text124_Sum, Text125_Sum, Text127_Sum, Text128_Sum, Text130_Sum, Text131_Sum, Text132_Sum, Text133_Sum, Text134_Sum;
        public StiSumDecimalFunctionService Text136_Sum, Text137_Sum, Text138_Sum, Text139_Sum, Text140_Sum, Text73_Sum, Text74_Sum, Text75_Sum, Text77_Sum, Text78_Sum;
        public StiSumDecimalFunctionService Text82_Sum, Text83_Sum, Text84_Sum, Text85_Sum, Text86_Sum, Text88_Sum, Text89_Sum, Text90_Sum, Text91_Sum, Text92_Sum;
        public StiForm Form1;
        public StiDateTimePickerControl DataInicial, DataFinal;
        public StiButtonControl ButtonControl1, ButtonControl2;
        public StiLabelControl LabelControl3, LabelControl4, LabelControl5;
        public StiGroupBoxControl GroupBoxControl1, GroupBoxControl2;
        public StiCheckBoxControl chkEntrada, chkEmissao, chkItens, chkCst, chkNatureza, chkAliqPis, chkAliqCofins;
        public StiTextBoxControl txtCst, txtNatureza, txtAliqPis, txtAliqCofins;
        public StiComboBoxControl cmbCst, cmbNatureza, cmbAliqPis, cmbAliqCofins;
        public EmpresaDataSource Empresa;
        public OperacoesDataSource Operacoes;
        #endregion

        public EFD_Contribuições___Consolidação_das_Operações_por_Base_de_Cálculo_de_Crédito()
        {
            this.InitializeComponent();
        }

        #region Events
        /// <summary>
        /// NATUREZA groups the summary and, in GroupHeaderBand19, the operations page. The two must
        /// stay on the same column for the pages to agree.
        /// </summary>
        public void GroupHeaderBand1__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.NATUREZA;
        public void GroupHeaderBand26__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CST;
        // The two rates together, as Text21 shows them.
        public void GroupHeaderBand5__GetValue(object sender, StiValueEventArgs e) => e.Value = Tuple.Create(Operacoes.PERCPIS, Operacoes.PERCCOFINS);
        public void GroupHeaderBand17__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.ORIGEM;
        public void GroupHeaderBand19__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.NATUREZA;
        public void GroupHeaderBand22__GetValue(object sender, StiValueEventArgs e) => e.Value = Operacoes.CST;

        /// <summary>
        /// The page numbers and totals print a placeholder that their _GetValue_End fills in once
        /// the pages are counted or the group's rows summed.
        /// </summary>
        public void Pagina__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            // StoreToPrinted keeps the printed component so its _GetValue_End can replace the
            // placeholder after rendering.
            e.StoreToPrinted = true;
        }

        public void Soma__GetValue(object sender, StiGetValueEventArgs e)
        {
            e.Value = "#%#{Sum}";
            e.StoreToPrinted = true;
        }

        private string Total(StiComponent sender, StiText texto, StiAggregateFunctionService soma)
        {
            // Each total is printed with its text's own format, a comma before two decimals and a
            // dot between thousands, so 1234.5 prints as "1.234,50".
            return texto.TextFormat.Format(CheckExcelValue(sender, (decimal)ChangeType(soma.GetValue(), typeof(decimal), true)));
        }

        /// <summary>
        /// Each text must be paired with its own _Sum. A mismatched pair prints another column's
        /// total with no error.
        /// </summary>
        public string Text123_GetValue_End(StiComponent sender) => Total(sender, Text123, Text123_Sum);
        public string Text124_GetValue_End(StiComponent sender) => Total(sender, Text124, Text124_Sum);
        public string Text125_GetValue_End(StiComponent sender) => Total(sender, Text125, Text125_Sum);
        public string Text127_GetValue_End(StiComponent sender) => Total(sender, Text127, Text127_Sum);
        public string Text128_GetValue_End(StiComponent sender) => Total(sender, Text128, Text128_Sum);
        public string Text130_GetValue_End(StiComponent sender) => Total(sender, Text130, Text130_Sum);
        public string Text131_GetValue_End(StiComponent sender) => Total(sender, Text131, Text131_Sum);
        public string Text132_GetValue_End(StiComponent sender) => Total(sender, Text132, Text132_Sum);
        public string Text133_GetValue_End(StiComponent sender) => Total(sender, Text133, Text133_Sum);
        public string Text134_GetValue_End(StiComponent sender) => Total(sender, Text134, Text134_Sum);
        public string Text136_GetValue_End(StiComponent sender) => Total(sender, Text136, Text136_Sum);
        public string Text137_GetValue_End(StiComponent sender) => Total(sender, Text137, Text137_Sum);
        public string Text138_GetValue_End(StiComponent sender) => Total(sender, Text138, Text138_Sum);
        public string Text139_GetValue_End(StiComponent sender) => Total(sender, Text139, Text139_Sum);
        public string Text140_GetValue_End(StiComponent sender) => Total(sender, Text140, Text140_Sum);
        public string Text73_GetValue_End(StiComponent sender) => Total(sender, Text73, Text73_Sum);
        public string Text74_GetValue_End(StiComponent sender) => Total(sender, Text74, Text74_Sum);
        public string Text75_GetValue_End(StiComponent sender) => Total(sender, Text75, Text75_Sum);
        public string Text77_GetValue_End(StiComponent sender) => Total(sender, Text77, Text77_Sum);
        public string Text78_GetValue_End(StiComponent sender) => Total(sender, Text78, Text78_Sum);
        public string Text82_GetValue_End(StiComponent sender) => Total(sender, Text82, Text82_Sum);
        public string Text83_GetValue_End(StiComponent sender) => Total(sender, Text83, Text83_Sum);
        public string Text84_GetValue_End(StiComponent sender) => Total(sender, Text84, Text84_Sum);
        public string Text85_GetValue_End(StiComponent sender) => Total(sender, Text85, Text85_Sum);
        public string Text86_GetValue_End(StiComponent sender) => Total(sender, Text86, Text86_Sum);
        public string Text88_GetValue_End(StiComponent sender) => Total(sender, Text88, Text88_Sum);
        public string Text89_GetValue_End(StiComponent sender) => Total(sender, Text89, Text89_Sum);
        public string Text90_GetValue_End(StiComponent sender) => Total(sender, Text90, Text90_Sum);
        public string Text91_GetValue_End(StiComponent sender) => Total(sender, Text91, Text91_Sum);
        public string Text92_GetValue_End(StiComponent sender) => Total(sender, Text92, Text92_Sum);
        /// <summary>
        /// PageNofM is known only after the last page, which is why the page number waits for the
        /// end handler.
        /// </summary>
        public string Text105_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        public string Text59_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        public string Text30_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        public string Text19_GetValue_End(StiComponent sender) => ToString(sender, PageNofM, true);
        #endregion

        #region SQL
        public void GetEmpresa_SqlCommand(object sender, EventArgs e)
        {
            // With no WHERE, every row of EMPRESA is returned.
            Empresa.SqlCommand = "SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA FROM EMPRESA";
        }

        /// <summary>
        /// The credit operations of the period, as 007 reads them, with the base of credit
        /// (NATUREZA) in place of the credit type and CFOP: one row per origin, base, CST, rates,
        /// invoice and item description.
        /// </summary>
        public void GetOperacoes_SqlCommand(object sender, EventArgs e)
        {
            Operacoes.SqlCommand = @"SELECT
	TOTAL.NATUREZA, TOTAL.DESCRICAO, TOTAL.CST,
	TOTAL.PERCPIS, SUM(BASEPIS) AS BASEPIS, SUM(VALORPIS) AS VALORPIS,
	TOTAL.PERCCOFINS, SUM(BASECOFINS) AS BASECOFINS, SUM(VALORCOFINS) AS VALORCOFINS,
	SUM(TOTAL) AS TOTAL_ITEM,
	TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.CST_INT, TOTAL.ORIGEM
	FROM
	(
		-- NFFATITEM
		SELECT
			ISNULL(I.COD_NAT_BC_CRED_PIS, P.COD_NAT_BC_CRED_PIS) AS NATUREZA, I.DESCRICAO,
			CST.COD_CST_COFINS AS CST,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCPIS) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCPIS ELSE 0 END) END AS PERCPIS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE SUM(I.BASEPIS) END) ELSE 0 END)) END AS BASEPIS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END)) ELSE SUM(I.VLRPIS) END) ELSE 0 END)) END AS VALORPIS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCCOFINS) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCCOFINS ELSE 0 END) END AS PERCCOFINS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE SUM(I.BASECOFINS) END) ELSE 0 END)) END AS BASECOFINS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END)) ELSE SUM(I.VLRCOFINS) END) ELSE 0 END)) END AS VALORCOFINS,
			SUM(ISNULL(I.VLRTOTAL,0) - ISNULL(I.VLRDESCUNIT,0) + ISNULL(I.VLRACRESUNIT,0)) AS TOTAL,
			C.IDNFFAT AS ID, C.CODNOTA, CL.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + VarOrigemNFFat + @"' AS ORIGEM
		FROM
			NFFATITEM I
			INNER JOIN NFFAT C ON (I.IDNFFAT = C.IDNFFAT)
			INNER JOIN CDCFOP CF ON (I.CODCFOP = CF.CODCFOP)
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)
			LEFT JOIN CDCLIENTES CL ON C.CODCLI = CL.CODCLI
			LEFT JOIN CDPRODUTOS P ON I.CODPROD = P.CODPROD
		WHERE
			C.DTEMISSAO BETWEEN @DtInicial AND @DtFinal AND
			C.STATUS != 'CA' AND C.CODSTATUSNFE != 8 AND
			CF.TIPOOPERACAO = 'C'
		GROUP BY
			I.COD_NAT_BC_CRED_PIS, P.COD_NAT_BC_CRED_PIS, I.DESCRICAO, CST.COD_CST_COFINS, I.PERCPIS, I.PERCCOFINS, C.IDNFFAT, C.CODNOTA, CL.FANTASIA, CST.TIPOOPERACAO
		UNION ALL
		-- NFENTRADAITEM
		SELECT
			ISNULL(I.COD_NAT_BC_CRED_PIS, P.COD_NAT_BC_CRED_PIS) AS NATUREZA, I.DESCRNF AS DESCRICAO,
			CST.COD_CST_COFINS AS CST,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCPISCRED) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCPISCRED ELSE 0 END) END AS PERCPISCRED,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.BASEPISCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.BASEPISCRED ELSE 0 END)) ELSE SUM(I.BASEPISCRED) END) ELSE 0 END)) END AS BASEPIS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.VLRPISCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.VLRPISCRED ELSE 0 END)) ELSE SUM(I.VLRPISCRED) END) ELSE 0 END)) END AS VALORPIS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCCOFINSCRED) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCCOFINSCRED ELSE 0 END) END AS PERCCOFINSCRED,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.BASECOFINSCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.BASECOFINSCRED ELSE 0 END)) ELSE SUM(I.BASECOFINSCRED) END) ELSE 0 END)) END AS BASECOFINS,
			CASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.VLRCOFINSCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.VLRCOFINSCRED ELSE 0 END)) ELSE SUM(I.VLRCOFINSCRED) END) ELSE 0 END)) END AS VALORCOFINS,
			SUM(I.VLRTOTAL) AS TOTAL,
			C.IDENF, C.CODNOTA, F.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + VarOrigemNFEntrada + @"' AS ORIGEM
		FROM
			NFENTRADAITEM I
			INNER JOIN NFENTRADA C ON (I.IDENF = C.IDENF)
			INNER JOIN CDCFOP CF ON (I.CFOP_ENTRADA = CF.CODCFOP)
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)
			LEFT JOIN CDFORNECEDOR F ON (C.CODFORN = F.CODFORN)
			LEFT JOIN CDPRODUTOS P ON I.CODPROD = P.CODPROD
		WHERE
			C.DTENTRADA BETWEEN @DtInicial AND @DtFinal AND
			C.STATUS_NF != 'CA' AND
			CF.TIPOOPERACAO = 'C'
		GROUP BY
			I.COD_NAT_BC_CRED_PIS, P.COD_NAT_BC_CRED_PIS, I.DESCRNF, CST.COD_CST_COFINS, I.PERCPISCRED, I.PERCCOFINSCRED, C.IDENF, C.CODNOTA, F.FANTASIA, CST.TIPOOPERACAO
	) TOTAL
WHERE
	TOTAL.PERCPIS > 0 AND TOTAL.PERCCOFINS > 0 " + filtroSQL + @"
GROUP BY
	TOTAL.ORIGEM, TOTAL.NATUREZA, TOTAL.CST, TOTAL.CST_INT, TOTAL.PERCPIS, TOTAL.PERCCOFINS, TOTAL.DESCRICAO, TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA";
            // Connecting may run more than once per render, and clearing first keeps the two
            // parameters from being added twice.
            Operacoes.Parameters.Clear();
            // DtInicial and DtFinal must hold dates the current culture parses. Null or other text
            // throws here, before the query runs. BETWEEN includes both ends.
            Operacoes.Parameters.Add(new StiDataParameter("DtInicial", DateTime.Parse(DtInicial)));
            Operacoes.Parameters.Add(new StiDataParameter("DtFinal", DateTime.Parse(DtFinal)));
        }
        #endregion

        #region DataSources
        public class EmpresaDataSource : StiSqlSource
        {
            public EmpresaDataSource() : base("DBBeldelinConnection", "Empresa", "Empresa", "", true, false, 30)
            {
            }
        }

        /// <summary>
        /// Each property reads its column by the alias the SQL gives it. Renaming an alias there
        /// without renaming it here breaks the read at run time.
        /// </summary>
        public class OperacoesDataSource : StiSqlSource
        {
            public OperacoesDataSource() : base("DBBeldelinConnection", "Operacoes", "Operacoes", "", true, false, 30)
            {
            }

            /// <summary>
            /// ID holds IDNFFAT for issued rows and IDENF for entry rows, so one number can name
            /// two invoices, told apart only by ORIGEM.
            /// </summary>
            public virtual int ID => (int)Stimulsoft.Report.StiReport.ChangeType(this["ID"], typeof(int), true);
            public virtual int NATUREZA => (int)Stimulsoft.Report.StiReport.ChangeType(this["NATUREZA"], typeof(int), true);
            /// <summary>
            /// CST stays the text code used in the SQL comparisons, such as '99'. CST_INT is its
            /// integer cast, so a CST that is not a number fails the query.
            /// </summary>
            public virtual string CST => (string)Stimulsoft.Report.StiReport.ChangeType(this["CST"], typeof(string), true);
            public virtual int CST_INT => (int)Stimulsoft.Report.StiReport.ChangeType(this["CST_INT"], typeof(int), true);
            public virtual decimal PERCPIS => (decimal)Stimulsoft.Report.StiReport.ChangeType(this["PERCPIS"], typeof(decimal), true);
            public virtual decimal PERCCOFINS => (decimal)Stimulsoft.Report.StiReport.ChangeType(this["PERCCOFINS"], typeof(decimal), true);
            public virtual int CODNOTA => (int)Stimulsoft.Report.StiReport.ChangeType(this["CODNOTA"], typeof(int), true);
            public virtual string FANTASIA => (string)Stimulsoft.Report.StiReport.ChangeType(this["FANTASIA"], typeof(string), true);
            public virtual string ORIGEM => (string)Stimulsoft.Report.StiReport.ChangeType(this["ORIGEM"], typeof(string), true);
            public virtual string DESCRICAO => (string)Stimulsoft.Report.StiReport.ChangeType(this["DESCRICAO"], typeof(string), true);
            public virtual decimal TOTAL_ITEM => (decimal)Stimulsoft.Report.StiReport.ChangeType(this["TOTAL_ITEM"], typeof(decimal), true);
            public virtual decimal BASEPIS => (decimal)Stimulsoft.Report.StiReport.ChangeType(this["BASEPIS"], typeof(decimal), true);
            public virtual decimal VALORPIS => (decimal)Stimulsoft.Report.StiReport.ChangeType(this["VALORPIS"], typeof(decimal), true);
            public virtual decimal BASECOFINS => (decimal)Stimulsoft.Report.StiReport.ChangeType(this["BASECOFINS"], typeof(decimal), true);
            public virtual decimal VALORCOFINS => (decimal)Stimulsoft.Report.StiReport.ChangeType(this["VALORCOFINS"], typeof(decimal), true);
        }
        #endregion
    }
}
