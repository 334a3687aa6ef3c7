/*
 * Builds the block E text. Gerar retrieves the records through the DAOs, and ListBloco writes them
 * as a tree under each RE001 entry. ArquivoDigitalBloco turns the lines into one string, adds a
 * final newline when there is any text, and calls Dispose. RE100 and RE200 are matched to RE001 by
 * FK and PK, and RE110 and RE210 are matched to their RE100 and RE200 parents the same way. RE990
 * closes the block. Dispose replaces only the RE001 and RE990 DAOs.
 */
using Draberix.ExtensionMethods;
using Draberix.LogEvents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_EBO : IBlocoBO, IDisposable
    {
        /// <summary>
        /// Static and shared by all instances; it is 0 until ListBloco is first read.
        /// </summary>
        public static int contador;
        private BLOCO_E.RE001DAO _RE001DAO = new BLOCO_E.RE001DAO();
        private BLOCO_E.RE100DAO _RE100DAO = new BLOCO_E.RE100DAO();
        private BLOCO_E.RE110DAO _RE110DAO = new BLOCO_E.RE110DAO();
        private BLOCO_E.RE200DAO _RE200DAO = new BLOCO_E.RE200DAO();
        private BLOCO_E.RE210DAO _RE210DAO = new BLOCO_E.RE210DAO();
        private BLOCO_E.RE990DAO _RE990DAO = new BLOCO_E.RE990DAO();

        private BLOCO_E.RE300DAO _RE300DAO = new BLOCO_E.RE300DAO();
        private BLOCO_E.RE310DAO _RE310DAO = new BLOCO_E.RE310DAO();

        public BLOCO_EBO()
        {
            Dispose();
        }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();

                // Inside each RE001 the order is RE100 with its RE110 children, then RE200 with
                // RE210, then RE300 with RE310. With RE100 PK 5 and RE110 FKs 5 and 6, only the FK
                // 5 entry is written, right after that RE100.
                BLOCO_E._RE001.ForEach(RE001 =>
                {
                    _ListRegistro.Add(RE001.LINHA);
                    //bloco RE100
                    BLOCO_E._RE100.ForEach(RE100 =>
                    {
                        if (RE100.FK == RE001.PK)
                        {
                            _ListRegistro.Add(RE100.LINHA);

                            BLOCO_E._RE110.ForEach(RE110 =>
                            {
                                if (RE110.FK == RE100.PK)
                                {
                                    _ListRegistro.Add(RE110.LINHA);
                                }
                            });
                        }
                    });
                    //bloco RE200
                    BLOCO_E._RE200.ForEach(RE200 =>
                    {
                        if (RE200.FK == RE001.PK)
                        {
                            _ListRegistro.Add(RE200.LINHA);

                            BLOCO_E._RE210.ForEach(RE210 =>
                            {
                                if (RE210.FK == RE200.PK)
                                {
                                    _ListRegistro.Add(RE210.LINHA);
                                }
                            });
                        }
                    });
                    //bloco RE300
                    BLOCO_E._RE300.ForEach(Re300 =>
                    {
                        // RE300 entries are not matched against RE001.PK, so every RE001 entry
                        // writes all RE300 lines with their RE310 children. With two RE001
                        // entries, this group appears twice.
                        _ListRegistro.Add(Re300.LINHA);

                        BLOCO_E._RE310.ForEach(Re310 =>
                        {
                            if (Re310.FK == Re300.PK)
                            {
                                
                                _ListRegistro.Add(Re310.LINHA);
                            }
                        });
                    });
                });

                //bloco 990
                BLOCO_E._RE990.ForEach(item => _ListRegistro.Add(item.LINHA));

                // Counts every line written, including repeated RE300 groups and the RE990 lines.
                contador = _ListRegistro.Count;

                return _ListRegistro;
            }
        }

        public string ArquivoDigitalBloco
        {
            get
            {
                string _ArquivoDigital = string.Empty;

                try
                {
                    GC.Collect();

                    // ListBloco is rebuilt on each read of this property.
                    _ArquivoDigital += ListBloco.Join(Environment.NewLine);

                    if (_ArquivoDigital.Length > 0)
                    {
                        _ArquivoDigital += Environment.NewLine;
                    }

                    GC.Collect();

                    // Runs only if building the text succeeds.
                    Dispose();
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return _ArquivoDigital;
            }
        }

        /// <summary>
        /// Only these DAOs load data here; any other list keeps whatever was in it before.
        /// </summary>
        public void Gerar()
        {
            try
            {
                // Parents are retrieved before their children, but the written order still comes
                // from ListBloco.
                _RE001DAO.Retrieve();

                _RE100DAO.Retrieve();

                _RE110DAO.Retrieve();

                _RE200DAO.Retrieve();

                _RE210DAO.Retrieve();

                _RE300DAO.Retrieve();

                _RE310DAO.Retrieve();

                _RE990DAO.Retrieve();
            }
            catch (Exception ex)
            {
                // Logs through Globals.gravaLog and rethrows, so a failed retrieval stops the ones
                // after it.
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void Dispose()
        {
            _RE001DAO = new BLOCO_E.RE001DAO();

            _RE990DAO = new BLOCO_E.RE990DAO();
        }
    }
}
