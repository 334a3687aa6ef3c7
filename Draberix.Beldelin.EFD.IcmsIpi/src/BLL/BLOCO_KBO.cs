/*
 * Builds the block K text from two flat lists, RK001 then RK990, using the same Gerar, ListBloco
 * and ArquivoDigitalBloco steps. Whether anything is retrieved depends on the layout version held
 * in Globals.Versao.
 */
using Draberix.ExtensionMethods;
using Draberix.LogEvents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_KBO : IBlocoBO, IDisposable
    {
        public static int contador;
        private BLOCO_K.RK001DAO _RK001DAO = new BLOCO_K.RK001DAO();

        private BLOCO_K.RK990DAO _RK990DAO = new BLOCO_K.RK990DAO();

        public BLOCO_KBO()
        {
            Dispose();
        }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();

                BLOCO_K._RK001.ForEach(item=> _ListRegistro.Add(item.LINHA));
                
                BLOCO_K._RK990.ForEach(item => _ListRegistro.Add(item.LINHA));

                // Each read of ListBloco overwrites this static count.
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

                    // Empty lists give an empty string with no trailing newline.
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
                // Layouts before Versao109 skip both retrievals. Gerar then calls no DAO, and
                // ListBloco writes only what BLOCO_K._RK001 and _RK990 already hold.
                if (Globals.Versao >= VersaoLeiaute.Versao109)
                {
                    _RK001DAO.Retrieve();

                    _RK990DAO.Retrieve();
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so an RK001 failure skips RK990.
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void Dispose()
        {
            // Replaces both DAO fields; the constructor and ArquivoDigitalBloco call this.
            _RK001DAO = new BLOCO_K.RK001DAO();

            _RK990DAO = new BLOCO_K.RK990DAO();
        }
    }
}
