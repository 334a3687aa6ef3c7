/*
 * Builds the in-memory list of C100 document headers from three sources in a fixed order: notes
 * from NFENTRADA_RC100, then NFFAT notes from NFFAT_SAIDA_RC100, then NFFAT notes from
 * NFFAT_ENTRADA_RC100. One running counter numbers every header. The C110, C120 and C170 passes
 * later read the filled _RC100 list: they take their FK from these PKs and repeat the same status
 * test to skip headers. Participant codes come from BLOCO_0._R0150, so those must be loaded before
 * this runs, or every header logs a missing participant.
 */
using System;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.Types.Sql;
using Draberix.Class;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public partial class RC100DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    // Clearing first lets Retrieve run again without duplicating headers, and the
                    // child passes then see only this run's rows.
                    _RC100.Clear();

                    // pk is shared by all three loops, so PKs stay unique over the whole list.
                    // With three NFENTRADA notes they take 1 to 3, and the first NFFAT note gets
                    // 4.
                    Int32 pk = 1;

                    //NFENTRADA

                    foreach (NFENTRADA nf in NFENTRADA_RC100)
                    {
                        
                        RC100 rc100 = new RC100();

                        rc100.PK = pk++;                                                //CHAVE
                        // Every header points at the same parent key 1.
                        rc100.FK = 1;                                                   //CHAVE ESTRANGEIRA                       

                        //COLUNAS EXTRAS
                        rc100.ID_TABELA = nf.IDENF;
                        // TABELA_NOTA and ID_TABELA together tell the child passes which source
                        // table and row to read items and extra data from.
                        rc100.TABELA_NOTA = TipoNota.NFENTRADA;
                        // Notes from NFENTRADA always get IND_OPER 0 and IND_EMIT 1, so the C120
                        // filter on IND_EMIT 0 never picks them.
                        rc100.IND_OPER = 0;                                             //ENT 0 E OPER 0
                        rc100.IND_EMIT = 1;                                             //ENT 1
                        // R0150 is a struct: when no supplier participant matches, FirstOrDefault
                        // gives an empty one, whose COD_PART is null.
                        BLOCO_0.R0150 r0150fornecedor = BLOCO_0._R0150.FirstOrDefault(r => r.IDTABELA == nf.CODFORN && r.TIPO_PARTICIPANTE == TipoParticipante.Fornecedor);
                        // A missing participant is only logged. The header is still added with
                        // COD_PART unset, and the run goes on.
                        if (String.IsNullOrEmpty(r0150fornecedor.COD_PART))
                        {
                            Globals.log.Save("Erro ao escriturar o registro C100 referente as notas de entrada:\nIDENF = " + nf.IDENF.ToString() + " => Não existe um participante FORNECEDOR no registro 0150 cujo CODFORN = " + nf.CODFORN.ToString() + ".");
                        }
                        else
                        {
                            rc100.COD_PART = r0150fornecedor.COD_PART;
                        }
                        rc100.COD_MOD = nf.COD_DOC_ICMS;
                        // COD_SIT comes from the shared status rule, keyed by note type and id.
                        // This loop stores full headers whatever the status, but C110 and C170
                        // still skip their children by this code.
                        rc100.COD_SIT = BLL.Rules.NotaFiscal.getStatusNotaFiscal(TipoNota.NFENTRADA, nf.IDENF);
                        rc100.SER = nf.SERIE;
                        rc100.NUM_DOC = nf.CODNOTA;
                        rc100.CHV_NFE = ConvertValue.ToString(nf.CHAVEACESSO);

                        rc100.DT_DOC = nf.DTEMISSAO;
                        rc100.DT_E_S = nf.DTENTRADA;

                        rc100.VL_DOC = nf.TOTNOTA.ToDecimal();
                        // E selects this side of the payment lookup; the NFFAT loops pass F.
                        rc100.IND_PGTO = FinanceiroBO.GetIndicadorTipoPagamento(LancTelas.E, nf.CODNOTA);
                        rc100.VL_DESC = nf.VLRDESC.ToDecimal();

                        IQueryable<NFENTRADAITEM> itensNFE = Globals.DBSOLUSQueries.NFENTRADAITEMQuery.FindAll(item => item.IDENF == nf.IDENF);

                        // The casts to decimal? make each sum nullable, so with lifted addition a
                        // null sum makes VL_MERC null. For example, items with VLRTOTAL 100 and
                        // 50, VLRTOTSUBS 10 and 0 and VLRIPI 5 and 0 give 160 + 5 = 165.
                        Decimal? totaisProdutos = itensNFE.Sum(i => (decimal?)i.VLRTOTAL) + itensNFE.Sum(i => (decimal?)i.VLRTOTSUBS);
                        Decimal? totalIPI = itensNFE.Sum(i => (Decimal?)i.VLRIPI);

                        rc100.VL_MERC = totaisProdutos + totalIPI;

                        rc100.IND_FRT = nf.CONTAFRETE;
                        rc100.VL_FRT = nf.VLRFRETE;
                        rc100.VL_SEG = nf.VLRSEGURO;
                        rc100.VL_OUT_DA = nf.VLRDESPACES;

                        // Header tax totals are written as zero here; nothing in this method sums
                        // them from the items.
                        rc100.VL_BC_ICMS = 0.00m;
                        rc100.VL_ICMS = 0.00m;
                        rc100.VL_BC_ICMS_ST = 0.00m;
                        rc100.VL_ICMS_ST = 0.00m;
                        rc100.VL_IPI = 0.00m;



                        _RC100.Add(rc100);
                    }

                    //NFFAT
                    //SAIDA
                    foreach (NFFAT nf in NFFAT_SAIDA_RC100)
                    {

                        RC100 rc100 = new RC100();

                        rc100.PK = pk++;                                                        //CHAVE
                        rc100.FK = 1;                                                           //CHAVE ESTRANGEIRA                       

                        //COLUNAS EXTRAS
                        rc100.ID_TABELA = nf.IDNFFAT;
                        rc100.TABELA_NOTA = TipoNota.NFFAT;
                        // IND_OPER is 0 only when TIPOES is exactly "E"; any other value,
                        // including "e", gives 1. IND_EMIT is 0 for every NFFAT note.
                        rc100.IND_OPER = nf.TIPOES.Equals("E") ? 0 : 1;                               //ent = 0 e sai = 1
                        rc100.IND_EMIT = 0;
                        
                        // Only identifying fields are set before the status test, because a header
                        // that passes the test is stored with just these.
                        rc100.NUM_DOC = nf.CODNOTA;
                        rc100.SER = nf.SERIE;
                        rc100.COD_SIT = BLL.Rules.NotaFiscal.getStatusNotaFiscal(TipoNota.NFFAT, nf.IDNFFAT);
                        rc100.CHV_NFE = ConvertValue.ToString(nf.CHAVEACESSO);
                        rc100.COD_MOD = nf.COD_DOC_ICMS;

                        // Status 2 or 3, or 4 or 5 with model "55", stores a short header with no
                        // participant, dates or values. For example, COD_SIT 4 with COD_MOD "55"
                        // is stored short, while COD_SIT 4 with "01" takes the full path. C110 and
                        // C170 repeat this test to skip these headers.
                        if (rc100.COD_SIT == 2 || rc100.COD_SIT == 3 || ((rc100.COD_SIT == 4 || rc100.COD_SIT == 5) && rc100.COD_MOD == "55"))
                        {
                            _RC100.Add(rc100);
                        }
                        else
                        {
                            // As with the supplier, a client with no participant gives an empty
                            // R0150.
                            BLOCO_0.R0150 r0150cliente = BLOCO_0._R0150.FirstOrDefault(r => r.IDTABELA == nf.CODCLI && r.TIPO_PARTICIPANTE == TipoParticipante.Cliente);
                            // As in the NFENTRADA loop, a missing client is only logged and the
                            // header is still added.
                            if (String.IsNullOrEmpty(r0150cliente.COD_PART))
                            {
                                Globals.log.Save("Erro ao escriturar o registro C100 referente as emissões de notas de saída:\nIDNFFAT = " + nf.IDNFFAT.ToString() + " => Não existe um participante CLIENTE no registro 0150 cujo CODCLI = " + nf.CODCLI.ToString() + ".");
                            }
                            else
                            {
                                rc100.COD_PART = r0150cliente.COD_PART;
                            }

                           

                            rc100.DT_DOC = nf.DTEMISSAO;
                            // Headers in this loop take DT_E_S from DTSAIDA; the next loop uses
                            // DTENTRADA instead.
                            rc100.DT_E_S = nf.DTSAIDA;

                            rc100.VL_DOC = nf.TOTVLRNOTA.ToDecimal();
                            rc100.IND_PGTO = FinanceiroBO.GetIndicadorTipoPagamento(LancTelas.F, nf.CODNOTA); ;
                            rc100.VL_DESC = nf.TOTVLRDESC.ToDecimal();

                            // For NFFAT notes, VL_MERC is goods plus services taken from the note
                            // totals, not summed over the items.
                            rc100.VL_MERC = nf.TOTVLRMERCADORIAS + nf.TOTVLRSERVICOS;

                            rc100.IND_FRT = nf.CONTAFRETE;
                            rc100.VL_FRT = nf.TOTVLRFRETE;
                            rc100.VL_SEG = nf.TOTVLRSEGURO;
                            rc100.VL_OUT_DA = nf.TOTVLROUTRASDESP;

                            rc100.VL_BC_ICMS = 0.00m;
                            rc100.VL_ICMS = 0.00m;
                            rc100.VL_BC_ICMS_ST = 0.00m;
                            rc100.VL_ICMS_ST = 0.00m;
                            rc100.VL_IPI = 0.00m;                            

                            _RC100.Add(rc100);
                        }
                    }

                    //NFFAT
                    // ENTRADA NA NFFAT E EMITIDA PELO COMPLEXO

                    foreach (NFFAT nf in NFFAT_ENTRADA_RC100)
                    {

                        // This loop repeats the NFFAT logic above for NFFAT_ENTRADA_RC100 and
                        // continues the same pk sequence. It differs only in the DT_E_S source,
                        // and its missing-client message is the same text as before.
                        RC100 rc100 = new RC100();

                        rc100.PK = pk++;                                                        //CHAVE
                        rc100.FK = 1;                                                           //CHAVE ESTRANGEIRA                       

                        //COLUNAS EXTRAS
                        rc100.ID_TABELA = nf.IDNFFAT;
                        rc100.TABELA_NOTA = TipoNota.NFFAT;
                        rc100.IND_OPER = nf.TIPOES.Equals("E") ? 0 : 1;                               //ent = 0 e sai = 1
                        rc100.IND_EMIT = 0;
                        
                        rc100.NUM_DOC = nf.CODNOTA;
                        rc100.SER = nf.SERIE;
                        rc100.COD_SIT = BLL.Rules.NotaFiscal.getStatusNotaFiscal(TipoNota.NFFAT, nf.IDNFFAT);
                        rc100.CHV_NFE = ConvertValue.ToString(nf.CHAVEACESSO);
                        rc100.COD_MOD = nf.COD_DOC_ICMS;

                        if (rc100.COD_SIT == 2 || rc100.COD_SIT == 3 || ((rc100.COD_SIT == 4 || rc100.COD_SIT == 5) && rc100.COD_MOD == "55"))
                        {
                            _RC100.Add(rc100);
                        }
                        else
                        {
                            BLOCO_0.R0150 r0150cliente = BLOCO_0._R0150.FirstOrDefault(r => r.IDTABELA == nf.CODCLI && r.TIPO_PARTICIPANTE == TipoParticipante.Cliente);
                            if (String.IsNullOrEmpty(r0150cliente.COD_PART))
                            {
                                Globals.log.Save("Erro ao escriturar o registro C100 referente as emissões de notas de saída:\nIDNFFAT = " + nf.IDNFFAT.ToString() + " => Não existe um participante CLIENTE no registro 0150 cujo CODCLI = " + nf.CODCLI.ToString() + ".");
                            }
                            else
                            {
                                rc100.COD_PART = r0150cliente.COD_PART;
                            }

                            rc100.DT_DOC = nf.DTEMISSAO;
                            // DTENTRADA here, where the previous loop used DTSAIDA.
                            rc100.DT_E_S = nf.DTENTRADA;

                            rc100.VL_DOC = nf.TOTVLRNOTA.ToDecimal();
                            rc100.IND_PGTO = FinanceiroBO.GetIndicadorTipoPagamento(LancTelas.F, nf.CODNOTA); ;
                            rc100.VL_DESC = nf.TOTVLRDESC.ToDecimal();

                            rc100.VL_MERC = nf.TOTVLRMERCADORIAS + nf.TOTVLRSERVICOS;

                            rc100.IND_FRT = nf.CONTAFRETE;
                            rc100.VL_FRT = nf.TOTVLRFRETE;
                            rc100.VL_SEG = nf.TOTVLRSEGURO;
                            rc100.VL_OUT_DA = nf.TOTVLROUTRASDESP;

                            rc100.VL_BC_ICMS = 0.00m;
                            rc100.VL_ICMS = 0.00m;
                            rc100.VL_BC_ICMS_ST = 0.00m;
                            rc100.VL_ICMS_ST = 0.00m;
                            rc100.VL_IPI = 0.00m;                        

                            _RC100.Add(rc100);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and rethrown, so a failure stops the run with _RC100
                    // holding only the headers added so far.
                    Globals.log.Save("Exceção Registro C100", ex);
                    throw ex;
                }
            }
        }    
    }
}
