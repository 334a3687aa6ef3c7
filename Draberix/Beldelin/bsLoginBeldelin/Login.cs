using Draberix.Class;
using Draberix.Database;

namespace Draberix.Beldelin.bsLoginBeldelin
{
    /// <summary>
    /// Stand-in for the sign-in service: the user and the store come from the program's
    /// configuration (Usuario, Loja); nothing is checked against a server.
    /// </summary>
    public class bsLoginBeldelin
    {
        public abstract class Login
        {
            public string Usuario { get; protected set; }
            public Loja Loja { get; protected set; } = new Loja();

            public abstract bool Logar(Splash splash);
        }
    }

    public class Loja
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; } = "";
    }

    /// <summary>
    /// The signed-in session as the forms read it (frmGeraCAT130 casts Lgn to it).
    /// </summary>
    public abstract class CustomLogin : bsLoginBeldelin.Login
    {
    }

    public class Login : CustomLogin
    {
        private readonly DatabaseConnection db;

        public Login(DatabaseConnection db, dbUtils dbu)
        {
            this.db = db;
        }

        /// <summary>
        /// Signs in the configured user at the configured store; the store's description is its
        /// company name in EMPRESA.
        /// </summary>
        public override bool Logar(Splash splash)
        {
            Usuario = DatabaseConnection.Config("Usuario", "ADMIN");
            Loja.Codigo = ConvertValue.ToInt(DatabaseConnection.Config("Loja", "1"));
            using (var cmd = db.Comando("SELECT RAZAOSOCIAL FROM EMPRESA WHERE CODLOJA = @p0", Loja.Codigo))
                Loja.Descricao = ConvertValue.ToString(cmd.ExecuteScalar());
            return true;
        }
    }
}
