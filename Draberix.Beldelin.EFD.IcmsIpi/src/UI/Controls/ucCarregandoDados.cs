/*
 * Forces the period's queries to run once by counting each of them, while the list item's icon
 * shows the step's state: 4 while loading, 0 when every count succeeds, 1 on failure.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Draberix.Forms;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    /// <summary>
    /// The "Carregando Dados" step: reads the period's sales, notes and reduction maps.
    /// </summary>
    public class ucCarregandoDados : UserControl
    {
        private readonly ucItemList item;

        public ucCarregandoDados(ucItemList item)
        {
            this.item = item;
        }

        public void CarregarDados(object vendas, object notas, object mapas)
        {
            item.ImageIndex = 4;
            try
            {
                var q = Globals.DBSOLUSQueries;
                // Each Count() enumerates its query; the count itself is not kept.
                q.VDAPDVQuery.Count();
                q.VDAPDVITEMQuery.Count();
                q.NFENTRADAQuery.Count();
                q.NFENTRADAITEMQuery.Count();
                q.NFFATQuery.Count();
                q.NFFATITEMQuery.Count();
                q.MAPARESUMOQuery.Count();
                item.ImageIndex = 0;
            }
            catch (Exception)
            {
                item.ImageIndex = 1;
                // The error is rethrown after the item is marked, so the caller still sees the
                // failure.
                throw;
            }
        }
    }
}
