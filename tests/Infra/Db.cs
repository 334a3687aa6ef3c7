using System.Configuration;
using System.Linq;
using Npgsql;

namespace SAF.Tests
{
    /// <summary>
    /// Puts a test's own rows into PostgreSQL, beside the program's connection, with the settings
    /// the program reads.
    /// </summary>
    public static class Db
    {
        // Read once, as DatabaseConnection does: the web service client empties AppSettings under Mono.
        private static readonly System.Collections.Specialized.NameValueCollection Configuracao =
            new System.Collections.Specialized.NameValueCollection(ConfigurationManager.AppSettings);

        private static string Config(string chave, string padrao)
        {
            string v = Configuracao[chave];
            return string.IsNullOrEmpty(v) ? padrao : v;
        }

        public static string ConnectionString =>
            "Host=" + Config("Server", "127.0.0.1") + ";Database=" + Config("Database", "saf") +
            ";Username=" + Config("User", "saf") + ";Password=" + Config("Password", "saf");

        /// <summary>
        /// Runs each statement in turn (dates as dd/MM/yyyy, as the program reads them).
        /// </summary>
        public static void Run(params string[] sql)
        {
            using (var c = new NpgsqlConnection(ConnectionString))
            {
                c.Open();
                foreach (string s in new[] { "SET DateStyle = 'ISO, DMY'" }.Concat(sql))
                    using (var cmd = new NpgsqlCommand(s, c))
                        cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (var c = new NpgsqlConnection(ConnectionString))
            {
                c.Open();
                using (var cmd = new NpgsqlCommand(sql, c))
                    return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Empties the tables before a test puts its rows in.
        /// </summary>
        public static void Clear(params string[] tabelas)
        {
            Run("TRUNCATE " + string.Join(", ", tabelas) + " RESTART IDENTITY");
        }
    }
}
