/*
 * Builds the text lines of record block C in two phases. Gerar fills the block's static record
 * lists through one DAO per record type, and it resets shared static query fields to null between
 * and after the retrievals. All record types between C001 and C990 are retrieved only when some
 * C001 record has IND_MOV equal to 0. ListBloco then walks the static lists as a parent-child tree
 * linked by FK and PK and returns one line per record. ArquivoDigitalBloco joins those lines into
 * one string and then resets the instance. The record lists, the query fields and the line counter
 * are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using Draberix.Beldelin.Entity.Entities;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_CBO : IBlocoBO, IDisposable
    {
        /// <summary>
        /// Line count from the most recent ListBloco read; it is static, so a read by any caller
        /// overwrites it.
        /// </summary>
        public static int contador = 0;
        /// <summary>
        /// One DAO per record type of the block; Gerar calls Retrieve on them in a fixed order, and
        /// Dispose swaps them for new instances.
        /// </summary>
        private BLOCO_C.RC001DAO _RC001DAO = new BLOCO_C.RC001DAO();
        private BLOCO_C.RC100DAO _RC100DAO = new BLOCO_C.RC100DAO();
        private BLOCO_C.RC101DAO _RC101DAO = new BLOCO_C.RC101DAO();
        private BLOCO_C.RC110DAO _RC110DAO = new BLOCO_C.RC110DAO();
        private BLOCO_C.RC113DAO _RC113DAO = new BLOCO_C.RC113DAO();
        private BLOCO_C.RC114DAO _RC114DAO = new BLOCO_C.RC114DAO();
        private BLOCO_C.RC116DAO _RC116DAO = new BLOCO_C.RC116DAO();
        private BLOCO_C.RC115DAO _RC115DAO = new BLOCO_C.RC115DAO();
        private BLOCO_C.RC120DAO _RC120DAO = new BLOCO_C.RC120DAO();
        private BLOCO_C.RC140DAO _RC140DAO = new BLOCO_C.RC140DAO();
        private BLOCO_C.RC141DAO _RC141DAO = new BLOCO_C.RC141DAO();
        private BLOCO_C.RC160DAO _RC160DAO = new BLOCO_C.RC160DAO();
        private BLOCO_C.RC170DAO _RC170DAO = new BLOCO_C.RC170DAO();
        private BLOCO_C.RC190DAO _RC190DAO = new BLOCO_C.RC190DAO();
        private BLOCO_C.RC300DAO _RC300DAO = new BLOCO_C.RC300DAO();
        private BLOCO_C.RC310DAO _RC310DAO = new BLOCO_C.RC310DAO();
        private BLOCO_C.RC320DAO _RC320DAO = new BLOCO_C.RC320DAO();
        private BLOCO_C.RC321DAO _RC321DAO = new BLOCO_C.RC321DAO();
        private BLOCO_C.RC350DAO _RC350DAO = new BLOCO_C.RC350DAO();
        private BLOCO_C.RC370DAO _RC370DAO = new BLOCO_C.RC370DAO();
        private BLOCO_C.RC390DAO _RC390DAO = new BLOCO_C.RC390DAO();
        private BLOCO_C.RC400DAO _RC400DAO = new BLOCO_C.RC400DAO();
        private BLOCO_C.RC405DAO _RC405DAO = new BLOCO_C.RC405DAO();
        private BLOCO_C.RC420DAO _RC420DAO = new BLOCO_C.RC420DAO();
        private BLOCO_C.RC425DAO _RC425DAO = new BLOCO_C.RC425DAO();
        private BLOCO_C.RC460DAO _RC460DAO = new BLOCO_C.RC460DAO();
        private BLOCO_C.RC470DAO _RC470DAO = new BLOCO_C.RC470DAO();
        private BLOCO_C.RC490DAO _RC490DAO = new BLOCO_C.RC490DAO();
        private BLOCO_C.RC500DAO _RC500DAO = new BLOCO_C.RC500DAO();
        private BLOCO_C.RC590DAO _RC590DAO = new BLOCO_C.RC590DAO();
        private BLOCO_C.RC800DAO _RC800DAO = new BLOCO_C.RC800DAO();
        private BLOCO_C.RC850DAO _RC850DAO = new BLOCO_C.RC850DAO();
        private BLOCO_C.RC860DAO _RC860DAO = new BLOCO_C.RC860DAO();
        private BLOCO_C.RC890DAO _RC890DAO = new BLOCO_C.RC890DAO();
        private BLOCO_C.RC990DAO _RC990DAO = new BLOCO_C.RC990DAO();

        /// <summary>
        /// Starting with Dispose gives the new instance fresh DAOs and nulls the shared static
        /// query fields, so nothing an earlier instance left in those fields carries over.
        /// </summary>
        public BLOCO_CBO() { Dispose(); }

        /// <summary>
        /// Reads only the static BLOCO_C lists and retrieves nothing, so it reflects whatever the
        /// last Gerar left there. The output is depth-first: each C001 line comes first, then its
        /// C100, C300, C350, C400, C500, C800 and C860 groups in that order. Each group holds the
        /// records whose FK equals the parent's PK, each followed at once by its own children.
        /// Example: C001 PK 1, C100 FK 1 PK 5 and C170 FK 5 give C001, C100, C170. A record whose
        /// FK matches no emitted parent is never output.
        /// </summary>
        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();

                // Every parent rescans its whole child list, so the cost grows with parents times
                // children. If two parents share a PK value, their matching children are emitted
                // under both.
                BLOCO_C._RC001.ForEach(rC001 =>
                {
                    _ListRegistro.Add(rC001.LINHA);

                    BLOCO_C._RC100.ForEach(rC100 =>
                    {
                        if (rC100.FK == rC001.PK)
                        {
                            _ListRegistro.Add(rC100.LINHA);

                            // Under each C100 the children come out as C101, C110 (with C113,
                            // C114, C115 and C116 beneath it), C120, C140 (with C141), C160, C170
                            // and C190, whatever order Gerar retrieved them in.
                            BLOCO_C._RC101.ForEach(rC101 =>
                            {
                                if (rC101.FK == rC100.PK)
                                    _ListRegistro.Add(rC101.LINHA);

                            });

                            BLOCO_C._RC110.ForEach(rC110 =>
                            {
                                if (rC110.FK == rC100.PK)
                                {
                                    _ListRegistro.Add(rC110.LINHA);

                                    BLOCO_C._RC113.ForEach(rC113 =>
                                    {
                                        if (rC113.FK == rC110.PK)
                                            _ListRegistro.Add(rC113.LINHA);

                                    });

                                    BLOCO_C._RC114.ForEach(rC114 =>
                                    {
                                        if (rC114.FK == rC110.PK)
                                            _ListRegistro.Add(rC114.LINHA);

                                    });

                                    // C115 is emitted before C116 here, although Gerar retrieves
                                    // C116 first; only this walk sets the output order.
                                    BLOCO_C._RC115.ForEach(rC115 =>
                                    {
                                        if (rC115.FK == rC110.PK)
                                            _ListRegistro.Add(rC115.LINHA);

                                    });
                                    BLOCO_C._RC116.ForEach(rC116 =>
                                    {
                                        if (rC116.FK == rC110.PK)
                                            _ListRegistro.Add(rC116.LINHA);

                                    });

                                }

                            });

                            BLOCO_C._RC120.ForEach(rC120 =>
                            {
                                if (rC120.FK == rC100.PK)
                                    _ListRegistro.Add(rC120.LINHA);

                            });

                            BLOCO_C._RC140.ForEach(rC140 =>
                            {
                                if (rC140.FK == rC100.PK)
                                {
                                    _ListRegistro.Add(rC140.LINHA);

                                    BLOCO_C._RC141.ForEach(rC141 =>
                                    {
                                        if (rC141.FK == rC140.PK)
                                            _ListRegistro.Add(rC141.LINHA);

                                    });

                                }

                            });

                            BLOCO_C._RC160.ForEach(rC160 =>
                            {
                                if (rC160.FK == rC100.PK)
                                    _ListRegistro.Add(rC160.LINHA);

                            });

                            BLOCO_C._RC170.ForEach(rC170 =>
                            {
                                if (rC170.FK == rC100.PK)
                                    _ListRegistro.Add(rC170.LINHA);

                            });

                            BLOCO_C._RC190.ForEach(rC190 =>
                            {
                                if (rC190.FK == rC100.PK)
                                    _ListRegistro.Add(rC190.LINHA);

                            });

                        }

                    });

                    // C300 has two child kinds, C310 directly and C320 with its own C321 children.
                    BLOCO_C._RC300.ForEach(rC300 =>
                    {
                        if (rC300.FK == rC001.PK)
                        {
                            _ListRegistro.Add(rC300.LINHA);

                            BLOCO_C._RC310.ForEach(rC310 =>
                            {
                                if (rC310.FK == rC300.PK)
                                    _ListRegistro.Add(rC310.LINHA);

                            });

                            BLOCO_C._RC320.ForEach(rC320 =>
                            {
                                if (rC320.FK == rC300.PK)
                                {
                                    _ListRegistro.Add(rC320.LINHA);

                                    BLOCO_C._RC321.ForEach(rC321 =>
                                    {
                                        if (rC321.FK == rC320.PK)
                                            _ListRegistro.Add(rC321.LINHA);

                                    });

                                }

                            });
                        }

                    });

                    // C350 groups carry C370 and then C390 children, both matched against the C350
                    // PK.
                    BLOCO_C._RC350.ForEach(rC350 =>
                    {
                        if (rC350.FK == rC001.PK)
                        {
                            _ListRegistro.Add(rC350.LINHA);

                            BLOCO_C._RC370.ForEach(rC370 =>
                            {
                                if (rC370.FK == rC350.PK)
                                    _ListRegistro.Add(rC370.LINHA);

                            });

                            BLOCO_C._RC390.ForEach(rC390 =>
                            {
                                if (rC390.FK == rC350.PK)
                                    _ListRegistro.Add(rC390.LINHA);

                            });

                        }

                    });

                    BLOCO_C._RC400.ForEach(rC400 =>
                    {
                        if (rC400.FK == rC001.PK)
                        {
                            _ListRegistro.Add(rC400.LINHA);

                            // The C400 branch is three levels deep: C405 sits under C400, and
                            // under each C405 come C420 (with C425), C460 (with C470) and C490.
                            BLOCO_C._RC405.ForEach(rC405 =>
                            {
                                if (rC405.FK == rC400.PK)
                                {
                                    _ListRegistro.Add(rC405.LINHA);

                                    BLOCO_C._RC420.ForEach(rC420 =>
                                    {
                                        if (rC420.FK == rC405.PK)
                                        {
                                            _ListRegistro.Add(rC420.LINHA);

                                            BLOCO_C._RC425.ForEach(rC425 =>
                                            {
                                                if (rC425.FK == rC420.PK)
                                                    _ListRegistro.Add(rC425.LINHA);

                                            });

                                        }

                                    });

                                    BLOCO_C._RC460.ForEach(rC460 =>
                                    {
                                        if (rC460.FK == rC405.PK)
                                        {
                                            _ListRegistro.Add(rC460.LINHA);

                                            BLOCO_C._RC470.ForEach(rC470 =>
                                            {
                                                if (rC470.FK == rC460.PK)
                                                    _ListRegistro.Add(rC470.LINHA);

                                            });

                                        }

                                    });

                                    BLOCO_C._RC490.ForEach(rC490 =>
                                    {
                                        if (rC490.FK == rC405.PK)
                                            _ListRegistro.Add(rC490.LINHA);

                                    });

                                }

                            });

                        }

                    });

                    // C500, C800 and C860 each have a single child level: C590, C850 and C890
                    // respectively.
                    BLOCO_C._RC500.ForEach(rC500 =>
                    {
                        if (rC500.FK == rC001.PK)
                        {
                            _ListRegistro.Add(rC500.LINHA);

                            BLOCO_C._RC590.ForEach(rC590 =>
                            {
                                if (rC590.FK == rC500.PK)
                                    _ListRegistro.Add(rC590.LINHA);

                            });

                        }

                    });

                    BLOCO_C._RC800.ForEach(rC800 =>
                    {
                        if (rC800.FK == rC001.PK)
                        {
                            _ListRegistro.Add(rC800.LINHA);

                            BLOCO_C._RC850.ForEach(rC850 =>
                            {
                                if (rC850.FK == rC800.PK)
                                    _ListRegistro.Add(rC850.LINHA);

                            });

                        }

                    });

                    BLOCO_C._RC860.ForEach(rC860 =>
                    {
                        if (rC860.FK == rC001.PK)
                        {
                            _ListRegistro.Add(rC860.LINHA);

                            BLOCO_C._RC890.ForEach(rC890 =>
                            {
                                if (rC890.FK == rC860.PK)
                                    _ListRegistro.Add(rC890.LINHA);

                            });

                        }

                    });
                });

                // C990 lines are appended once, after all C001 trees and without any FK check, so
                // they close the list even when there is no C001 record.
                BLOCO_C._RC990.ForEach(item => _ListRegistro.Add(item.LINHA));

                // The count covers every emitted line, the C001 and C990 lines included.
                BLOCO_CBO.contador = _ListRegistro.Count;
                return _ListRegistro;
            }
        }

        /// <summary>
        /// Builds the block text and then calls Dispose, so the DAOs and shared query fields are
        /// reset after each read of this property.
        /// </summary>
        public string ArquivoDigitalBloco
        {
            get
            {
                String StrBloco = String.Empty;
                try
                {
                    // Full garbage collections run before and after the string is built; they do
                    // not change the returned text.
                    GC.Collect();
                    // Adjacent lines are separated by Environment.NewLine, and one trailing
                    // newline is added only when the text is non-empty. Lines a and b give a,
                    // newline, b, newline; no lines give an empty string.
                    StrBloco = ListBloco.Join(Environment.NewLine);
                    if (StrBloco.Length > 0)
                        StrBloco += Environment.NewLine;

                    GC.Collect();
                    Dispose();

                }
                catch (Exception ex){throw ex; }

                return StrBloco;
            }
        }

        /// <summary>
        /// Loads the record data through the DAOs and has to run before ListBloco is read. C990 is
        /// retrieved whether or not the gate below passes, and the shared query fields are reset at
        /// the end in both cases.
        /// </summary>
        public void Gerar()
        {
            try
            {
                // C001 is retrieved first because the gate below reads its list.
                _RC001DAO.Retrieve();

                // When there are no C001 records, or none has IND_MOV 0, every DAO from C100 to
                // C890 is skipped.
                if ((BLOCO_C._RC001.Count > 0) && (BLOCO_C._RC001.Exists(C => C.IND_MOV == 0)))
                {
                    _RC100DAO.Retrieve();
                    // Each null assignment resets a shared static query field once the DAOs above
                    // it have run. A DAO placed after a reset starts with that field null, so
                    // moving a Retrieve across a reset changes what it works from.
                    BLOCO_C.NFFAT_ENTRADA = null;
                    _RC101DAO.Retrieve();
                    BLOCO_C.NFFAT_ENTRADA = null;
                    _RC110DAO.Retrieve();
                    Globals.DBSOLUSQueries.NFENTRADAQuery = null;
                    _RC113DAO.Retrieve();
                    _RC114DAO.Retrieve();
                    _RC116DAO.Retrieve();
                    // DOCREFERENCIADO is reset between the C116 and C115 retrievals, so C115 runs
                    // after it has been nulled.
                    BLOCO_C.DOCREFERENCIADO = null;
                    _RC115DAO.Retrieve();
                    Globals.DBSOLUSQueries.CDCLIENTESMOVIMENTADOSQuery = null;
                    _RC120DAO.Retrieve();
                    _RC140DAO.Retrieve();
                    Globals.DBSOLUSQueries.LANC_FINQuery = null;
                    _RC141DAO.Retrieve();
                    _RC160DAO.Retrieve();
                    _RC170DAO.Retrieve();
                    Globals.DBSOLUSQueries.NFFATQuery = null;
                    _RC190DAO.Retrieve();
                    Globals.DBSOLUSQueries.NFFATITEMQuery = null;
                    _RC300DAO.Retrieve();
                    _RC310DAO.Retrieve();
                    _RC320DAO.Retrieve();
                    BLOCO_C.NFFATITEM_ENTRADA = null;
                    _RC321DAO.Retrieve();
                    _RC350DAO.Retrieve();
                    BLOCO_C.NFFAT_SAIDA = null;
                    BLOCO_C.NFFATITEM_SAIDA = null;
                    _RC370DAO.Retrieve();
                    _RC390DAO.Retrieve();
                    _RC400DAO.Retrieve();
                    _RC405DAO.Retrieve();
                    _RC420DAO.Retrieve();
                    Globals.DBSOLUSQueries.MAPARESUMOQuery = null;
                    _RC425DAO.Retrieve();
                    Globals.DBSOLUSQueries.CDPRODUTOSMOVIMENTADOSQuery = null;
                    _RC460DAO.Retrieve();
                    _RC470DAO.Retrieve();
                    _RC490DAO.Retrieve();
                    _RC500DAO.Retrieve();
                    BLOCO_C.NFENTRADA = null;
                    _RC590DAO.Retrieve();
                    _RC800DAO.Retrieve();
                    _RC850DAO.Retrieve();
                    _RC860DAO.Retrieve();
                    _RC890DAO.Retrieve();
                    Globals.DBSOLUSQueries.VDAPDVITEMQuery = null;
                    Globals.DBSOLUSQueries.VDAPDVITEM2DQuery = null;
                    BLOCO_C.NFENTRADAITEM = null;
                }

                // Runs outside the gate and after everything else, so the closing record follows
                // whatever C records were retrieved above.
                _RC990DAO.Retrieve();
                // Clears the shared fields even when the gate skipped the child DAOs.
                DisposeQueries();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Replaces the DAO fields listed below with new instances and then nulls the shared query
        /// fields.
        /// </summary>
        public void Dispose()
        {
            _RC001DAO = new BLOCO_C.RC001DAO();
            _RC100DAO = new BLOCO_C.RC100DAO();
            _RC110DAO = new BLOCO_C.RC110DAO();
            _RC113DAO = new BLOCO_C.RC113DAO();
            _RC114DAO = new BLOCO_C.RC114DAO();
            _RC116DAO = new BLOCO_C.RC116DAO();
            _RC115DAO = new BLOCO_C.RC115DAO();
            _RC120DAO = new BLOCO_C.RC120DAO();
            _RC140DAO = new BLOCO_C.RC140DAO();
            _RC141DAO = new BLOCO_C.RC141DAO();
            _RC160DAO = new BLOCO_C.RC160DAO();
            _RC170DAO = new BLOCO_C.RC170DAO();
            _RC190DAO = new BLOCO_C.RC190DAO();
            _RC300DAO = new BLOCO_C.RC300DAO();
            _RC310DAO = new BLOCO_C.RC310DAO();
            _RC320DAO = new BLOCO_C.RC320DAO();
            _RC321DAO = new BLOCO_C.RC321DAO();
            _RC350DAO = new BLOCO_C.RC350DAO();
            _RC370DAO = new BLOCO_C.RC370DAO();
            _RC390DAO = new BLOCO_C.RC390DAO();
            _RC400DAO = new BLOCO_C.RC400DAO();
            _RC405DAO = new BLOCO_C.RC405DAO();
            _RC420DAO = new BLOCO_C.RC420DAO();
            _RC425DAO = new BLOCO_C.RC425DAO();
            _RC460DAO = new BLOCO_C.RC460DAO();
            _RC470DAO = new BLOCO_C.RC470DAO();
            _RC490DAO = new BLOCO_C.RC490DAO();
            _RC500DAO = new BLOCO_C.RC500DAO();
            _RC590DAO = new BLOCO_C.RC590DAO();
            _RC800DAO = new BLOCO_C.RC800DAO();
            _RC850DAO = new BLOCO_C.RC850DAO();
            _RC860DAO = new BLOCO_C.RC860DAO();
            _RC890DAO = new BLOCO_C.RC890DAO();
            _RC990DAO = new BLOCO_C.RC990DAO();
            DisposeQueries();
        }

        /// <summary>
        /// Nulls the shared BLOCO_C query fields and MAPARESUMOQuery. The consolidated summary item
        /// list is replaced with a new empty list rather than set to null. The other Globals query
        /// fields that Gerar nulls are not touched here.
        /// </summary>
        public void DisposeQueries()
        {
            Globals.DBSOLUSQueries.MAPARESUMOQuery = null;
            BLOCO_C.DOCREFERENCIADO = null;
            BLOCO_C.NFENTRADA = null;
            BLOCO_C.NFENTRADAITEM = null;
            BLOCO_C.NFFAT_ENTRADA = null;
            BLOCO_C.NFFAT_SAIDA = null;
            BLOCO_C.NFFATITEM_ENTRADA = null;
            BLOCO_C.NFFATITEM_SAIDA = null;
            BLOCO_C.VDAPDV_REFERENCIADA = null;
            BLOCO_C.VDAPDV_MOD2D = null;
            BLOCO_C.VDAPDV_MOD59 = null;
            BLOCO_C.itensMapaResumoConsolidados = new List<ItemMapaResumo>();
        }

    }
}
