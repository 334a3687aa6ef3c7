/*
 * Builds C170 item rows under the headers in _RC100, so the C100 pass must run first. Rows are
 * produced only when the first company's profile is A or B. Each header is read back from its
 * source table. NFENTRADA headers take items from NFENTRADAITEM with ICMS from avaliaCST_SGM; the
 * others take items from NFFATITEM with ICMS from avaliaCST_SCF. Headers stored short by the C100
 * pass are skipped, as are NFFAT headers of model "55".
 */
using System;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.Types.Sql;
using Draberix.Class;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public partial class RC170DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC170.Clear();


                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {


                        foreach (RC100 rc100 in _RC100)
                        {
                            Int32 pk = 1;

                            if (rc100.TABELA_NOTA == TipoNota.NFENTRADA)
                            {

                                // Headers stored short by the C100 pass get no items.
                                if (rc100.COD_SIT == 2 || rc100.COD_SIT == 3 || ((rc100.COD_SIT == 4 || rc100.COD_SIT == 5) && rc100.COD_MOD == "55"))
                                {                                    
                                    continue;
                                }

                                IQueryable<NFENTRADAITEM> itensNFE = Globals.DBSOLUSQueries.NFENTRADAITEMQuery.FindAll(i => i.IDENF == rc100.ID_TABELA);

                                Int32 num_item = 1;

                                foreach (NFENTRADAITEM item in itensNFE)
                                {
                                    Boolean sitTributariaEFD = false;

                                    // A CST ending in "10" or "70" is rewritten, so "010" and
                                    // "070" both become "060". Replace changes every occurrence,
                                    // and the change is made on the item object itself. The flag
                                    // then skips avaliaCST_SGM, which keeps rate, base and ICMS at
                                    // zero.
                                    if (item.SITTRIBSAIDA.EndsWith("10") || item.SITTRIBSAIDA.EndsWith("70"))
                                    {
                                        item.SITTRIBSAIDA = item.SITTRIBSAIDA.Replace("10", "60").Replace("70", "60");
                                        sitTributariaEFD = true;
                                    }
                                    

                                    RC170 rc170 = new RC170();
                                    ICMS _icms = new ICMS();
                                    Decimal? aliq_icms;
                                    Decimal? vl_bc;
                                    Decimal? vl_icms;
                                    Decimal? aliq_ICMS_ST;

                                    rc170.PK = pk++;                                                        //CHAVE
                                    rc170.FK = rc100.PK;                                                    //CHAVE ESTRANGEIRA                        
                                    //NUM_ITEM
                                    rc170.NUM_ITEM = num_item++;

                                    rc170.COD_ITEM = ConvertValue.ToString(item.CODPROD);

                                    rc170.DESCR_COMPL = item.DESCRNF;

                                    rc170.QTD = item.QTDETOTAL;

                                    rc170.UNID = item.UNIDADE; 

                                    // VL_ITEM adds goods, substitution and IPI, as the header's
                                    // VL_MERC does. For example, VLRTOTAL 100, VLRTOTSUBS 10 and
                                    // VLRIPI 5 give 115.
                                    rc170.VL_ITEM = item.VLRTOTAL.ToDecimal() + item.VLRTOTSUBS.ToDecimal() + item.VLRIPI.ToDecimal();

                                    rc170.VL_DESC = item.VLRDESC.ToDecimal();

                                    // Items under NFENTRADA headers always get IND_MOV "0".
                                    rc170.IND_MOV = "0";

                                    rc170.CST_ICMS = item.SITTRIBSAIDA;

                                    rc170.CFOP = ConvertValue.ToString(item.CFOP_ENTRADA);

                                   

                                    // These zeros stand when the CST was rewritten above;
                                    // otherwise avaliaCST_SGM replaces them through its out
                                    // parameters.
                                    aliq_icms = 0.00m;
                                    vl_bc = 0.00m;
                                    vl_icms = 0.00m;
                                    aliq_ICMS_ST = 0.00m;
                                    if (!sitTributariaEFD)
                                    {
                                        _icms.avaliaCST_SGM(item, out aliq_icms, out vl_bc, out vl_icms, out aliq_ICMS_ST, false);
                                    }
                                    rc170.ALIQ_ICMS = aliq_icms;

                                    rc170.VL_BC_ICMS = vl_bc;

                                    rc170.VL_ICMS = vl_icms;

                                    // ST fields are fixed at zero for these items; the
                                    // aliq_ICMS_ST value returned by the call is not used.
                                    rc170.VL_BC_ICMS_ST = 0.00m;

                                    rc170.ALIQ_ST = 0.00m;

                                    rc170.VL_ICMS_ST = 0.00m;                                

                                    _RC170.Add(rc170);
                                }                
                            }
                            else
                            {
                            
                                if (rc100.COD_SIT == 2 || rc100.COD_SIT == 3 || ((rc100.COD_SIT == 4 || rc100.COD_SIT == 5) && rc100.COD_MOD == "55"))
                                {                                    
                                    continue;
                                }

                                // Every NFFAT header from the C100 pass has IND_EMIT 0, so this
                                // test drops all of them with model "55".
                                if (rc100.IND_EMIT.Equals(0) && rc100.COD_MOD == "55")
                                {
                                    continue;
                                }

                            IQueryable<NFFATITEM> itensNF = Globals.DBSOLUSQueries.NFFATITEMQuery.FindAll(i => i.IDNFFAT == rc100.ID_TABELA);

                            // The parent note is read once per header and supplies COD_NAT from
                            // TIPONF for each of its items.
                            NFFAT nfPai = Globals.DBSOLUSQueries.NFFATQuery.FirstOrDefault(i => i.IDNFFAT == rc100.ID_TABELA);

                            Int32 num_item = 1;

                            foreach (NFFATITEM item in itensNF)
                            {
                                RC170 rc170 = new RC170();
                                ICMS _icms = new ICMS();
                                Decimal? aliq_icms;
                                Decimal? vl_bc;
                                Decimal? vl_icms;

                                rc170.PK = pk++;                                                        //CHAVE
                                rc170.FK = rc100.PK;                                                    //CHAVE ESTRANGEIRA                        
                                //NUM_ITEM
                                rc170.NUM_ITEM = num_item++;

                                rc170.COD_ITEM = ConvertValue.ToString(item.CODPROD);

                                rc170.DESCR_COMPL = item.DESCRICAO;

                                // Item value is quantity times unit price, and the discount is the
                                // gap to VLRTOTAL. QTDE 3 at PRECOVEND 10 gives 30; with VLRTOTAL
                                // 27, VL_DESC is 3.
                                Decimal preco_total = Convert.ToDecimal(item.QTDE) * Convert.ToDecimal(item.PRECOVEND);
                                rc170.QTD = item.QTDE;

                                rc170.UNID = item.UNIDADE;

                                rc170.VL_ITEM = preco_total;

                                Decimal vl_desc = (preco_total - Convert.ToDecimal(item.VLRTOTAL));
                                rc170.VL_DESC = vl_desc;

                                // The test ignores case: "S" or "s" gives "0", and anything else
                                // gives "1".
                                rc170.IND_MOV = item.IND_MOV.ToUpper().Equals("S") ? "0" : "1";

                                rc170.CST_ICMS = item.SITTRIB;

                                rc170.CFOP = item.CODCFOP;

                                rc170.COD_NAT = nfPai.TIPONF.ToString();
                                aliq_icms = 0.00m;
                                vl_bc = 0.00m;
                                vl_icms = 0.00m;
                                // The zeros above are overwritten through the out parameters. The
                                // last argument is true for headers with IND_OPER 1 and false for
                                // 0.
                                _icms.avaliaCST_SCF(item,out  aliq_icms,out vl_bc,out vl_icms,rc100.IND_OPER != 0);                              


                                rc170.ALIQ_ICMS = aliq_icms;

                                rc170.VL_BC_ICMS = vl_bc;

                                rc170.VL_ICMS = vl_icms;

                                // The raw assignment keeps a missing base as null. A present base
                                // is rounded to two places by Decimal.Round's default to-even
                                // rule, so 10.125 becomes 10.12.
                                rc170.VL_BC_ICMS_ST = item.BASESUBST;

                                if (item.BASESUBST.HasValue) rc170.VL_BC_ICMS_ST = Decimal.Round(item.BASESUBST.Value, 2);

                                rc170.ALIQ_ST = item.ALIQSUBST;
                                // VL_ICMS_ST stays null unless VLRSUBST has a value, which is
                                // rounded the same way.
                                rc170.VL_ICMS_ST = null;

                                if (item.VLRSUBST.HasValue)
                                {
                                    rc170.VL_ICMS_ST = Decimal.Round(item.VLRSUBST.Value,2);
                                }
                                

                                _RC170.Add(rc170);
                            }
                            }
                        }
                    }    

                }
                catch (Exception ex)
                {
                    // The exception is logged and rethrown, so the rows added before the failure
                    // stay in _RC170.
                    Globals.log.Save("Exceção Registro C170", ex);
                    throw ex;
                }
            }
        }    
    }
}
