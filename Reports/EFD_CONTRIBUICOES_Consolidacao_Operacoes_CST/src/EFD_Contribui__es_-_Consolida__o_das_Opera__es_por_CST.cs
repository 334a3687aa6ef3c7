/*
 * Exposes typed, read-only accessors over a Stimulsoft SQL data source, converting the raw
 * CST_INT, ORIGEM and DESC_CST column values to int or string for the report's expressions.
 */
using Stimulsoft.Base;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Reports
{
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CST : Stimulsoft.Report.StiReport
    {
        public partial class OperaçõesDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            /// <summary>
            /// Re-read on every access by column name, so the value follows whichever row the data
            /// source is positioned on.
            /// </summary>
            public virtual int CST_INT
            {
                get
                {
                    // The cast relies on ChangeType returning an Int32.
                    return (System.Int32)(Stimulsoft.Report.StiReport.ChangeType(this[@"CST_INT"], typeof(System.Int32), true));
                }
            }

            public virtual string ORIGEM
            {
                get
                {
                    // ORIGEM and DESC_CST convert the same way, to string.
                    return (System.String)(Stimulsoft.Report.StiReport.ChangeType(this[@"ORIGEM"], typeof(System.String), true));
                }
            }

            public virtual string DESC_CST
            {
                get
                {
                    return (System.String)(Stimulsoft.Report.StiReport.ChangeType(this[@"DESC_CST"], typeof(System.String), true));
                }
            }
        }
    }
}
