/*
 * Builds the block 1 text. Gerar retrieves the records through the DAOs, ListBloco turns the
 * static BLOCO_1 lists into lines, and ArquivoDigitalBloco turns those lines into one string and
 * calls Dispose. Every R1010, R1400, R1600 and R1601 line is written under the R1001 entry whose
 * PK equals its FK, grouped by record type, and R1990 closes the block. Dispose and DisposeQueries
 * null the shared BLOCO_1.OPERADORAS.
 */
using Draberix.ExtensionMethods;
using Draberix.LogEvents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_1BO : IBlocoBO, IDisposable
    {
        /// <summary>
        /// Static; holds the line count of the last ListBloco read.
        /// </summary>
        public static int contador;
        private BLOCO_1.R1001DAO _R1001DAO = new BLOCO_1.R1001DAO();
        private BLOCO_1.R1010DAO _R1010DAO = new BLOCO_1.R1010DAO();
        private BLOCO_1.R1400DAO _R1400DAO = new BLOCO_1.R1400DAO();
        private BLOCO_1.R1600DAO _R1600DAO = new BLOCO_1.R1600DAO();
        private BLOCO_1.R1601DAO _R1601DAO = new BLOCO_1.R1601DAO();
        private BLOCO_1.R1990DAO _R1990DAO = new BLOCO_1.R1990DAO();

        public BLOCO_1BO()
        {
            Dispose();
        }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();

                // For each R1001 entry, its children follow grouped by type: R1010, then R1400,
                // R1600 and R1601, each group in list order. With one R1001 at PK 1, one R1010 and
                // two R1400 entries with FK 1, the lines are R1001, R1010, R1400, R1400.
                BLOCO_1._R1001.ForEach(R1001 =>
                {
                    _ListRegistro.Add(R1001.LINHA);

                    //bloco R1010
                    BLOCO_1._R1010.ForEach(R1010 =>
                    {
                        if (R1010.FK == R1001.PK)
                        {
                            _ListRegistro.Add(R1010.LINHA);
                        }
                    
                    });

                    //bloco R1400
                    BLOCO_1._R1400.ForEach(R1400 =>
                    {
                        if (R1400.FK == R1001.PK)
                        {
                            _ListRegistro.Add(R1400.LINHA);
                        }
                    
                    });
                    
                    //bloco R1600
                    BLOCO_1._R1600.ForEach(R1600 =>
                    {
                        if (R1600.FK == R1001.PK)
                        {
                            _ListRegistro.Add(R1600.LINHA);
                        }
                    
                    });

                    //bloco R1601
                    BLOCO_1._R1601.ForEach(R1601 =>
                    {
                        // R1601 lines are matched the same way. Both R1600 and R1601 lists are
                        // read here, though Gerar retrieves only one of them per run.
                        if (R1601.FK == R1001.PK)
                        {
                            _ListRegistro.Add(R1601.LINHA);
                        }
                    });

                });

                //bloco 1990
                BLOCO_1._R1990.ForEach(item => _ListRegistro.Add(item.LINHA));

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

                    // Reading ListBloco rebuilds the list and overwrites contador on every read of
                    // this property.
                    _ArquivoDigital += ListBloco.Join(Environment.NewLine);

                    if (_ArquivoDigital.Length > 0)
                    {
                        _ArquivoDigital += Environment.NewLine;
                    }

                    GC.Collect();

                    Dispose();
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return _ArquivoDigital;
            }
        }

        public void Gerar()
        {
            try
            {
                _R1001DAO.Retrieve();

                // R1400 is retrieved before R1010, but the written order is fixed by ListBloco.
                _R1400DAO.Retrieve();

                _R1010DAO.Retrieve();

                // Layouts up to Versao114 retrieve R1600; later layouts retrieve R1601 instead.
                if (Globals.Versao <= VersaoLeiaute.Versao114)
                {
                    _R1600DAO.Retrieve();
                }
                else
                {
                    _R1601DAO.Retrieve();
                }

                // Nulls this shared query after the R1600 or R1601 retrieval and before R1990.
                Globals.DBSOLUSQueries.VDAFORMAPGTOQuery = null;

                _R1990DAO.Retrieve();

                DisposeQueries();
            }
            catch (Exception ex)
            {
                // Logs and rethrows; DisposeQueries does not run on this path.
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void Dispose()
        {
            _R1001DAO = new BLOCO_1.R1001DAO();
            _R1010DAO = new BLOCO_1.R1010DAO();
            _R1400DAO = new BLOCO_1.R1400DAO();
            _R1600DAO = new BLOCO_1.R1600DAO();
            _R1990DAO = new BLOCO_1.R1990DAO();

            DisposeQueries();
        }

        private void DisposeQueries()
        {
            BLOCO_1.OPERADORAS = null;
        }
    }
}
