using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// One product sold under one rate of a reduction Z (C425), with its quantity and net value.
    /// </summary>
    public class ItemMapaResumo
    {
        public string COD_ITEM { get; set; }
        public string DESCRALIQ { get; set; }
        public int FK { get; set; }
        public decimal? QTD { get; set; }
        public decimal VL_ITEM { get; set; }

        /// <summary>
        /// The items of the ECF's sales (model 2D, not cancelled) on the map's day, summed by
        /// product and rate; FK is the C405 of the map.
        /// </summary>
        public IEnumerable<ItemMapaResumo> consolidaItensMapaResumo(BLOCO_C.RC405 reg, CDMAPARESUMO mapa, string ecfFab)
        {
            var vendas = Globals.DBSOLUSQueries.VDAPDVQuery2D
                .Where(v => v.NUMSERIEECF == ecfFab && v.DTMOVTO == mapa.DTMAPA && v.CANCELADO != "S")
                .Select(v => v.IDVDAPDV).ToList();
            return Globals.DBSOLUSQueries.VDAPDVITEMQuery
                .Where(i => vendas.Contains(i.IDVDAPDV))
                .GroupBy(i => new { i.CODPROD, i.DESCRALIQ })
                .Select(g => new ItemMapaResumo
                {
                    COD_ITEM = g.Key.CODPROD.ToString(),
                    DESCRALIQ = g.Key.DESCRALIQ,
                    FK = reg.PK,
                    QTD = g.Sum(i => i.QTDE ?? 0),
                    VL_ITEM = g.Sum(i => i.TOTALITEMLIQ ?? i.TOTALITEM ?? 0)
                }).ToList();
        }
    }
}
