/*
 * Starts the desktop application and runs a chain of checks: single instance, database connection,
 * system prerequisites, login and licence. The first failed check ends Main before any main form
 * opens. A splash screen shows progress throughout. It is given the database and company name
 * before being passed to Logar. Reports connect only when their library file is present. The
 * splash is hidden just before frmPrincipal starts the message loop.
 */
using System;
using System.Windows.Forms;
using Draberix.Beldelin;
using Draberix.Beldelin.Param;
using SAF.Properties;
using Draberix.Database;
using Draberix.Functions;
using Draberix.Dialog;
using Draberix.Report;
using Draberix.Security;

namespace SAF
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string empresa = "";

            // Returning here happens before any splash or connection, so a second launch exits
            // with nothing shown.
            if (Utils.RunningInstance())
            {
                return;
            }

            var _dados = new Splash();
            var assinfo = new AssemblyInfo();
            _dados.Exibir(6, assinfo.Title, "Versão " + assinfo.Version, assinfo.Product, Resources.SplashSAF, true);
            _dados.Update();

            _dados.AddProgress("Conectando banco de dados...");
            Gbl.Dados = new _Dados(Args);
            // Only ConnectionError stops start-up here; any other status carries on to the
            // prerequisite check.
            if (Gbl.Dados.db.Status == enmDatabaseStatus.ConnectionError)
            {
                Msg.Warning("O sistema encontrou problemas ao se conectar com o banco de dados");
                return;
            }
            _dados.AddProgress("Verificando Pré-Requisitos do Sistema...");
            var ret = BeldelinApplication.VerificarPreRequisitoSistema(Gbl.Dados.db);
            if (!ret)
                return;
            _dados.atribuiDB(Gbl.Dados.db);
            // The company name comes from the row with store code 1 and is shown on the splash.
            empresa = Gbl.Dados.db.SQL("SELECT RAZAOSOCIAL FROM EMPRESA WHERE CODLOJA = 1").ToString();
            _dados.Empresa(empresa);
            // When Logar returns false, Main simply ends, so the application closes without a
            // message from this code.
            if (Gbl.Dados.Lgn.Logar(_dados))
            {
                _dados.AddProgress("Verificando licença...");
                if (!ReleaseVersion.Release(Gbl.Dados.db))
                {
                    return;
                }

                _dados.AddProgress("Carregando relatórios...");
                // Reports connect only if Draberix.Report.dll is in the current working directory;
                // otherwise start-up continues without them.
                if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + "\\Draberix.Report.dll"))
                {
                    Reports.Conectar(Gbl.Dados.db);
                }

                _dados.AddProgress("Carregando SAF...");                
                _dados.Esconder();

                // Application.Run blocks until the main form closes, after which Main returns and
                // the process ends.
                Application.Run(new frmPrincipal());
            }
        }
    }
}
