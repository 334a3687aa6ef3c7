// Stand-in for Microsoft SQL Server, which cannot run here. The program's connection classes open
// this in place of a SQL Server connection; its commands run each T-SQL batch (Lote) on PostgreSQL
// through Npgsql. Each session reads text dates as dd/MM/yyyy, as a Brazilian SQL Server login does.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServer
{
    /// <summary>
    /// Opens an Npgsql connection from SQL Server style keys and defaults to port 5432 instead of
    /// SQL Server's 1433. Unlike SqlConnection, ServerVersion is always "15", even while closed,
    /// and ChangeDatabase throws NotSupportedException.
    /// </summary>
    public class SqlServerConnection : DbConnection
    {
        private string _connectionString;
        internal NpgsqlConnection Pg;

        public SqlServerConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// SQL Server style: Server=host[,port];Database=name;User Id=user;Password=secret.
        /// </summary>
        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public override string Database => Pg != null ? Pg.Database : Part("Database", "Initial Catalog");
        public override string DataSource => Part("Server", "Data Source");
        public override string ServerVersion => "15";
        public override ConnectionState State => Pg == null ? ConnectionState.Closed : Pg.State;

        private string Part(params string[] names)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = _connectionString ?? "" };
            foreach (var n in names)
                if (b.TryGetValue(n, out object v)) return v.ToString();
            return "";
        }

        public override void Open()
        {
            if (State == ConnectionState.Open) return;
            string server = Part("Server", "Data Source", "Host");
            string port = "5432";
            int comma = server.IndexOf(',');
            if (comma >= 0) { port = server.Substring(comma + 1); server = server.Substring(0, comma); }
            var pg = new NpgsqlConnectionStringBuilder
            {
                Host = server,
                Port = int.Parse(port),
                Database = Part("Database", "Initial Catalog"),
                Username = Part("User Id", "User ID", "UID", "User"),
                Password = Part("Password", "PWD"),
                Pooling = true
            };
            Pg = new NpgsqlConnection(pg.ConnectionString);
            Pg.Open();
            using (var cmd = new NpgsqlCommand("SET DateStyle = 'ISO, DMY'", Pg))
                cmd.ExecuteNonQuery();
        }

        public override void Close()
        {
            if (Pg != null) { Pg.Close(); Pg = null; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Pg.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerCommand { Connection = this };
        }
    }
}
