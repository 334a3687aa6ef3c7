/*
 * Creates C120 rows for NFFAT items under headers in _RC100, so the C100 pass must run first. Rows
 * are produced only when the first company's profile is A or B. Each qualifying header gives one
 * row per item whose CODCFOP starts with "3". Each row has a fixed COD_DOC_IMP of "0" and a
 * NUM_DOC_IMP read from that item's NFFATITEMIMPORTACAO row.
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
        public partial class RC120DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC120.Clear();

                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {

                        // pk runs across all headers, so C120 PKs are unique over the list, while
                        // FK points at the owning header.
                        Int32 pk = 1;

                        foreach (RC100 rc100 in _RC100)
                        {
                            // Only incoming, own-issued headers whose model is not "55".
                            if (rc100.IND_OPER == 0 && rc100.IND_EMIT.Equals(0) && !rc100.COD_MOD.Equals("55"))
                            {
                                // Substring(0, 1) keeps only the first character of CODCFOP, so
                                // "3102" matches and "1102" does not. NFENTRADA headers carry
                                // IND_EMIT 1, so only NFFAT headers reach this query; this is why
                                // ID_TABELA is matched against IDNFFAT.
                                IQueryable<NFFATITEM> itensNF = Globals.DBSOLUSQueries.NFFATITEMQuery.FindAll(i => i.IDNFFAT == rc100.ID_TABELA && i.CODCFOP.Substring(0, 1).Equals("3"));
                                foreach (NFFATITEM item in itensNF)
                                {
                                    RC120 rc120 = new RC120();

                                    rc120.PK = pk++;                                                        //CHAVE
                                    rc120.FK = rc100.PK;                                                    //CHAVE ESTRANGEIRA                       

                                    /* DADOS FIXOS */
                                    rc120.COD_DOC_IMP = "0";

                                    /* DADOS VARIÁVEIS */
                                    rc120.NUM_DOC_IMP = ConvertValue.ToString(Globals.DBSOLUS.Tables.NFFATITEMIMPORTACAO.FirstOrDefault(imp => imp.IDNFFATITEM == item.IDNFFATITEM).NUMDOCIMPORTACAO);

                                    // One row is added per matching item.
                                    _RC120.Add(rc120);

                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C120", ex);
                    throw ex;
                }
            }
        }    
    }
}
