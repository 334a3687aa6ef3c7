// Stand-in for Microsoft SQL Server: a command of the replacement connection. The batch runs as
// SQL Server runs it (Lote); every result set it gives is read into memory.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServer
{
    public class SqlServerCommand : DbCommand
    {
        private readonly NpgsqlCommand pg = new NpgsqlCommand();
        private SqlServerConnection connection;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 0;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlServerConnection)value; }
        }

        internal SqlServerConnection Conexao => connection;

        protected override DbParameterCollection DbParameterCollection => pg.Parameters;
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new NpgsqlParameter();
        }

        private Lote Executar()
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            var lote = new Lote(this, true);
            lote.Rodar(CommandText);
            return lote;
        }

        /// <summary>
        /// Runs the batch and keeps each result set it returns, in order.
        /// </summary>
        public DataSet Run()
        {
            return Executar().Resultados;
        }

        public override int ExecuteNonQuery()
        {
            return Executar().Linhas;
        }

        public override object ExecuteScalar()
        {
            var ds = Run();
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return ds.Tables[0].Rows[0][0];
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // A batch without result sets reads as one without columns.
            var ds = Run();
            if (ds.Tables.Count == 0) ds.Tables.Add(new DataTable());
            return ds.CreateDataReader();
        }
    }
}
