/*
 * Supplies a Stimulsoft report with the SQL text for its DBBeldelin data source, and with a typed
 * row class that reads each returned column as a string. GetDBBeldelin_SqlCommand assigns a fixed
 * query that builds two rows from literal values with UNION ALL and no FROM clause, so no table is
 * read. The DBBeldelinDataSource properties look up each column by its alias through the source's
 * indexer and pass it to ChangeType with typeof(string). The aliases in the query and the names
 * used in the properties must therefore stay identical. Numbers and dates travel as formatted
 * text, not as numeric or date types.
 */
namespace Reports
{
    using System;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Stimulsoft.Controls;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas : Stimulsoft.Report.StiReport
    {
        
        #region StiReport Designer generated code - do not modify
		#region DataSources

		#endregion DataSources

		#region Variables

		#endregion Variables

		#region Resources

		#endregion Resources

		#region Constructor
        #endregion Constructor

        #region StiReport Designer generated code
		#region Methods
        #endregion Methods

        #region IStiReportDesigner
        #endregion IStiReportDesigner

        #region IStiReportDesignerCLR11
        #endregion IStiReportDesignerCLR11
		#endregion StiReport Designer generated code
        #endregion StiReport Designer generated code
    
        #region Parser Events
        #endregion Parser Events
        
        #region Methods

        #region General Methods
        #endregion General Methods

        #region Event Methods
        #endregion Event Methods
        #endregion

        #region Event Handlers

        #region GetDBBeldelin_SqlCommand
        /// <summary>
        /// Overwrites DBBeldelin.SqlCommand with a constant string, so any command text the source
        /// held before is replaced, and repeated calls set the same text each time.
        /// </summary>
        public void GetDBBeldelin_SqlCommand(object sender, EventArgs e)
        {
            
           // Both SELECT branches must list the same number of columns in the same order, because
           // UNION ALL matches columns by position and takes the column names from the first
           // branch. UNION ALL also keeps every row, even when rows repeat values. The two rows
           // share every value except CST, CFOP, ALIQUOTA, VL_OPR, BASEICMS and VLRICMS; for
           // example, the first has CST '000' and CFOP '1102', and the second has '010' and
           // '2102'. Lines starting with -- after the second branch are SQL comments, so the
           // command returns exactly two rows.
           DBBeldelin.SqlCommand = @"SELECT
	'1' AS 'ID',
	'18/10/2014' AS 'DTENTRADA',
	'15/10/2014' AS 'DTEMISSAO',
	'1222' AS 'NRDOC',	
	'55' AS 'MODELO',	
	'1' AS 'SERIE',
	'-' AS 'SUBSERIE',
	'00' AS 'SITUACAO',
	'11.111.111/0001-11' AS 'CNPJ_CPF',
	'1234567890' AS 'IE',
	'sp' AS 'UF',
	'sorocaba' AS 'MUNICIPIO',
	'razão social do fornecedor' AS 'RAZAO',
	'000' AS 'CST',
	'1102' AS 'CFOP',
	'7,00' AS 'ALIQUOTA',
	'1,56' AS 'VL_OPR',
	'1,50' AS 'BASEICMS',
	'0,78' AS 'VLRICMS',
	'0,00' AS 'BASEST',
	'0,00' AS 'VLRST',
	'0,00' AS 'VLRIPI',
	'0,00' AS 'VLRREDBASEICMS',
	'razão social da empresa geradora' AS 'RAZAO_EMPRESA',
	'fantasia da empresa geradora' AS 'FANTASIA_EMPRESA',
	'22.222.222/0001-22' AS 'CNPJ_EMPRESA',
	'01/01/2015' AS 'DTINICIAL',
	'13/08/2029' AS 'DTFINAL'
union all
SELECT
	'1' AS 'ID',
	'18/10/2014' AS 'DTENTRADA',
	'15/10/2014' AS 'DTEMISSAO',
	'1222' AS 'NRDOC',	
	'55' AS 'MODELO',	
	'1' AS 'SERIE',
	'-' AS 'SUBSERIE',
	'00' AS 'SITUACAO',
	'11.111.111/0001-11' AS 'CNPJ_CPF',
	'1234567890' AS 'IE',
	'sp' AS 'UF',
	'sorocaba' AS 'MUNICIPIO',
	'razão social do fornecedor' AS 'RAZAO',
	'010' AS 'CST',
	'2102' AS 'CFOP',
	'18,00' AS 'ALIQUOTA',
	'2,89' AS 'VL_OPR',
	'3,14' AS 'BASEICMS',
	'1,89' AS 'VLRICMS',
	'0,00' AS 'BASEST',
	'0,00' AS 'VLRST',
	'0,00' AS 'VLRIPI',
	'0,00' AS 'VLRREDBASEICMS',
	'razão social da empresa geradora' AS 'RAZAO_EMPRESA',
	'fantasia da empresa geradora' AS 'FANTASIA_EMPRESA',
	'22.222.222/0001-22' AS 'CNPJ_EMPRESA',
	'01/01/2015' AS 'DTINICIAL',
	'13/08/2029' AS 'DTFINAL'
	
--SELECT
	--'1' AS 'ID',
	--'2' AS 'DTENTRADA',
	--'3' AS 'DTEMISSAO',
	--'4' AS 'NRDOC',	
	--'5' AS 'MODELO',	
	--'6' AS 'SERIE',
	--'7' AS 'SUBSERIE',
	--'8' AS 'SITUACAO',
	--'9' AS 'CNPJ_CPF',
	--'10' AS 'IE',
	--'11' AS 'UF',
	--'12' AS 'MUNICIPIO',
	--'13' AS 'RAZAO',
	--'14' AS 'CST',
	--'15' AS 'CFOP',
	--'16' AS 'ALIQUOTA',
	--'17' AS 'VL_OPR',
	--'18' AS 'BASEICMS',
	--'19' AS 'VLRICMS',
	--'20' AS 'BASEST',
	--'21' AS 'VLRST',
	--'22' AS 'VLRIPI',
	--'23' AS 'VLRREDBASEICMS',
	--'' AS 'RAZAO_EMPRESA',
	--'' AS 'FANTASIA_EMPRESA',
	--'' AS 'CNPJ_EMPRESA',
	--'' AS 'DTINICIAL',
	--'' AS 'DTFINAL'";
        }
        #endregion GetDBBeldelin_SqlCommand


        #endregion Event Handlers
        
		#region StiReport Designer generated code - do not modify
		#region Report InitializeComponent
		#endregion Report InitializeComponent

		#region Report Copy Method
		#endregion Report Copy Method

		#region DataSource Classes
        
        #region DBBeldelin
		/// <summary>
		/// Typed row view over the DBBeldelin query. It has one read-only string property per
		/// column in GetDBBeldelin_SqlCommand.
		/// </summary>
		public class DBBeldelinDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
		{
			/// <summary>
			/// The command text starts empty here; GetDBBeldelin_SqlCommand supplies it.
			/// </summary>
			public DBBeldelinDataSource() : 
					base("DBBeldelinConnection", "DBBeldelin", "DBBeldelin", "", false, false, 300)
			{
			}
            /// <summary>
            /// Both query rows carry '1' here, so this column does not tell the two rows apart.
            /// </summary>
            public virtual string ID
            {
                get
                {
                    // The indexer key must match the query alias exactly, including case where the
                    // provider is case-sensitive. Renaming an alias in GetDBBeldelin_SqlCommand
                    // without changing the matching key here breaks the lookup. The same holds for
                    // every property below.
                    return (string)ChangeType(this["ID"], typeof(string), true);
                }
            }
            /// <summary>
            /// Dates arrive as day-first text such as '18/10/2014'. Compared as strings,
            /// '01/01/2015' sorts before '18/10/2014' even though it is later, so ordering by date
            /// needs the text parsed first.
            /// </summary>
            public virtual string DTENTRADA
            {
                get
                {
                    return (string)ChangeType(this["DTENTRADA"], typeof(string), true);
                }
            }
            public virtual string DTEMISSAO
            {
                get
                {
                    return (string)ChangeType(this["DTEMISSAO"], typeof(string), true);
                }
            }
            public virtual string NRDOC
            {
                get
                {
                    return (string)ChangeType(this["NRDOC"], typeof(string), true);
                }
            }
            public virtual string MODELO
            {
                get
                {
                    return (string)ChangeType(this["MODELO"], typeof(string), true);
                }
            }
            public virtual string SERIE
            {
                get
                {
                    return (string)ChangeType(this["SERIE"], typeof(string), true);
                }
            }
            /// <summary>
            /// The query sends '-' for this column rather than an empty string or NULL, so a check
            /// for an empty value does not match it.
            /// </summary>
            public virtual string SUBSERIE
            {
                get
                {
                    return (string)ChangeType(this["SUBSERIE"], typeof(string), true);
                }
            }
            public virtual string SITUACAO
            {
                get
                {
                    return (string)ChangeType(this["SITUACAO"], typeof(string), true);
                }
            }
            /// <summary>
            /// Returned with its punctuation, e.g. '11.111.111/0001-11', so comparing it with a
            /// digits-only number requires removing the dots, slash and dash first.
            /// </summary>
            public virtual string CNPJ_CPF
            {
                get
                {
                    return (string)ChangeType(this["CNPJ_CPF"], typeof(string), true);
                }
            }
            public virtual string IE
            {
                get
                {
                    return (string)ChangeType(this["IE"], typeof(string), true);
                }
            }
            /// <summary>
            /// The query sends lower-case text here ('sp') and in MUNICIPIO ('sorocaba'), so
            /// case-sensitive comparisons must allow for that.
            /// </summary>
            public virtual string UF
            {
                get
                {
                    return (string)ChangeType(this["UF"], typeof(string), true);
                }
            }
            public virtual string MUNICIPIO
            {
                get
                {
                    return (string)ChangeType(this["MUNICIPIO"], typeof(string), true);
                }
            }
            public virtual string RAZAO
            {
                get
                {
                    return (string)ChangeType(this["RAZAO"], typeof(string), true);
                }
            }
            public virtual string CST
            {
                get
                {
                    return (string)ChangeType(this["CST"], typeof(string), true);
                }
            }
            public virtual string CFOP
            {
                get
                {
                    return (string)ChangeType(this["CFOP"], typeof(string), true);
                }
            }
            /// <summary>
            /// Decimal values use a comma as separator, e.g. '7,00' and '18,00'. Parsing them with
            /// a culture whose decimal separator is a period does not yield 7 and 18.
            /// </summary>
            public virtual string ALIQUOTA
            {
                get
                {
                    return (string)ChangeType(this["ALIQUOTA"], typeof(string), true);
                }
            }
            /// <summary>
            /// Amounts are text, so a total needs parsing first; for example, '1,56' and '2,89'
            /// parsed with a comma-decimal culture add up to 4,45, whereas string concatenation
            /// would give '1,562,89'.
            /// </summary>
            public virtual string VL_OPR
            {
                get
                {
                    return (string)ChangeType(this["VL_OPR"], typeof(string), true);
                }
            }
            public virtual string BASEICMS
            {
                get
                {
                    return (string)ChangeType(this["BASEICMS"], typeof(string), true);
                }
            }
            /// <summary>
            /// Paired with BASEICMS and ALIQUOTA in the same row ('1,50', '7,00', '0,78' in the
            /// first row and '3,14', '18,00', '1,89' in the second). Nothing in this class
            /// recomputes or checks one from the others; it only returns the stored text.
            /// </summary>
            public virtual string VLRICMS
            {
                get
                {
                    return (string)ChangeType(this["VLRICMS"], typeof(string), true);
                }
            }
            public virtual string BASEST
            {
                get
                {
                    return (string)ChangeType(this["BASEST"], typeof(string), true);
                }
            }
            public virtual string VLRST
            {
                get
                {
                    return (string)ChangeType(this["VLRST"], typeof(string), true);
                }
            }
            public virtual string VLRIPI
            {
                get
                {
                    return (string)ChangeType(this["VLRIPI"], typeof(string), true);
                }
            }
            public virtual string VLRREDBASEICMS
            {
                get
                {
                    return (string)ChangeType(this["VLRREDBASEICMS"], typeof(string), true);
                }
            }
            /// <summary>
            /// This column and the ones after it through DTFINAL hold the same values in both rows,
            /// so a header or footer can read them from either row.
            /// </summary>
            public virtual string RAZAO_EMPRESA
            {
                get
                {
                    return (string)ChangeType(this["RAZAO_EMPRESA"], typeof(string), true);
                }
            }
            public virtual string FANTASIA_EMPRESA
            {
                get
                {
                    return (string)ChangeType(this["FANTASIA_EMPRESA"], typeof(string), true);
                }
            }
            public virtual string CNPJ_EMPRESA
            {
                get
                {
                    return (string)ChangeType(this["CNPJ_EMPRESA"], typeof(string), true);
                }
            }
            /// <summary>
            /// Both rows give '01/01/2015' here and '13/08/2029' in DTFINAL. Like the other dates,
            /// these are day-first strings, so range checks need them parsed first.
            /// </summary>
            public virtual string DTINICIAL
            {
                get
                {
                    return (string)ChangeType(this["DTINICIAL"], typeof(string), true);
                }
            }
            /// <summary>
            /// Like every property in this class, it has only a getter, so row values can be read
            /// through it but not assigned.
            /// </summary>
            public virtual string DTFINAL
            {
                get
                {
                    return (string)ChangeType(this["DTFINAL"], typeof(string), true);
                }
            }
		}
		#endregion DBBeldelin

		#endregion DataSource Classes
        #endregion StiReport Designer generated code
    }
}
