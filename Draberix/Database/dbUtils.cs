/*
 * Gives SQL string literals through AsQuoted, which doubles any single quotes inside.
 */
namespace Draberix.Database
{
    public class dbUtils
    {
        public dbUtils(DatabaseConnection oDb)
        {
        }

        public string QuotedStr(string texto)
        {
            return texto.AsQuoted();
        }
    }
}
