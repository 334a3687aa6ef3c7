// Stand-in for Microsoft SQL Server: a command of the replacement connection. The batch runs on
// PostgreSQL; every result set it gives is read into memory.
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

        protected override DbParameterCollection DbParameterCollection => pg.Parameters;
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new NpgsqlParameter();
        }

        private NpgsqlCommand Pg(string text)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            pg.Connection = connection.Pg;
            pg.CommandText = text;
            pg.CommandTimeout = CommandTimeout;
            return pg;
        }

        /// <summary>
        /// Runs the batch and keeps each result set it returns, in order.
        /// </summary>
        public DataSet Run()
        {
            var ds = new DataSet();
            using (var reader = Pg(CommandText).ExecuteReader())
            {
                do
                {
                    var table = new DataTable();
                    if (reader.FieldCount > 0)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            string name = reader.GetName(i);
                            while (table.Columns.Contains(name)) name += "1";
                            table.Columns.Add(name, reader.GetFieldType(i));
                        }
                        var values = new object[reader.FieldCount];
                        while (reader.Read())
                        {
                            reader.GetValues(values);
                            table.Rows.Add(values);
                        }
                        ds.Tables.Add(table);
                    }
                } while (reader.NextResult());
            }
            return ds;
        }

        public override int ExecuteNonQuery()
        {
            return Pg(CommandText).ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            var ds = Run();
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return ds.Tables[0].Rows[0][0];
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run().CreateDataReader();
        }
    }
}
