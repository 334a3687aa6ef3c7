/*
 * Builds the C460, C470, C590 and C800 record lists of block C for the ICMS/IPI EFD file, one
 * nested DAO per record, each filling a static list on BLOCO_C. Each Retrieve clears its list and
 * adds records only when the first EMPRESA has profile "A". C470 reads the C460 list, C460 reads
 * the C405 list, and C590 reads and updates the C500 list, so those parents must be retrieved
 * first. PK values restart at 1 on every call, and FK holds the parent record's PK. Each Retrieve
 * logs any exception under its record name and rethrows it.
 */
using System;
using System.Collections.Generic;
using Draberix.Beldelin.Entity;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using Draberix.Beldelin.Param;
using System.Threading;
using System.Linq;
using Draberix.Models.Enumeradores;
using Draberix.Beldelin.EFD.Util.DBQueryable.Models;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        #region C800
        /// <summary>
        /// Produces one C800 record per distinct model 59 PDV sale, with model "59". The SAT serial
        /// is taken from NUMSERIEECF and the number from COO.
        /// </summary>
        public class RC800DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    // Clearing first keeps a repeated call from appending to the records of an
                    // earlier run.
                    _RC800.Clear();
                    EMPRESA _empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    // Any profile other than "A" leaves the list empty.
                    if (_empresa.PERFIL_EFD_ICMS.Equals("A"))
                    {
                        int PK = 1;
                        // Duplicates by IDVDAPDV are collapsed, so each sale yields at most one
                        // record.
                        var _vdaPDV = Generic.Distinct(VDAPDV_MOD59, (x, y) => x.IDVDAPDV == y.IDVDAPDV);

                        foreach (var v in _vdaPDV)
                        {
                            // A sale without a SAT serial stops the whole retrieval, and records
                            // added before it stay in the list. The message is saved here and the
                            // same exception is logged again by the outer catch.
                            if (!String.IsNullOrEmpty(v.NUMSERIEECF))
                            {
                                RC800 _RC800 = new RC800();
                                _RC800.PK = PK++;
                                _RC800.FK = 1;
                                _RC800.ID_TABELA = v.IDVDAPDV;
                                _RC800.COD_MOD = "59"; 
                                // Only CANCELADO equal to "S", in any letter case, gives situation
                                // "2". Every other value gives "0".
                                _RC800.COD_SIT = v.CANCELADO.ToUpper().Equals("S") ? "2" : "0";//0-Regular  //2-cancelado   //Avaliar a situação 4 Cupom cancelado por emissão em duplicidade 
                                _RC800.CHV_CFE = v.CHAVE_ACESSO;
                                _RC800.NR_SAT = v.NUMSERIEECF;
                                _RC800.NUM_CFE = v.COO.HasValue ? v.COO.Value.ToString() : null;

                                // Preencher os demais campos caso não seja cupom fiscal cancelado/inutilizado.
                                if ((_RC800.COD_SIT.ToInt32() < (int)EstadosVendaPDV.Cancelado) || //Situações 0, 1 devem ser preenchidas
                                    (_RC800.COD_SIT.ToInt32() > (int)EstadosVendaPDV.DuplicidadeEmissao)) //Situações maiores que 4 também devem ser preenchidas
                                {
                                    _RC800.DT_DOC = Convert.ToDateTime(v.DTEMISSAO);
                                    _RC800.VL_CFE = v.VLRTOTAL;
                                    // Strips separators from the buyer document, so
                                    // "123.456.789-09" becomes "12345678909". An empty or null
                                    // document stays null.
                                    _RC800.CNPJ_CPF = String.IsNullOrEmpty(v.CLI_DOC) ? null : v.CLI_DOC.Replace("/", "").Replace(".", "").Replace("-", "");
                                    _RC800.VL_DESC = v.VLRDESC;
                                    // Rebuilds the merchandise value from the sale total by taking
                                    // out the surcharge and adding back the discount. For example,
                                    // total 100, surcharge 5 and discount 10 give 105.
                                    _RC800.VL_MERC = (v.VLRTOTAL - v.VLRACRES) + v.VLRDESC;
                                    _RC800.VL_OUT_DA = v.VLRACRES;
                                    // These three tax amounts are always zero for C800 records
                                    // built here.
                                    _RC800.VL_ICMS = 0;
                                    _RC800.VL_PIS_ST = 0;
                                    _RC800.VL_COFINS_ST = 0;
                                }
                                // The class qualifier is needed because the local variable _RC800
                                // hides the static list of the same name.
                                BLOCO_C._RC800.Add(_RC800);
                            }
                            else
                            {
                                var _mensagem = "Número de série do SAT não está preenchido. IdVdaPdv = " + v.IDVDAPDV.ToString();
                                Globals.log.Save(_mensagem);
                                throw new Exception(_mensagem);
                            }
                        }
                    }
                }
                catch (Exception _exception)
                {
                    Globals.log.Save("Exceção Registro C800", _exception);
                    throw _exception;
                }
            }
        }
        #endregion

        #region C590
        /// <summary>
        /// Builds C590 records for each C500 from that note's entry items. Items are grouped by
        /// output CST, ICMS credit percentage and entry CFOP, and the ICMS sums of the resulting
        /// rows are written back onto the C500.
        /// </summary>
        public class RC590DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC590.Clear();

                    EMPRESA _empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (_empresa.PERFIL_EFD_ICMS.Equals("A"))
                    {
                        int PK = 1;
                        // Each C500 is matched to its entry items through ID_TABELA, which must
                        // equal the items' IDENF.
                        for (int i = 0; i < _RC500.Count(); i++)
                        {
                            RC500 rC500 = _RC500[i];

                            //----------------------validação NFeintegração - esse trecho serve para NFeintegração unificada
                            var nfEntradaItens = NFENTRADAITEM.FindAll(_nfEntItem => _nfEntItem.IDENF == rC500.ID_TABELA);
                            
                            // Keeps one representative item per CST, credit percentage and CFOP
                            // combination. The items of that combination are collected again
                            // below.
                            var tributacoes = nfEntradaItens.Distinct(
                                (x, y) => x.SITTRIBSAIDA == y.SITTRIBSAIDA
                                    && x.PERCICMSCR == y.PERCICMSCR
                                    && x.CFOP_ENTRADA == y.CFOP_ENTRADA);


                            foreach (var trib in tributacoes)
                            {
                                var itensTrib = nfEntradaItens.FindAll(item => item.SITTRIBSAIDA == trib.SITTRIBSAIDA &&
                                                                      item.PERCICMSCR == trib.PERCICMSCR &&
                                                                      item.CFOP_ENTRADA == trib.CFOP_ENTRADA);

                                //evento que faz toda geração de registros atraves de um parametro
                                geraRegistroNFEntrada(trib, itensTrib, ref PK, rC500);
                            }
                            //----------------------validação NFeintegração

                            var acumulador = _RC590.FindAll(r=> r.FK == rC500.PK);
                            // A C500 that got no C590 rows keeps its totals as they were.
                            if (acumulador != null && acumulador.Count() > 0) //VND/FAT PDV
                            {
                                var _VL_BC_ICMS = acumulador.Sum(f => f.VL_BC_ICMS);
                                var _VL_ICMS = acumulador.Sum(f => f.VL_ICMS);
                                var _VL_BC_ICMS_ST = acumulador.Sum(f => f.VL_BC_ICMS_ST);
                                var _VL_ICMS_ST = acumulador.Sum(f => f.VL_ICMS_ST);

                                // The list is searched again by PK, and the updated element is
                                // assigned back to its index. This keeps the change in the list
                                // whether RC500 is a class or a struct.
                                int index = _RC500.FindIndex(r => r.PK == rC500.PK);
                                if (index != -1)
                                {
                                    RC500 _rC500 = _RC500[index];
                                    _rC500.VL_BC_ICMS = _VL_BC_ICMS;
                                    _rC500.VL_ICMS = _VL_ICMS;
                                    _rC500.VL_BC_ICMS_ST = _VL_BC_ICMS_ST;
                                    _rC500.VL_ICMS_ST = _VL_ICMS_ST;
                                    _RC500[index] = _rC500;
                                }
                            }
                        }
                    }
                }
                catch (Exception _exception)
                {
                    Globals.log.Save("Exceção Registro C590", _exception);
                    throw _exception;
                }
            }

            //evento que faz toda geração de registros atraves de um parametro
            private ICMS icms = new ICMS();
            /// <summary>
            /// Turns one tax group into a C590 and merges it into an existing row of the same C500
            /// that has the same CST, CFOP and rate. It then adds the group's ICMS to the global
            /// totals and registers the note in the ICMS dataset. The icms field is shared by all
            /// calls of this DAO.
            /// </summary>
            private void geraRegistroNFEntrada(NFENTRADAITEM tributacao, IEnumerable<NFENTRADAITEM> itensTrib, ref int pk, RC500 rC500)
            {
                try
                {
                    RC590 rC590 = new RC590();
                    // Takes the next key and advances the counter that the caller passes by
                    // reference.
                    rC590.PK = pk++;
                    rC590.FK = rC500.PK;
                    rC590.CST_ICMS = tributacao.SITTRIBSAIDA;
                    rC590.CFOP = tributacao.CFOP_ENTRADA.ToString();
                    rC590.VL_OPR = itensTrib.Sum(i => i.VL_OPR);
                    decimal? _ALIQ_ICMS = 0;
                    decimal? _VL_BC_ICMS = 0;
                    decimal? _VL_ICMS = 0;
                    decimal? _VL_RED_BC = 0;
                    // The rate, base, ICMS and base reduction all come from avaliaCST_SGM over the
                    // group's items. The zero starting values are replaced through the out
                    // parameters.
                    icms.avaliaCST_SGM(itensTrib, out _ALIQ_ICMS, out _VL_BC_ICMS, out _VL_ICMS, out _VL_RED_BC, true);
                    rC590.ALIQ_ICMS = _ALIQ_ICMS;
                    rC590.VL_BC_ICMS = _VL_BC_ICMS;
                    rC590.VL_ICMS = _VL_ICMS;
                    try { rC590.VL_RED_BC = _VL_RED_BC; }
                    catch { rC590.VL_RED_BC = 0; }

                    // ST amounts are always zero for C590 records built here.
                    rC590.VL_BC_ICMS_ST = 0;
                    rC590.VL_ICMS_ST = 0;

                    //VALIDAÇÃO invocado ao gerar um novo item registro, avalia igualdade para somar e não duplicar registro
                    int index = _RC590.FindIndex(r => r.FK == rC590.FK && r.CST_ICMS == rC590.CST_ICMS && r.CFOP == rC590.CFOP && r.ALIQ_ICMS == rC590.ALIQ_ICMS);
                    // The merge key includes the computed rate but not the credit percentage, so
                    // two groups with the same rate join one row. For example, a row added with PK
                    // 3 leaves pk at 4. The next matching group then takes PK 4, is summed into
                    // row 3, and pk drops back to 4 for the next new row. The rate itself is not
                    // summed.
                    if (index != -1 && _RC590.Count > index)
                    {
                        RC590 _rC590 = _RC590[index];
                        _rC590.VL_OPR = _rC590.VL_OPR + rC590.VL_OPR;
                        _rC590.VL_BC_ICMS = _rC590.VL_BC_ICMS + rC590.VL_BC_ICMS;
                        _rC590.VL_ICMS = _rC590.VL_ICMS + rC590.VL_ICMS;
                        _rC590.VL_BC_ICMS_ST = _rC590.VL_BC_ICMS_ST + rC590.VL_BC_ICMS_ST;
                        _rC590.VL_ICMS_ST = _rC590.VL_ICMS_ST + rC590.VL_ICMS_ST;
                        _rC590.VL_RED_BC = _rC590.VL_RED_BC + rC590.VL_RED_BC;
                        _RC590[index] = _rC590;

                        //Decrementando em 1 a PK, ID do registro gerado, para que o valor de rC590 seja considerado e alguma foreignkey salva 
                        //com o id do registro gerado não fique sem valor onde o registro foi somado a outro anterior exitente com a mesma 
                        //possibilidade(chaves que validam os registros existentes para somatoria)
                        pk = pk - 1;
                    }
                    else
                    {
                        //add o registro gerado, caso não seja igual a nenhum outro
                        _RC590.Add(rC590);
                    }

                    // The totals receive this group's own ICMS, not the merged row's sum, so a
                    // merged group adds only its share. A null value counts as 0.
                    decimal _vlIcmsTotalAux = rC590.VL_ICMS ?? 0;                    
                    Globals.atualizaTotaisIcms(_vlIcmsTotalAux, rC590.CFOP);

                    // The participant is looked up by the C500's COD_PART and is null when no
                    // R0150 matches.
                    var R0150part = BLOCO_0._R0150.FirstOrDefault(r => r.COD_PART == rC500.COD_PART);
                    // When a merge happened, this passes the group's own record, not the merged
                    // row.
                    icms.addNotaOnDataSet(rC500, rC590, ICMS.enmTipoRegDataSet.C590, R0150part);
                }
                catch (Exception _exception)
                {
                    Globals.log.Save("Exceção Registro C590 - geraRegistroNFEntrada", _exception);
                    throw _exception;
                }
            }     
        }
        #endregion

        #region C470

        /// <summary>
        /// Builds one C470 per distinct product, CST and CFOP among the items of each C460 sale.
        /// Quantities and net totals are summed within each group. A background memory-handling
        /// thread runs while the list is built.
        /// </summary>
        public class RC470DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC470.Clear();

                    EMPRESA _empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    // Without an EMPRESA row the list stays empty.
                    if (_empresa != null)
                    {
                        if (_empresa.PERFIL_EFD_ICMS.Equals("A"))
                        {
                            int PK = 1;
                            // The thread is created here but only starts on the next line. It is
                            // stopped after the loop and also in the catch.
                            IniciaThread();
                            Globals.ThreadMemoria.Start();
                            foreach (var r in _RC460)
                            {
                                // The C460's ID_TABELA holds the sale's IDVDAPDV, which links the
                                // sale to its items.
                                var _sqlQueryPDVITEM = Globals.DBSOLUSQueries.VDAPDVITEM2DQuery.FindAll(i => i.IDVDAPDV == r.ID_TABELA);

                                //DISTINCT ICMS/ST
                                var _CODMCUEIRO = _sqlQueryPDVITEM.Distinct((x, y) => x.CODPROD == y.CODPROD &&
                                                                                      x.CSTICMS == y.CSTICMS && x.CODCFOP == y.CODCFOP);

                                // Each pass handles one group, and its representative j supplies
                                // the code, unit, CST and CFOP.
                                foreach (var j in _CODMCUEIRO)
                                {
                                    /*
                                     _sqlQueryPDVITEM que possuem o mesmo codigo (CODPROD), chave(IDVDAPDV) e CSTICMS */
                                    var itens = _sqlQueryPDVITEM.FindAll(i => i.CODPROD == j.CODPROD &&
                                                                              i.CSTICMS == j.CSTICMS && i.CODCFOP == j.CODCFOP);

                                    //realiza somatória dos itens com base no CODPROD, IDVdaPdv e CSTICMS/SGM
                                    var _totalItensPdVi = itens.Sum(p => Convert.ToDecimal(p.TOTALITEMLIQ));

                                    //Não gera registro caso o valor contabil do item seja 0.0
                                    if (_totalItensPdVi > 0)
                                    {
                                        // Groups whose net total is zero or negative get no
                                        // record. PK advances only for records that are added, so
                                        // keys stay consecutive.
                                        RC470 _RC470 = new RC470();
                                        _RC470.PK = PK++;
                                        _RC470.FK = r.PK;
                                        _RC470.COD_ITEM = j.CODPROD.ToString();
                                        // Quantities are summed over the group, while the unit
                                        // comes from the representative item alone.
                                        _RC470.QTD = itens.Sum(p => p.QTDE);//Soma das QTDEs de acordo com o agrupador (CODPROD)
                                        _RC470.UNID = j.UNIDADE;
                                        _RC470.VL_ITEM = _totalItensPdVi;
                                        _RC470.CST_ICMS = j.CSTICMS;
                                        _RC470.CFOP = j.CODCFOP;
                                        decimal? _aliq;
                                        // The rate is taken from the representative item only, and
                                        // a new ICMS instance is created for each record.
                                        ICMS icms = new ICMS();
                                        icms.avaliaCST_PDV(j, out _aliq);
                                        _RC470.ALIQ_ICMS = _aliq;
                                        BLOCO_C._RC470.Add(_RC470);
                                    }
                                }
                            }
                            FinalizaThread();
                        }
                    }
                }
                catch (Exception _exception)
                {
                    // Stopping the thread here as well keeps it from running on after a failure.
                    FinalizaThread();
                    Globals.log.Save("Exceção Registro C470", _exception);
                    throw _exception;
                }
            }
            /// <summary>
            /// The thread loops while Globals.ThreadMemoria is not null and reports Running. Each
            /// pass calls TratamentoMemoria and then sleeps 15 minutes. Exceptions inside the loop,
            /// including the one raised by Interrupt during the sleep, are swallowed, and then the
            /// null check ends the loop.
            /// </summary>
            private static void IniciaThread()
            {
                Globals.ThreadMemoria = new Thread(new ThreadStart(() => { while (Globals.ThreadMemoria != null && Globals.ThreadMemoria.ThreadState == System.Threading.ThreadState.Running) { try { Globals.TratamentoMemoria(); if (Globals.ThreadMemoria != null && Globals.ThreadMemoria.ThreadState == System.Threading.ThreadState.Running) Thread.Sleep(new TimeSpan(0, 15, 0)); } catch { } } }));
            }
            /// <summary>
            /// A second call finds ThreadMemoria null and does nothing.
            /// </summary>
            private static void FinalizaThread()
            {
                // With ThreadMemoria cleared first, Interrupt wakes the thread from its 15-minute
                // sleep and its loop ends (no Abort: Mono's runtime fails when it later frees an
                // aborted thread). Failures while stopping it are ignored, so that the original
                // exception is the one that gets rethrown.
                try { if (Globals.ThreadMemoria != null) { Thread memoria = Globals.ThreadMemoria; Globals.ThreadMemoria = null; memoria.Interrupt(); } }
                catch { }
            }
        }

        #endregion

        #region C460

        /// <summary>
        /// Produces one C460 per distinct COO and movement date among the model 2D sales of each
        /// C405. Sales are matched to a C405 by movement date and ECF serial, and FK links each
        /// record to its C405.
        /// </summary>
        public class RC460DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC460.Clear();

                    EMPRESA _empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (_empresa.PERFIL_EFD_ICMS.Equals("A"))
                    {
                        int PK = 1;
                        foreach (var rC405 in _RC405)
                        {
                            // A sale is matched only when DTMOVTO equals the C405's DT_DOC and its
                            // ECF serial matches exactly.
                            var _vdaPDV = Generic.Distinct(VDAPDV_MOD2D.FindAll(c => c.DTMOVTO == rC405.DT_DOC && c.NUMSERIEECF == rC405.NUMSERIEECF),
                                                            (x, y) => x.COO == y.COO && x.DTMOVTO == y.DTMOVTO);

                            foreach (var v in _vdaPDV)
                            {
                                RC460 _RC460 = new RC460();
                                _RC460.PK = PK++;
                                _RC460.FK = rC405.PK;
                                _RC460.ID_TABELA = v.IDVDAPDV;
                                _RC460.COD_MOD = "2D";
                                _RC460.NUM_DOC = v.COO.ToString();
                                //2-Cancelado
                                if (v.CANCELADO.Equals("S"))
                                {
                                    // Here the check is case-sensitive, so only "S" marks a sale
                                    // as cancelled. A cancelled sale keeps its date, value and
                                    // buyer fields unset.
                                    _RC460.COD_SIT = "2";
                                }
                                else
                                {
                                    _RC460.COD_SIT = "0";
                                    _RC460.DT_DOC = Convert.ToDateTime(v.DTEMISSAO);
                                    _RC460.VL_DOC = Convert.ToDecimal(v.VLRTOTAL);
                                    // Separators are removed as in C800, and a missing document
                                    // becomes null.
                                    _RC460.CPF_CNPJ = String.IsNullOrEmpty(v.CLI_DOC) ? null : v.CLI_DOC.Replace("/", "").Replace(".", "").Replace("-", "");
                                    _RC460.NOM_ADQ = v.CLI_NOME;
                                }
                                BLOCO_C._RC460.Add(_RC460);
                            }
                            _vdaPDV = null;
                        }
                    }
                }
                catch (Exception _exception)
                {
                    Globals.log.Save("Exceção Registro C460", _exception);
                    throw _exception;
                }
            }
        }
        #endregion
    }
}
