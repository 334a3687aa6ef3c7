/*
 * Builds the query text for three Stimulsoft SQL data sources of a report and gives each source
 * typed, per-column accessors. Each Get..._SqlCommand handler only assigns a SqlCommand string; it
 * does not run the query. The entry-item query and the issued-invoice query embed the report's
 * DtInicial and DtFinal values, passed through this.ToString and EscapeSqlLiteral, into a date
 * BETWEEN filter. Both item queries return a parallel set of columns (CODCFOP, SITTRIB, ALIQUOTA,
 * BASEICMS, VALORICMS, TOTAL, VL_OPR, ORIGEM), so the report can consolidate entries and issued
 * notes by CFOP. The nested classes read those columns from the current row and convert them to
 * the declared type.
 */
namespace Reports
{
    using System;
    using System.Drawing.Printing;
    using Stimulsoft.Base;
    using Stimulsoft.Controls;
    using Stimulsoft.Management;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos.
    /// </summary>
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. A null input stays null, and concatenating null adds no text,
        /// so the literal becomes ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region SqlCommand's
        /// <summary>
        /// Assigns the query for the NFENTRADAITEM source: one row per entry note, product, CFOP,
        /// tax situation and rate, with summed amounts.
        /// </summary>
        public void GetNFENTRADAITEM_SqlCommand(object sender, System.EventArgs e)
        {
            EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos.NFENTRADAITEMDataSource dsource = this.NFENTRADAITEM;
            // The tax situation '0' is widened to '00'. The SUBSTRING takes the last two
            // characters of a 3-character code (start 2) or 4-character code (start 3), and the
            // first two otherwise. For '060' that gives '60', which is in the list, so BASEICMS
            // and VALORICMS count only when PERCICMSCR > 0; for '00' they are always summed. ICMS
            // is rounded to 2 places per item before summing, so base 100.05 at 18% adds 18.01.
            // The LEFT JOIN keeps items whose supplier is missing, with null name, city and state.
            // Notes with STATUS_NF 'CA' are dropped. I.SITTRIBSAIDA and I.PERCICMSCR are in GROUP
            // BY, which lets the CASE test them outside an aggregate.
            dsource.SqlCommand = @"-- NFENTRADAITEM
SELECT	
	C.IDENF,
	C.CODNOTA,
	C.TOTNOTA,
	F.FANTASIA,
	F.CIDADE,
	F.ESTADO,
	I.DESCRNF,
	I.CODPROD, 
	I.CFOP_ENTRADA AS CODCFOP,
	CASE I.SITTRIBSAIDA WHEN '0' THEN '00' ELSE I.SITTRIBSAIDA END AS SITTRIB,
	I.PERCICMSCR AS ALIQUOTA,		
	SUM(I.VL_OPR) AS VL_OPR,
	SUM(I.VLRTOTAL) AS TOTAL,		
	CASE WHEN SUBSTRING(I.SITTRIBSAIDA,(CASE LEN(I.SITTRIBSAIDA) WHEN 3 THEN 2 WHEN 4 THEN 3 ELSE 1 END),2) IN ('10', '40', '60', '70', '90') THEN (CASE WHEN I.PERCICMSCR > 0 THEN SUM(I.BASEICMS) ELSE 0 END) ELSE SUM(I.BASEICMS) END AS BASEICMS,
	CASE WHEN SUBSTRING(I.SITTRIBSAIDA,(CASE LEN(I.SITTRIBSAIDA) WHEN 3 THEN 2 WHEN 4 THEN 3 ELSE 1 END),2) IN ('10', '40', '60', '70', '90') THEN (CASE WHEN I.PERCICMSCR > 0 THEN SUM(ROUND(I.BASEICMS * I.PERCICMSCR / 100,2)) ELSE 0 END) ELSE SUM(ROUND(I.BASEICMS * I.PERCICMSCR / 100,2)) END AS VALORICMS,
	'ENTRADAS' AS TIPO_OPERACAO,
	'ENTRADA DE NOTA' AS ORIGEM
	FROM
	NFENTRADAITEM I
	INNER JOIN NFENTRADA C ON (I.IDENF = C.IDENF)
	LEFT JOIN CDFORNECEDOR F ON C.CODFORN = F.CODFORN
WHERE
	C.DTENTRADA BETWEEN '" + EscapeSqlLiteral(this.ToString(DtInicial)) + "' AND '" + EscapeSqlLiteral(this.ToString(DtFinal)) + @"'  AND
	C.STATUS_NF != 'CA'
GROUP BY
	C.IDENF, C.CODNOTA, C.TOTNOTA, F.FANTASIA, F.CIDADE, F.ESTADO, C.CODNOTA,I.DESCRNF,I.CODPROD, I.CFOP_ENTRADA, I.SITTRIBSAIDA, I.PERCICMSCR";
        }

        /// <summary>
        /// No filter is applied, so every EMPRESA row is returned.
        /// </summary>
        public void GetEmpresa_SqlCommand(object sender, System.EventArgs e)
        {
            this.Empresa.SqlCommand = @"SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA, ESTADO FROM EMPRESA";
        }

        /// <summary>
        /// Assigns the query for the NFFATITEM source: one row per issued note, product, CFOP, tax
        /// situation and rate, filtered on DTEMISSAO.
        /// </summary>
        public void GetNFFATITEM_SqlCommand(object sender, System.EventArgs e)
        {
            EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP_e_Documentos.NFFATITEMDataSource dsource = this.NFFATITEM;
            // TIPOES 'E' and 'S' become readable labels, and any other value becomes
            // 'Indeterminado'. For CFOP '5929' and '6929', ALIQUOTA, BASEICMS and VALORICMS are
            // forced to 0 while TOTAL and VL_OPR are still summed. As in the entry query, ICMS is
            // rounded per item to 2 places before summing. The INNER JOIN to CDCLIENTES drops
            // notes whose client has no match, unlike the LEFT JOIN used for suppliers. Rows with
            // STATUS 'CA' or CODSTATUSNFE 8, 9 or 10 are excluded.
            dsource.SqlCommand = @"-- NFFATITEM
SELECT
	C.IDNFFAT,
	C.CODNOTA,
	C.TOTVLRNOTA,
	CASE C.TIPOES
		WHEN 'E' THEN 'Entrada'
		WHEN 'S' THEN 'Saída'
		ELSE 'Indeterminado'
	END AS TIPOES,
	F.FANTASIA,
	F.CIDADE,
	F.ESTADO,
	I.DESCRICAO,
	I.CODPROD, 
	I.CODCFOP,
	I.SITTRIB AS SITTRIB,
	CASE I.CODCFOP
		WHEN '5929' THEN 0
		WHEN '6929' THEN 0
		ELSE I.ALIQICMS
	END AS ALIQUOTA,
	SUM(I.VLRTOTAL) AS TOTAL,
	SUM(I.VL_OPR) AS VL_OPR,
	CASE I.CODCFOP
		WHEN '5929' THEN 0
		WHEN '6929' THEN 0
		ELSE SUM(I.BASEICMS)
	END AS BASEICMS,
	CASE I.CODCFOP
		WHEN '5929' THEN 0
		WHEN '6929' THEN 0
		ELSE SUM(ROUND(I.BASEICMS * I.ALIQICMS / 100,2))
	END AS VALORICMS,
	'Emissão de Nota' AS ORIGEM								
FROM
	NFFATITEM I
		INNER JOIN NFFAT C ON (I.IDNFFAT = C.IDNFFAT)			
		INNER JOIN CDCLIENTES F ON C.CODCLI = F.CODCLI
WHERE
	C.DTEMISSAO BETWEEN '" + EscapeSqlLiteral(this.ToString(DtInicial)) + "' AND '" + EscapeSqlLiteral(this.ToString(DtFinal)) + @"' AND
	C.STATUS != 'CA' AND C.CODSTATUSNFE NOT IN (8, 9, 10)
GROUP BY
	C.IDNFFAT, C.CODNOTA,C.TOTVLRNOTA, C.TIPOES, F.FANTASIA, F.CIDADE, F.ESTADO,
	I.DESCRICAO, I.CODPROD, I.CODCFOP, I.SITTRIB, I.ALIQICMS		";
        }
        #endregion SqlCommand's
        #region Class Resources
        /// <summary>
        /// Typed wrapper over the entry-item query; its properties read columns from the row the
        /// data source is currently positioned on.
        /// </summary>
        public class NFENTRADAITEMDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            /// <summary>
            /// The empty string is the command text, which GetNFENTRADAITEM_SqlCommand fills in;
            /// the last argument is 900 here, against 30 for the Empresa source.
            /// </summary>
            public NFENTRADAITEMDataSource() : 
                    base("DBBeldelinConnection", "NFENTRADAITEM", "NFENTRADAITEM", "", true, false, 900)
            {
            }
            public virtual int IDENF
            {
                get
                {
                    // ChangeType converts the raw column value of the current row to int; the same
                    // pattern repeats for every property below with its own column name and type.
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["IDENF"], typeof(int), true)));
                }
            }
            public virtual int CODNOTA
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CODNOTA"], typeof(int), true)));
                }
            }
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["FANTASIA"], typeof(string), true)));
                }
            }
            public virtual string DESCRNF
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["DESCRNF"], typeof(string), true)));
                }
            }
            public virtual int CODPROD
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CODPROD"], typeof(int), true)));
                }
            }
            /// <summary>
            /// CODCFOP is read as int here, while the NFFATITEM source reads its CODCFOP as string,
            /// so the two sources do not compare directly without conversion.
            /// </summary>
            public virtual int CODCFOP
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CODCFOP"], typeof(int), true)));
                }
            }
            public virtual decimal BASEICMS
            {
                get
                {
                    // Already zero when the tax situation is in the listed codes and the credit
                    // rate is not positive, per the CASE in the query.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["BASEICMS"], typeof(decimal), true)));
                }
            }
            public virtual decimal VALORICMS
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["VALORICMS"], typeof(decimal), true)));
                }
            }
            public virtual string TIPO_OPERACAO
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["TIPO_OPERACAO"], typeof(string), true)));
                }
            }
            public virtual string ORIGEM
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["ORIGEM"], typeof(string), true)));
                }
            }
            public virtual string CIDADE
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CIDADE"], typeof(string), true)));
                }
            }
            public virtual string ESTADO
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["ESTADO"], typeof(string), true)));
                }
            }
            public virtual decimal TOTNOTA
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["TOTNOTA"], typeof(decimal), true)));
                }
            }
            /// <summary>
            /// Kept as string so codes such as '00' or '060' retain their leading zeros, which the
            /// query's length-based SUBSTRING relies on.
            /// </summary>
            public virtual string SITTRIB
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["SITTRIB"], typeof(string), true)));
                }
            }
            /// <summary>
            /// Holds PERCICMSCR, the same rate used to compute VALORICMS in the query.
            /// </summary>
            public virtual decimal ALIQUOTA
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["ALIQUOTA"], typeof(decimal), true)));
                }
            }
            public virtual decimal VL_OPR
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["VL_OPR"], typeof(decimal), true)));
                }
            }
            public virtual decimal TOTAL
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["TOTAL"], typeof(decimal), true)));
                }
            }
        }
        
        /// <summary>
        /// Typed wrapper over the unfiltered company query.
        /// </summary>
        public class EmpresaDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            /// <summary>
            /// Same constructor pattern as the item sources, with the command text supplied by
            /// GetEmpresa_SqlCommand.
            /// </summary>
            public EmpresaDataSource() : 
                    base("DBBeldelinConnection", "Empresa", "Empresa", "", true, false, 30)
            {
            }
            public virtual string CODLOJA
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CODLOJA"], typeof(string), true)));
                }
            }
            public virtual string RAZAOSOCIAL
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["RAZAOSOCIAL"], typeof(string), true)));
                }
            }
            public virtual string CNPJ
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CNPJ"], typeof(string), true)));
                }
            }
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["FANTASIA"], typeof(string), true)));
                }
            }
            public virtual string ESTADO
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["ESTADO"], typeof(string), true)));
                }
            }
        }
        
        /// <summary>
        /// Typed wrapper over the issued-invoice query; its columns mirror NFENTRADAITEMDataSource
        /// except for IDNFFAT, TIPOES, DESCRICAO and TOTVLRNOTA.
        /// </summary>
        public class NFFATITEMDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            /// <summary>
            /// Command text comes from GetNFFATITEM_SqlCommand; the last argument matches the entry
            /// source's 900.
            /// </summary>
            public NFFATITEMDataSource() : 
                    base("DBBeldelinConnection", "NFFATITEM", "NFFATITEM", "", true, false, 900)
            {
            }
            public virtual int IDNFFAT
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["IDNFFAT"], typeof(int), true)));
                }
            }
            public virtual int CODNOTA
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CODNOTA"], typeof(int), true)));
                }
            }
            public virtual string TIPOES
            {
                get
                {
                    // Returns the label built by the query ('Entrada', 'Saída' or
                    // 'Indeterminado'), not the raw E/S flag.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["TIPOES"], typeof(string), true)));
                }
            }
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["FANTASIA"], typeof(string), true)));
                }
            }
            public virtual string DESCRICAO
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["DESCRICAO"], typeof(string), true)));
                }
            }
            public virtual int CODPROD
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CODPROD"], typeof(int), true)));
                }
            }
            public virtual string CODCFOP
            {
                get
                {
                    // Read as string, matching the query's comparisons against the literals '5929'
                    // and '6929'.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CODCFOP"], typeof(string), true)));
                }
            }
            public virtual decimal TOTAL
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["TOTAL"], typeof(decimal), true)));
                }
            }
            public virtual decimal BASEICMS
            {
                get
                {
                    // Zero for CFOP 5929 and 6929; otherwise the sum of item bases in the group.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["BASEICMS"], typeof(decimal), true)));
                }
            }
            public virtual decimal VALORICMS
            {
                get
                {
                    // Zero for CFOP 5929 and 6929; otherwise the sum of per-item ICMS values, each
                    // rounded to 2 places.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["VALORICMS"], typeof(decimal), true)));
                }
            }
            public virtual string ORIGEM
            {
                get
                {
                    // Always the constant 'Emissão de Nota' set in the query, which tells these
                    // rows apart from 'ENTRADA DE NOTA' rows.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["ORIGEM"], typeof(string), true)));
                }
            }
            public virtual decimal TOTVLRNOTA
            {
                get
                {
                    // Note-level total, repeated on every grouped item row of the same note
                    // because it is part of GROUP BY.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["TOTVLRNOTA"], typeof(decimal), true)));
                }
            }
            public virtual string CIDADE
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["CIDADE"], typeof(string), true)));
                }
            }
            public virtual string ESTADO
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["ESTADO"], typeof(string), true)));
                }
            }
            public virtual string SITTRIB
            {
                get
                {
                    // Passed through from I.SITTRIB unchanged, without the '0' to '00' mapping
                    // applied on the entry side.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["SITTRIB"], typeof(string), true)));
                }
            }
            public virtual decimal ALIQUOTA
            {
                get
                {
                    // ALIQICMS, or 0 for CFOP 5929 and 6929.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["ALIQUOTA"], typeof(decimal), true)));
                }
            }
            public virtual decimal VL_OPR
            {
                get
                {
                    // Summed VL_OPR for the group; unlike the ICMS columns it is never zeroed by
                    // CFOP.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(((Stimulsoft.Report.Dictionary.StiDataSource)(this))["VL_OPR"], typeof(decimal), true)));
                }
            }
        }
        #endregion Class Resources
        
    }
}
