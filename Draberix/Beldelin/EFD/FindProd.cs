/*
 * Looks up one product row by bar code and fills the caller's Prod with its active state and, when
 * asked, its tax rates.
 */
using System.Data;
using System.Data.Common;
using Draberix.Beldelin.FindProd.Classes;
using Draberix.Class;
using Draberix.Database;

namespace Draberix.Beldelin.EFD
{
    /// <summary>
    /// Finds a product by its bar code in CDPRODUTOS; with carregaImpostos, also its PIS and
    /// COFINS rates and its ICMS rate from CDALIQUOTA.
    /// </summary>
    public class FindProd
    {
        private readonly DatabaseConnection db;
        private readonly bool carregaImpostos;

        public FindProd(DatabaseConnection db, dbUtils dbu, bool carregaImpostos)
        {
            this.db = db;
            this.carregaImpostos = carregaImpostos;
        }

        public bool BuscaProduto(ref Prod prod, string codBarra)
        {
            var ds = new DataSet();
            ds.Tables.Add();
            // The LEFT JOIN keeps a product whose CODALIQECF matches no CDALIQUOTA row; its
            // PERCENTUAL then comes back null.
            using (DbCommand cmd = db.Comando("SELECT P.INATIVO, P.PERCPIS, P.PERCCOFINS, A.PERCENTUAL " +
                "FROM CDPRODUTOS P LEFT JOIN CDALIQUOTA A ON P.CODALIQECF = A.CODALIQ WHERE P.CODBARRA = @p0", codBarra))
            using (DbDataReader r = cmd.ExecuteReader())
                ds.Tables[0].Load(r);
            // No match returns false and leaves prod as it was.
            if (ds.Tables[0].Rows.Count == 0) return false;
            // Only the exact text S marks the product inactive; any other value counts as active.
            prod.Ativo = ConvertValue.ToString("INATIVO", ds) != "S";
            // Without carregaImpostos the tax fields keep whatever the caller had in them.
            if (!carregaImpostos) return true;
            prod.PERCPIS = ConvertValue.ToDecimal("PERCPIS", 0, ds);
            prod.PERCCOFINS = ConvertValue.ToDecimal("PERCCOFINS", 0, ds);
            prod.ICMS.Percent = ConvertValue.ToDecimal("PERCENTUAL", 0, ds);
            return true;
        }
    }
}
