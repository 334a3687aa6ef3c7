/*
 * Builds one C400 record per distinct ECF serial number found in the model 2D sales and attaches
 * the summary maps recorded for that serial. It also resets the shared consolidated map item list
 * that the C405 step fills afterwards, so this step runs before C405. A sale whose serial is
 * blank, or is not registered with a positive IDECF, aborts the whole step with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.Param.AccessData;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public class RC400DAO : IRegistroDAO
        {
            #region IRegistroDAO Members
            public void Retrieve()
            {
                try
                {
                    _RC400.Clear();
                    // Reset here because RC405DAO only appends to this list.
                    itensMapaResumoConsolidados = new List<ItemMapaResumo>();
                    int localPK = 1;
                    var distincts = BLOCO_C.VDAPDV_MOD2D.Distinct((x, y) => x.NUMSERIEECF == y.NUMSERIEECF);

                    IQueryable<Entity.Entities.DBSOLUS.MAPARESUMO> queryMapaResumo = Globals.DBSOLUSQueries.MAPARESUMOQuery;

                    foreach (var numSerie in distincts)
                    {
                        // A blank serial skips the lookup and falls into the error branch below.
                        Entity.Entities.DBSOLUS.CDECFS ecf = string.IsNullOrEmpty(numSerie.NUMSERIEECF)
                            ? null
                            : Globals.DBSOLUS.Tables.CDECFS.FirstOrDefault(e => e.NUMSERIE == numSerie.NUMSERIEECF);

                        if (ecf != null && ecf.IDECF > 0)
                        {
                            RC400 reg = new RC400
                            {
                                PK = localPK++,
                                FK = 1,
                                Mapas = queryMapaResumo.FindAll(m => m.NUMSERIE == ecf.NUMSERIE),
                                COD_MOD = "2D",
                                ECF_MOD = ecf.MODELO,
                                ECF_FAB = ecf.NUMSERIE
                            };
                            // The cash register number comes from the first map's PDV; with no
                            // maps it falls back to the CODPDV of the sale taken as the serial's
                            // representative.
                            reg.ECF_CX = (reg.Mapas != null && reg.Mapas.Count() > 0 ? reg.Mapas.FirstOrDefault().PDV.ToString() : numSerie.CODPDV.ToString());

                            _RC400.Add(reg);
                        }
                        else
                        {
                            string message = (string.IsNullOrEmpty(numSerie.NUMSERIEECF) ? "Número de série do ECF não está preenchido." : "ECF não localizado no cadastro: Número de Série = " + numSerie.NUMSERIEECF) +
                                " IdVdaPdv = " + numSerie.IDVDAPDV.ToString();

                            Globals.log.Save(message);
                            // The thrown exception is caught below, so the message is logged twice
                            // before it is rethrown.
                            throw new Exception(message);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Globals.log.Save("Exceção Registro C400", exception);
                    throw exception;
                }
            }
            #endregion
        }
    }
}
