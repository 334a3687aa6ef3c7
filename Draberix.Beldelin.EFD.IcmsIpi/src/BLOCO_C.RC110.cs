/*
 * Adds C110 extra-information rows beneath the headers already in _RC100, so the C100 pass must
 * run first. Rows are produced only when the first company's profile is A or B. For each header it
 * finds the source note through TABELA_NOTA and ID_TABELA and reads its IDINFOCOMPLEMENTAR. It
 * then copies the id and text of the matching CDINFOCOMPLEMENTAR entry.
 */
using System;
using System.Linq;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.Types.Sql;
using Draberix.Class;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public partial class RC110DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC110.Clear();

                    Int32 pk = 1;
                    

                    // Only the first EMPRESA row decides the profile.
                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {

                        foreach (RC100 rc100 in _RC100)
                        {
                            // Headers stored short by the C100 pass get no C110 row.
                            if (rc100.COD_SIT == 2 || rc100.COD_SIT == 3 || ((rc100.COD_SIT == 4 || rc100.COD_SIT == 5) && rc100.COD_MOD == "55"))
                            {
                                continue;
                            }

                            Int32 idInfo = 0;

                            // Any TABELA_NOTA other than NFENTRADA is read from NFFAT.
                            if (rc100.TABELA_NOTA == TipoNota.NFENTRADA)
                            {
                                idInfo = Globals.DBSOLUSQueries.NFENTRADAQuery.FirstOrDefault(n => n.IDENF == rc100.ID_TABELA).IDINFOCOMPLEMENTAR.ToInt();
                            }
                            else
                            {
                                idInfo = Globals.DBSOLUSQueries.NFFATQuery.FirstOrDefault(n => n.IDNFFAT == rc100.ID_TABELA).IDINFOCOMPLEMENTAR.ToInt();
                            }

                            CDINFOCOMPLEMENTAR cdInfo = Globals.DBSOLUS.Tables.CDINFOCOMPLEMENTAR.FirstOrDefault(i => i.IDINFOCOMPLEMENTAR == idInfo);

                            // A row is added only for an existing entry with an id above 0, so
                            // headers without extra information produce nothing.
                            if (cdInfo != null && cdInfo.IDINFOCOMPLEMENTAR > 0)
                            {
                                RC110 rc110 = new RC110();

                                // pk runs across all headers, while FK ties each row to its own
                                // header's PK.
                                rc110.PK = pk++;                                                        //CHAVE
                                rc110.FK = rc100.PK;                                                    //CHAVE ESTRANGEIRA                       

                                rc110.COD_INF = cdInfo.IDINFOCOMPLEMENTAR;
                                rc110.TXT_COMPL = cdInfo.INFO;
                                

                                _RC110.Add(rc110);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and rethrown, leaving the rows added so far in
                    // _RC110.
                    Globals.log.Save("Exceção Registro C110", ex);
                    throw ex;
                }
            }
        }
    }
}
