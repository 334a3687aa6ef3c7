/*
 * Supplies the rows behind the outgoing-documents report. A handler writes a fixed SQL text into
 * the DBBeldelin source's SqlCommand, and a nested StiSqlSource subclass exposes each result
 * column as a typed property. The query reads no table: it builds two rows from constant literals
 * joined with UNION ALL. The properties read those columns by name from the current row and
 * convert 24 of them to string and 7 to decimal. The handler's text has to be in place before the
 * source runs, because the properties only ever see what that query returns.
 */
namespace Reports
{
    using System;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Stimulsoft.Controls;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Print;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Chart;
    
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas : Stimulsoft.Report.StiReport
    {
        #region StiReport Designer generated code - do not modify
        /// <summary>
        /// Has the (sender, EventArgs) event-handler shape, so it does its work whenever the event
        /// it is attached to is raised. Each call overwrites DBBeldelin.SqlCommand with the same
        /// text, so calling it more than once gives the same query.
        /// </summary>
        public void GetDBBeldelin_SqlCommand(object sender, System.EventArgs e)
        {
            // UNION ALL keeps both rows even when they are equal. Here the two rows differ only in
            // CST ('18' versus '88') and ALIQUOTA ('20' versus '29'), so the report always
            // receives exactly two rows. The aliases are the keys the typed properties below index
            // by, so renaming one here without renaming its property key makes that property read
            // a column the result does not have. No row has a value '24'; the numbering of the
            // literals skips from VLRICMS '23' to BASEST '25'.
            this.DBBeldelin.SqlCommand = this.ToString(@"SELECT
	'1' AS 'ID',
	'2' AS 'DTSAIDA',
	'3' AS 'DTEMISSAO',
	'4' AS 'NRDOC',	
	'5' AS 'INICIAL',	
	'6' AS 'FINAL',
	'7' AS 'MODELO',
	'8' AS 'NRCAIXA',
	'9' AS 'ECF',
	'10' AS 'SERIE',
	'11' AS 'SUBSERIE',
	'12' AS 'SITUACAO',
	'13' AS 'CNPJ_CPF',
	'14' AS 'IE',
	'15' AS 'UF',
	'16' AS 'MUNICIPIO',
	'17' AS 'RAZAO',
	'18' AS 'CST',
	'19' AS 'CFOP',
	'20' AS 'ALIQUOTA',
	'21' AS 'VL_OPR',
	'22' AS 'BASEICMS',
	'23' AS 'VLRICMS',
	'25' AS 'BASEST',
	'26' AS 'VLRST',
	'27' AS 'VLRIPI',
	'' AS 'RAZAO_EMPRESA',
	'' AS 'FANTASIA_EMPRESA',
	'' AS 'CNPJ_EMPRESA',
	'' AS 'DTINICIAL',
	'' AS 'DTFINAL'

UNION ALL

SELECT
	'1' AS 'ID',
	'2' AS 'DTSAIDA',
	'3' AS 'DTEMISSAO',
	'4' AS 'NRDOC',	
	'5' AS 'INICIAL',	
	'6' AS 'FINAL',
	'7' AS 'MODELO',
	'8' AS 'NRCAIXA',
	'9' AS 'ECF',
	'10' AS 'SERIE',
	'11' AS 'SUBSERIE',
	'12' AS 'SITUACAO',
	'13' AS 'CNPJ_CPF',
	'14' AS 'IE',
	'15' AS 'UF',
	'16' AS 'MUNICIPIO',
	'17' AS 'RAZAO',
	'88' AS 'CST',
	'19' AS 'CFOP',
	'29' AS 'ALIQUOTA',
	'21' AS 'VL_OPR',
	'22' AS 'BASEICMS',
	'23' AS 'VLRICMS',
	'25' AS 'BASEST',
	'26' AS 'VLRST',
	'27' AS 'VLRIPI',
	'' AS 'RAZAO_EMPRESA',
	'' AS 'FANTASIA_EMPRESA',
	'' AS 'CNPJ_EMPRESA',
	'' AS 'DTINICIAL',
	'' AS 'DTFINAL'");
        }
        
        /// <summary>
        /// This is the typed view of the DBBeldelin query result. Each property reads one column
        /// from the current row by name and converts it, so property names, column keys and SQL
        /// aliases are kept equal.
        /// </summary>
        public class DBBeldelinDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {

            /// <summary>
            /// The first argument is the connection name. It must match a connection registered in
            /// the report dictionary under "DBBeldelinConnection" for the query to run.
            /// </summary>
            public DBBeldelinDataSource() : 
                    base("DBBeldelinConnection", "DBBeldelin", "DBBeldelin", "", false, false, 600)
            {
            }
            
            /// <summary>
            /// The ID, date, number and code columns are all kept as strings, so the report gets
            /// them as text with no parsing. For example, DTSAIDA comes through as the literal '2',
            /// not as a date.
            /// </summary>
            public virtual string ID
            {
                get
                {
                    // The indexer reads the column from whichever row the data source is currently
                    // positioned on. The same property therefore gives '1' on both rows, because
                    // ID is equal in both SELECT branches.
                    return ((string)(StiReport.ChangeType(this["ID"], typeof(string), true)));
                }
            }
            
            public virtual string DTSAIDA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["DTSAIDA"], typeof(string), true)));
                }
            }
            
            public virtual string DTEMISSAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["DTEMISSAO"], typeof(string), true)));
                }
            }
            
            public virtual string NRDOC
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["NRDOC"], typeof(string), true)));
                }
            }
            
            public virtual string INICIAL
            {
                get
                {
                    // INICIAL and FINAL are separate string columns. Any range between them is
                    // left to the report's layout, not computed here.
                    return ((string)(StiReport.ChangeType(this["INICIAL"], typeof(string), true)));
                }
            }
            
            public virtual string FINAL
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["FINAL"], typeof(string), true)));
                }
            }
            
            public virtual string MODELO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["MODELO"], typeof(string), true)));
                }
            }
            
            public virtual string NRCAIXA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["NRCAIXA"], typeof(string), true)));
                }
            }
            
            public virtual string ECF
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["ECF"], typeof(string), true)));
                }
            }
            
            public virtual string SERIE
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["SERIE"], typeof(string), true)));
                }
            }
            
            public virtual string SUBSERIE
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["SUBSERIE"], typeof(string), true)));
                }
            }
            
            public virtual string SITUACAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["SITUACAO"], typeof(string), true)));
                }
            }
            
            public virtual string CNPJ_CPF
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CNPJ_CPF"], typeof(string), true)));
                }
            }
            
            public virtual string IE
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["IE"], typeof(string), true)));
                }
            }
            
            public virtual string UF
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["UF"], typeof(string), true)));
                }
            }
            
            public virtual string MUNICIPIO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["MUNICIPIO"], typeof(string), true)));
                }
            }
            
            public virtual string RAZAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["RAZAO"], typeof(string), true)));
                }
            }
            
            public virtual string CST
            {
                get
                {
                    // CST is the column that tells the two rows apart: the first row reads "18"
                    // and the second "88".
                    return ((string)(StiReport.ChangeType(this["CST"], typeof(string), true)));
                }
            }
            
            public virtual string CFOP
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CFOP"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// ALIQUOTA is the first of the seven decimal properties (ALIQUOTA, VL_OPR, BASEICMS,
            /// VLRICMS, BASEST, VLRST and VLRIPI). The SQL emits them as quoted text, so the
            /// conversion has to turn each value into a number here.
            /// </summary>
            public virtual decimal ALIQUOTA
            {
                get
                {
                    // Worked example: the second row's ALIQUOTA literal '29' goes through
                    // ChangeType to decimal and comes out as 29. The first row's '20' gives 20, so
                    // the two rows differ in this property as well as in CST.
                    return ((decimal)(StiReport.ChangeType(this["ALIQUOTA"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal VL_OPR
            {
                get
                {
                    // VL_OPR is '21' in both rows, so it reads 21 on each, and a sum over the two
                    // rows would be 42.
                    return ((decimal)(StiReport.ChangeType(this["VL_OPR"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal BASEICMS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASEICMS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal VLRICMS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VLRICMS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal BASEST
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASEST"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal VLRST
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VLRST"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal VLRIPI
            {
                get
                {
                    // VLRIPI is the last numeric column. Every column after it is back to string.
                    return ((decimal)(StiReport.ChangeType(this["VLRIPI"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// RAZAO_EMPRESA and the four columns that follow come from empty literals in both
            /// rows. Because they are typed as string, no empty value ever reaches a decimal
            /// conversion.
            /// </summary>
            public virtual string RAZAO_EMPRESA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["RAZAO_EMPRESA"], typeof(string), true)));
                }
            }
            
            public virtual string FANTASIA_EMPRESA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["FANTASIA_EMPRESA"], typeof(string), true)));
                }
            }
            
            public virtual string CNPJ_EMPRESA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CNPJ_EMPRESA"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// DTINICIAL and DTFINAL are strings like the other date columns, and both are empty in
            /// each row the query returns.
            /// </summary>
            public virtual string DTINICIAL
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["DTINICIAL"], typeof(string), true)));
                }
            }
            
            public virtual string DTFINAL
            {
                get
                {
                    // The last property reads the last alias in the SELECT list. Each of the 31
                    // aliases has exactly one property with the same key.
                    return ((string)(StiReport.ChangeType(this["DTFINAL"], typeof(string), true)));
                }
            }
        }
        #endregion StiReport Designer generated code - do not modify
    }
}
