/*
 * Builds the block G text from two flat record lists. Gerar retrieves RG001 then RG990. ListBloco
 * writes the LINHA of every BLOCO_G._RG001 entry, then every _RG990 entry. ArquivoDigitalBloco
 * turns those lines into one string and then calls Dispose to put in new DAO instances. No record
 * is matched by FK here.
 */
using Draberix.ExtensionMethods;
using Draberix.LogEvents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_GBO : IBlocoBO, IDisposable
    {
        public static int contador;

        private BLOCO_G.RG001DAO _RG001DAO = new BLOCO_G.RG001DAO();

        private BLOCO_G.RG990DAO _RG990DAO = new BLOCO_G.RG990DAO();

        public BLOCO_GBO()
        {
            Dispose();
        }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();

                BLOCO_G._RG001.ForEach(item => _ListRegistro.Add(item.LINHA));

                BLOCO_G._RG990.ForEach(item => _ListRegistro.Add(item.LINHA));

                // Equals the combined size of the two lists; each read of ListBloco overwrites it.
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

                    // An empty block yields an empty string, without a newline.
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
                _RG001DAO.Retrieve();

                _RG990DAO.Retrieve();
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so a failed RG001 retrieval skips RG990.
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        public void Dispose()
        {
            _RG001DAO = new BLOCO_G.RG001DAO();

            _RG990DAO = new BLOCO_G.RG990DAO();
        }
    }
}
