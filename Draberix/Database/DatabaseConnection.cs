using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace Draberix.Database
{
    /// <summary>
    /// The program's connection to its database. Without arguments the settings come from the
    /// program's configuration (BaseType, Server, Database, User, Password); with arguments they
    /// follow ConnectionParams: 0 BaseType, 1 Database, 2 Server, 3 User, 4 Password.
    /// </summary>
    public class DatabaseConnection
    {
        private readonly object trava = new object();

        public string[] ConnectionParams { get; private set; }
        public string BaseType => ConnectionParams[0];
        public string Database => ConnectionParams[1];
        public string ServerName => ConnectionParams[2];

        public enmDatabaseStatus Status { get; private set; }
        public bool ErrorInSql { get; private set; }
        public DbConnection Connection { get; private set; }

        public DatabaseConnection()
            : this(Config("BaseType", "sqlserver"), Config("Database", "saf"), Config("Server", "127.0.0.1"))
        {
        }

        public DatabaseConnection(string baseType, string database, string server)
            : this(baseType, database, server, Config("User", "saf"))
        {
        }

        public DatabaseConnection(string baseType, string database, string server, string user)
            : this(baseType, database, server, user, Config("Password", "saf"))
        {
        }

        public DatabaseConnection(string baseType, string database, string server, string user, string password)
        {
            ConnectionParams = new[] { baseType, database, server, user, password };
            try
            {
                if (!string.Equals(baseType, "sqlserver", StringComparison.OrdinalIgnoreCase))
                    throw new NotSupportedException("BaseType " + baseType);
                Connection = new SqlServer.SqlServerConnection(
                    "Server=" + server + ";Database=" + database + ";User Id=" + user + ";Password=" + password);
                Connection.Open();
                Status = enmDatabaseStatus.Connected;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Status = enmDatabaseStatus.ConnectionError;
            }
        }

        // Read once: under Mono the NF-e web service client (System.Web.Services) swaps the
        // configuration system for the web one, after which AppSettings is empty.
        private static readonly System.Collections.Specialized.NameValueCollection Configuracao =
            new System.Collections.Specialized.NameValueCollection(ConfigurationManager.AppSettings);

        /// <summary>
        /// A setting of the program's configuration; the default when it is missing or empty.
        /// </summary>
        internal static string Config(string chave, string padrao)
        {
            string valor = Configuracao[chave];
            return string.IsNullOrEmpty(valor) ? padrao : valor;
        }

        /// <summary>
        /// A command of the connection; values given go in as the parameters @p0, @p1, … in order.
        /// </summary>
        internal DbCommand Comando(string sql, params object[] valores)
        {
            if (Connection == null)
                throw new InvalidOperationException("Não foi possível se conectar com a base de dados.");
            var cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < valores.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "p" + i;
                p.Value = valores[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        private T Executar<T>(string sql, Func<DbCommand, T> acao, T seErro, params object[] valores)
        {
            lock (trava)
            {
                try
                {
                    using (var cmd = Comando(sql, valores))
                    {
                        T ret = acao(cmd);
                        ErrorInSql = false;
                        return ret;
                    }
                }
                catch (Exception ex)
                {
                    ErrorInSql = true;
                    Console.Error.WriteLine(ex.Message + Environment.NewLine + sql);
                    return seErro;
                }
            }
        }

        /// <summary>
        /// The first column of the first row.
        /// </summary>
        public DbValue SQL(string sql)
        {
            return new DbValue(Executar(sql, c => c.ExecuteScalar(), null));
        }

        /// <summary>
        /// The query's result sets; values given go in as the parameters @p0, @p1, … in order.
        /// </summary>
        public DataSet AsDataset(string sql, params object[] valores)
        {
            return Executar(sql, c =>
            {
                var ds = new DataSet();
                using (var reader = c.ExecuteReader())
                {
                    // Load moves the reader on to the next result set.
                    while (!reader.IsClosed)
                    {
                        var dt = new DataTable();
                        dt.Load(reader);
                        ds.Tables.Add(dt);
                    }
                }
                if (ds.Tables.Count == 0) ds.Tables.Add(new DataTable());
                return ds;
            }, Vazio(), valores);
        }

        private static DataSet Vazio()
        {
            var ds = new DataSet();
            ds.Tables.Add(new DataTable());
            return ds;
        }

        /// <summary>
        /// Runs an INSERT, UPDATE or DELETE, values as in AsDataset; false when the server refused it.
        /// </summary>
        public bool ToModify(string sql, params object[] valores)
        {
            return Executar(sql, c => { c.ExecuteNonQuery(); return true; }, false, valores);
        }

        public bool TableExists(string tabela)
        {
            return Executar("SELECT COUNT(*) FROM information_schema.tables WHERE table_name = @p0",
                c => Convert.ToInt32(c.ExecuteScalar()) > 0, false, (tabela ?? "").ToLowerInvariant());
        }

        public DateTime DateTimeServer()
        {
            return Executar("SELECT CURRENT_TIMESTAMP", c => Convert.ToDateTime(c.ExecuteScalar()), DateTime.Now);
        }

        /// <summary>
        /// A date as the server reads it in SQL text (dd/MM/yyyy), without quotes.
        /// </summary>
        public string getDbDateValue(enmTypeDateField tipo, DateTime data)
        {
            switch (tipo)
            {
                case enmTypeDateField.TypeDate:
                    return data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                case enmTypeDateField.TypeTime:
                    return data.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                default:
                    return data.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }
    }
}
