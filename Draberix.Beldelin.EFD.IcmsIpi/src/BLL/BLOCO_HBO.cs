/*
 * Builds the block H text as a four-level tree. Each RH001 line is followed by its RH005 entries,
 * each RH005 by its RH010 entries, and each RH010 by its RH020 entries, always matching a child's
 * FK to the parent's PK; RH990 closes the block. Gerar runs the whole retrieval, while
 * GerarRegistroH001 through GerarRegistroH990 each run one step so a caller can drive them
 * separately. BLOCO_H.INVENTARIO is nulled by Gerar, by GerarRegistroH990 and by Dispose, which
 * the constructor and ArquivoDigitalBloco both call.
 */
using Draberix.ExtensionMethods;
using Draberix.LogEvents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_HBO : IBlocoBO, IDisposable
    {
        public static int contador;

        private BLOCO_H.RH001DAO _RH001DAO = new BLOCO_H.RH001DAO();
        
        private BLOCO_H.RH005DAO _RH005DAO = new BLOCO_H.RH005DAO();

        private BLOCO_H.RH010DAO _RH010DAO = new BLOCO_H.RH010DAO();

        private BLOCO_H.RH020DAO _RH020DAO = new BLOCO_H.RH020DAO();

        private BLOCO_H.RH990DAO _RH990DAO = new BLOCO_H.RH990DAO();


        public BLOCO_HBO()
        {
            Dispose();
        }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();

                BLOCO_H._RH001.ForEach(RH001 =>
                {
                    _ListRegistro.Add(RH001.LINHA);

                    //bloco RH005
                    BLOCO_H._RH005.ForEach(RH005 =>
                    {
                        // Each inner list is scanned in full for every parent. For RH005 PK 7, an
                        // RH010 with FK 7 and PK 3, and an RH020 with FK 3, the lines run RH001,
                        // RH005, RH010, RH020. An RH020 whose FK matches no written RH010 is left
                        // out.
                        if (RH005.FK == RH001.PK)
                        {
                            _ListRegistro.Add(RH005.LINHA);

                            BLOCO_H._RH010.ForEach(RH010 =>
                            {
                                if (RH010.FK == RH005.PK)
                                {
                                    _ListRegistro.Add(RH010.LINHA);

                                    BLOCO_H._RH020.ForEach(RH020 =>
                                    {
                                        if (RH020.FK == RH010.PK)
                                        {
                                            _ListRegistro.Add(RH020.LINHA);
                                        }
                                    });
                                }
                            });
                        }
                    });
                });
                
                BLOCO_H._RH990.ForEach(item => _ListRegistro.Add(item.LINHA));

                // Includes every nested line and the RH990 lines; each read overwrites it.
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
                _RH001DAO.Retrieve();

                // RH010 is retrieved before RH005 here; the written order comes only from
                // ListBloco.
                _RH010DAO.Retrieve();
                
                _RH005DAO.Retrieve();

                _RH020DAO.Retrieve();

                // Nulled before the RH990 retrieval and again by DisposeQueries right after it.
                BLOCO_H.INVENTARIO = null;

                _RH990DAO.Retrieve();

                DisposeQueries();
            }
            catch (Exception ex)
            {
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Runs only the RH001 step of Gerar, with the same log-and-rethrow handling.
        /// </summary>
        public void GerarRegistroH001()
        {
            try
            {
                _RH001DAO.Retrieve();
            }
            catch (Exception ex)
            {
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void GerarRegistroH005()
        {
            try
            {
                _RH005DAO.Retrieve();
            }
            catch (Exception ex)
            {
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void GerarRegistroH010()
        {
            try
            {
                _RH010DAO.Retrieve();
            }
            catch (Exception ex)
            {
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void GerarRegistroH020()
        {
            try
            {
                _RH020DAO.Retrieve();
            }
            catch (Exception ex)
            {
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Repeats the final steps of Gerar. Calling GerarRegistroH001, H010, H005, H020 and then
        /// this one makes the same DAO calls as Gerar, in the same order.
        /// </summary>
        public void GerarRegistroH990()
        {
            try
            {

                BLOCO_H.INVENTARIO = null;

                _RH990DAO.Retrieve();

                DisposeQueries();
            }
            catch (Exception ex)
            {
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void Dispose()
        {
            _RH001DAO = new BLOCO_H.RH001DAO();

            _RH005DAO = new BLOCO_H.RH005DAO();

            _RH010DAO = new BLOCO_H.RH010DAO();

            _RH020DAO = new BLOCO_H.RH020DAO();

            _RH990DAO = new BLOCO_H.RH990DAO();

            DisposeQueries();
        }

        /// <summary>
        /// Public, so callers can clear BLOCO_H.INVENTARIO directly.
        /// </summary>
        public void DisposeQueries()
        {
            BLOCO_H.INVENTARIO = null;
        }
    }
}
