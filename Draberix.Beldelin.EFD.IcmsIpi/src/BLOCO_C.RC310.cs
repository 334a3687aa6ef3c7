/*
 * Emits one C310 record for each cancelled invoice held by the C300 records and links each one to
 * its parent through FK. It reads the notasCanceladas lists filled by the C300 step, so that step
 * must run first or nothing is produced.
 */
using System;
using Draberix.Beldelin.Param.AccessData;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public class RC310DAO : IRegistroDAO
        {
            #region IRegistroDAO Members
            public void Retrieve()
            {
                try
                {
                    _RC310.Clear();

                    // PK keeps counting across all parents rather than restarting for each C300
                    // record.
                    int localPK = 1;
                    foreach (RC300 c300 in _RC300)
                    {
                        foreach (Entity.Entities.DBSOLUS.SAF.NFFAT nota in c300.notasCanceladas)
                        {
                            RC310 reg = new RC310
                            {
                                PK = localPK++,
                                FK = c300.PK,
                                NUM_DOC_CANC = nota.CODNOTA.ToString()
                            };

                            _RC310.Add(reg);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Globals.log.Save("Exceção Registro C310", exception);
                    throw exception;
                }

            }
            #endregion
        }
    }
}
