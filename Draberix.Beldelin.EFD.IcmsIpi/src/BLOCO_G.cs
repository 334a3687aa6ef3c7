using System;
using System.Collections.Generic;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Holds the opening and closing records of block G in static lists that each Retrieve clears
    /// before refilling.
    /// </summary>
    sealed class BLOCO_G
    {
        /// <summary>
        /// Armazenar todos os objetos registro do Bloco G
        /// </summary>
        #region Registros do Bloco G

        /// <summary>
        /// Identificação do início do bloco e indicador de movimento
        /// </summary>
        public static List<RG001> _RG001 = new List<RG001>();

        /// <summary>
        /// Encerramento do bloco
        /// </summary>
        public static List<RG990> _RG990 = new List<RG990>();
        #endregion

        #region Carrega os registros do BLOCO: G

        public class RG001DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    // Clearing first keeps a second run from leaving two G001 lines in the file.
                    _RG001.Clear();
                    RG001 _RG0011 = new RG001();
                    _RG0011.PK = 1;
                    // Always 1 here, so block G is written as a block without data.
                    _RG0011.IND_MOV = 1;
                    _RG001.Add(_RG0011);
                }
                catch (Exception err)
                {
                    Globals.gravaLog(err);
                    throw err;
                }
            }
        }

        public class RG990DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    // Must run after RG001DAO.Retrieve, since the count comes from _RG001 as it
                    // stands now.
                    _RG990.Clear();
                    RG990 _RG9902 = new RG990();
                    _RG9902.PK = 1;
                    // Counts the G001 lines plus this G990 line; with one G001 the value is 2.
                    _RG9902.QTD_LIN_G = _RG001.Count + 1;
                    _RG990.Add(_RG9902);
                }
                catch (Exception err)
                {
                    Globals.gravaLog(err);
                    throw err;
                }
            }
        }

        #endregion

        /// <summary>
        /// Opening record of block G; LINHA writes REG then IND_MOV in that order.
        /// </summary>
        public struct RG001
        {
            #region FK e PK

            /// <summary>
            /// FK para o bloco 0 (PK = 1)
            /// </summary>
            public int FK { get; set; }

            /// <summary>
            /// PK "sequência" do registro filho
            /// </summary>
            public int PK { get; set; }

            #endregion

            #region Campos escriturados

            /// <summary>
            /// Campo obrigatório/fixo
            /// </summary>
            [R(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "G001"; } }

            /// <summary>0 - Bloco com dados informados
            /// 1 - Bloco sem dados informados
            /// </summary>
            [R(FieldType.Alphanumeric, 1, false)]
            public int IND_MOV { get; set; }

            #endregion

            #region Linha do registro

            /// <summary>
            /// Monta a linha que será escriturada no SINTEGRA
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital _L = new ArquivoDigital(this);
                    _L.Add("REG");  // 01.00 - REG
                    _L.Add("IND_MOV");  // 02.00 - IND_MOV

                    return _L.ToString();
                }
            }

            #endregion
        }

        /// <summary>
        /// Closing record of block G, carrying the block's total line count.
        /// </summary>
        public struct RG990
        {
            #region FK e PK

            /// <summary>
            /// FK para o bloco 0 (PK = 1)
            /// </summary>
            public int FK { get; set; }

            /// <summary>
            /// PK "sequência" do registro filho
            /// </summary>
            public int PK { get; set; }

            #endregion

            #region Campos escriturados

            /// <summary>
            /// Campo obrigatório/fixo
            /// </summary>
            [R(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "G990"; } }

            /// <summary>
            /// Includes this closing line itself, so the smallest value is 1.
            /// </summary>
            [R(FieldType.Numeric)]
            public int QTD_LIN_G { get; set; }

            #endregion

            #region Linha do registro

            /// <summary>
            /// Monta a linha que será escriturada no SINTEGRA
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital _L = new ArquivoDigital(this);
                    _L.Add("REG");  // 01.00 - REG
                    _L.Add("QTD_LIN_G");  // 02.00 - QTD_LIN_G

                    return _L.ToString();
                }
            }

            #endregion
        }
    }

}
