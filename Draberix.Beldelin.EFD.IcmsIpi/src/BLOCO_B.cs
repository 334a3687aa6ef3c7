/*
 * Builds block B as two records: an opening B001 record and a closing B990 record, each kept in a
 * static list. Each DAO's Retrieve empties its list and adds one record. RB990DAO reads the size
 * of the B001 list, so B001 must be retrieved first for its line to be counted. Each record struct
 * turns itself into a text line through LINHA, which passes ArquivoDigital the property names in
 * field order. Retrieve failures are logged and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
  
    sealed class BLOCO_B
    {
        
        /// <summary>
        /// Shared with RB990DAO, which reads its Count when computing the block's line total.
        /// </summary>
        public static List<RB001> _RB001 = new List<RB001> {  };

        public class RB001DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    // Clearing first keeps repeated calls from piling up records, so each run
                    // leaves exactly one entry.
                    _RB001.Clear();

                    // count stays 0 here, so the conditional below always sets IND_DAD to 1.
                    var count = 0;
                    _RB001.Add(new RB001()
                    {
                        PK = 1,
                        IND_DAD = count > 0 ? 0 : 1
                    });
                }
                catch (Exception ex)
                {
                    // Logs the failure, then rethrows so the caller still sees it.
                    Globals.log.Save("Exceção Registro B001", ex);
                    throw ex;
                }
            }
        }

        public struct RB001
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pk;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int fk;

            #region Registro B001

            [R(FieldType.Alphanumeric, 4, true)]
            public string REG
            {
                // REG has no setter and always yields the fixed record code, so object
                // initializers can only set PK, FK and IND_DAD.
                get { return "B001"; }
            }
            public int FK
            {
                get { return fk; }
                set { fk = value; }
            }

            public int PK
            {
                get { return pk; }
                set { pk = value; }
            }

            // IND_DAD
            private int _IND_DAD; // Indicador de bloco com dados informados
            [R(FieldType.Alphanumeric, 1, true)]
            public int IND_DAD
            {
                get { return this._IND_DAD; }
                set { this._IND_DAD = value; }
            }
            #endregion

            public string LINHA
            {
                get
                {
                    // ArquivoDigital is built over this struct, and fields are emitted in the
                    // order of the Add calls, so reordering them reorders the output line.
                    ArquivoDigital d = new ArquivoDigital(this);
                    d.Add("REG"); // 1 - Texto fixo B001
                    d.Add("IND_DAD"); // 2 - Indicador de movimento
                    return d.ToString();
                }
            }
        }

        public static List<RB990> _RB990 = new List<RB990> { };

        public class RB990DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RB990.Clear();

                    // _RB990 was just cleared, so its Count is 0 here. With one B001 record,
                    // QTD_LIN_B is 1 + 0 + 1 = 2, and the final 1 counts this B990 line itself.
                    _RB990.Add(new RB990()
                    {
                        PK = 1,
                        QTD_LIN_B = _RB001.Count + _RB990.Count + 1
                    });
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro B990", ex);
                    throw ex;
                }
            }
        }

        public struct RB990
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pk;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int fk;

            #region Registro B990

            [R(FieldType.Alphanumeric, 4, true)]
            public string REG
            {
                get { return "B990"; }
            }
            public int FK
            {
                get { return fk; }
                set { fk = value; }
            }

            public int PK
            {
                get { return pk; }
                set { pk = value; }
            }

            // QTD_LIN_B
            private int _QTD_LIN_B; // quantidade de linhas do bloco b
            [R(FieldType.Numeric, -1, false)]
            public int QTD_LIN_B
            {
                get { return this._QTD_LIN_B; }
                set { this._QTD_LIN_B = value; }
            }
            #endregion

            #region Linha

            public string LINHA
            {
                get
                {
                    // As in B001, the order of the Add calls sets the field order on the emitted
                    // line.
                    ArquivoDigital d = new ArquivoDigital(this);
                    d.Add("REG"); // 1 - Texto fixo B990
                    d.Add("QTD_LIN_B"); // 2 - Quantidade de linhas do bloco B
                    return d.ToString();
                }
            }

            #endregion
        }
    }
}
