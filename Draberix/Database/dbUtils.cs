namespace Draberix.Database
{
    public class dbUtils
    {
        private DatabaseConnection db;

        public dbUtils(DatabaseConnection oDb)
        {
            db = oDb;
        }

        /// <summary>
        /// The text as an SQL string literal, its quotes doubled.
        /// </summary>
        public string QuotedStr(string texto)
        {
            return "'" + (texto ?? "").Replace("'", "''") + "'";
        }
    }
}
