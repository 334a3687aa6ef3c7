/*
 * Declares, inside the report class, two typed SQL data sources that read from the same named
 * database connection, one for company rows and one for per-product operation rows. Each property
 * reads a column of the current row by name through the source's indexer and converts it with
 * StiReport.ChangeType to the declared type, so report expressions get typed values. The sources
 * keep no state of their own beyond what the base class holds while the report engine moves
 * through rows.
 */
#region Imports

using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Stimulsoft.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Design;
using Stimulsoft.Base.Json.Linq;
using Stimulsoft.Report.Zpl;

#endregion

namespace Reports
{
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Each property reads from whichever row the engine has positioned this source on, so its
        /// values change as the report advances.
        /// </summary>
        public class EmpresaDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            /// <summary>
            /// Passes the connection name, source name and alias to the base, with connect-on-start
            /// enabled, reconnect-on-each-row disabled and a 30-second command timeout.
            /// </summary>
            public EmpresaDataSource()
                : base("DBBeldelinConnection", "Empresa", "Empresa", "", true, false, 30)
            {
            }

            #region StiDataSource
            /// <summary>
            /// The indexer key must match the result column name exactly, and the true argument
            /// turns on ChangeType's null conversion before the cast to string.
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
            #endregion
        }
        public class OperacoesDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            /// <summary>
            /// Unlike the company source, connect-on-start is disabled here and the command timeout
            /// is 600 seconds, twenty times the company source's 30.
            /// </summary>
            public OperacoesDataSource()
                : base("DBBeldelinConnection", "Operacoes", "Operacoes", "", false, false, 600)
            {
            }

            #region StiDataSource
            public virtual string TIPO_OPERACAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["TIPO_OPERACAO"], typeof(string), true)));
                }
            }
            public virtual string ORIGEM
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["ORIGEM"], typeof(string), true)));
                }
            }
            /// <summary>
            /// Converted to int, so a null here depends on ChangeType's null conversion, because
            /// unboxing a null into int would throw.
            /// </summary>
            public virtual int CODPROD
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CODPROD"], typeof(int), true)));
                }
            }
            public virtual string CODBARRA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CODBARRA"], typeof(string), true)));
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
            /// Rates and amounts use decimal, which keeps values such as 0.1 exact, where double
            /// would add rounding to totals summed across many rows.
            /// </summary>
            public virtual decimal ALIQUOTA
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["ALIQUOTA"], typeof(decimal), true)));
                }
            }
            public virtual decimal BASEICMS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASEICMS"], typeof(decimal), true)));
                }
            }
            public virtual decimal VALORICMS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VALORICMS"], typeof(decimal), true)));
                }
            }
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
            /// Read like the other decimal columns, its value comes directly from the query row and
            /// is not computed here from the base and tax properties.
            /// </summary>
            public virtual decimal TOTAL_ITEM
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["TOTAL_ITEM"], typeof(decimal), true)));
                }
            }
            #endregion
        }
    }
}
