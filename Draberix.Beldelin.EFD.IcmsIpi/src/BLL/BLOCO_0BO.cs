/*
 * Builds the block 0 text. Gerar calls Retrieve on one DAO per record type. The static ListBloco
 * then reads the static BLOCO_0 lists and takes each entry's LINHA in a fixed order.
 * ArquivoDigitalBloco turns those lines into one string and then calls Dispose, which puts in new
 * DAO instances and nulls the shared BLOCO_0.CDCONTABILISTAS. Output order comes from ListBloco,
 * not from the order of the Retrieve calls. R0175 and R0205 lines are placed under the R0150 and
 * R0200 entries whose PK equals their FK.
 */
using Draberix.ExtensionMethods;
using Draberix.LogEvents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_0BO : IBlocoBO, IDisposable
    {
        /// <summary>
        /// Static and shared by every instance: it holds the line count of the most recent
        /// ListBloco read and stays 0 until the first read.
        /// </summary>
        public static int contador;
        private BLOCO_0.R0000DAO _R0000DAO = new BLOCO_0.R0000DAO();
        private BLOCO_0.R0001DAO _R0001DAO = new BLOCO_0.R0001DAO();
        private BLOCO_0.R0005DAO _R0005DAO = new BLOCO_0.R0005DAO();
        private BLOCO_0.R0100DAO _R0100DAO = new BLOCO_0.R0100DAO();
        private BLOCO_0.R0150DAO _R0150DAO = new BLOCO_0.R0150DAO();
        private BLOCO_0.R0175DAO _R0175DAO = new BLOCO_0.R0175DAO();
        private BLOCO_0.R0190DAO _R0190DAO = new BLOCO_0.R0190DAO();
        private BLOCO_0.R0200DAO _R0200DAO = new BLOCO_0.R0200DAO();
        private BLOCO_0.R0205DAO _R0205DAO = new BLOCO_0.R0205DAO();
        private BLOCO_0.R0400DAO _R0400DAO = new BLOCO_0.R0400DAO();
        private BLOCO_0.R0450DAO _R0450DAO = new BLOCO_0.R0450DAO();
        private BLOCO_0.R0990DAO _R0990DAO = new BLOCO_0.R0990DAO();

        /// <summary>
        /// The call to Dispose replaces the DAOs made by the field initializers and nulls
        /// BLOCO_0.CDCONTABILISTAS, so creating an instance also clears that shared value.
        /// </summary>
        public BLOCO_0BO()
        {
            Dispose();
        }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();
                BLOCO_0._R0000.ForEach(item => _ListRegistro.Add(item.LINHA));
                BLOCO_0._R0001.ForEach(item => _ListRegistro.Add(item.LINHA));

                BLOCO_0._R0005.ForEach(item => _ListRegistro.Add(item.LINHA));
                
                BLOCO_0._R0100.ForEach(item => _ListRegistro.Add(item.LINHA));
                BLOCO_0._R0150.ForEach(item =>
                {
                    _ListRegistro.Add(item.LINHA);

                    // The whole R0175 list is scanned for each R0150 entry. With R0150 PKs 1 and 2
                    // and R0175 FKs 2, 1, 2, the lines run R0150(1), R0175(FK 1), R0150(2), then
                    // both FK 2 entries. An R0175 whose FK matches no R0150 is never written.
                    BLOCO_0._R0175.ForEach(r0175 =>
                    {
                        if (r0175.FK == item.PK)
                        {
                            _ListRegistro.Add(r0175.LINHA);
                        }
                    });
                
                });
                BLOCO_0._R0190.ForEach(item => _ListRegistro.Add(item.LINHA));
                BLOCO_0._R0200.ForEach(item =>
                {
                    _ListRegistro.Add(item.LINHA);

                    BLOCO_0._R0205.ForEach(r0205 =>
                    {
                        if (r0205.FK == item.PK)
                        {
                            _ListRegistro.Add(r0205.LINHA);
                        }
                    });
                
                });
                BLOCO_0._R0400.ForEach(item => _ListRegistro.Add(item.LINHA));
                BLOCO_0._R0450.ForEach(item => _ListRegistro.Add(item.LINHA));
                BLOCO_0._R0990.ForEach(item => _ListRegistro.Add(item.LINHA));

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

                    // The newline is added only when the joined text is not empty, so a block with
                    // no lines gives an empty string instead of a blank line.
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
                _R0000DAO.Retrieve();

                _R0001DAO.Retrieve();

                Globals.DBSOLUSQueries.VDAPDVQuery = null;


                // Only the first R0001 entry's IND_MOV is read, after _R0001DAO.Retrieve has run.
                // R0005 through R0450 are retrieved only when it is 0; R0000, R0001 and R0990 are
                // retrieved either way.
                if (BLOCO_0._R0001.FirstOrDefault().IND_MOV == 0)
                {

                    _R0005DAO.Retrieve();
                    _R0100DAO.Retrieve();

                    _R0150DAO.Retrieve();
                    _R0175DAO.Retrieve();

                    Globals.DBSOLUSQueries.CDALTERPARTICIPANTEQuery = null;

                    _R0190DAO.Retrieve();
                    _R0200DAO.Retrieve();
                    _R0205DAO.Retrieve();
                    _R0400DAO.Retrieve();

                    _R0450DAO.Retrieve();
                }

                _R0990DAO.Retrieve();

                DisposeQueries();
            }
            catch (Exception ex)
            {
                // Logs through Globals.gravaLog and rethrows, so DisposeQueries is skipped when a
                // retrieval fails.
                Globals.gravaLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Replaces each DAO field with a new instance and nulls BLOCO_0.CDCONTABILISTAS; the
        /// static record lists read by ListBloco are not assigned here.
        /// </summary>
        public void Dispose()
        {
            _R0000DAO = new BLOCO_0.R0000DAO();
            _R0001DAO = new BLOCO_0.R0001DAO();
            _R0005DAO = new BLOCO_0.R0005DAO();
            _R0100DAO = new BLOCO_0.R0100DAO();
            _R0150DAO = new BLOCO_0.R0150DAO();
            _R0175DAO = new BLOCO_0.R0175DAO();
            _R0190DAO = new BLOCO_0.R0190DAO();
            _R0200DAO = new BLOCO_0.R0200DAO();
            _R0205DAO = new BLOCO_0.R0205DAO();
            _R0400DAO = new BLOCO_0.R0400DAO();
            _R0450DAO = new BLOCO_0.R0450DAO();
            _R0990DAO = new BLOCO_0.R0990DAO();

            DisposeQueries();
        }

        private void DisposeQueries()
        {
            BLOCO_0.CDCONTABILISTAS = null;
        }
    }
}
