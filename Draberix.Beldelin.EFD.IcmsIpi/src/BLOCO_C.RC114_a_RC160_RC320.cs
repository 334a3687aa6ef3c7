/*
 * Turns block C parent records already in memory (_RC300, _RC100, _RC110, _RC140) and source
 * tables from the database layer into child register lists for EFD ICMS/IPI. Each DAO's Retrieve
 * clears its target list and numbers PK from 1 across the whole list. Each sets FK to the parent
 * record's PK. RC141DAO reads _RC140 and the Titulos attached by RC140DAO, so RC140DAO.Retrieve
 * must run first, and RC114DAO needs _RC110 and _RC100 filled. The C160, C140, C115 and C114
 * builders do nothing unless the company profile is "A" or "B". Every Retrieve logs a failure and
 * rethrows it.
 */
using Draberix.Beldelin.Entity;
using Draberix.Class;
using Draberix.Beldelin.Database;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        /// <summary>
        /// Builds C320 records: one per distinct CST, ICMS rate and CFOP combination among the
        /// output items of each C300 whose VL_DOC is positive.
        /// </summary>
        public class RC320DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC320.Clear();
                    // A single ICMS helper is shared by every C320 produced in this call, so
                    // addNotaOnDataSet accumulates into the same instance.
                    ICMS icms = new ICMS();
                    List<RC300> regC300 = _RC300.FindAll(r => r.VL_DOC > 0);
                    // The counter is not reset per C300, so PKs stay unique over the whole _RC320
                    // list.
                    int pk = 1;

                    #region Preenchendo dados para o manifesto
                    foreach (RC300 c300 in regC300)
                    {
                        // Keeps the output items whose IDNFFAT matches any invoice listed in this
                        // C300's notasEmitidas.
                        IQueryable<NFFATITEM> itensC300 = NFFATITEM_SAIDA.FindAll(i => c300.notasEmitidas.Exists(c => c.IDNFFAT == i.IDNFFAT));

                        // seleciona CST, ALIQ e CFOP distintos da lista de itens relacionadas com o documento fiscal 
                        IEnumerable<NFFATITEM> dist = itensC300.Distinct(delegate(NFFATITEM x, NFFATITEM y)
                        {
                            // Items count as equal only when all three fields match. For example,
                            // two items with CST 000, rate 18 and CFOP 5102 give one C320, and a
                            // third with rate 12 gives a second.
                            return x.SITTRIB == y.SITTRIB && x.ALIQICMS == y.ALIQICMS && x.CODCFOP == y.CODCFOP;
                        });

                        foreach (NFFATITEM trib in dist)
                        {
                            RC320 c320;
                            c320 = new RC320();

                            // PK comes from the running counter, and FK ties the record to its
                            // C300.
                            c320.PK = pk++;
                            c320.FK = c300.PK;

                            // Seleciona as notas fiscal relacionada com o manifesto
                            // com a mesma combinação de CST, ALIQ e CFOP
                            c320.itens = itensC300.FindAll(i => i.SITTRIB == trib.SITTRIB && i.ALIQICMS == trib.ALIQICMS && i.CODCFOP == trib.CODCFOP);
                            // These values are shared by every item in the group, so taking them
                            // from the representative item is the same as taking them from any
                            // item.
                            c320.CST_ICMS = trib.SITTRIB;
                            c320.CFOP = trib.CODCFOP.ToString();
                            c320.ALIQ_ICMS = trib.ALIQICMS;
                            // The totals cover only the group's items. For example, items with
                            // VL_OPR 100 and 50 give VL_OPR 150.
                            c320.VL_OPR = c320.itens.Sum(i => i.VL_OPR);
                            c320.VL_BC_ICMS = c320.itens.Sum(i => i.BASEICMS);
                            c320.VL_ICMS = c320.itens.Sum(i => i.VLRICMS);
                            // Reduction amount rebuilt from the reduced base: with PERCREDUC 20
                            // and BASEICMS 80, 20 * 80 / (100 - 20) = 20, so the full base was
                            // 100. An item with PERCREDUC of 100 adds zero.
                            c320.VL_RED_BC = c320.itens.Sum(i => i.PERCREDUC == 100 ? 0 : i.PERCREDUC * i.BASEICMS / (100 - i.PERCREDUC));

                            _RC320.Add(c320);

                            // Atualiza o ICMS total
                            Globals.atualizaTotaisIcms(c320.VL_ICMS == null ? 0 : Convert.ToDecimal(c320.VL_ICMS), c320.CFOP);
                            // Registers this C320 with its parent C300 in the ICMS helper's data
                            // set.
                            icms.addNotaOnDataSet(c300, c320, ICMS.enmTipoRegDataSet.C320);
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C330", ex);
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Registro C160  Volumes Transportados
        /// </summary>
        public class RC160DAO : IRegistroDAO
        {
            /// <summary>
            /// Emits one C160 per qualifying C100 whose source invoice exists. It is used only for
            /// profiles A and B.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RC160.Clear();
                    // The first company row supplies the profile. The code assumes that row
                    // exists.
                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    // Somente para perfil 'A e B'
                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {

                        // Keeps own-issued (IND_EMIT 0) output (IND_OPER 1) documents of model 01
                        // or 04.
                        List<RC100> regC100 = _RC100.FindAll(r => r.IND_EMIT.Equals(0) && r.IND_OPER.Equals(1) && (r.COD_MOD.Equals("01") || r.COD_MOD.Equals("04")));
                        int pk = 1;

                        foreach (RC100 rc100 in regC100)
                        {
                            // Documents with COD_SIT 2 or 3 get no C160.
                            if (rc100.COD_SIT == 2 || rc100.COD_SIT == 3)
                                continue;

                            // The source invoice is found by the C100's ID_TABELA. A C100 with no
                            // matching invoice is skipped, and its PK number is not consumed.
                            NFFAT nota = Globals.DBSOLUSQueries.NFFATQuery.FirstOrDefault(n => n.IDNFFAT == rc100.ID_TABELA);
                            if (nota == null)
                                continue;

                            RC160 c160;
                            c160 = new RC160();

                            c160.PK = pk++;
                            c160.FK = rc100.PK;
                            // The participant code comes from the 0150 entry of type Cliente for
                            // the invoice's customer, so block 0 must already be loaded.
                            c160.COD_PART = BLOCO_0._R0150.
                                FirstOrDefault(p => p.IDTABELA == nota.CODCLI && p.TIPO_PARTICIPANTE == TipoParticipante.Cliente).COD_PART;
                            c160.VEIC_ID = nota.PLACATRANS;
                            // Freight quantity is converted to an int for QTD_VOL. Weights, plate
                            // and plate UF are copied as they are.
                            c160.QTD_VOL = nota.QTDEFRETE.ToInt();
                            c160.PESO_BRT = nota.PESOBRUTOFRETE;
                            c160.PESO_LIQ = nota.PESOLIQFRETE;
                            c160.UF_ID = nota.UFPLACATRANS;

                            _RC160.Add(c160);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C160", ex);
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Registro C141  Vencimentos da Fatura
        /// </summary>
        public class RC141DAO : IRegistroDAO
        {
            /// <summary>
            /// Emits one C141 per title attached to each C140. Its output is as long as the sum of
            /// the C140 QTD_PARC values.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RC141.Clear();
                    int pk = 1;
                    foreach (RC140 c140 in _RC140)
                    {
                        // The instalment number restarts at 1 for each C140, while PK keeps
                        // counting across all of them.
                        int nParc = 1;
                        foreach (LANC_FIN t in c140.Titulos)
                        {
                            RC141 c141;
                            c141 = new RC141();

                            c141.PK = pk++;
                            c141.FK = c140.PK;

                            c141.NUM_PARC = nParc++;
                            c141.DT_VCTO = t.DTVENC;
                            // The value is rounded to two places with the same conversion RC140DAO
                            // sums into VL_TIT, so a C140's instalments add up to its VL_TIT.
                            c141.VL_PARC = t.VLRTITULO.ToDecimal(enmCalcType.Round, 2);

                            _RC141.Add(c141);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C141", ex);
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Registro C140  Faturas
        /// </summary>
        public class RC140DAO : IRegistroDAO
        {
            /// <summary>
            /// Builds C140 records for model 01 documents that have at least one financial entry.
            /// The titles found here are stored on the record for RC141DAO.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RC140.Clear();
                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    // Somente para perfil 'A e B'
                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {

                        // Somente para as notas do modelo 01
                        var regC100 = _RC100.FindAll(r => r.COD_MOD.Equals("01"));
                        int pk = 1;
                        foreach (RC100 rc100 in regC100)
                        {
                            // Entry notes are matched with IDLANCTELAS "E", and all other
                            // documents with "F".
                            string lancTelas = (rc100.TABELA_NOTA == TipoNota.NFENTRADA ? "E" : "F");
                            IQueryable<LANC_FIN> Titulos = Globals.DBSOLUSQueries.LANC_FINQuery.FindAll(t => t.IDREF == rc100.ID_TABELA && t.IDLANCTELAS == lancTelas);

                            // A C140 is created only when the document has at least one title.
                            // Otherwise no PK is consumed.
                            if (Titulos != null)
                            {
                                if (Titulos.Count() > 0)
                                {

                                    RC140 c140;
                                    c140 = new RC140();

                                    c140.PK = pk++;
                                    c140.FK = rc100.PK;
                                    c140.Titulos = Titulos;
                                    c140.IND_EMIT = rc100.IND_EMIT;

                                    // Determina o indicador de titulos
                                    string desc;
                                    // Every title sets exactly one flag in indicador_Titulos, so
                                    // for this non-empty set IND_TIT is 1 or 99. DESC_TIT is
                                    // filled only in the 99 case.
                                    c140.IND_TIT = indicador_Titulos(Titulos, out desc);
                                    c140.DESC_TIT = c140.IND_TIT == 99 ? desc : null; // deve ser usando somente se 99 - outros

                                    // NUM_TIT is the first title's NRTITULO cut to 11 characters.
                                    // A 14-character number keeps its first 11, and a null stays
                                    // null.
                                    string nrTitulo = Titulos.FirstOrDefault().NRTITULO;
                                    c140.NUM_TIT = nrTitulo != null && nrTitulo.Length > 11 ? nrTitulo.Substring(0, 11) : nrTitulo;
                                    // QTD_PARC counts the same titles RC141DAO turns into
                                    // instalments.
                                    c140.QTD_PARC = Titulos.Count();
                                    c140.VL_TIT = Titulos.Sum(t => t.VLRTITULO.ToDecimal(enmCalcType.Round, 2));

                                    _RC140.Add(c140);
                                    
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C140", ex);
                    throw ex;
                }
            }

            /// <summary>
            /// Determinar o Indicador dos Titulos do conjunto de transações
            /// </summary>
            private int indicador_Titulos(IQueryable<LANC_FIN> titulos, out string descricao)
            {
                // Classifies a set of titles by payment form. It returns 1 when every title is
                // paid by cheque, 99 when any title uses another form, and -1 when the set is
                // empty.
                const bool val = true;
                // descricao starts null, and the first += adds text to it as if it were empty.
                descricao = null;
                try
                {
                    int retorno = -1;
                    bool hasCheque = false;
                    bool hasOutro = false;
                    foreach (LANC_FIN titulo in titulos)
                    {
                        // Each title's payment form is looked up by CODFORMA. A description
                        // containing "CHEQUE" in any letter case counts as cheque.
                        CDFORMAPGTO formaGto = Globals.DBSOLUS.Tables.CDFORMAPGTO.FirstOrDefault(f => f.CODFORMA == titulo.CODFORMA);
                        if (formaGto.DESCRICAO.ToUpper().Contains("CHEQUE"))
                            hasCheque |= val; // (cheque)
                        else
                            hasOutro |= val; // (outro meio)
                        // Builds one "DESCRIPTION = value " segment per title. For example, a
                        // cheque of 50 and a bill of 30 give "CHEQUE = 50 BOLETO = 30 ".
                        descricao += formaGto.DESCRICAO + " = " + titulo.VLRTITULO.ToString() + " ";

                    }

                    // Atribuição dos indicadores abaixo:
                    // * os maiores indicadores possuem preferencia
                    // * opção 'cheque' deve ser utilizado valor < que 'outros'
                    if (hasCheque)
                        retorno = hasOutro ? 99 : 1; // se existe cheque e existe algum outro = 'outros'
                    else
                        retorno = hasOutro ? 99 : -1; // se não existe cheque e nem outros = 'Sem Pagamento'

                    // For example, cheque plus bill gives 99, cheques only give 1, and no titles
                    // give -1.
                    return retorno;
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção ao determinar o indicador de títulos", ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Registro C115  Local da Coleta e Entrega (Código 01, 1B e 04)
        /// </summary>
        public class RC115DAO : IRegistroDAO
        {
            /// <summary>
            /// Emits a C115 for output documents of model 01, 1B or 04 whose pickup or delivery
            /// location differs from the company or the customer address.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RC115.Clear();
                    int pk = 1;

                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    // Somente para perfil 'A e B'
                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {

                        // Only output documents (IND_OPER 1) are considered.
                        List<RC100> docs = _RC100.FindAll(n => n.IND_OPER.Equals(1));

                        foreach (RC100 doc in docs)
                        {
                            // The invoice must match the document and carry model 01, 1B or 04.
                            // Otherwise the document is skipped.
                            NFFAT nota = Globals.DBSOLUSQueries.NFFATQuery.FirstOrDefault(
                                n => n.IDNFFAT == doc.ID_TABELA
                                    &&
                                    (
                                        n.COD_DOC_ICMS.Equals("01") ||
                                        n.COD_DOC_ICMS.Equals("1B") ||
                                        n.COD_DOC_ICMS.Equals("04")
                                     ));
                            if (nota == null)
                                continue;

                            // Pickup counts when any pickup field is filled and street, number or
                            // city differs from the company's. For example, the same street and
                            // number but another city gives true.
                            bool hasColeta = ((!String.IsNullOrEmpty(nota.ENDSAIDA) || !String.IsNullOrEmpty(nota.NRCASASAIDA) || !String.IsNullOrEmpty(nota.CIDADESAIDA))
                                                && ((nota.ENDSAIDA != empresa.ENDERECO || nota.NRCASASAIDA != empresa.NRCASA) || nota.CIDADESAIDA != empresa.CIDADE));

                            // The customer comes from the moved-customers query. Its address is
                            // the reference for the delivery comparison that follows.
                            CDCLIENTES cliente = Globals.DBSOLUSQueries.CDCLIENTESMOVIMENTADOSQuery.FirstOrDefault(c => c.CODCLI == nota.CODCLI);
                            // Delivery counts when any delivery field is filled and street, number
                            // or city differs from the customer's record.
                            bool hasEntrega = ((!String.IsNullOrEmpty(nota.ENDENTRG) || !String.IsNullOrEmpty(nota.NRCASAENTRG) || !String.IsNullOrEmpty(nota.CIDADEENTRG))
                                                && ((nota.ENDENTRG != cliente.ENDERECO || nota.NRCASAENTRG != cliente.NRCASA) || nota.CIDADEENTRG != cliente.CIDADE));
                            // If neither location differs, no C115 is produced and no PK is
                            // consumed.
                            if (!hasColeta && !hasEntrega)
                                continue;

                            RC115 c115;
                            c115 = new RC115();

                            c115.PK = pk++;
                            c115.FK = doc.PK;

                            // IND_CARGA is nullable here. A null value throws
                            // InvalidOperationException, which the catch below logs and rethrows.
                            c115.IND_CARGA = nota.IND_CARGA.Value;

                            if (hasColeta)
                            {
                                // Slashes, dots and dashes are removed from the CNPJ, as in the
                                // IE and CPF fields.
                                c115.CNPJ_COL = nota.CNPJSAIDA.Replace("/", "").Replace(".", "").Replace("-", "");
                                // The IE number loses slashes, dots and dashes in the same way as
                                // the CNPJ above.
                                c115.IE_COL = nota.IESAIDA.Replace("/", "").Replace(".", "").Replace("-", "");
                                // The pickup municipality code is copied as it is. Pickup fields
                                // stay unset when hasColeta is false.
                                c115.COD_MUN_COL = nota.COD_MUN_COL;
                            }
                            if (hasEntrega)
                            {
                                // A null CNPJ, IE or CPF in the delivery fields stays null.
                                c115.CNPJ_ENTG = nota.CNPJENTRG == null ? null : nota.CNPJENTRG.Replace("/", "").Replace(".", "").Replace("-", "");
                                c115.IE_ENTG = nota.IEENTRG == null ? null : nota.IEENTRG.Replace("/", "").Replace(".", "").Replace("-", "");
                                c115.CPF_ENTG = nota.CPFENTRG == null ? null : nota.CPFENTRG.Replace("/", "").Replace(".", "").Replace("-", "");
                                // Delivery fields stay unset when hasEntrega is false, so a record
                                // can carry pickup only, delivery only, or both.
                                c115.COD_MUN_ENTG = nota.COD_MUN_ENTRG;
                            }

                            _RC115.Add(c115);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C115", ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Registro C114  Documento ECF Referenciado
        /// </summary>
        public class RC114DAO : IRegistroDAO
        {
            /// <summary>
            /// Emits one C114 for each referenced ECF coupon of model 2D linked to a C110's parent
            /// document. It is used only for profiles A and B.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RC114.Clear();
                    int pk = 1;
                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    // Somente para perfil 'A e B'
                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {

                        foreach (RC110 c110 in _RC110)
                        {
                            // The parent C100 is found by matching its PK to the C110's FK.
                            var rc100 = _RC100.FirstOrDefault(c => c.PK == c110.FK);
                            // Documents with COD_SIT 6 or 7 get no C114.
                            if (rc100.COD_SIT == 6 || rc100.COD_SIT == 7)
                                continue;

                            // Entry notes use TIPODOC "E" and other documents use "F". Only
                            // references with TIPODOCREF "C" are read.
                            string tipoDoc = (rc100.TABELA_NOTA == TipoNota.NFENTRADA ? "E" : "F");
                            IQueryable<DOCREFERENCIADO> referencias = BLOCO_C.DOCREFERENCIADO.FindAll(d => d.IDDOC == rc100.ID_TABELA && d.TIPODOC == tipoDoc && d.TIPODOCREF.Equals("C"));
                            foreach (DOCREFERENCIADO referencia in referencias)
                            {
                                // A reference is used only if it points to a 2D coupon among the
                                // referenced PDV sales. Other references are skipped without
                                // consuming a PK.
                                VDAPDV vcf = BLOCO_C.VDAPDV_REFERENCIADA.FirstOrDefault(n => n.IDVDAPDV == referencia.IDDOCREF && n.MODELO_DOC == "2D");
                                if (vcf != null)
                                {
                                    RC114 c114;
                                    c114 = new RC114();

                                    c114.PK = pk++;
                                    c114.FK = c110.PK;

                                    c114.COD_MOD = "2D";
                                    c114.ECF_FAB = vcf.NUMSERIEECF;
                                    // The PDV code becomes ECF_CX as text. ECF_FAB takes the
                                    // coupon's ECF serial number.
                                    c114.ECF_CX = vcf.CODPDV.ToString();
                                    // A missing COO becomes document number 0.
                                    c114.NUM_DOC = (vcf.COO == null ? 0 : vcf.COO.Value);
                                    c114.DT_DOC = vcf.DTEMISSAO;
                                    _RC114.Add(c114);
                                }

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C114", ex);
                    throw ex;
                }
            }
        }
    }
}
