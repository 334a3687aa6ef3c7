/*
 * Builds the SQL for a report that totals operations by CFOP, tax situation code and ICMS rate. It
 * draws on three item sources for a date period (purchase-note entries, issued invoices, and
 * point-of-sale coupon items) plus a company header source. Each Get*_SqlCommand handler writes
 * the finished query into its data source's SqlCommand. DtInicial and DtFinal go through
 * EscapeSqlLiteral before being placed inside quoted SQL literals. Each nested StiSqlSource
 * subclass exposes one typed getter per column, reading the current row by the same name the query
 * gives as an alias.
 */
using System;
using System.Windows.Forms;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;

namespace Reports
{
    /// <summary>
    /// Summary description for EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota.
    /// </summary>
    public partial class EFD_ICMS___IPI___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        #region Methods
        /// <summary>
        /// Doubles every single quote so the value cannot close the surrounding SQL literal early.
        /// For example, a value of 2024'01 becomes 2024''01. A null result stays null, and C#
        /// string concatenation then inserts nothing between the quotes.
        /// </summary>
        private string EscapeSqlLiteral(object value)
        {
            string text = this.ToString(value);
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Assigns the entry-note query: one row per note, supplier, product, entry CFOP, tax
        /// situation and credited rate, restricted to entry dates in the period and to notes whose
        /// status is not 'CA'.
        /// </summary>
        public void GetNFENTRADAITEM_SqlCommand(object sender, System.EventArgs e)
        {
            NFENTRADAITEMDataSource dataSource = this.NFENTRADAITEM;
            // SITTRIBSAIDA '0' is shown as '00'. The SUBSTRING takes two characters starting at 2
            // for 3-character codes, at 3 for 4-character codes, else at 1. So '060' yields '60'
            // and '1040' yields '40'. For endings 10, 40, 60, 70 or 90, base and ICMS count only
            // when PERCICMSCR is above zero. VALORICMS sums values rounded per row, so base 100.00
            // at 18 gives 18.00. SITTRIBSAIDA and PERCICMSCR are in GROUP BY so the CASE can use
            // them unaggregated. The LEFT JOIN keeps notes without a supplier, with FANTASIA null.
            // BETWEEN includes both end dates.
            dataSource.SqlCommand = this.ToString(@"-- NFENTRADAITEM
SELECT	
	C.IDENF,
	C.CODNOTA,
	F.FANTASIA,
	I.DESCRNF,
	I.CODPROD, 
	I.CFOP_ENTRADA AS CODCFOP,
	CASE I.SITTRIBSAIDA WHEN '0' THEN '00' ELSE I.SITTRIBSAIDA END AS SITTRIB,
	I.PERCICMSCR AS ALIQUOTA,		
	SUM(I.VLRTOTAL) AS TOTAL,
	SUM(I.VL_OPR) AS VL_OPR,	
	CASE WHEN SUBSTRING(I.SITTRIBSAIDA,(CASE LEN(I.SITTRIBSAIDA) WHEN 3 THEN 2 WHEN 4 THEN 3 ELSE 1 END),2) IN ('10', '40', '60', '70', '90') THEN (CASE WHEN I.PERCICMSCR > 0 THEN SUM(I.BASEICMS) ELSE 0 END) ELSE SUM(I.BASEICMS) END AS BASEICMS,
	CASE WHEN SUBSTRING(I.SITTRIBSAIDA,(CASE LEN(I.SITTRIBSAIDA) WHEN 3 THEN 2 WHEN 4 THEN 3 ELSE 1 END),2) IN ('10', '40', '60', '70', '90') THEN (CASE WHEN I.PERCICMSCR > 0 THEN SUM(ROUND(I.BASEICMS * I.PERCICMSCR / 100,2)) ELSE 0 END) ELSE SUM(ROUND(I.BASEICMS * I.PERCICMSCR / 100,2)) END AS VALORICMS,
	'ENTRADAS' AS TIPO_OPERACAO,
	'ENTRADA DE NOTA' AS ORIGEM
	FROM
	NFENTRADAITEM I
	INNER JOIN NFENTRADA C ON (I.IDENF = C.IDENF)
	LEFT JOIN CDFORNECEDOR F ON C.CODFORN = F.CODFORN
WHERE
	C.DTENTRADA BETWEEN '") + this.EscapeSqlLiteral(DtInicial) + @"' AND '" + this.EscapeSqlLiteral(DtFinal) + @"'  AND
	C.STATUS_NF != 'CA'
GROUP BY
	C.IDENF, C.CODNOTA, F.FANTASIA, C.CODNOTA,I.DESCRNF,I.CODPROD, I.CFOP_ENTRADA, I.SITTRIBSAIDA, I.PERCICMSCR";
        }


        /// <summary>
        /// Assigns a fixed query with no filter, so every row of EMPRESA is returned regardless of
        /// the chosen period.
        /// </summary>
        public void GetEmpresa_SqlCommand(object sender, System.EventArgs e)
        {
            EmpresaDataSource dataSource = this.Empresa;
            dataSource.SqlCommand = @"SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA FROM EMPRESA";
        }

        /// <summary>
        /// Assigns the issued-invoice query: one row per invoice, client, product, CFOP, tax
        /// situation and rate, by emission date in the period. It skips invoices with STATUS 'CA'
        /// or CODSTATUSNFE 8, 9 or 10.
        /// </summary>
        public void GetNFFATITEM_SqlCommand(object sender, System.EventArgs e)
        {
            NFFATITEMDataSource dataSource = this.NFFATITEM;
            // CFOP 5929 and 6929 get zero rate, base and ICMS, while TOTAL and VL_OPR are still
            // summed. TIPOES 'E' and 'S' become Entrada and Saída, and any other code becomes
            // Indeterminado. The INNER JOIN to CDCLIENTES drops invoices whose client code has no
            // match. ALIQICMS is grouped so it can appear outside the aggregates.
            dataSource.SqlCommand = this.ToString(@"-- NFFATITEM
SELECT
	C.IDNFFAT,
	C.CODNOTA,
	CASE C.TIPOES
		WHEN 'E' THEN 'Entrada'
		WHEN 'S' THEN 'Saída'
		ELSE 'Indeterminado'
	END AS TIPOES,
	F.FANTASIA,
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
	C.DTEMISSAO BETWEEN '") + this.EscapeSqlLiteral(DtInicial) + @"' AND '" + this.EscapeSqlLiteral(DtFinal) + @"' AND
	C.STATUS != 'CA' AND C.CODSTATUSNFE NOT IN (8, 9, 10)
GROUP BY
	C.IDNFFAT, C.CODNOTA, C.TIPOES, F.FANTASIA,	I.DESCRICAO, I.CODPROD, I.CODCFOP, I.SITTRIB, I.ALIQICMS		";
        }


        /// <summary>
        /// Assigns the coupon query as two SELECTs joined by UNION ALL. Both have the same columns
        /// in the same order, which the union requires. Rows are grouped by product, description,
        /// tax situation, CFOP and rate only, so no document identifiers are returned.
        /// </summary>
        public void GetVDAPDVITEM_SqlCommand(object sender, System.EventArgs e)
        {
            VDAPDVITEMDataSource dataSource = this.VDAPDVITEM;
            // The model 2D part reaches sales through CDMAPARESUMO and CDECFS, matching ECF
            // number, serial, model, PDV and date, and filters on DTMAPA. The model 59 part reads
            // VDAPDV directly and filters on DTMOVTO. Both keep only CODMOVIMENTO 100, TIPO 1, and
            // header and item not cancelled. UNION ALL keeps the two parts' rows separate, so one
            // product can appear once per model. Base and ICMS are zero unless PERCICMS is above
            // zero. For example, 50.00 at 12 gives ICMS 6.00.
            dataSource.SqlCommand = this.ToString(@"-- VDAPDVITEM MODELO 2D
SELECT	
	I.CODPROD,
	I.DESCRICAO,			
	I.CODCFOP,
	I.CSTICMS AS SITTRIB,
	I.PERCICMS AS ALIQUOTA,
	SUM(TOTALITEMLIQ) AS TOTAL,	
	SUM(TOTALITEMLIQ) AS VL_OPR,
	CASE WHEN I.PERCICMS > 0 THEN SUM(I.TOTALITEMLIQ) ELSE 0 END AS BASEICMS,	
	CASE WHEN I.PERCICMS > 0 THEN SUM(ROUND(I.TOTALITEMLIQ * I.PERCICMS / 100,2)) ELSE 0 END AS VALORICMS,
	'SAÍDAS' AS TIPO_OPERACAO,
	'Cupom Fiscal' AS ORIGEM			
FROM
	CDMAPARESUMO MP	
	INNER JOIN CDECFS E ON (MP.NRECF = E.NUMECF)
	INNER JOIN VDAPDV V ON (V.NUMSERIEECF = E.NUMSERIE AND V.MODELOECF = E.MODELO AND V.CODPDV = MP.PDV AND V.DTMOVTO = MP.DTMAPA AND E.NUMECF = MP.NRECF)
	INNER JOIN VDAPDVITEM I ON (V.IDVDAPDV = I.IDVDAPDV)			
WHERE
	DTMAPA BETWEEN '") + this.EscapeSqlLiteral(DtInicial) + @"' AND '" + this.EscapeSqlLiteral(DtFinal) + this.ToString(@"' AND
	V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND V.MODELO_DOC = '2D' AND
	V.CANCELADO = 'N' AND I.CANCELADO = 'N'
GROUP BY 
	I.CODPROD, I.DESCRICAO, I.CSTICMS, I.CODCFOP, I.PERCICMS
UNION ALL
-- VDAPDVITEM MODELO 59
SELECT	
	I.CODPROD,
	I.DESCRICAO,			
	I.CODCFOP,
	I.CSTICMS AS SITTRIB,
	I.PERCICMS AS ALIQUOTA,
	SUM(TOTALITEMLIQ) AS TOTAL,	
	SUM(TOTALITEMLIQ) AS VL_OPR,
	CASE WHEN I.PERCICMS > 0 THEN SUM(I.TOTALITEMLIQ) ELSE 0 END AS BASEICMS,	
	CASE WHEN I.PERCICMS > 0 THEN SUM(ROUND(I.TOTALITEMLIQ * I.PERCICMS / 100,2)) ELSE 0 END AS VALORICMS,
	'SAÍDAS' AS TIPO_OPERACAO,
	'Cupom Fiscal' AS ORIGEM			
FROM
	VDAPDV V
	INNER JOIN VDAPDVITEM I ON (V.IDVDAPDV = I.IDVDAPDV)			
WHERE
	V.DTMOVTO BETWEEN '") + this.EscapeSqlLiteral(DtInicial) + @"' AND '" + this.EscapeSqlLiteral(DtFinal) + @"' AND
	V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND V.MODELO_DOC = '59' AND
	V.CANCELADO = 'N' AND I.CANCELADO = 'N'
GROUP BY 
	I.CODPROD, I.DESCRICAO, I.CSTICMS, I.CODCFOP, I.PERCICMS";
        }
        #endregion Methods

        /// <summary>
        /// Typed row view over the entry-note query. The constructor names the shared connection
        /// and leaves the SQL empty, so the query exists only after GetNFENTRADAITEM_SqlCommand has
        /// run. Its last argument, 900, is the command timeout in seconds.
        /// </summary>
        public class NFENTRADAITEMDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            public NFENTRADAITEMDataSource() : 
                    base("DBBeldelinConnection", "NFENTRADAITEM", "NFENTRADAITEM", "", false, false, 900)
            {
            }


            /// <summary>
            /// Each getter converts the current row's column through StiReport.ChangeType to the
            /// declared type. The indexer key has to match the alias produced by the query.
            /// </summary>
            public virtual int IDENF
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["IDENF"], typeof(int), true)));
                }
            }

            public virtual int CODNOTA
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CODNOTA"], typeof(int), true)));
                }
            }

            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }

            public virtual string DESCRNF
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["DESCRNF"], typeof(string), true)));
                }
            }

            public virtual int CODPROD
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CODPROD"], typeof(int), true)));
                }
            }

            /// <summary>
            /// Holds CFOP_ENTRADA under the CODCFOP alias and is converted to int here. The invoice
            /// and coupon sources expose the same name as a string.
            /// </summary>
            public virtual int CODCFOP
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CODCFOP"], typeof(int), true)));
                }
            }

            /// <summary>
            /// Already normalized by the query, so a raw '0' arrives here as '00'.
            /// </summary>
            public virtual string SITTRIB
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["SITTRIB"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Comes from PERCICMSCR, the credited rate on the entry item.
            /// </summary>
            public virtual decimal ALIQUOTA
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["ALIQUOTA"], typeof(decimal), true)));
                }
            }

            public virtual decimal TOTAL
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["TOTAL"], typeof(decimal), true)));
                }
            }

            public virtual decimal BASEICMS
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["BASEICMS"], typeof(decimal), true)));
                }
            }

            public virtual decimal VALORICMS
            {
                get
                {
                    // Zero for the listed situation endings when the rate is not above zero.
                    // Otherwise it is the sum of base times rate over 100, rounded per row.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["VALORICMS"], typeof(decimal), true)));
                }
            }

            /// <summary>
            /// Always the constant ENTRADAS produced by the query.
            /// </summary>
            public virtual string TIPO_OPERACAO
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["TIPO_OPERACAO"], typeof(string), true)));
                }
            }

            public virtual string ORIGEM
            {
                get
                {
                    // Always the constant ENTRADA DE NOTA, which tells these rows apart from the
                    // invoice and coupon sources.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["ORIGEM"], typeof(string), true)));
                }
            }

            public virtual decimal VL_OPR
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["VL_OPR"], typeof(decimal), true)));
                }
            }
        }


        /// <summary>
        /// Company header source with a 30-second timeout. Its SQL is set only by
        /// GetEmpresa_SqlCommand.
        /// </summary>
        public class EmpresaDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            public EmpresaDataSource() : 
                    base("DBBeldelinConnection", "Empresa", "Empresa", "", false, false, 30)
            {
            }


            /// <summary>
            /// Read as a string even if the database column is numeric, because ChangeType converts
            /// it.
            /// </summary>
            public virtual string CODLOJA
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["CODLOJA"], typeof(string), true)));
                }
            }

            public virtual string RAZAOSOCIAL
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["RAZAOSOCIAL"], typeof(string), true)));
                }
            }

            public virtual string CNPJ
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["CNPJ"], typeof(string), true)));
                }
            }

            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }
        }


        /// <summary>
        /// Typed row view over the issued-invoice query, with a 900-second timeout. It has TIPOES
        /// in place of TIPO_OPERACAO, so the direction comes per row from the invoice.
        /// </summary>
        public class NFFATITEMDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            public NFFATITEMDataSource() : 
                    base("DBBeldelinConnection", "NFFATITEM", "NFFATITEM", "", false, false, 900)
            {
            }


            public virtual int IDNFFAT
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["IDNFFAT"], typeof(int), true)));
                }
            }

            public virtual int CODNOTA
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CODNOTA"], typeof(int), true)));
                }
            }

            public virtual string TIPOES
            {
                get
                {
                    // Holds Entrada, Saída or Indeterminado, already translated by the query's
                    // CASE.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["TIPOES"], typeof(string), true)));
                }
            }

            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }

            public virtual string DESCRICAO
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["DESCRICAO"], typeof(string), true)));
                }
            }

            public virtual int CODPROD
            {
                get
                {
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CODPROD"], typeof(int), true)));
                }
            }

            public virtual string CODCFOP
            {
                get
                {
                    // A string in this source, so the query's comparisons with '5929' and '6929'
                    // are text matches.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["CODCFOP"], typeof(string), true)));
                }
            }

            public virtual string SITTRIB
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["SITTRIB"], typeof(string), true)));
                }
            }

            public virtual decimal ALIQUOTA
            {
                get
                {
                    // Zero for CFOP 5929 and 6929, otherwise ALIQICMS.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["ALIQUOTA"], typeof(decimal), true)));
                }
            }

            public virtual decimal TOTAL
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["TOTAL"], typeof(decimal), true)));
                }
            }

            public virtual decimal BASEICMS
            {
                get
                {
                    // Also zero for those two CFOPs, even when the item carries a base.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["BASEICMS"], typeof(decimal), true)));
                }
            }

            public virtual decimal VALORICMS
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["VALORICMS"], typeof(decimal), true)));
                }
            }

            public virtual string ORIGEM
            {
                get
                {
                    // Always the constant Emissão de Nota.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["ORIGEM"], typeof(string), true)));
                }
            }

            public virtual decimal VL_OPR
            {
                get
                {
                    // Summed from VL_OPR independently of TOTAL and not zeroed for any CFOP.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["VL_OPR"], typeof(decimal), true)));
                }
            }
        }


        /// <summary>
        /// Typed row view over the coupon query, with a 900-second timeout. Rows are product-level
        /// totals, so there are no note or client columns.
        /// </summary>
        public class VDAPDVITEMDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            public VDAPDVITEMDataSource() : 
                    base("DBBeldelinConnection", "VDAPDVITEM", "VDAPDVITEM", "", false, false, 900)
            {
            }


            public virtual int CODPROD
            {
                get
                {
                    // The same product can arrive in two rows, one from the 2D part and one from
                    // the model 59 part.
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CODPROD"], typeof(int), true)));
                }
            }

            public virtual string DESCRICAO
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["DESCRICAO"], typeof(string), true)));
                }
            }

            public virtual string CODCFOP
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["CODCFOP"], typeof(string), true)));
                }
            }

            public virtual string SITTRIB
            {
                get
                {
                    // Taken from CSTICMS without the '0' to '00' mapping used for entry notes.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["SITTRIB"], typeof(string), true)));
                }
            }

            public virtual decimal ALIQUOTA
            {
                get
                {
                    // PERCICMS is used both as the displayed rate and as the test that decides
                    // whether base and ICMS are counted.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["ALIQUOTA"], typeof(decimal), true)));
                }
            }

            public virtual decimal TOTAL
            {
                get
                {
                    // Sum of TOTALITEMLIQ, the net item total.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["TOTAL"], typeof(decimal), true)));
                }
            }

            public virtual decimal BASEICMS
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["BASEICMS"], typeof(decimal), true)));
                }
            }

            public virtual decimal VALORICMS
            {
                get
                {
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["VALORICMS"], typeof(decimal), true)));
                }
            }

            public virtual string TIPO_OPERACAO
            {
                get
                {
                    // Always SAÍDAS, since both union parts select only movement 100 of type 1.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["TIPO_OPERACAO"], typeof(string), true)));
                }
            }

            public virtual string ORIGEM
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["ORIGEM"], typeof(string), true)));
                }
            }

            public virtual decimal VL_OPR
            {
                get
                {
                    // Identical to TOTAL in this source, because both come from the same sum of
                    // TOTALITEMLIQ.
                    return ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["VL_OPR"], typeof(decimal), true)));
                }
            }
        }
    }
}
