/*
 * Builds register data for BLOCO_C from lazily cached static queries and from record lists filled
 * elsewhere. The queries select entry notes, billing notes split into entries and exits, their
 * items, point-of-sale sales and document references. The two DAO classes turn the C100 and C110
 * records into C101 and C116 records. All caches and record lists are static, so they persist
 * between runs until a list is cleared or a property is set back to null. Each Retrieve reads
 * _RC100 or _RC110, so those lists must be filled before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using System.Windows.Forms;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        #region Propriedades
        /// <summary>
        /// Backing fields for the lazily built queries below. Null means not built yet, so
        /// assigning null through a setter makes the next read rebuild the query.
        /// </summary>
        private static IQueryable<NFENTRADA> _NFENTRADA;
        private static IQueryable<NFENTRADAITEM> _NFENTRADAITEM;
        private static IQueryable<NFFAT> _NFFAT_ENTRADA;
        private static IQueryable<NFFATITEM> _NFFATITEM_ENTRADA;
        private static IQueryable<NFFAT> _NFFAT_SAIDA;
        private static IQueryable<NFFATITEM> _NFFATITEM_SAIDA;
        private static IQueryable<DOCREFERENCIADO> _DOCREFERENCIADO;
        private static IQueryable<VDAPDV> _VDAPDV_MOD2D;
        private static IQueryable<VDAPDV> _VDAPDV_MOD59;
        private static IQueryable<VDAPDV> _VDAPDV_REFERENCIADA;
        public static List<ItemMapaResumo> itensMapaResumoConsolidados;

        public static IQueryable<NFENTRADA> NFENTRADA
        {
            get
            {
                // The query is built on first read and then reused. The store code comes from the
                // first BLOCO_0.EMPRESA row at that moment, so a later change of company is not
                // seen until the field is reset.
                if (_NFENTRADA == null)
                {
                    _NFENTRADA = Globals.DBSOLUSQueries.NFENTRADAQuery.FindAll(
                        nota => nota.CODLOJA == BLOCO_0.EMPRESA.FirstOrDefault().CODLOJA.ToInt32() &&
                                (nota.COD_DOC_ICMS == "01" || nota.COD_DOC_ICMS == "1B" || nota.COD_DOC_ICMS == "04" || nota.COD_DOC_ICMS == "55" || nota.COD_DOC_ICMS == "02" || nota.COD_DOC_ICMS == "06" || nota.COD_DOC_ICMS == "29" || nota.COD_DOC_ICMS == "28")
                     );
                }

                return _NFENTRADA;
            }
            set
            {
                _NFENTRADA = value;
            }
        }

        public static IQueryable<NFENTRADAITEM> NFENTRADAITEM
        {
            get
            {
                if (_NFENTRADAITEM == null)
                {
                    // Keeps only items whose IDENF matches a note in NFENTRADA, so the first read
                    // here also builds NFENTRADA.
                    _NFENTRADAITEM = Globals.DBSOLUSQueries.NFENTRADAITEMQuery.FindAll(
                        item => NFENTRADA.Exists(nf => nf.IDENF == item.IDENF)
                    );
                }
                return _NFENTRADAITEM;
            }
            set
            {
                _NFENTRADAITEM = value;
            }
        }

        public static IQueryable<NFFAT> NFFAT_ENTRADA
        {
            get
            {
                if (_NFFAT_ENTRADA == null)
                {
                    // A billing note qualifies when TIPOES is "E" and its CODFORM leads through
                    // CDFORMULARIOS to a fis_doc_icms row carrying one of the same eight document
                    // codes used for NFENTRADA.
                    _NFFAT_ENTRADA = Globals.DBSOLUSQueries.NFFATQuery.FindAll(
                        nota => nota.TIPOES.Equals("E") &&
                                Globals.DBSOLUS.Tables.fis_doc_icms
                                .FindAll(
                                    fis => fis.cod_doc_icms == "01" ||
                                    fis.cod_doc_icms == "1B" ||
                                    fis.cod_doc_icms == "04" ||
                                    fis.cod_doc_icms == "55" ||
                                    fis.cod_doc_icms == "02" ||
                                    fis.cod_doc_icms == "06" ||
                                    fis.cod_doc_icms == "29" ||
                                    fis.cod_doc_icms == "28"
                                ).Exists(
                                    fis => fis.id_fis_doc_icms == Globals.DBSOLUS.Tables.CDFORMULARIOS.FirstOrDefault(cdform => cdform.CODFORM == nota.CODFORM).id_fis_doc_icms
                                )
                    );
                }
                return _NFFAT_ENTRADA;
            }
            set
            {
                _NFFAT_ENTRADA = value;
            }
        }

        public static IQueryable<NFFATITEM> NFFATITEM_ENTRADA
        {
            get
            {
                if (_NFFATITEM_ENTRADA == null)
                {
                    // Items are linked by IDNFFAT to NFFAT_ENTRADA, which is built first if it is
                    // still null.
                    _NFFATITEM_ENTRADA = Globals.DBSOLUSQueries.NFFATITEMQuery.FindAll(
                        item => NFFAT_ENTRADA.Exists(nf => nf.IDNFFAT == item.IDNFFAT)
                    );
                }
                return _NFFATITEM_ENTRADA;
            }
            set
            {
                _NFFATITEM_ENTRADA = value;
            }
        }

        public static IQueryable<NFFAT> NFFAT_SAIDA
        {
            get
            {
                if (_NFFAT_SAIDA == null)
                {
                    // The filter is the same as NFFAT_ENTRADA, except that TIPOES must be "S".
                    _NFFAT_SAIDA = Globals.DBSOLUSQueries.NFFATQuery.FindAll(
                        nota => nota.TIPOES.Equals("S") &&
                                Globals.DBSOLUS.Tables.fis_doc_icms
                                .FindAll(
                                    fis => fis.cod_doc_icms == "01" ||
                                    fis.cod_doc_icms == "1B" ||
                                    fis.cod_doc_icms == "04" ||
                                    fis.cod_doc_icms == "55" ||
                                    fis.cod_doc_icms == "02" ||
                                    fis.cod_doc_icms == "06" ||
                                    fis.cod_doc_icms == "29" ||
                                    fis.cod_doc_icms == "28"
                                ).Exists(
                                    fis => fis.id_fis_doc_icms == Globals.DBSOLUS.Tables.CDFORMULARIOS.FirstOrDefault(cdform => cdform.CODFORM == nota.CODFORM).id_fis_doc_icms
                                )
                    );
                }
                return _NFFAT_SAIDA;
            }
            set
            {
                _NFFAT_SAIDA = value;
            }
        }

        public static IQueryable<NFFATITEM> NFFATITEM_SAIDA
        {
            get
            {
                if (_NFFATITEM_SAIDA == null)
                {
                    // Items are linked by IDNFFAT to NFFAT_SAIDA, so the first read here builds
                    // that query too.
                    _NFFATITEM_SAIDA = Globals.DBSOLUSQueries.NFFATITEMQuery.FindAll(
                        item => NFFAT_SAIDA.Exists(nf => nf.IDNFFAT == item.IDNFFAT)
                    );
                }
                return _NFFATITEM_SAIDA;
            }
            set
            {
                _NFFATITEM_SAIDA = value;
            }
        }

        public static IQueryable<DOCREFERENCIADO> DOCREFERENCIADO
        {
            get
            {
                if (_DOCREFERENCIADO == null)
                {
                    // A reference is kept when its IDDOC matches none of these: a selected entry
                    // note with TIPODOC "E"; a selected entry billing note with CODFINALIDADENFE
                    // other than 2 and TIPODOC "F"; a selected exit billing note with
                    // CODFINALIDADENFE other than 2, STATUS "AB" and TIPODOC "F"; or a MOD2D sale
                    // with TIPODOC "C". It is also kept, whatever its IDDOC, when IDDOCREF is a
                    // MOD59 sale and TIPODOCREF is "C". For example, a TIPODOC "E" reference to a
                    // selected entry note is dropped unless it points at a MOD59 sale.
                    _DOCREFERENCIADO = Globals.DBSOLUS.Tables.DOCREFERENCIADO.FindAll(
                        doc => (!(NFENTRADA.Exists(nfent => nfent.IDENF == doc.IDDOC && doc.TIPODOC.Equals("E"))) &&
                                !(NFFAT_ENTRADA.Exists(nffat_ent => nffat_ent.IDNFFAT == doc.IDDOC && doc.TIPODOC.Equals("F") && nffat_ent.CODFINALIDADENFE != 2)) &&
                                !(NFFAT_SAIDA.Exists(nffat_sai => nffat_sai.IDNFFAT == doc.IDDOC && doc.TIPODOC.Equals("F") && nffat_sai.CODFINALIDADENFE != 2 && nffat_sai.STATUS.Equals("AB"))) &&
                                !(VDAPDV_MOD2D.Exists(vda => vda.IDVDAPDV == doc.IDDOC && doc.TIPODOC.Equals("C"))))
                                ||
                                (VDAPDV_MOD59.Exists(vda => vda.IDVDAPDV == doc.IDDOCREF && doc.TIPODOCREF.Equals("C")))
                    );
                }

                return _DOCREFERENCIADO;
            }
            set
            {
                _DOCREFERENCIADO = value;
            }
        }

        public static IQueryable<VDAPDV> VDAPDV_MOD2D
        {
            get
            {
                if (_VDAPDV_MOD2D == null)
                {
                    // Taken unchanged from the shared query object and cached on first read.
                    _VDAPDV_MOD2D = Globals.DBSOLUSQueries.VDAPDVQuery2D;
                }

                return _VDAPDV_MOD2D;
            }
            set
            {
                _VDAPDV_MOD2D = value;
            }
        }

        public static IQueryable<VDAPDV> VDAPDV_MOD59
        {
            get
            {
                if (_VDAPDV_MOD59 == null)
                {
                    // Taken unchanged from the shared query object and cached on first read, like
                    // VDAPDV_MOD2D.
                    _VDAPDV_MOD59 = Globals.DBSOLUSQueries.VDAPDVQuery59;
                }

                return _VDAPDV_MOD59;
            }
            set
            {
                _VDAPDV_MOD59 = value;
            }
        }

        public static IQueryable<VDAPDV> VDAPDV_REFERENCIADA
        {
            get
            {
                if (_VDAPDV_REFERENCIADA == null)
                {
                    // Raw SQL joins sales to references whose IDDOC is a billing note issued in
                    // the period. The bounds from Globals.DtInicial and Globals.DtFinal are
                    // inlined as quoted date strings at first read, so a changed period is ignored
                    // until this field is reset. The inner join yields one row per matching
                    // reference.
                    _VDAPDV_REFERENCIADA = Globals.DBSOLUS.CreateQueryableObject<VDAPDV>(
                        " select * from VDAPDV v inner join DOCREFERENCIADO d on v.IDVDAPDV = d.IDDOCREF " +
                        " where v.CODMOVIMENTO = 100 AND v.TIPO = 1 AND d.IDDOC in " +
                        "(select IDNFFAT from NFFAT where DTEMISSAO between " +
                            Globals.DtInicial.ToDateString().AsQuoted() + " and " + Globals.DtFinal.ToDateString().AsQuoted() + ")"
                    );
                }

                return _VDAPDV_REFERENCIADA;
            }
            set
            {
                _VDAPDV_REFERENCIADA = value;
            }
        }
        #endregion

        #region RC101
        public class RC101DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                // Clearing first lets Retrieve run again without duplicates. PK restarts at 1 and
                // grows only for records actually added.
                _RC101.Clear();
                int PK = 1;

                if (BLOCO_C._RC100.Any())
                {
                    foreach (RC100 rc100 in BLOCO_C._RC100)
                    {
                        // Only C100 rows built from NFFAT are examined, so rows from NFENTRADA
                        // never produce a C101.
                        if (rc100.TABELA_NOTA == TipoNota.NFFAT)
                        {
                            // This passes when IND_OPER is 0, or when IND_OPER is 1 and COD_SIT is
                            // outside 1 to 4 and is not 7. For example, IND_OPER 1 with COD_SIT 0
                            // makes the inner test false, so the row passes. IND_OPER 1 with
                            // COD_SIT 2 makes it true, so the row is skipped. IND_OPER 0 passes
                            // for any COD_SIT.
                            if (!((rc100.IND_OPER != 1) ||
                                ((rc100.COD_SIT >= 1) && (rc100.COD_SIT <= 4)) || (rc100.COD_SIT == 7)) ||
                                (rc100.IND_OPER == 0))
                            {
                                // Reloads the source billing note through the ID_TABELA kept on
                                // the C100 row to read its destination and FCP amounts.
                                NFFAT nffat = Globals.DBSOLUSQueries.NFFATQuery.First( n => n.IDNFFAT == rc100.ID_TABELA);

                                // All three flags must match together (INDFINAL 1, IDDEST 2,
                                // INDIE_CONTRIBUINTE 9); any other combination adds nothing for
                                // this C100.
                                if ((nffat != null) && ((nffat.INDFINAL == 1) && (nffat.IDDEST == 2) && (nffat.INDIE_CONTRIBUINTE == 9)))
                                {
                                    // FK holds the parent C100 PK, which ties the new record to
                                    // that C100 row.
                                    BLOCO_C.RC101 newReg = new RC101
                                    {
                                        PK = PK++,
                                        FK = rc100.PK,
                                        IND_OPER = rc100.IND_OPER,
                                        VL_FCP_UF_DEST = nffat.VFCPUFDEST,
                                        VL_ICMS_UF_DEST = nffat.VICMSUFDEST,
                                        VL_ICMS_UF_REM = nffat.VICMSUFREMET,
                                        COD_CLI = nffat.CODCLI
                                    };

                                    _RC101.Add(newReg);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region RC116
        public class RC116DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RC116.Clear();
                    int PK = 1;

                    // Only the first company row is read. When PERFIL_EFD_ICMS is neither "A" nor
                    // "B", the loop is skipped and _RC116 stays empty.
                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {
                        foreach (RC110 rc110 in BLOCO_C._RC110)
                        {
                            // The parent C100 is found by matching its PK to the C110 FK.
                            RC100 rc100 = BLOCO_C._RC100.Where(c => c.PK == rc110.FK).FirstOrDefault();
                            string tipoDoc;

                            // Documents with COD_SIT 6 or 7 produce no C116 records.
                            if (rc100.COD_SIT == 6 || rc100.COD_SIT == 7)
                                continue;

                            // Turns the source table into the TIPODOC letter stored on
                            // DOCREFERENCIADO rows: "E" for entry notes, "F" for all others.
                            tipoDoc = (rc100.TABELA_NOTA == TipoNota.NFENTRADA ? "E" : "F");

                            // Searches the cached DOCREFERENCIADO query, so a reference must also
                            // pass that property's filter. Only references of this document whose
                            // TIPODOCREF is "C" are used.
                            foreach (DOCREFERENCIADO referencia in BLOCO_C.DOCREFERENCIADO.FindAll(
                                d => d.IDDOC == rc100.ID_TABELA && d.TIPODOC == tipoDoc && d.TIPODOCREF.Equals("C")
                                )
                            )
                            {
                                // The sale must appear in the period-bound VDAPDV_REFERENCIADA
                                // join and have MODELO_DOC "59". Otherwise the reference is
                                // skipped silently.
                                VDAPDV vda = BLOCO_C.VDAPDV_REFERENCIADA.FirstOrDefault(n => n.IDVDAPDV == referencia.IDDOCREF && n.MODELO_DOC == "59");

                                if (vda != null)
                                {
                                    // One C116 is added for each matching reference, so a single
                                    // C110 can receive several. NUM_CFE falls back to 0 when COO
                                    // has no value.
                                    RC116 newReg = new RC116
                                    {
                                        PK = PK++,
                                        FK = rc110.PK,
                                        COD_MOD = "59",
                                        NR_SAT = vda.NUMSERIEECF,
                                        CHV_CFE = vda.CHAVE_ACESSO.ToString(),
                                        NUM_CFE = vda.COO.HasValue ? vda.COO.Value : 0,
                                        DT_DOC = vda.DTEMISSAO
                                    };

                                    _RC116.Add(newReg);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The failure is logged under a register label and then rethrown, so the
                    // caller still sees it.
                    Globals.log.Save("Exceção Registro C116", e);
                    throw e;
                }
            }
        }
        #endregion

        #region Campos calculados

        /// <summary>
        /// Static output lists shared by every caller. Each list keeps its contents until its DAO
        /// clears it at the start of Retrieve.
        /// </summary>
        public static List<RC101> _RC101 = new List<RC101>();
        public static List<RC116> _RC116 = new List<RC116>();
        public static List<RC890> _RC890 = new List<RC890>();
        public static List<RC860> _RC860 = new List<RC860>();
        public static List<RC850> _RC850 = new List<RC850>();
        public static List<RC800> _RC800 = new List<RC800>();
        public static List<RC590> _RC590 = new List<RC590>();
        public static List<RC470> _RC470 = new List<RC470>();
        public static List<RC460> _RC460 = new List<RC460>();
        public static List<RC425> _RC425 = new List<RC425>();
        public static List<RC420> _RC420 = new List<RC420>();
        public static List<RC390> _RC390 = new List<RC390>();
        public static List<RC370> _RC370 = new List<RC370>();
        public static List<RC350> _RC350 = new List<RC350>();
        public static List<RC321> _RC321 = new List<RC321>();
        public static List<RC320> _RC320 = new List<RC320>();
        public static List<RC160> _RC160 = new List<RC160>();
        public static List<RC141> _RC141 = new List<RC141>();
        public static List<RC140> _RC140 = new List<RC140>();
        public static List<RC115> _RC115 = new List<RC115>();
        public static List<RC114> _RC114 = new List<RC114>();
        public static List<RC113> _RC113 = new List<RC113>();
        /// <summary>
        /// Fixed lists of two-character codes. The SAT pair differs from the other pair: it drops
        /// "30" from the first list and uses "20" instead of "51" in the second.
        /// </summary>
        public static List<string> tribZerar = new List<string>() { "30", "40", "41", "50", "60" };
        public static List<string> tribNaoZerar = new List<string>() { "51", "90" };
        public static List<string> tribZerarSAT = new List<string>() { "40", "41", "50", "60" };
        public static List<string> tribNaoZerarSAT = new List<string>() { "20", "90" };
        #endregion

        #region Geradora

        /// <summary>
        /// Record lists filled outside the shown DAOs. RC101DAO reads _RC100, and RC116DAO reads
        /// both _RC100 and _RC110.
        /// </summary>
        public static List<RC001> _RC001 = new List<RC001>();
        public static List<RC100> _RC100 = new List<RC100>();
        public static List<RC110> _RC110 = new List<RC110>();
        public static List<RC120> _RC120 = new List<RC120>();
        public static List<RC170> _RC170 = new List<RC170>();
        public static List<RC190> _RC190 = new List<RC190>();
        public static List<RC300> _RC300 = new List<RC300>();
        public static List<RC310> _RC310 = new List<RC310>();
        public static List<RC400> _RC400 = new List<RC400>();
        public static List<RC405> _RC405 = new List<RC405>();
        public static List<RC490> _RC490 = new List<RC490>();
        public static List<RC500> _RC500 = new List<RC500>();
        public static List<RC990> _RC990 = new List<RC990>();

        #endregion

    }
}
