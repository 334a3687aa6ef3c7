/*
 * Builds the SQL behind a Stimulsoft report that totals PIS and COFINS bases and amounts by
 * origin, operation type, CFOP, CST and rate, and exposes the result rows as typed fields.
 * GetEmpresa_SqlCommand and GetOperacoes_SqlCommand are event handlers that put query text into
 * the Empresa and Operacoes data sources. The Operacoes query joins a revenue half and a credit
 * half with UNION ALL, and each half sums several document branches. Date bounds and origin labels
 * pass through QuoteSql before they go into quoted literals. The nested data source classes read
 * each column of the current row and convert it with StiReport.ChangeType.
 */
namespace Reports
{
    using System;
    using System.Windows.Forms;
    using Stimulsoft.Controls;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;
    
    /// <summary>
    /// Summary description for EFD_Contribuições___Consolidação_das_Operações_por_CST,_CFOP_e_Alíquota.
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CST__CFOP_e_Alíquota : Stimulsoft.Report.StiReport
    {
        // Event methods
        public void GetEmpresa_SqlCommand(object sender, System.EventArgs e)
        {
            // Has no WHERE clause, so every EMPRESA row is returned with only the four columns the
            // EmpresaDataSource properties read.
            this.Empresa.SqlCommand = "SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA FROM EMPRESA";
        }
        
        /// <summary>
        /// Reads DtInicial, DtFinal, the three VarOrigem values and filtroSQL at the moment it
        /// runs, so they must hold their final values before this handler is raised; later changes
        /// take effect only when it runs again.
        /// </summary>
        public void GetOperacoes_SqlCommand(object sender, System.EventArgs e)
        {
            this.Operacoes.SqlCommand = @"SELECT
	TOTAL.CODPROD, TOTAL.DESCRICAO,
	TOTAL.CST, TOTAL.CFOP,
	TOTAL.PERCPIS, SUM(BASEPIS) AS BASEPIS, SUM(VALORPIS) AS VALORPIS,	
	TOTAL.PERCCOFINS, SUM(BASECOFINS) AS BASECOFINS,SUM(VALORCOFINS) AS VALORCOFINS, 
	SUM(TOTAL) AS TOTAL_ITEM,	
	TOTAL.TIPO_OPERACAO,
	TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.CST_INT, TOTAL.ORIGEM
	FROM
	(
		-- NFFATITEM
		SELECT			
			I.CODPROD,  I.DESCRICAO,
			CST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,
			I.PERCPIS,
			CASE WHEN CST.COD_CST_COFINS IN ('49','70','73','99') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE SUM(I.BASEPIS) END AS BASEPIS,
			--SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END) AS BASEPIS,
			CASE WHEN CST.COD_CST_COFINS IN ('49','70','73','99') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END)) ELSE SUM(I.VLRPIS) END AS VALORPIS,
			--SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END) AS VALORPIS,
			I.PERCCOFINS,
			CASE WHEN CST.COD_CST_COFINS IN ('49','70','73','99') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE SUM(I.BASECOFINS) END AS BASECOFINS,
			--SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END) AS BASECOFINS,
			CASE WHEN CST.COD_CST_COFINS IN ('49','70','73','99') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END)) ELSE SUM(I.VLRCOFINS) END AS VALORCOFINS,
			--SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END) AS VALORCOFINS,
			SUM(ISNULL(I.VLRTOTAL,0) - ISNULL(I.VLRDESCUNIT,0) + ISNULL(I.VLRACRESUNIT,0)) AS TOTAL,
			'RECEITAS' AS TIPO_OPERACAO,
			C.IDNFFAT AS ID, C.CODNOTA, CL.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + QuoteSql(VarOrigemNFFat) + @"' AS ORIGEM								
		FROM
			NFFATITEM I
			INNER JOIN NFFAT C ON (I.IDNFFAT = C.IDNFFAT)
			INNER JOIN CDCFOP CF ON (I.CODCFOP = CF.CODCFOP)		
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)			
			LEFT JOIN CDCLIENTES CL ON C.CODCLI = CL.CODCLI
		WHERE
			C.DTEMISSAO BETWEEN '" + QuoteSql(DtInicial) + "' AND '" + QuoteSql(DtFinal) + @"' AND
			C.STATUS != 'CA' AND C.CODSTATUSNFE != 8 AND
			CF.TIPOOPERACAO = 'D'
		GROUP BY
			I.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, C.IDNFFAT, C.CODNOTA, CL.FANTASIA, CF.TIPOOPERACAO	
		UNION ALL
		-- VDAPDVITEM MODELO 2D
		SELECT
			I.CODPROD, I.DESCRICAO,
			CST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,
			I.PERCPIS, 
			SUM(I.BASEPIS) AS BASEPIS,
			--SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END) AS BASEPIS,
			SUM(I.VLRPIS) AS VALORPIS,
			--SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END) AS VALORPIS,
			I.PERCCOFINS,
			SUM(I.BASECOFINS) AS BASECOFINS,
			--SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END) AS BASECOFINS,
			SUM(I.VLRCOFINS) AS VALORCOFINS,
			--SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END) AS VALORCOFINS,
			SUM(I.TOTALITEMLIQ) AS TOTAL,
			'RECEITAS' AS TIPO_OPERACAO,
			I.CODPROD AS ID, I.CODPROD AS CODNOTA, I.DESCRICAO, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + QuoteSql(VarOrigemVdaPdv) + @"' AS ORIGEM			
		FROM
			CDMAPARESUMO MP	
			INNER JOIN CDECFS E ON (MP.NRECF = E.NUMECF)
			INNER JOIN VDAPDV V ON (V.NUMSERIEECF = E.NUMSERIE AND V.MODELOECF = E.MODELO AND V.CODPDV = MP.PDV AND V.DTMOVTO = MP.DTMAPA AND E.NUMECF = MP.NRECF)
			INNER JOIN VDAPDVITEM I ON (V.IDVDAPDV = I.IDVDAPDV)
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)
		WHERE
			DTMAPA BETWEEN '" + QuoteSql(DtInicial) + "' AND '" + QuoteSql(DtFinal) + @"' AND
			V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND V.MODELO_DOC = '2D' AND
			V.CANCELADO = 'N' AND I.CANCELADO = 'N'
		GROUP BY 
			I.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS
		UNION ALL
		-- VDAPDVITEM MODELO 59
		SELECT
			I.CODPROD, I.DESCRICAO,
			CST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,
			I.PERCPIS, 
			SUM(I.BASEPIS) AS BASEPIS,
			--SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END) AS BASEPIS,
			SUM(I.VLRPIS) AS VALORPIS,
			--SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END) AS VALORPIS,
			I.PERCCOFINS,
			SUM(I.BASECOFINS) AS BASECOFINS,
			--SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END) AS BASECOFINS,
			SUM(I.VLRCOFINS) AS VALORCOFINS,
			--SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END) AS VALORCOFINS,
			SUM(I.TOTALITEMLIQ) AS TOTAL,
			'RECEITAS' AS TIPO_OPERACAO,
			I.CODPROD AS ID, I.CODPROD AS CODNOTA, I.DESCRICAO, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + QuoteSql(VarOrigemVdaPdv) + @"' AS ORIGEM			
		FROM
			VDAPDV V
			INNER JOIN VDAPDVITEM I ON (V.IDVDAPDV = I.IDVDAPDV)
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)
		WHERE
			V.DTMOVTO BETWEEN '" + QuoteSql(DtInicial) + "' AND '" + QuoteSql(DtFinal) + @"' AND
			V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND V.MODELO_DOC = '59' AND
			V.CANCELADO = 'N' AND I.CANCELADO = 'N'
		GROUP BY 
			I.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS
	) TOTAL	
WHERE
	TOTAL.CODPROD > -1 " + ToString(filtroSQL) + @"
GROUP BY
	 TOTAL.ORIGEM, TOTAL.TIPO_OPERACAO, TOTAL.CFOP, TOTAL.CST, TOTAL.CST_INT, TOTAL.PERCPIS, TOTAL.PERCCOFINS, TOTAL.CODPROD, TOTAL.DESCRICAO, TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA
UNION ALL
SELECT
	TOTAL.CODPROD, TOTAL.DESCRICAO,
	TOTAL.CST, TOTAL.CFOP,
	TOTAL.PERCPIS, SUM(BASEPIS) AS BASEPIS, SUM(VALORPIS) AS VALORPIS,	
	TOTAL.PERCCOFINS, SUM(BASECOFINS) AS BASECOFINS,SUM(VALORCOFINS) AS VALORCOFINS, 
	SUM(TOTAL) AS TOTAL_ITEM,	
	TOTAL.TIPO_OPERACAO,
	TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.CST_INT, TOTAL.ORIGEM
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
			C.IDNFFAT AS ID, C.CODNOTA, CL.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + QuoteSql(VarOrigemNFFat) + @"' AS ORIGEM
		FROM
			NFFATITEM I
			INNER JOIN NFFAT C ON (I.IDNFFAT = C.IDNFFAT)
			INNER JOIN CDCFOP CF ON (I.CODCFOP = CF.CODCFOP)
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)
			LEFT JOIN CDCLIENTES CL ON C.CODCLI = CL.CODCLI
		WHERE
			C.DTEMISSAO BETWEEN '" + QuoteSql(DtInicial) + "' AND '" + QuoteSql(DtFinal) + @"'  AND
			C.STATUS != 'CA' AND C.CODSTATUSNFE != 8 AND
			CF.TIPOOPERACAO = 'C'
		GROUP BY
			I.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, C.IDNFFAT, C.CODNOTA, CL.FANTASIA, CF.TIPOOPERACAO, CST.TIPOOPERACAO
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
			C.IDENF, C.CODNOTA, F.FANTASIA, CAST (CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" + QuoteSql(VarOrigemNFEntrada) + @"' AS ORIGEM
		FROM
			NFENTRADAITEM I
			INNER JOIN NFENTRADA C ON (I.IDENF = C.IDENF)
			INNER JOIN CDCFOP CF ON (I.CFOP_ENTRADA = CF.CODCFOP)
			INNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)
			LEFT JOIN CDFORNECEDOR F ON (C.CODFORN = F.CODFORN)
		WHERE
			C.DTENTRADA BETWEEN '" + QuoteSql(DtInicial) + "' AND '" + QuoteSql(DtFinal) + @"'  AND
			C.STATUS_NF != 'CA' AND
			CF.TIPOOPERACAO = 'C'
		GROUP BY
			I.CODPROD, I.DESCRNF, CST.COD_CST_COFINS, I.CFOP_ENTRADA, I.CSTPIS, I.PERCPISCRED, I.CSTCOFINS, I.PERCCOFINSCRED, C.IDENF, C.CODNOTA, F.FANTASIA, CST.TIPOOPERACAO
	) TOTAL	
WHERE
	TOTAL.CODPROD > -1 " + ToString(filtroSQL) + @"
GROUP BY
	 TOTAL.ORIGEM, TOTAL.TIPO_OPERACAO, TOTAL.CFOP, TOTAL.CST, TOTAL.CST_INT, TOTAL.PERCPIS, TOTAL.PERCCOFINS, TOTAL.CODPROD, TOTAL.DESCRICAO, TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA";
        }
        
        // Escapes a value placed inside a quoted SQL literal
        private string QuoteSql(string value)
        {
            // ToString turns the value into text first, so non-string variables can also be
            // quoted.
            string text = ToString(value);
            // A null result becomes an empty string rather than the text null inside the quotes.
            // Each single quote is doubled, so a'b becomes a''b and cannot close the surrounding
            // literal early.
            return text == null ? string.Empty : text.Replace("'", "''");
        }
        
        #region Data Sources
        /// <summary>
        /// Maps the Empresa query result to typed columns. Its SQL text starts empty in the
        /// constructor and is filled by GetEmpresa_SqlCommand.
        /// </summary>
        public class EmpresaDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            
            /// <summary>
            /// Uses the same named connection as Operacoes. The final argument is the command
            /// timeout, 30 here against 600 for the much heavier Operacoes query.
            /// </summary>
            public EmpresaDataSource() : 
                    base("DBBeldelinConnection", "Empresa", "Empresa", "", true, false, 30)
            {
            }
            
            /// <summary>
            /// Like every property in these classes, this reads the named column of the current row
            /// through the indexer and converts it with ChangeType. A renamed SQL column must be
            /// renamed here as well.
            /// </summary>
            public virtual string CODLOJA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CODLOJA"], typeof(string), true)));
                }
            }
            
            public virtual string RAZAOSOCIAL
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["RAZAOSOCIAL"], typeof(string), true)));
                }
            }
            
            public virtual string CNPJ
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CNPJ"], typeof(string), true)));
                }
            }
            
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }
        }
        
        /// <summary>
        /// Holds the consolidated rows from GetOperacoes_SqlCommand, one per origin, operation
        /// type, CFOP, CST, rate pair, product and document, read through typed properties.
        /// </summary>
        public class OperacoesDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            
            /// <summary>
            /// Starts with empty SQL, which GetOperacoes_SqlCommand replaces. The 600 timeout
            /// allows for the five-branch union with nested aggregation.
            /// </summary>
            public OperacoesDataSource() : 
                    base("DBBeldelinConnection", "Operacoes", "Operacoes", "", false, false, 600)
            {
            }
            
            /// <summary>
            /// Every branch's rows pass the outer CODPROD &gt; -1 test before they reach this
            /// field.
            /// </summary>
            public virtual int CODPROD
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CODPROD"], typeof(int), true)));
                }
            }
            
            public virtual string DESCRICAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["DESCRICAO"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Holds the COFINS CST code, joined through the item's CSTCOFINS, so PIS totals are
            /// also classed under the COFINS code.
            /// </summary>
            public virtual string CST
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CST"], typeof(string), true)));
                }
            }
            
            public virtual string DESC_CST
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["DESC_CST"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Comes from the item CFOP on invoices and sales, and from CFOP_ENTRADA on entry
            /// invoices. It is converted to int here.
            /// </summary>
            public virtual int CFOP
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CFOP"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// In the credit half this is 0 when the CST is neither '99' nor of operation type 'C'.
            /// Rows that differ only in rate stay as separate groups.
            /// </summary>
            public virtual decimal PERCPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["PERCPIS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// Sum of branch bases. For CSTs 49, 70, 73 and 99 on invoice branches, rows with a
            /// zero rate contribute 0.
            /// </summary>
            public virtual decimal BASEPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASEPIS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal VALORPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VALORPIS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal PERCCOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["PERCCOFINS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal BASECOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASECOFINS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal VALORCOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VALORCOFINS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// Summed branch TOTAL. It is net of discount and surcharge for issued invoices,
            /// TOTALITEMLIQ for PDV sales, and plain VLRTOTAL for entry invoices.
            /// </summary>
            public virtual decimal TOTAL_ITEM
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["TOTAL_ITEM"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// Either 'RECEITAS' for the first half or 'CRÉDITOS' for the second, fixed by the
            /// branch that produced the row.
            /// </summary>
            public virtual string TIPO_OPERACAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["TIPO_OPERACAO"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Holds the invoice or entry invoice ID for document rows and the product code for PDV
            /// sale rows, so it is unique only within one origin.
            /// </summary>
            public virtual int ID
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["ID"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// For PDV sale rows this repeats the product code, because those branches have no
            /// document number.
            /// </summary>
            public virtual int CODNOTA
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CODNOTA"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// Holds the client name for issued invoices, the supplier name for entry invoices and
            /// the item description for PDV sales, since UNION ALL fills this slot by position.
            /// </summary>
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Integer cast of the CST text, so a code such as '01' reads as 1. This allows numeric
            /// ordering where the text form would sort by characters.
            /// </summary>
            public virtual int CST_INT
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CST_INT"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// Carries the quoted VarOrigemNFFat, VarOrigemVdaPdv or VarOrigemNFEntrada label. Both
            /// sale branches share the VdaPdv label, so their rows can merge in the outer grouping.
            /// </summary>
            public virtual string ORIGEM
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["ORIGEM"], typeof(string), true)));
                }
            }
        }
        #endregion Data Sources
    }
}
