// Stand-in for the Stimulsoft report engine's dictionary (variables, databases, data sources,
// totals), which cannot be had here. A data source is filled from a DataSet the caller registered,
// or by running the SqlCommand its Connecting handlers set on the connection its database was
// given.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Stimulsoft.Report.Dictionary
{
    public class StiDictionary
    {
        public StiDictionary(StiReport report)
        {
            Report = report;
            DataSources = new StiDataSourcesCollection(this);
        }

        public StiReport Report { get; }
        public List<StiVariable> Variables { get; } = new List<StiVariable>();
        public StiDataSourcesCollection DataSources { get; }
        public List<StiSqlDatabase> Databases { get; } = new List<StiSqlDatabase>();

        /// <summary>
        /// Fills every data source with the report's current variables.
        /// </summary>
        public void Connect()
        {
            foreach (var ds in DataSources) ds.Conectar();
        }
    }

    public class StiDataSourcesCollection : Collection<StiDataSource>
    {
        private readonly StiDictionary dicionario;

        public StiDataSourcesCollection(StiDictionary dicionario) { this.dicionario = dicionario; }

        protected override void InsertItem(int index, StiDataSource item)
        {
            item.Dictionary = dicionario;
            base.InsertItem(index, item);
        }

        public StiDataSource this[string nome] => this.FirstOrDefault(d => string.Equals(d.Name, nome, StringComparison.OrdinalIgnoreCase));
    }

    public class StiVariable
    {
        public StiVariable(string category, string name, string alias, Type type, string value, bool readOnly, bool requestFromUser)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; set; }
    }

    public class StiSqlDatabase
    {
        public StiSqlDatabase(string name, string alias, string connectionString, bool promptUserNameAndPassword)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// The open connection the data sources run their SQL on, in place of the host this
        /// database names.
        /// </summary>
        public DbConnection Connection { get; set; }
    }

    public class StiDataColumn
    {
        public StiDataColumn(string nameInSource, string name, string alias, Type type) { }
    }

    public class StiCalcDataColumn : StiDataColumn
    {
        public StiCalcDataColumn(string name, string alias, Type type) : base(name, name, alias, type) { }
    }

    public class StiDataSource
    {
        private List<DataRow> linhas = new List<DataRow>();

        public StiDataSource(string nameInSource, string name, string alias)
        {
            NameInSource = nameInSource;
            Name = name;
        }

        public string Name { get; }
        public string NameInSource { get; }
        public StiDictionary Dictionary { get; internal set; }
        public List<StiDataColumn> Columns { get; } = new List<StiDataColumn>();
        public event EventHandler Connecting;

        /// <summary>
        /// The current row's value of the column; null where there is no row or no such column.
        /// </summary>
        public object this[string coluna]
        {
            get
            {
                if (Posicao < 0 || Posicao >= linhas.Count) return null;
                var row = linhas[Posicao];
                if (!row.Table.Columns.Contains(coluna)) return null;
                object v = row[coluna];
                return v is DBNull ? null : v;
            }
        }

        internal IList<DataRow> Linhas
        {
            get { return linhas; }
            set { linhas = value.ToList(); Posicao = 0; }
        }

        internal int Posicao { get; set; }

        internal void Conectar()
        {
            DataTable tabela = Dictionary.Report.TabelaRegistrada(Name);
            if (tabela == null)
            {
                Connecting?.Invoke(this, EventArgs.Empty);
                tabela = Consultar() ?? new DataTable();
            }
            Linhas = tabela.Rows.Cast<DataRow>().ToList();
        }

        protected virtual DataTable Consultar()
        {
            return null;
        }
    }

    public class StiSqlSource : StiDataSource
    {
        public StiSqlSource(string nameInSource, string name, string alias, string sqlCommand, bool connectOnStart, bool reconnectOnEachRow, int commandTimeout)
            : base(nameInSource, name, alias)
        {
            SqlCommand = sqlCommand;
            CommandTimeout = commandTimeout;
        }

        public string SqlCommand { get; set; }
        public int CommandTimeout { get; set; }
        public List<StiDataParameter> Parameters { get; } = new List<StiDataParameter>();

        /// <summary>
        /// Runs SqlCommand on the connection of the database this source names; the first result
        /// set that has columns is its data.
        /// </summary>
        protected override DataTable Consultar()
        {
            var db = Dictionary.Databases.FirstOrDefault(d => d.Name == NameInSource);
            if (db?.Connection == null || string.IsNullOrWhiteSpace(SqlCommand)) return null;
            if (db.Connection.State != ConnectionState.Open) db.Connection.Open();
            using (var cmd = db.Connection.CreateCommand())
            {
                cmd.CommandText = SqlCommand;
                cmd.CommandTimeout = CommandTimeout;
                foreach (var p in Parameters)
                {
                    var dp = cmd.CreateParameter();
                    dp.ParameterName = p.Name;
                    dp.Value = p.Value ?? DBNull.Value;
                    cmd.Parameters.Add(dp);
                }
                using (var reader = cmd.ExecuteReader())
                {
                    while (!reader.IsClosed)
                    {
                        var t = new DataTable(Name);
                        bool temColunas = reader.FieldCount > 0;
                        t.Load(reader);
                        if (temColunas) return t;
                    }
                }
            }
            return null;
        }
    }

    public class StiDataParameter
    {
        public StiDataParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; set; }
    }

    public class StiAggregateFunctionService
    {
        protected decimal soma;
        protected long contagem;

        public virtual void Init()
        {
            soma = 0;
            contagem = 0;
        }

        public virtual void CalcItem(object value)
        {
            contagem++;
            if (value is string texto)
            {
                if (decimal.TryParse(texto, out decimal d)) soma += d;
            }
            else if (value != null && !(value is DBNull)) soma += Convert.ToDecimal(value);
        }

        public virtual object GetValue()
        {
            return soma;
        }
    }

    public class StiSumDecimalFunctionService : StiAggregateFunctionService { }

    public class StiCountFunctionService : StiAggregateFunctionService
    {
        public override object GetValue()
        {
            return contagem;
        }
    }

    public static class StiFunctionsStrings
    {
        public static string Substring(string value, int startIndex, int length)
        {
            if (value == null || startIndex >= value.Length) return "";
            return value.Substring(startIndex, Math.Min(length, value.Length - startIndex));
        }

        public static string ToUpperCase(string value)
        {
            return value?.ToUpper();
        }

        public static string Trim(string value)
        {
            return value?.Trim();
        }

        public static string Replace(string value, string oldValue, string newValue)
        {
            return value?.Replace(oldValue, newValue);
        }
    }
}
