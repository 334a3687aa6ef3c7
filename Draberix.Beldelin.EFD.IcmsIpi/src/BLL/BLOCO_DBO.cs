/*
 * Builds the text lines of record block D in the same two phases as block C, but with a smaller
 * tree. Each D001 holds D100 records with their D190 children and D500 records with their D590
 * children, and the D990 lines close the list. Gerar retrieves every record type with no movement
 * check. Any failure is logged through Globals.gravaLog before it is rethrown. The record lists
 * and the line counter are static and shared across instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Beldelin.Entity.Entities;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    internal class BLOCO_DBO : IBlocoBO, IDisposable
    {
        public static int contador = 0;
        private BLOCO_D.RD001DAO _RD001DAO = new BLOCO_D.RD001DAO();
        private BLOCO_D.RD100DAO _RD100DAO = new BLOCO_D.RD100DAO();
        private BLOCO_D.RD190DAO _RD190DAO = new BLOCO_D.RD190DAO();
        private BLOCO_D.RD500DAO _RD500DAO = new BLOCO_D.RD500DAO();
        private BLOCO_D.RD590DAO _RD590DAO = new BLOCO_D.RD590DAO();
        private BLOCO_D.RD990DAO _RD990DAO = new BLOCO_D.RD990DAO();

     
        public BLOCO_DBO() { Dispose(); }

        public static List<string> ListBloco
        {
            get
            {
                List<string> _ListRegistro = new List<string>();
                // Each D001 line is followed by its D100 groups and then its D500 groups, where
                // children match when their FK equals the parent's PK. Example: D001 PK 2 with
                // D100 FK 2 PK 7 and D190 FK 7 gives D001, D100, D190.
                BLOCO_D._RD001.ForEach(rd001 =>
                {
                    _ListRegistro.Add(rd001.LINHA);

                    BLOCO_D._RD100.ForEach(rd100 =>
                    {
                        if(rd100.FK == rd001.PK)
                        {
                            _ListRegistro.Add(rd100.LINHA);

                            BLOCO_D._RD190.ForEach(rd190 =>
                            {
                                if (rd190.FK == rd100.PK)
                                    _ListRegistro.Add(rd190.LINHA);
                            });
                        }
                    });

                    BLOCO_D._RD500.ForEach(rd500 =>
                    {
                        if (rd500.FK == rd001.PK)
                        {
                            _ListRegistro.Add(rd500.LINHA);

                            BLOCO_D._RD590.ForEach(rd590 =>
                                {
                                    if (rd590.FK == rd500.PK)
                                        _ListRegistro.Add(rd590.LINHA);
                                });
                        }
                    });
                });

                // D990 lines are appended after all D001 trees without an FK check.
                BLOCO_D._RD990.ForEach(item => _ListRegistro.Add(item.LINHA));
                                
                // Holds the count of all emitted lines, the D001 and D990 lines included.
                BLOCO_DBO.contador = _ListRegistro.Count;
                return _ListRegistro;
            }
        }

        public string ArquivoDigitalBloco
        {
            get
            {
                String StrBloco = String.Empty;
                try
                {
                    GC.Collect();
                    // Joined as in block C: a newline between lines and one trailing newline only
                    // when the text is non-empty.
                    StrBloco = ListBloco.Join(Environment.NewLine);
                    if (StrBloco.Length > 0)
                        StrBloco += Environment.NewLine;

                    GC.Collect();
                    Dispose();
                    
                }
                catch (Exception ex) { throw ex; }

                return StrBloco;
            }
        }

        public void Gerar()
        {
            try
            {
                // Unlike block C, D100 through D590 are retrieved even when D001 shows no
                // movement. DFT is reset after D190 and NFENTRADA after D590, so a DAO moved past
                // one of these resets starts with that field null.
                _RD001DAO.Retrieve();
                _RD100DAO.Retrieve();
                _RD190DAO.Retrieve();
                BLOCO_D.DFT = null;
                _RD500DAO.Retrieve();
                _RD590DAO.Retrieve();
                BLOCO_D.NFENTRADA = null;
                // This Globals field is reset only here; DisposeQueries does not touch it.
                Globals.DBSOLUSQueries.NFENTRADAITEMQuery = null;
                _RD990DAO.Retrieve();

                DisposeQueries();
            }
            catch (Exception ex) { Globals.gravaLog(ex); throw ex; }            
        }


        public void Dispose()
        {

            _RD001DAO = new BLOCO_D.RD001DAO(); 
            _RD100DAO = new BLOCO_D.RD100DAO();
            _RD190DAO = new BLOCO_D.RD190DAO();
            _RD500DAO = new BLOCO_D.RD500DAO();
            _RD590DAO = new BLOCO_D.RD590DAO();
            _RD990DAO = new BLOCO_D.RD990DAO();
            DisposeQueries();
        }

        public void DisposeQueries()
        {
            BLOCO_D.DFT = null;
            BLOCO_D.NFENTRADA = null;
        }

    }

}
