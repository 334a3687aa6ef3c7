/*
 * Keeps one process-wide _Dados in a static field and builds it from the command-line arguments.
 * The database connection comes first, and its overload is chosen by argument count. The helpers,
 * parameters, event log and login object are then built, and each is given that same connection.
 * Program assigns Gbl.Dados once at start-up, so any read before then sees null.
 */
using Draberix.Database;
using Draberix.Dialog;
using Draberix.Beldelin;
using Draberix.Beldelin.bsLoginBeldelin;
using Draberix.Beldelin.Param;
using Draberix.Log_Events;

namespace SAF
{
    public class Gbl
    {
        public static _Dados Dados;

        [System.Runtime.InteropServices.DllImport("WriteFile.dll")]
        public static extern int Write(string Arquivo, string Texto);

    }

    public class _Dados
    {
        public DatabaseConnection db;
        public dbUtils dbu;
        public bsLoginBeldelin.Login Lgn;
        public Parametros par;
        public LogEvents logEvents;

        public _Dados(string[] Args)
        {
            int c = Args.Length;
            // Three, four or five arguments are passed in order to the matching constructor
            // overload. Any other count, such as zero, one or six, falls to the parameterless one.
            switch (c)
            {
                case 5:
                    db = new DatabaseConnection(Args[0], Args[1], Args[2], Args[3], Args[4]);
                    break;
                case 4:
                    db = new DatabaseConnection(Args[0], Args[1], Args[2], Args[3]);
                    break;
                case 3:
                    db = new DatabaseConnection(Args[0], Args[1], Args[2]);
                    break;
                default:
                    db = new DatabaseConnection();
                    break;
            }

            dbu = new dbUtils(db);
            par = new Parametros(db);
            // Geral and Compras are opened as soon as Parametros exists, before the log and Login
            // are created.
            par.Geral.Open();
            par.Compras.Open();
            logEvents = new LogEvents();
            Lgn = new Login(this.db, this.dbu);
        }
    }
}
