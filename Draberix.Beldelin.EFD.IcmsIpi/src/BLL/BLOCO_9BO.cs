/*
 * Builds the block 9 text. Gerar retrieves R9001, R9900 and R9990. ListBloco writes each R9001
 * line, then the R9900 lines whose FK equals its PK, then the R9990 lines. ArquivoDigitalBloco
 * also retrieves R9999 itself and appends its non-empty lines after the block. It then calls
 * Dispose, which replaces all four DAOs. No shared query is cleared here.
 */
using Draberix.ExtensionMethods;
using Draberix.LogEvents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_9BO : IBlocoBO, IDisposable
    {
        public static int contador;

        private BLOCO_9.R9001DAO _R9001DAO = new BLOCO_9.R9001DAO();

        private BLOCO_9.R9900DAO _R9900DAO = new BLOCO_9.R9900DAO();

        private BLOCO_9.R9990DAO _R9990DAO = new BLOCO_9.R9990DAO();

        /// <summary>
        /// The only public DAO here; ArquivoDigitalBloco calls its Retrieve, and Gerar does not.
        /// </summary>
        public BLOCO_9.R9999DAO _R9999DAO = new BLOCO_9.R9999DAO();

        public BLOCO_9BO()
        {
            Dispose();
        }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();

                BLOCO_9._R9001.ForEach(R9001 =>
                {
                    _ListRegistro.Add(R9001.LINHA);

                    //bloco R9900
                    BLOCO_9._R9900.ForEach(r0990 =>
                    {
                        if (r0990.FK == R9001.PK)
                        {
                            _ListRegistro.Add(r0990.LINHA);
                        }
                    });

                });

                BLOCO_9._R9990.ForEach(item => _ListRegistro.Add(item.LINHA));

                // R9999 lines are appended later in ArquivoDigitalBloco, so they are left out of
                // this count and of the returned list.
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

                    _ArquivoDigital += ListBloco.Join(Environment.NewLine);

                    if (_ArquivoDigital.Length > 0)
                    {
                        _ArquivoDigital += Environment.NewLine;
                    }

                    // R9999 is retrieved only now, after ListBloco has been built and contador
                    // set. Each non-empty LINHA gets a newline after it. With an empty block, the
                    // text is just the R9999 lines.
                    _R9999DAO.Retrieve();
                    foreach (BLOCO_9.R9999 R9999 in BLOCO_9._R9999)
                    {
                        string _text = R9999.LINHA;

                        if (!string.IsNullOrEmpty(_text))
                        {
                            _ArquivoDigital += _text + Environment.NewLine;
                        }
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
                _R9001DAO.Retrieve();

                _R9900DAO.Retrieve();

                _R9990DAO.Retrieve();
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so an R9001 failure skips the R9900 and R9990 retrievals.
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void Dispose()
        {
            _R9001DAO = new BLOCO_9.R9001DAO();

            _R9900DAO = new BLOCO_9.R9900DAO();

            _R9990DAO = new BLOCO_9.R9990DAO();

            _R9999DAO = new BLOCO_9.R9999DAO();
        }
    }
}
