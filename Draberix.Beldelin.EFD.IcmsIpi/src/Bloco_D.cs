/*
 * Builds the D block records of the EFD ICMS/IPI file from two filtered source queries: transport
 * documents feed D100 and D190, and incoming notes feed D500 and D590, with D001 opening the block
 * and D990 closing it. Each record is a struct whose LINHA property renders its fields through
 * ArquivoDigital, and each DAO's Retrieve clears its static list and then refills it. The lists
 * and the two cached queries are static and shared, so the DAOs depend on call order: D500 must be
 * filled before D590, which reads it and writes ICMS totals back into it, and D990 must run last
 * because it counts the other lists. D100 and D500 also read participant codes from
 * BLOCO_0._R0150, which must already be filled. Errors are logged through Globals.gravaLog and
 * rethrown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Draberix.Class;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.EFD.IcmsIpi.DAL.Interfaces;
using Draberix.Beldelin.EFD.IcmsIpi.BLL;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using static Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules.ICMS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed class BLOCO_D
    {
        /// <summary>
        /// Cache for NFENTRADA: null means not yet built, and once built it is reused by every DAO
        /// for the rest of the run unless replaced through the setter.
        /// </summary>
        private static System.Linq.IQueryable<NFENTRADA> _NFENTRADA;
        /// <summary>
        /// Cache for DFT, following the same null-means-not-built rule as _NFENTRADA.
        /// </summary>
        private static System.Linq.IQueryable<CDDOCFISCALTRANSPORTE> _DFT;
        /// <summary>
        /// Incoming notes whose COD_DOC_ICMS is "21" or "22"; this is the only source for D500, and
        /// through D500 for D590, and it also takes part in the D001 movement check.
        /// </summary>
        public static System.Linq.IQueryable<NFENTRADA> NFENTRADA
        {
            get
            {
                if (_NFENTRADA == null)
                {
                    _NFENTRADA = Globals.DBSOLUSQueries.NFENTRADAQuery.FindAll(nota => nota.COD_DOC_ICMS == "21" || nota.COD_DOC_ICMS == "22");
                }

                return _NFENTRADA;
            }

            set
            {
                _NFENTRADA = value;
            }
        }

        /// <summary>
        /// Transport documents whose COD_DOC_ICMS is one of nine codes; this feeds D100 and D190
        /// and is the other half of the D001 movement check.
        /// </summary>
        public static System.Linq.IQueryable<CDDOCFISCALTRANSPORTE> DFT
        {
            get
            {
                if (_DFT == null)
                {
                    _DFT = Globals.DBSOLUSQueries.DFTQuery.FindAll(dft => dft.COD_DOC_ICMS == "07"
                                                         || dft.COD_DOC_ICMS == "08"
                                                         || dft.COD_DOC_ICMS == "8B"
                                                         || dft.COD_DOC_ICMS == "09"
                                                         || dft.COD_DOC_ICMS == "10"
                                                         || dft.COD_DOC_ICMS == "11"
                                                         || dft.COD_DOC_ICMS == "26"
                                                         || dft.COD_DOC_ICMS == "27"
                                                         || dft.COD_DOC_ICMS == "57");
                    // Once the filtered query is cached, the shared DFTQuery reference is set to
                    // null. After DFT is set to null through the setter, the next read builds
                    // again from whatever DFTQuery holds at that moment, so that query has to be
                    // assigned again first.
                    Globals.DBSOLUSQueries.DFTQuery = null;          
                }

                return _DFT;
            }

            set
            {
                _DFT = value;
            }
        }

        /// <summary>
        /// Static output lists, one per record type, shared by all the DAOs below and counted by
        /// D990; each Retrieve clears only its own list.
        /// </summary>
        public static List<RD001> _RD001 = new List<RD001>();
        public static List<RD100> _RD100 = new List<RD100>();
        public static List<RD190> _RD190 = new List<RD190>();
        public static List<RD500> _RD500 = new List<RD500>();
        public static List<RD590> _RD590 = new List<RD590>();
        public static List<RD990> _RD990 = new List<RD990>();

        #region RD001        
        /// <summary>
        /// Opening record of the block; IND_MOV says whether the block carries any movement.
        /// </summary>
        public struct RD001
        {
            private int _FK;
            private int _PK;
            private int _IND_MOV;

            #region Propriedades
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get
                {
                    return "D001";
                }
            }

            /// <summary>
            /// FK and PK are never written by LINHA; they only link rows between the lists, and
            /// D100 and D500 rows point to this record's PK of 1 through their FK.
            /// </summary>
            public int FK
            {
                get { return _FK; }
                set { _FK = value; }
            }
            public int PK
            {
                get { return _PK; }
                set { _PK = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 1, false, -1)]
            public int IND_MOV
            {
                get { return _IND_MOV; }
                set { _IND_MOV = value; }
            }

            #endregion
            /// <summary>
            /// Hands property names to ArquivoDigital, which builds the line from this struct; only
            /// the names added appear in it, in the order they are added.
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital arquivoDigital = new ArquivoDigital(this);
                    arquivoDigital.Add("REG");
                    arquivoDigital.Add("IND_MOV");                    
                    
                    return arquivoDigital.ToString();
                }
            }
        }       
        #endregion

        #region RD100
        /// <summary>
        /// Transport document record, one per DFT row. PK holds the source document id so that D190
        /// rows can point back to it through their FK.
        /// </summary>
        public struct RD100
        {
            private int _FK;
            private int _PK;
            private int _IND_OPER;
            private int _IND_EMIT;
            private string _COD_PART;
            private string _COD_MOD;
            private int _COD_SIT;
            private string _SER;
            private string _SUB;
            private long _NUM_DOC;
            private string _CHV_CTE;
            private System.DateTime? _DT_DOC;
            private System.DateTime? _DT_A_P;
            private int? _TP_CT_E;
            private string _CHV_CTE_REF;
            private decimal? _VL_DOC;
            private int? _IND_PGTO;
            private decimal? _VL_DESC;
            private decimal? _VL_ABAT_NT;
            private decimal? _VL_MERC;
            private int? _IND_FRT;
            private decimal? _VL_SERV;
            private decimal? _VL_BC_ICMS;
            private decimal? _VL_ICMS;
            private decimal? _VL_NT;
            private int? _COD_INF;
            private string _COD_CTA;
            private string _COD_MUN_ORIG;
            private string _COD_MUN_DEST;
            private int _ID_TABELA;
            private TipoNota _TABELA_NOTA;

            #region Propriedades
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get
                {
                    return "D100";
                }
            }
            public int ID_TABELA
            {
                get { return _ID_TABELA; }
                set { _ID_TABELA = value; }
            }

            public int FK
            {
                get { return _FK; }
                set { _FK = value; }
            }
            public TipoNota TABELA_NOTA 
            {
                get { return _TABELA_NOTA; }
                set { _TABELA_NOTA = value; }
            }
            public int PK
            {
                get { return _PK; }
                set { _PK = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 1, true, -1)]
            public int IND_OPER
            {
                get { return _IND_OPER; }
                set { _IND_OPER = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 1, true, -1)]
            public int IND_EMIT
            {
                get { return _IND_EMIT; }
                set { _IND_EMIT = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_PART
            {
                get { return _COD_PART; }
                set { _COD_PART = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 2, true, -1)]
            public string COD_MOD
            {
                get { return _COD_MOD; }
                set { _COD_MOD = value; }
            }

            [RAttribute(FieldType.Numeric, 2, true, -1)]
            public int COD_SIT
            {
                get { return _COD_SIT; }
                set { _COD_SIT = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 4, false, -1)]
            public string SER
            {
                get { return _SER; }
                set { _SER = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 3, false, -1)]
            public string SUB
            {
                get { return _SUB; }
                set { _SUB = value; }
            }

            [RAttribute(FieldType.Numeric, 9, false, -1)]
            public long NUM_DOC
            {
                get { return _NUM_DOC; }
                set { _NUM_DOC = value; }
            }

            [RAttribute(FieldType.Numeric, 44, true, -1)]
            public string CHV_CTE
            {
                get { return _CHV_CTE; }
                set { _CHV_CTE = value; }
            }

            [RAttribute(FieldType.Numeric, 8, true, -1)]
            public System.DateTime? DT_DOC
            {
                get { return _DT_DOC; }
                set { _DT_DOC = value; }
            }

            [RAttribute(FieldType.Numeric, 8, true, -1)]
            public System.DateTime? DT_A_P
            {
                get { return _DT_A_P; }
                set { _DT_A_P = value; }
            }

            [RAttribute(FieldType.Numeric, 1, true, -1)]
            public int? TP_CT_E
            {
                get { return _TP_CT_E; }
                set { _TP_CT_E = value; }
            }

            [RAttribute(FieldType.Numeric, 44, true, -1)]
            public string CHV_CTE_REF
            {
                get { return _CHV_CTE_REF; }
                set { _CHV_CTE_REF = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DOC
            {
                get { return _VL_DOC; }
                set { _VL_DOC = value; }
            }
            [RAttribute(FieldType.Alphanumeric, 1, true, -1)]
            public int? IND_PGTO
            {
                get { return _IND_PGTO; }
                set { _IND_PGTO = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DESC
            {
                get { return _VL_DESC; }
                set { _VL_DESC = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ABAT_NT
            {
                get { return _VL_ABAT_NT; }
                set { _VL_ABAT_NT = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_MERC
            {
                get { return _VL_MERC; }
                set { _VL_MERC = value; }
            }


            [RAttribute(FieldType.Alphanumeric, 1, true, -1)]
            public int? IND_FRT
            {
                get { return _IND_FRT; }
                set { _IND_FRT = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SERV
            {
                get { return _VL_SERV; }
                set { _VL_SERV = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS
            {
                get { return _VL_BC_ICMS; }
                set { _VL_BC_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS
            {
                get { return _VL_ICMS; }
                set { _VL_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_NT
            {
                get { return _VL_NT; }
                set { _VL_NT = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 6, false, -1)]
            public int? COD_INF
            {
                get { return _COD_INF; }
                set { _COD_INF = value; }
            }

            [RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string COD_CTA
            {
                get { return _COD_CTA; }
                set { _COD_CTA = value; }
            }

            [RAttribute(FieldType.Numeric, 7, true, -1)]
            public string COD_MUN_ORIG
            {
                get { return _COD_MUN_ORIG; }
                set { _COD_MUN_ORIG = value; }
            }

            [RAttribute(FieldType.Numeric, 7, true, -1)]
            public string COD_MUN_DEST
            {
                get { return _COD_MUN_DEST; }
                set { _COD_MUN_DEST = value; }
            }

            #endregion
            /// <summary>
            /// Only the properties added here appear in the output line, in this order, so a field
            /// added to the struct is written only after it is also added to this list.
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital arquivoDigital = new ArquivoDigital(this);
                    arquivoDigital.Add("REG");
                    arquivoDigital.Add("IND_OPER");
                    arquivoDigital.Add("IND_EMIT");
                    arquivoDigital.Add("COD_PART");
                    arquivoDigital.Add("COD_MOD");
                    arquivoDigital.Add("COD_SIT");
                    arquivoDigital.Add("SER");
                    arquivoDigital.Add("SUB");
                    arquivoDigital.Add("NUM_DOC");
                    arquivoDigital.Add("CHV_CTE");
                    arquivoDigital.Add("DT_DOC");
                    arquivoDigital.Add("DT_A_P");
                    arquivoDigital.Add("TP_CT_E");
                    arquivoDigital.Add("CHV_CTE_REF");
                    arquivoDigital.Add("VL_DOC");
                    arquivoDigital.Add("VL_DESC");                    
                    arquivoDigital.Add("IND_FRT");                    
                    arquivoDigital.Add("VL_SERV");
                    arquivoDigital.Add("VL_BC_ICMS");
                    arquivoDigital.Add("VL_ICMS");
                    arquivoDigital.Add("VL_NT");
                    arquivoDigital.Add("COD_INF");
                    arquivoDigital.Add("COD_CTA");
                    arquivoDigital.Add("COD_MUN_ORIG");
                    arquivoDigital.Add("COD_MUN_DEST");                   

                    return arquivoDigital.ToString();
                }
            }
        }

        /// <summary>
        /// Builds the single D001 row from the sizes of the two cached source queries.
        /// </summary>
        public class RD001DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    // Clearing first keeps a repeated Retrieve from leaving two D001 rows in the
                    // shared list.
                    BLOCO_D._RD001.Clear();

                    RD001 r001 = new RD001();

                    r001.PK = 1; // contador do registro
                    // Worked example: no incoming notes and three transport documents give 0 + 3 >
                    // 0, so IND_MOV is 0. Only when both queries are empty does it become 1.
                    r001.IND_MOV = (NFENTRADA.Count() + DFT.Count()) > 0 ? 0 : 1; // 0 = Existem dados no bloco; 1 = Não existem dados no bloco

                    _RD001.Add(r001);
                }
                catch (System.Exception ex)
                {
                    Globals.gravaLog(ex);
                    // Logged and rethrown so the caller sees the failure; after a failure the
                    // shared list can be left empty, because it has already been cleared.
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Builds one D100 per transport document in DFT and links each one to D001 and to its
        /// participant.
        /// </summary>
        public class RD100DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    BLOCO_D._RD100.Clear();

                    foreach (var dft in DFT)
                    {
                        RD100 r100 = new RD100();
                        // The source document id becomes PK. RD190DAO later uses the same id as FK
                        // for the row built from the same document, which keeps parent and child
                        // paired.
                        r100.PK = dft.ID_CDDOCFISCALTRANSPORTE;
                        // Points to the single D001 row, whose PK is always 1.
                        r100.FK = 1;
                        r100.IND_OPER = 0;  // 0: Aquisição de serviço de transporte                            
                        r100.IND_EMIT = 1;
                        // Takes the code of the first R0150 of transporter type whose IDTABELA
                        // equals the document's CODTRANS, so BLOCO_0 must have built its
                        // participant list before this DAO runs.
                        r100.COD_PART = BLOCO_0._R0150.FirstOrDefault(f => f.TIPO_PARTICIPANTE == TipoParticipante.Transportadora && f.IDTABELA == dft.CODTRANS).COD_PART;
                        r100.COD_MOD = dft.COD_DOC_ICMS;
                        // Every D100 from this DAO gets COD_SIT 8, IND_OPER 0 and IND_EMIT 1,
                        // whatever the source document holds.
                        r100.COD_SIT = 8;
                        r100.SER = dft.SERIE;
                        r100.SUB = dft.SUBSERIE;
                        r100.NUM_DOC = (long)dft.NRDOC;
                        // The CT-e key and type are filled only when the model is "57"; for any
                        // other model both stay null.
                        r100.CHV_CTE = dft.COD_DOC_ICMS.Equals("57") ? dft.CHAVECTE : null;
                        r100.DT_DOC = dft.DTEMISSAO;
                        r100.DT_A_P = dft.DTPRESTSERVICO;
                        r100.TP_CT_E = dft.COD_DOC_ICMS.Equals("57") ? dft.TIPOCTE : null;
                        // For a model other than "57", TP_CT_E is null and null == 1 is false, so
                        // the referenced key stays null. For model "57" it is copied only when the
                        // type is 1 or 2; a "57" document with TIPOCTE 0, for example, gets no
                        // referenced key.
                        r100.CHV_CTE_REF = dft.TIPOCTE != null && (r100.TP_CT_E == 1 || r100.TP_CT_E == 2) ? dft.CHAVECTEREFERENCIADO : null;
                        r100.VL_DOC = dft.VLRTOTAL;
                        r100.VL_DESC = dft.VLRDESC;
                        r100.IND_FRT = dft.TIPO_FRETE;
                        r100.VL_SERV = dft.VLRPRESTSERVICO;
                        r100.VL_BC_ICMS = dft.VLRBASEICMS;
                        r100.VL_ICMS = dft.VLRICMS;
                        r100.VL_NT = dft.VLRNAOTRIB;
                        // A null or zero info id becomes null, so only a positive id is written.
                        r100.COD_INF = dft.IDINFOCOMPLEMENTAR != null && dft.IDINFOCOMPLEMENTAR > 0 ? dft.IDINFOCOMPLEMENTAR : null;

                        // True only when COD_DOC_ICMS equals "57", since all three tests are the
                        // same comparison.
                        var gerarMunicipio = (dft.COD_DOC_ICMS.Equals("57") || dft.COD_DOC_ICMS.Equals("57")) || dft.COD_DOC_ICMS.Equals("57");

                        // Municipality codes are written for model "57" and left null for every
                        // other model.
                        r100.COD_MUN_ORIG = gerarMunicipio ? dft.CODIBGE_MUNICIPIO_ORIG : null;
                        r100.COD_MUN_DEST = gerarMunicipio ? dft.CODIBGE_MUNICIPIO_DEST : null;

                        // Add stores a copy of the struct, so every field has to be set before
                        // this line; later changes to r100 would not reach the list.
                        _RD100.Add(r100);
                    }
                }
                catch (System.Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }

        #endregion

        #region RD190

        /// <summary>
        /// ICMS summary record for a transport document; RD190DAO makes exactly one per DFT row.
        /// </summary>
        public struct RD190
        {
            private int _FK;
            private int _PK;
            private string _CST_ICMS;
            private string _CFOP;
            private decimal? _ALIQ_ICMS;
            private decimal? _VL_OPR;
            private decimal? _VL_BC_ICMS;
            private decimal? _VL_ICMS;
            private decimal? _VL_RED_BC;
            private string _COD_OBS;

            #region Propriedades
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get
                {
                    return "D190";
                }
            }
            public int FK
            {
                get { return _FK; }
                set { _FK = value; }
            }
            public int PK
            {
                get { return _PK; }
                set { _PK = value; }
            }

            [RAttribute(FieldType.Numeric, 3, true, -1)]
            public string CST_ICMS
            {
                get { return _CST_ICMS; }
                set { _CST_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, 4, true, -1)]
            public string CFOP
            {
                get { return _CFOP; }
                set { _CFOP = value; }
            }

            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public decimal? ALIQ_ICMS
            {
                get { return _ALIQ_ICMS; }
                set { _ALIQ_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OPR
            {
                get { return _VL_OPR; }
                set { _VL_OPR = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS
            {
                get { return _VL_BC_ICMS; }
                set { _VL_BC_ICMS = value; }
            }


            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS
            {
                get { return _VL_ICMS; }
                set { _VL_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_RED_BC
            {
                get { return _VL_RED_BC; }
                set { _VL_RED_BC = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 6, false, -1)]
            public string COD_OBS
            {
                get { return _COD_OBS; }
                set { _COD_OBS = value; }
            }
            #endregion
            public string LINHA
            {
                get
                {
                    ArquivoDigital arquivoDigital = new ArquivoDigital(this);
                    arquivoDigital.Add("REG");
                    arquivoDigital.Add("CST_ICMS");
                    arquivoDigital.Add("CFOP");
                    arquivoDigital.Add("ALIQ_ICMS");
                    arquivoDigital.Add("VL_OPR");
                    arquivoDigital.Add("VL_BC_ICMS");
                    arquivoDigital.Add("VL_ICMS");
                    arquivoDigital.Add("VL_RED_BC");
                    arquivoDigital.Add("COD_OBS");

                    return arquivoDigital.ToString();
                }
            }
        }
        /// <summary>
        /// Builds the D190 rows from the same DFT rows as D100, in the same enumeration, and passes
        /// each document on to the ICMS totals and data set.
        /// </summary>
        public class RD190DAO : IRegistroDAO
        {
            /// <summary>
            /// ICMS helper owned by this DAO; it receives each transport document while the D190
            /// rows are built.
            /// </summary>
            private ICMS icms = new ICMS();
            public void Retrieve()
            {
                try
                {
                    BLOCO_D._RD190.Clear();

                    // PK is a running counter that starts at 1 and spans all D190 rows; the link
                    // to the parent D100 is carried by FK, not by PK.
                    var pk = 1;

                    foreach (var dft in DFT)
                    {
                        RD190 r190 = new RD190();
                        r190.PK = pk++;
                        // Matches the PK that RD100DAO gave to the D100 built from the same
                        // document.
                        r190.FK = dft.ID_CDDOCFISCALTRANSPORTE;
                        r190.CST_ICMS = dft.CSTICMS;
                        r190.CFOP = dft.CFOP_DESTINO.ToString();
                        r190.ALIQ_ICMS = dft.ALIQICMS;
                        r190.VL_OPR = dft.VLRTOTAL;
                        r190.VL_BC_ICMS = dft.VLRBASEICMS;
                        r190.VL_ICMS = dft.VLRICMS;
                        // The reduced-base field takes the document's non-taxed value, the same
                        // source value that D100 writes as VL_NT.
                        r190.VL_RED_BC = dft.VLRNAOTRIB;

                        _RD190.Add(r190);

                        // Passes the row's ICMS, with null sent as 0, and its CFOP to the shared
                        // ICMS totals.
                        Globals.atualizaTotaisIcms((decimal)(r190.VL_ICMS == null ? 0 : Convert.ToDecimal(r190.VL_ICMS)), r190.CFOP);

                        icms.addDFTOnDataSet(dft);
                    }

                }
                catch (System.Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }

        #endregion

        #region RD500
        /// <summary>
        /// Record for an incoming note of model "21" or "22". PK is the note's IDENF, which
        /// RD590DAO uses to load the note's items and which its D590 rows carry as FK.
        /// </summary>
        public struct RD500
        {
            private int _FK;
            private int _PK;
            private int _IND_OPER;
            private int _IND_EMIT;
            private string _COD_PART;
            private string _COD_MOD;
            private int _COD_SIT;
            private string _SER;
            private int? _SUB;
            private int _NUM_DOC;
            private System.DateTime? _DT_DOC;
            private System.DateTime? _DT_A_P;
            private decimal? _VL_DOC;
            private decimal? _VL_DESC;
            private decimal? _VL_SERV;
            private decimal? _VL_SERV_NT;
            private decimal? _VL_TERC;
            private decimal? _VL_DA;
            private decimal? _VL_BC_ICMS;
            private decimal? _VL_ICMS;
            private string _COD_INF;
            private decimal? _VL_PIS;
            private decimal? _VL_COFINS;
            private string _COD_CTA;
            private int? _TP_ASSINANTE;

            #region Propriedades
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get
                {
                    return "D500";
                }
            }
            public int FK
            {
                get { return _FK; }
                set { _FK = value; }
            }
            public int PK
            {
                get { return _PK; }
                set { _PK = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 1, true, -1)]
            public int IND_OPER
            {
                get { return _IND_OPER; }
                set { _IND_OPER = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 1, true, -1)]
            public int IND_EMIT
            {
                get { return _IND_EMIT; }
                set { _IND_EMIT = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_PART
            {
                get { return _COD_PART; }
                set { _COD_PART = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 2, true, -1)]
            public string COD_MOD
            {
                get { return _COD_MOD; }
                set { _COD_MOD = value; }
            }

            [RAttribute(FieldType.Numeric, 2, true, -1)]
            public int COD_SIT
            {
                get { return _COD_SIT; }
                set { _COD_SIT = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 4, false, -1)]
            public string SER
            {
                get { return _SER; }
                set { _SER = value; }
            }

            [RAttribute(FieldType.Numeric, 3, false, -1)]
            public int? SUB
            {
                get { return _SUB; }
                set { _SUB = value; }
            }

            [RAttribute(FieldType.Numeric, 9, false, -1)]
            public int NUM_DOC
            {
                get { return _NUM_DOC; }
                set { _NUM_DOC = value; }
            }

            [RAttribute(FieldType.Numeric, 8, true, -1)]
            public System.DateTime? DT_DOC
            {
                get { return _DT_DOC; }
                set { _DT_DOC = value; }
            }

            [RAttribute(FieldType.Numeric, 8, true, -1)]
            public System.DateTime? DT_A_P
            {
                get { return _DT_A_P; }
                set { _DT_A_P = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DOC
            {
                get { return _VL_DOC; }
                set { _VL_DOC = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DESC
            {
                get { return _VL_DESC; }
                set { _VL_DESC = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SERV
            {
                get { return _VL_SERV; }
                set { _VL_SERV = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SERV_NT
            {
                get { return _VL_SERV_NT; }
                set { _VL_SERV_NT = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_TERC
            {
                get { return _VL_TERC; }
                set { _VL_TERC = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DA
            {
                get { return _VL_DA; }
                set { _VL_DA = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS
            {
                get { return _VL_BC_ICMS; }
                set { _VL_BC_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS
            {
                get { return _VL_ICMS; }
                set { _VL_ICMS = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 6, false, -1)]
            public string COD_INF
            {
                get { return _COD_INF; }
                set { _COD_INF = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_PIS
            {
                get { return _VL_PIS; }
                set { _VL_PIS = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_COFINS
            {
                get { return _VL_COFINS; }
                set { _VL_COFINS = value; }
            }

            public string COD_CTA
            {
                get { return _COD_CTA; }
                set { _COD_CTA = value; }
            }

            [RAttribute(FieldType.Numeric, 1, true, -1)]
            public int? TP_ASSINANTE
            {
                get { return _TP_ASSINANTE; }
                set { _TP_ASSINANTE = value; }
            }
            #endregion
            public string LINHA
            {
                get
                {
                    ArquivoDigital arquivoDigital = new ArquivoDigital(this);
                    arquivoDigital.Add("REG");
                    arquivoDigital.Add("IND_OPER");
                    arquivoDigital.Add("IND_EMIT");
                    arquivoDigital.Add("COD_PART");
                    arquivoDigital.Add("COD_MOD");
                    arquivoDigital.Add("COD_SIT");
                    arquivoDigital.Add("SER");
                    arquivoDigital.Add("SUB");
                    arquivoDigital.Add("NUM_DOC");
                    arquivoDigital.Add("DT_DOC");
                    arquivoDigital.Add("DT_A_P");
                    arquivoDigital.Add("VL_DOC");
                    arquivoDigital.Add("VL_DESC");
                    arquivoDigital.Add("VL_SERV");
                    arquivoDigital.Add("VL_SERV_NT");
                    arquivoDigital.Add("VL_TERC");
                    arquivoDigital.Add("VL_DA");
                    arquivoDigital.Add("VL_BC_ICMS");
                    arquivoDigital.Add("VL_ICMS");
                    arquivoDigital.Add("COD_INF");
                    arquivoDigital.Add("VL_PIS");
                    arquivoDigital.Add("VL_COFINS");
                    arquivoDigital.Add("COD_CTA");
                    arquivoDigital.Add("TP_ASSINANTE");

                    return arquivoDigital.ToString();
                }
            }
        }
        #endregion

        #region RD590
        /// <summary>
        /// Analytic record for an incoming note: one row per distinct combination of CST, CFOP and
        /// computed rate within that note.
        /// </summary>
        public struct RD590
        {
            private int _FK;
            private int _PK;
            private string _CST_ICMS;
            private string _CFOP;
            private decimal? _ALIQ_ICMS;
            private decimal? _VL_OPR;
            private decimal? _VL_BC_ICMS;
            private decimal? _VL_ICMS;
            private decimal? _VL_BC_ICMS_UF;
            private decimal? _VL_ICMS_UF;
            private decimal? _VL_RED_BC;
            private string _COD_OBS;

            #region Propriedades
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get
                {
                    return "D590";
                }
            }
            public int FK
            {
                get { return _FK; }
                set { _FK = value; }
            }
            public int PK
            {
                get { return _PK; }
                set { _PK = value; }
            }

            [RAttribute(FieldType.Numeric, 3, true, -1)]
            public string CST_ICMS
            {
                get { return _CST_ICMS; }
                set { _CST_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, 4, true, -1)]
            public string CFOP
            {
                get { return _CFOP; }
                set { _CFOP = value; }
            }

            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public decimal? ALIQ_ICMS
            {
                get { return _ALIQ_ICMS; }
                set { _ALIQ_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OPR
            {
                get { return _VL_OPR; }
                set { _VL_OPR = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS
            {
                get { return _VL_BC_ICMS; }
                set { _VL_BC_ICMS = value; }
            }


            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS
            {
                get { return _VL_ICMS; }
                set { _VL_ICMS = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS_UF
            {
                get { return _VL_BC_ICMS_UF; }
                set { _VL_BC_ICMS_UF = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS_UF
            {
                get { return _VL_ICMS_UF; }
                set { _VL_ICMS_UF = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_RED_BC
            {
                get { return _VL_RED_BC; }
                set { _VL_RED_BC = value; }
            }

            [RAttribute(FieldType.Alphanumeric, 6, false, -1)]
            public string COD_OBS
            {
                get { return _COD_OBS; }
                set { _COD_OBS = value; }
            }
            #endregion
            public string LINHA
            {
                get
                {
                    ArquivoDigital arquivoDigital = new ArquivoDigital(this);
                    arquivoDigital.Add("REG");
                    arquivoDigital.Add("CST_ICMS");
                    arquivoDigital.Add("CFOP");
                    arquivoDigital.Add("ALIQ_ICMS");
                    arquivoDigital.Add("VL_OPR");
                    arquivoDigital.Add("VL_BC_ICMS");
                    arquivoDigital.Add("VL_ICMS");
                    arquivoDigital.Add("VL_BC_ICMS_UF");
                    arquivoDigital.Add("VL_ICMS_UF");
                    arquivoDigital.Add("VL_RED_BC");
                    arquivoDigital.Add("COD_OBS");

                    return arquivoDigital.ToString();
                }
            }
        }

        /// <summary>
        /// Builds one D500 per incoming note in NFENTRADA, with the note's full detail only when it
        /// is not cancelled.
        /// </summary>
        public class RD500DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    BLOCO_D._RD500.Clear();

                    foreach (var nota in NFENTRADA)
                    {
                        // The status is compared after ToUpper, so "ca" and "Ca" also mark the
                        // note as cancelled. A null STATUS_NF makes this call throw, which lands
                        // in the catch below.
                        var cancelada = nota.STATUS_NF.ToUpper() == "CA";

                        RD500 r500 = new RD500();
                        r500.PK = nota.IDENF;
                        r500.FK = 1;
                        r500.IND_OPER = 0;  //0: Aquisição
                        r500.IND_EMIT = 1;
                        r500.COD_MOD = nota.COD_DOC_ICMS;
                        // A cancelled note gets COD_SIT 2 and keeps only the fields set up to
                        // DT_DOC; everything set in the block below stays at its default, which is
                        // null for reference and nullable fields.
                        r500.COD_SIT = cancelada ? 2 : 0;
                        r500.SER = nota.SERIE;
                        r500.NUM_DOC = nota.CODNOTA;
                        r500.DT_DOC = nota.DTEMISSAO;

                        if (!cancelada)
                        {
                            r500.COD_PART = BLOCO_0._R0150.FirstOrDefault(p => p.TIPO_PARTICIPANTE == TipoParticipante.Fornecedor && p.IDTABELA == nota.CODFORN).COD_PART;

                            int subserieFormatada;
                            // Because && short-circuits, the conversion runs only for a non-null
                            // subseries. A result of 0 or less leaves SUB null, just as a null
                            // subseries does.
                            if (nota.SUBSERIE!= null && (subserieFormatada = ConvertValue.ToInt(nota.SUBSERIE)) > 0)
                            {
                                r500.SUB = subserieFormatada;
                            }

                            r500.DT_A_P = nota.DTENTRADA;
                            r500.VL_DOC = nota.TOTNOTA;
                            r500.VL_DESC = nota.VLRDESC;
                            r500.VL_SERV = ConvertValue.ToDecimal(nota.TOTSERVICO);
                            r500.VL_SERV_NT = null;
                            r500.VL_TERC = null;
                            r500.VL_DA = nota.VLRDESPACES;
                            // Both start at 0. RD590DAO replaces them with the sums of the note's
                            // D590 rows, and they stay 0 for a note that ends up with no D590 row.
                            r500.VL_BC_ICMS = 0;
                            r500.VL_ICMS = 0;
                            r500.COD_INF = nota.IDINFOCOMPLEMENTAR != null && nota.IDINFOCOMPLEMENTAR > 0 ? nota.IDINFOCOMPLEMENTAR.ToString() : null; 
                            r500.VL_PIS = nota.TOTPISCRED;
                            r500.VL_COFINS = nota.TOTCOFINSCRED;
                            // Every non-cancelled note is written with TP_ASSINANTE 1.
                            r500.TP_ASSINANTE = 1;
                        }

                        // Cancelled notes are added too, which is why RD590DAO has to skip them by
                        // COD_SIT.
                        _RD500.Add(r500);
                    }
                }
                catch (System.Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Builds the D590 rows from the items of each D500 note, then writes the summed ICMS base
        /// and value back into that note's D500.
        /// </summary>
        public class RD590DAO : IRegistroDAO
        {
            /// <summary>
            /// ICMS helper owned by this DAO; geraRegistroNFEntrada uses it to compute each group's
            /// amounts and to add each group to the data set.
            /// </summary>
            private ICMS icms = new ICMS();
            public void Retrieve()
            {
                try
                {
                    BLOCO_D._RD590.Clear();

                    // Shared counter passed by ref to geraRegistroNFEntrada, which advances it for
                    // each new row and steps it back on a merge.
                    var pk = 1;

                    // Iterates by index because rows of _RD500 are replaced during the loop; each
                    // pass works on the copy read at its start.
                    for (var index = 0; index < BLOCO_D._RD500.Count(); index++)
                    {
                        var nota = BLOCO_D._RD500[index];

                        // By C# precedence, && binds tighter than ||, so this skips COD_SIT 2 and
                        // 3 for any model and skips 4 or 5 only when COD_MOD is "55". With rows
                        // built by RD500DAO, which carry only 0 or 2, the skipped notes are the
                        // cancelled ones.
                        if (nota.COD_SIT == 2 || nota.COD_SIT == 3 || (nota.COD_SIT == 4 || nota.COD_SIT == 5) && nota.COD_MOD == "55")
                        {
                            continue;
                        }

                        // Loads the note's items by IDENF, the value RD500DAO stored as PK.
                        var itens = Globals.DBSOLUSQueries.NFENTRADAITEMQuery.FindAll(i => i.IDENF == nota.PK);

                        // Keeps one representative item for each combination of output tax
                        // situation, ICMS rate and entry CFOP, as compared by the lambda passed to
                        // Generic.Distinct.
                        var tributacoes = Generic.Distinct(itens, (x, y) => x.SITTRIBSAIDA == y.SITTRIBSAIDA
                                                                    && x.ALIQICMS == y.ALIQICMS
                                                                    && x.CFOP_ENTRADA == y.CFOP_ENTRADA);

                        foreach (var trib in tributacoes)
                        {
                            // Collects every item sharing the representative's three values, so
                            // each group's amounts are computed exactly once.
                            var itensTrib = itens.FindAll(i => i.SITTRIBSAIDA == trib.SITTRIBSAIDA
                                                                    && i.ALIQICMS == trib.ALIQICMS
                                                                    && i.CFOP_ENTRADA == trib.CFOP_ENTRADA);

                            geraRegistroNFEntrada(trib, itensTrib, ref pk, nota);
                        }


                        // Reads back the D590 rows produced for this note so that their totals can
                        // be rolled up into its D500.
                        List<RD590> r590List = _RD590.FindAll(r => r.FK == nota.PK);

                        if (r590List != null && r590List.Count() > 0)
                        {
                            // Sum over nullable decimals skips nulls. For example, rows with bases
                            // 100.00, 50.00 and null give 150.00, and a list where every base is
                            // null gives 0.
                            var vlBCIcms = r590List.Sum(f => f.VL_BC_ICMS);
                            var vlIcms = r590List.Sum(f => f.VL_ICMS);

                            // Looks the note up again by PK rather than reusing the loop index,
                            // and takes the first D500 whose PK matches.
                            var indexRD500 = _RD500.FindIndex(r => r.PK == nota.PK);

                            if (indexRD500 != -1)
                            {
                                var rD500 = _RD500[indexRD500];

                                rD500.VL_BC_ICMS = vlBCIcms;
                                rD500.VL_ICMS = vlIcms;

                                // RD500 is a struct, so the edited copy has to be stored back into
                                // the list; without this assignment the sums would be lost.
                                _RD500[indexRD500] = rD500;
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }

            /// <summary>
            /// Builds the D590 row for one item group of a note. It then appends the row, or merges
            /// it into an existing row of the same note with the same CST, CFOP and computed rate,
            /// and also forwards the group to the ICMS totals and data set.
            /// </summary>
            private void geraRegistroNFEntrada(NFENTRADAITEM tributacao, IEnumerable<NFENTRADAITEM> itensTrib, ref int pk, RD500 rD500) // R_590
            {
                RD590 r590 = new RD590();

                // Takes the next PK and advances the shared counter; the merge branch below gives
                // the number back.
                r590.PK = pk++;
                r590.FK = rD500.PK;

                r590.CST_ICMS = tributacao.SITTRIBSAIDA;
                r590.CFOP = tributacao.CFOP_ENTRADA.ToString();

                // Sums the group's item VL_OPR values, skipping nulls.
                r590.VL_OPR = itensTrib.Sum(i => i.VL_OPR);

                decimal? aliqIcms = 0,
                         cBc = 0,
                         vlIcms = 0,
                         vlNaoTrib = 0;

                // Out parameters must be assigned by the called method, so the zeros above are
                // always overwritten by the rate, base, ICMS and non-taxed value computed from the
                // group's items.
                icms.avaliaCST_SGM(itensTrib, out aliqIcms, out cBc, out vlIcms, out vlNaoTrib, true);

                r590.ALIQ_ICMS = aliqIcms;
                r590.VL_BC_ICMS = cBc;
                r590.VL_ICMS = vlIcms;
                // The UF base and UF ICMS are always written as 0.
                r590.VL_BC_ICMS_UF = 0;
                r590.VL_ICMS_UF = 0;
                r590.VL_RED_BC = vlNaoTrib;

                //Agrupar pelo mesmo CST, CFOP e ICMS
                int index = _RD590.FindIndex(r => r.FK == r590.FK
                                                   && r.CST_ICMS == r590.CST_ICMS
                                                   && r.CFOP == r590.CFOP
                                                   && r.ALIQ_ICMS == r590.ALIQ_ICMS
                                                  );

                // The merge key uses the rate returned by avaliaCST_SGM, not the item rate used
                // for grouping, so two item groups can land on one row. When that happens, their
                // operation, base, ICMS and reduced values are added together, and the row keeps
                // its first ALIQ_ICMS. A null on either side makes that sum null, because decimal?
                // addition is lifted.
                if (index != -1)
                {
                    var _r590 = _RD590[index];

                    _r590.VL_OPR = _r590.VL_OPR + r590.VL_OPR;
                    _r590.VL_BC_ICMS = _r590.VL_BC_ICMS + r590.VL_BC_ICMS;
                    _r590.VL_ICMS = _r590.VL_ICMS + r590.VL_ICMS;
                    _r590.VL_RED_BC = _r590.VL_RED_BC + r590.VL_RED_BC;

                    _RD590[index] = _r590;

                    // Gives back the PK taken above so numbering has no gaps. For example, if pk
                    // was 5, the new row took 5 and pk became 6; the merge resets it to 5 for the
                    // next new row.
                    pk--;
                }
                else
                {
                    _RD590.Add(r590);
                }

                // The totals receive this group's own ICMS even when it was merged into another
                // row, so each group is counted once.
                Globals.atualizaTotaisIcms((decimal)(r590.VL_ICMS == null ? 0 : Convert.ToDecimal(r590.VL_ICMS)), r590.CFOP);

                // Finds the participant by the D500's COD_PART. Cancelled notes, whose COD_PART is
                // null, never reach this point because they are skipped earlier.
                BLOCO_0.R0150 p = BLOCO_0._R0150.FirstOrDefault(r => r.COD_PART == rD500.COD_PART);
                // The data set receives this group's own r590, not the merged row held in the
                // list.
                icms.addNotaOnDataSet(rD500, r590, enmTipoRegDataSet.D590, p);
            }
        }

        #endregion

        #region RD990

        /// <summary>
        /// Closing record of the block; it holds the number of lines the block contains.
        /// </summary>
        public struct RD990
        {
            private int _FK;
            private int _PK;
            private int _QTD_LIN_D;

            #region Propriedades
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get
                {
                    return "D990";
                }
            }
            public int FK
            {
                get { return _FK; }
                set { _FK = value; }
            }
            public int PK
            {
                get { return _PK; }
                set { _PK = value; }
            }

            [RAttribute(FieldType.Numeric, -1, false, -1)]
            public int QTD_LIN_D
            {
                get { return _QTD_LIN_D; }
                set { _QTD_LIN_D = value; }
            }
            #endregion
            public string LINHA
            {
                get
                {
                    ArquivoDigital arquivoDigital = new ArquivoDigital(this);
                    arquivoDigital.Add("REG");
                    arquivoDigital.Add("QTD_LIN_D");

                    return arquivoDigital.ToString();
                }
            }
        }

        /// <summary>
        /// Builds the single D990 row from the current sizes of the other D-block lists.
        /// </summary>
        public class RD990DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    BLOCO_D._RD990.Clear();

                    RD990 r990 = new RD990();
                    r990.PK = 1; // contador do registro
                    // Counts every other D-block list plus 1 for this D990 itself. For example, 1
                    // D001, 2 D100, 2 D190, 3 D500 and 4 D590 give 1+2+2+3+4+1 = 13. It reads the
                    // lists as they stand, so every other DAO must have run first.
                    r990.QTD_LIN_D = _RD001.Count + _RD100.Count + _RD190.Count + _RD500.Count + _RD590.Count + 1;

                    _RD990.Add(r990);
                }
                catch (System.Exception ex)
                {
                    Globals.gravaLog(ex);
                    // Logged and rethrown like the other DAOs; after a failure _RD990 is left
                    // empty, because it was cleared first.
                    throw ex;
                }
            }
        }
        #endregion
    }
}
