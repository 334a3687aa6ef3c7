/*
 * Turns every summary map attached to each C400 record into one C405 record that carries the map's
 * date, counters and gross total plus the ECF data of its parent. Along the way it appends each
 * map's consolidated items to the list that the C400 step reset, so C400 must have run first. The
 * C490 step later reads these C405 records.
 */
using System;
using System.Collections.Generic;
using Draberix.Beldelin.Param.AccessData;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        public class RC405DAO : IRegistroDAO
        {
            #region IRegistroDAO Members

            public void Retrieve()
            {
                try
                {
                    _RC405.Clear();

                    // PK is sequential across all C400 parents, and FK points back to the parent's
                    // PK.
                    int localPK = 1;

                    foreach (RC400 c400 in _RC400)
                    {
                        // cada mapa emitido em determinada data no cx c400 eh gerado um bloco rc405
                        foreach (Entity.Entities.DBSOLUS.CDMAPARESUMO mapa in c400.Mapas)
                        {
                            // The .Value reads throw when a map lacks its date or gross total; the
                            // catch below logs that and rethrows it.
                            RC405 reg = new RC405
                            {
                                PK = localPK++,
                                FK = c400.PK,
                                ID_MAPA = mapa.ID,
                                CODPDV = c400.ECF_CX,
                                MODELOECF = c400.ECF_MOD,
                                NUMSERIEECF = c400.ECF_FAB,
                                DT_DOC = mapa.DTMAPA.Value,
                                CRO = mapa.COREINICIO.ToString(),
                                CRZ = mapa.NRREDUC.ToString(),
                                NUM_COO_FIN = mapa.COOFINAL.ToString(),
                                GT_FIN = mapa.GTTOTAL.ToString(),
                                VL_BRT = mapa.TOTBRUTO.Value
                            };

                            // so gera 1 consolidado para cada mapa
                            if ( reg.CONSOLIDADO == false )
                            {
                                ItemMapaResumo itensmapa = new ItemMapaResumo();
                                itensMapaResumoConsolidados.AddRange(itensmapa.consolidaItensMapaResumo(reg, mapa, c400.ECF_FAB));

                                // Marking the record keeps its map from being consolidated a
                                // second time.
                                reg.CONSOLIDADO = true;
                            }

                            _RC405.Add(reg);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Globals.log.Save("Exceção Registro C405", exception);
                    throw exception;
                }
            }
            #endregion
        }
    }
}
