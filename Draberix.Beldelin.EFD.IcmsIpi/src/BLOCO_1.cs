/*
 * Builds the records of block 1 of the EFD ICMS/IPI digital file. Each nested struct carries one
 * record's fields, tagged with R attributes, and renders its output line through ArquivoDigital.
 * The matching DAO's Retrieve clears and refills a static list of that struct. Source data comes
 * from records already collected in BLOCO_0 and BLOCO_C and from Globals database queries, and the
 * 1010, 1600 and 1601 builders share the lazily cached OPERADORAS query. Order matters: 1400 must
 * run before 1010, whose IND_VA reads the 1400 list, and 1990 must run after all the others
 * because it counts their rows; every Retrieve logs a failure and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Draberix.Database;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Functions;
using Draberix.Beldelin.Entity.Entities.DataWarehouse;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Holds all block 1 state in static members, so the lists and the cached supplier query live
    /// for the whole process and are shared by every caller.
    /// </summary>
    internal sealed class BLOCO_1
    {
        #region Blocos

        /// <summary>
        /// Suppliers from CDFORNECEDORESMOVIMENTADOSQuery that have at least one VDAFORMAPGTOQuery
        /// row with the same CODFORN; the query is built on the first read and then reused.
        /// </summary>
        public static System.Linq.IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF.CDFORNECEDOR> OPERADORAS
        {
            get
            {
                // Only a null cache triggers the build, so the 1010, 1600 and 1601 builders all
                // work from the same query until the setter replaces it.
                if (BLOCO_1._OPERADORAS == null)
                {
                    _OPERADORAS = Globals.DBSOLUSQueries.CDFORNECEDORESMOVIMENTADOSQuery.FindAll(f =>
                                     Globals.DBSOLUSQueries.VDAFORMAPGTOQuery.Exists(v =>
                                     v.CODFORN == f.CODFORN));
                }
                return BLOCO_1._OPERADORAS;
            }


            // Assigning null discards the cache so the next read rebuilds it from the current
            // queries; any other assigned value is returned as is.
            set
            {
                BLOCO_1._OPERADORAS = value;
            }
        }
        /// <summary>
        /// Backing cache for OPERADORAS; null means it has not been built yet.
        /// </summary>
        private static System.Linq.IQueryable<CDFORNECEDOR> _OPERADORAS;

        #region Registro 1001

        /// <summary>
        /// Opening record of the block; its FK is never assigned here, so it stays 0, while the
        /// later records set FK to 1, the PK given to this record.
        /// </summary>
        public struct R1001
        {
            [R(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "1001"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [R(FieldType.Numeric, 1, true, -1)]
            public int IND_MOV { get; set; }
            /// <summary>
            /// Renders the record as one file line; the order of the Add calls is the field order
            /// in the output, with REG first.
            /// </summary>
            public string LINHA
            {
                get
                {
                    var arquivo = new ArquivoDigital(this);
                    arquivo.Add("REG");
                    arquivo.Add("IND_MOV");
                    return arquivo.ToString();
                }
            }
        }

        public class R1001DAO : IRegistroDAO
        {
            /// <summary>
            /// Produces exactly one record with IND_MOV 0, clearing the list first so repeated runs
            /// do not accumulate copies.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_1._R1001.Clear();

                    var r = new BLOCO_1.R1001
                    {
                        PK = 1,
                        IND_MOV = 0,
                    };

                    BLOCO_1._R1001.Add(r);
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }

        #endregion

        #region Registro 1010

        /// <summary>
        /// Indicator record; each IND_ field is filled with "S" or "N" by R1010DAO.
        /// </summary>
        public struct R1010
        {
            [R(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "1010"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_EXP { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_CCRF { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_COMB { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_USINA { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_VA { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_EE { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_CART { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_FORM { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_AER { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_GIAF1 { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_GIAF3 { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_GIAF4 { get; set; }
            [R(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_REST_RESSARC_COMPL_ICMS { get; set; }
            /// <summary>
            /// Writes the thirteen indicators after REG in this exact order.
            /// </summary>
            public string LINHA
            {
                get
                {
                    var arquivo = new ArquivoDigital(this);
                    arquivo.Add("REG");
                    arquivo.Add("IND_EXP");
                    arquivo.Add("IND_CCRF");
                    arquivo.Add("IND_COMB");
                    arquivo.Add("IND_USINA");
                    arquivo.Add("IND_VA");
                    arquivo.Add("IND_EE");
                    arquivo.Add("IND_CART");
                    arquivo.Add("IND_FORM");
                    arquivo.Add("IND_AER");
                    arquivo.Add("IND_GIAF1");
                    arquivo.Add("IND_GIAF3");
                    arquivo.Add("IND_GIAF4");
                    arquivo.Add("IND_REST_RESSARC_COMPL_ICMS");
                    return arquivo.ToString();
                }
            }
        }

        public class R1010DAO : IRegistroDAO
        {
            /// <summary>
            /// Every indicator is fixed to "N" except IND_CART and IND_VA; IND_VA reads _R1400, so
            /// R1400DAO must have run first or the flag reflects an old or empty list.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_1._R1010.Clear();

                    // IND_CART is "S" as soon as OPERADORAS holds at least one supplier, and
                    // IND_VA is "S" as soon as at least one 1400 row was produced; e.g. no
                    // suppliers and two 1400 rows give IND_CART "N" and IND_VA "S".
                    var r = new BLOCO_1.R1010
                    {
                        PK = 1,
                        FK = 1,
                        IND_AER = "N",
                        IND_CART = BLOCO_1.OPERADORAS.Count() > 0 ? "S" : "N",
                        IND_CCRF = "N",
                        IND_COMB = "N",
                        IND_EE = "N",
                        IND_EXP = "N",
                        IND_FORM = "N",
                        IND_USINA = "N",
                        IND_VA = BLOCO_1._R1400.Count > 0 ? "S" : "N",
                        IND_GIAF1 = "N",
                        IND_GIAF3 = "N",
                        IND_GIAF4 = "N",
                        IND_REST_RESSARC_COMPL_ICMS = "N"
                    };

                    BLOCO_1._R1010.Add(r);
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }

        #endregion

        #region Registro 1400
        /// <summary>
        /// One row per municipality: MUN is the municipality code and VALOR the summed document
        /// value of qualifying invoices to the rural producers located there.
        /// </summary>
        public struct R1400
        {
            [R(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "1400"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [R(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_ITEM_IPM { get; set; }
            [R(FieldType.Numeric, 7, true, -1)]
            public string MUN { get; set; }
            [R(FieldType.Numeric, -1, false, 2)]
            public decimal VALOR { get; set; }
            public string LINHA
            {
                get
                {
                    var arquivo = new ArquivoDigital(this);
                    arquivo.Add("REG");
                    arquivo.Add("COD_ITEM_IPM");
                    arquivo.Add("MUN");
                    arquivo.Add("VALOR");
                    return arquivo.ToString();
                }
            }
        }

        public class R1400DAO : IRegistroDAO
        {
            /// <summary>
            /// Leaves the list empty unless Globals.GerarDipam is set.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    BLOCO_1._R1400.Clear();

                    if (Globals.GerarDipam)
                    {
                        // PK counts only records actually added, so skipped municipalities leave
                        // no gaps in the numbering.
                        int PK = 1;
                        // Only BLOCO_C invoices with IND_EMIT 0 and IND_OPER 0 are summed, so
                        // BLOCO_C must already be filled.
                        var registros1 = BLOCO_C._RC100.FindAll(r => r.IND_EMIT == 0 && r.IND_OPER == 0);
                        if (registros1 != null)
                        {
                            // Participants flagged PRODUTOR_RURAL "S" and typed as Cliente;
                            // BLOCO_0._R0150 must already be filled.
                            var produtores = BLOCO_0._R0150.FindAll(r => r.PRODUTOR_RURAL == "S" && r.TIPO_PARTICIPANTE == TipoParticipante.Cliente);
                            // Keeps one participant per COD_MUN, used only as the list of
                            // municipalities to visit.
                            var distintos = produtores.Distinct((x, y) => x.COD_MUN == y.COD_MUN);
                            //relacionado somente ao estado;
                            string UF = BLOCO_0._R0000.FirstOrDefault().COD_MUN.ToString().Substring(0, 2);
                            // The first two characters of the COD_MUN in record 0000 form the
                            // prefix, e.g. 4312345 gives 43, and only producer municipalities
                            // whose code starts with it are kept.
                            var municipios = distintos.ToList().FindAll(r => r.COD_MUN.StartsWith(UF));

                            foreach (var item in municipios)
                            {
                                //obtendo os produtores relacionados ao código do municipio
                                var produtoresTemp = produtores.FindAll(p => p.COD_MUN == item.COD_MUN);

                                //buscando as notas para estes produtores.
                                var notas = registros1.FindAll(n => produtoresTemp.Exists(p => p.COD_PART == n.COD_PART));
                                // Invoices without VL_DOC count as 0; e.g. notes of 100 and 50
                                // plus one with no value give 150.
                                var valor = notas != null ? notas.Sum(n => n.VL_DOC.HasValue ? n.VL_DOC.Value : 0) : 0;
                                // A municipality whose total is 0 or negative yields no record.
                                if (valor > 0)
                                {
                                    var r = new BLOCO_1.R1400
                                    {
                                        PK = PK++,
                                        FK = 1,
                                        COD_ITEM_IPM = Globals.CodIPM_ProdutorRural,
                                        MUN = item.COD_MUN,
                                        VALOR = valor
                                    };
                                    BLOCO_1._R1400.Add(r);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro 1400", ex);
                    throw ex;
                }
            }
        }

        #endregion

        #region Registro 1600

        /// <summary>
        /// Totals for one participant: COD_PART is the participant found for a supplier in
        /// OPERADORAS, and the credit and debit are summed from that supplier's payment-form rows.
        /// </summary>
        public struct R1600
        {
            [R(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "1600"; } }

            public int FK { get; set; }
            public int PK { get; set; }

            [R(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_PART { get; set; }

            [R(FieldType.Numeric, -1, false, 2)]
            public decimal TOT_CREDITO { get; set; }

            [R(FieldType.Numeric, -1, false, 2)]
            public decimal TOT_DEBITO { get; set; }

            public string LINHA
            {
                get
                {
                    var arquivo = new ArquivoDigital(this);
                    arquivo.Add("REG");
                    arquivo.Add("COD_PART");
                    arquivo.Add("TOT_CREDITO");
                    arquivo.Add("TOT_DEBITO");
                    return arquivo.ToString();
                }
            }
        }

        public class R1600DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    BLOCO_1._R1600.Clear();
                    // Numbered from 1 over the records actually added.
                    var PK = 1;
                    foreach (var operadora in BLOCO_1.OPERADORAS)
                    {
                        // Matches the supplier to a Fornecedor participant of BLOCO_0 by IDTABELA,
                        // so BLOCO_0 must be filled before this runs.
                        var participante = BLOCO_0._R0150.FirstOrDefault(r => r.TIPO_PARTICIPANTE.Equals(TipoParticipante.Fornecedor) && r.IDTABELA == operadora.CODFORN);

                        // A participant with a null COD_PART gives no record for that supplier.
                        if (participante.COD_PART != null)
                        {
                            var r = new BLOCO_1.R1600
                            {
                                PK = PK++,
                                FK = 1,
                                COD_PART = participante.COD_PART,
                            };

                            // Rows marked "D" feed the debit and rows marked "C" the credit; rows
                            // with any other ESCRITURA_EFD_ICMS value count in neither total.
                            var cobranca = Globals.DBSOLUSQueries.VDAFORMAPGTOQuery.FindAll(v => v.ESCRITURA_EFD_ICMS.Equals("D") && v.CODFORN == participante.IDTABELA);
                            var recebimento = Globals.DBSOLUSQueries.VDAFORMAPGTOQuery.FindAll(v => v.ESCRITURA_EFD_ICMS.Equals("C") && v.CODFORN == participante.IDTABELA);

                            // E.g. "C" rows of 200 and 50 and one "D" row of 30 give TOT_CREDITO
                            // 250 and TOT_DEBITO 30.
                            r.TOT_CREDITO = recebimento.Sum(v => v.VLRFORMAPGTO);
                            r.TOT_DEBITO = cobranca.Sum(v => v.VLRFORMAPGTO);

                            BLOCO_1._R1600.Add(r);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }

        #endregion

        #region Registro 1601
        /// <summary>
        /// Totals for one participant: the same participant fills COD_PART_IP, COD_PART_IT stays
        /// null, and only TOT_VS carries a computed value.
        /// </summary>
        public struct R1601
        {
            [R(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "1601"; } }

            public int FK { get; set; }
            public int PK { get; set; }

            [R(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_PART_IP { get; set; }

            [R(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_PART_IT { get; set; }

            [R(FieldType.Numeric, -1, false, 2)]
            public decimal TOT_VS { get; set; }

            [R(FieldType.Numeric, -1, false, 2)]
            public decimal TOT_ISS { get; set; }

            [R(FieldType.Numeric, -1, false, 2)]
            public decimal TOT_OUTROS { get; set; }

            public string LINHA
            {
                get
                {
                    var arquivo = new ArquivoDigital(this);
                    arquivo.Add("REG");
                    arquivo.Add("COD_PART_IP");
                    arquivo.Add("COD_PART_IT");
                    arquivo.Add("TOT_VS");
                    arquivo.Add("TOT_ISS");
                    arquivo.Add("TOT_OUTROS");
                    return arquivo.ToString();
                }
            }
        }

        public class R1601DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    BLOCO_1._R1601.Clear();
                    var PK = 1;
                    // Walks the same supplier query and participant lookup as R1600DAO, so with
                    // unchanged data both produce rows for the same suppliers in the same PK
                    // order.
                    foreach (var operadora in BLOCO_1.OPERADORAS)
                    {
                        var participante = BLOCO_0._R0150.FirstOrDefault(r => r.TIPO_PARTICIPANTE.Equals(TipoParticipante.Fornecedor) && r.IDTABELA == operadora.CODFORN);

                        if (participante.COD_PART != null)
                        {
                            // TOT_VS sums every payment-form row of the supplier whatever its
                            // ESCRITURA_EFD_ICMS mark, so the 1600 example gives 280 here; TOT_ISS
                            // and TOT_OUTROS are fixed at 0.
                            var r = new BLOCO_1.R1601
                            {
                                PK = PK++,
                                FK = 1,
                                COD_PART_IP = participante.COD_PART,
                                COD_PART_IT = null,
                                TOT_VS = Globals.DBSOLUSQueries.VDAFORMAPGTOQuery.FindAll(v => v.CODFORN == participante.IDTABELA).Sum(v => v.VLRFORMAPGTO),
                                TOT_ISS = 0,
                                TOT_OUTROS = 0
                            };

                            BLOCO_1._R1601.Add(r);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }

        #endregion

        #region Registro 1990

        /// <summary>
        /// Closing record of the block, holding the number of block 1 lines.
        /// </summary>
        public struct R1990
        {
            [R(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "1990"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [R(FieldType.Numeric, -1, false, -1)]
            public int QTD_LIN_1 { get; set; }
            public string LINHA
            {
                get
                {
                    var arquivo = new ArquivoDigital(this);
                    arquivo.Add("REG");
                    arquivo.Add("QTD_LIN_1");
                    return arquivo.ToString();
                }
            }
        }

        public class R1990DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    BLOCO_1._R1990.Clear();

                    // Counts every row of the five other lists plus 1 for this closing record,
                    // e.g. one 1001, one 1010, two 1400, one 1600 and one 1601 give 7, so this
                    // must run after the other DAOs.
                    var r = new BLOCO_1.R1990
                    {
                        PK = 1,
                        FK = 1,
                        QTD_LIN_1 = BLOCO_1._R1001.Count + BLOCO_1._R1010.Count + BLOCO_1._R1400.Count + BLOCO_1._R1600.Count + BLOCO_1._R1601.Count + 1,
                    };

                    BLOCO_1._R1990.Add(r);
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }
        #endregion
        #endregion

        #region Listas tipo Register
        /// <summary>
        /// Output lists filled by the DAOs and public static, so other code can read them; each
        /// Retrieve clears its own list first, so running it again replaces rather than appends.
        /// </summary>
        public static List<R1400> _R1400 = new List<R1400>();
        public static List<R1601> _R1601 = new List<R1601>();
        public static List<R1001> _R1001 = new List<R1001>();
        public static List<R1010> _R1010 = new List<R1010>();
        public static List<R1600> _R1600 = new List<R1600>();
        public static List<R1990> _R1990 = new List<R1990>();
        #endregion
    }
}
