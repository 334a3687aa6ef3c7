using System;
using System.Collections.Generic;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Holds the opening and closing records of block K in static lists, so each Retrieve call
    /// clears its list first to keep reruns from duplicating lines.
    /// </summary>
    sealed class BLOCO_K
    {
        /// <summary>
        /// Armazenar todos os objetos registro do Bloco K
        /// </summary>
        #region Registros do Bloco K

        /// <summary>
        /// Identificação do início do bloco e indicador de movimento
        /// </summary>
        public static List<RK001> _RK001 = new List<RK001>();
        
        /// <summary>
        /// Encerramento do bloco
        /// </summary>
        public static List<RK990> _RK990 = new List<RK990>();
        #endregion

        #region Carrega os registros do BLOCO: K

        public class RK001DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    #region Código gerado

                    // Clearing first makes repeated generation produce exactly one K001 line
                    // instead of appending another.
                    _RK001.Clear();
                    RK001 _RK0012 = new RK001();
                    _RK0012.PK = 1;
                    // Always 1 here, so block K is written as a block without data; nothing else
                    // in this class fills it.
                    _RK0012.IND_MOV = 1;
                    _RK001.Add(_RK0012);

                    #endregion  //Fim do código gerado.

                }
                catch (Exception err)
                {
                    Globals.gravaLog(err);
                    throw err;
                }
            }
        }

        public class RK990DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    #region Código gerado

                    // Must run after RK001DAO.Retrieve, because the line count is read from _RK001
                    // at this moment.
                    _RK990.Clear();
                    RK990 _RK9902 = new RK990();
                    _RK9902.PK = 1;
                    // Counts the K001 lines plus this K990 line itself; with one K001 the value is
                    // 2.
                    _RK9902.QTD_LIN_K = _RK001.Count + 1;
                    _RK990.Add(_RK9902);

                    #endregion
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
        /// Opening record of block K; LINHA writes REG then IND_MOV in that field order.
        /// </summary>
        public struct RK001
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
            public string REG { get { return "K001"; } }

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
                    #region Código gerado

                    ArquivoDigital _L = new ArquivoDigital(this);
                    _L.Add("REG");  // 01.00 - REG
                    _L.Add("IND_MOV");  // 02.00 - IND_MOV

                    return _L.ToString();

                    #endregion
                }
            }

            #endregion
        }

        /// <summary>
        /// Closing record of block K, whose only data is the total number of lines in the block.
        /// </summary>
        public struct RK990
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
            public string REG { get { return "K990"; } }
            
            /// <summary>
            /// Total block lines including this closing line, so it is never below 1.
            /// </summary>
            [R(FieldType.Numeric)] 
            public int QTD_LIN_K { get; set; }

            #endregion

            #region Linha do registro

            /// <summary>
            /// Monta a linha que será escriturada no SINTEGRA
            /// </summary>
            public string LINHA
            {
                get
                {
                    #region Código gerado

                    ArquivoDigital _L = new ArquivoDigital(this);
                    _L.Add("REG");  // 01.00 - REG
                    _L.Add("QTD_LIN_K");  // 02.00 - QTD_LIN_K

                    return _L.ToString();

                    #endregion
                }
            }

            #endregion
        }
    }
}
