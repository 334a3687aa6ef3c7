#pragma warning disable 1591
namespace Reports {
    /// <summary>
    /// Summary description for EFD_Contribuições___Consolidação_das_Operações_por_Tipo_de_Crédito.
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Tipo_de_Crédito : Stimulsoft.Report.StiReport {
        public partial class OperacoesDataSource : Stimulsoft.Report.Dictionary.StiSqlSource {
            /// <summary>
            /// Casting the object that ChangeType returns to int is an unboxing, so it succeeds
            /// only if that object is a boxed int; otherwise it throws InvalidCastException.
            /// </summary>
            public virtual int CFOP => ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CFOP"], typeof(int), true)));
            public virtual decimal PERCPIS => ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["PERCPIS"], typeof(decimal), true)));
            public virtual decimal BASEPIS => ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["BASEPIS"], typeof(decimal), true)));
            public virtual decimal VALORPIS => ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["VALORPIS"], typeof(decimal), true)));
            public virtual decimal PERCCOFINS => ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["PERCCOFINS"], typeof(decimal), true)));
            public virtual decimal BASECOFINS => ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["BASECOFINS"], typeof(decimal), true)));
            public virtual decimal VALORCOFINS => ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["VALORCOFINS"], typeof(decimal), true)));
            public virtual decimal TOTAL_ITEM => ((decimal)(Stimulsoft.Report.StiReport.ChangeType(this["TOTAL_ITEM"], typeof(decimal), true)));
            /// <summary>
            /// Casting to string is a reference cast, so a null result comes back as null rather
            /// than throwing.
            /// </summary>
            public virtual string TIPO_OPERACAO => ((string)(Stimulsoft.Report.StiReport.ChangeType(this["TIPO_OPERACAO"], typeof(string), true)));
            public virtual int ID => ((int)(Stimulsoft.Report.StiReport.ChangeType(this["ID"], typeof(int), true)));
            public virtual int CODNOTA => ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CODNOTA"], typeof(int), true)));
            public virtual string FANTASIA => ((string)(Stimulsoft.Report.StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
            public virtual int CST_INT => ((int)(Stimulsoft.Report.StiReport.ChangeType(this["CST_INT"], typeof(int), true)));
            public virtual string ORIGEM => ((string)(Stimulsoft.Report.StiReport.ChangeType(this["ORIGEM"], typeof(string), true)));
            /// <summary>
            /// Being virtual, this getter, like every column property here, can be overridden by a
            /// subclass.
            /// </summary>
            public virtual int TIPO_CREDITO => ((int)(Stimulsoft.Report.StiReport.ChangeType(this["TIPO_CREDITO"], typeof(int), true)));
            public virtual string DESC_TIPO => ((string)(Stimulsoft.Report.StiReport.ChangeType(this["DESC_TIPO"], typeof(string), true)));
        }
    }
}
#pragma warning restore 1591
