/*
 * Gates system start-up on the database answering a trivial query, warning the user and refusing
 * start when it does not.
 */
using Draberix.Database;
using Draberix.Dialog;

namespace Draberix.Beldelin
{
    public static class BeldelinApplication
    {
        /// <summary>
        /// The system can start when its database answers.
        /// </summary>
        public static bool VerificarPreRequisitoSistema(DatabaseConnection db)
        {
            // The constant query touches no table, so a failure here points at the connection
            // itself.
            db.SQL("SELECT 1");
            if (db.ErrorInSql)
            {
                Msg.Warning("O banco de dados não respondeu. Verifique a conexão e tente novamente.");
                return false;
            }
            return true;
        }
    }
}
