/*
 * Produces the text lines of block B for the digital file. Gerar runs Retrieve on the RB001 and
 * RB990 DAOs. ListBloco and ArquivoDigitalBloco then read the lists held statically in BLOCO_B,
 * RB001 lines first and then RB990 lines. The static contador keeps the line count from the last
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.Entity.BeldelinEntities;
using Draberix.Database;
using Draberix.Beldelin.EFD.IcmsIpi.DAO.BLOCO_B;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    class BLOCO_BBO : IBlocoBO, IDisposable
    {
        /// <summary>
        /// Shared by all instances. It is overwritten each time ListBloco is read; for example, one
        /// RB001 line plus one RB990 line sets it to 2.
        /// </summary>
        public static int contador = 0;

        private BLOCO_B.RB001DAO _RB001DAO = new BLOCO_B.RB001DAO();
        private BLOCO_B.RB990DAO _RB990DAO = new BLOCO_B.RB990DAO();

        /// <summary>
        /// Dispose releases nothing here. It only replaces both DAO fields with new instances, so
        /// calling it here and after each ArquivoDigitalBloco read leaves fresh DAOs for the next
        /// Gerar.
        /// </summary>
        public BLOCO_BBO()
        {
            Dispose();
        }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();

                BLOCO_B._RB001.ForEach(delegate(BLOCO_B.RB001 rC001) { _ListRegistro.Add(rC001.LINHA); });
                BLOCO_B._RB990.ForEach(item => _ListRegistro.Add(item.LINHA));

                contador = _ListRegistro.Count();

                return _ListRegistro;
            }
        }//Fim do Método ListBloco

        public string ArquivoDigitalBloco
        {
            get
            {
                string conteudo = string.Empty;

                try
                {
                    GC.Collect();
                    conteudo = ListBloco.Join(Environment.NewLine);
                    // The trailing newline lets the caller concatenate blocks directly, and an
                    // empty block adds nothing. For example, lines "x" and "y" give x, newline, y,
                    // newline.
                    if (conteudo.Length > 0) conteudo += Environment.NewLine;
                    GC.Collect();

                    Dispose();
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return conteudo;
            }
        }//Fim do método ArquivoDigitalBloco

        public void Gerar()
        {
            try
            {
                _RB001DAO.Retrieve();
                _RB990DAO.Retrieve();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }//Fim do método Gerar

        public void Dispose()
        {
            _RB001DAO = new BLOCO_B.RB001DAO();
            _RB990DAO = new BLOCO_B.RB990DAO();
        }
    }//Fim da classe BLOCO_BBO
}
