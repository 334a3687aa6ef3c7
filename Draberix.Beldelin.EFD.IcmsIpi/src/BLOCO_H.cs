using System;
using System.Collections.Generic;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Builds block H: one opening record, the inventory header, one H010 per in-stock item, the
    /// matching H020 lines, and the closing count. All lists are static and are cleared at the
    /// start of each Retrieve.
    /// </summary>
    sealed class BLOCO_H
    {
        /// <summary>
        /// Armazenar todos os objetos registro do Bloco H
        /// </summary>
        #region Registros do Bloco H

        private static IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.INVENTARIO> _INVENTARIO;
        /// <summary>
        /// Loaded once on first read: only rows with ESTOQUE above zero are kept and the shared
        /// source query is then set to null, so later reads reuse this filtered set until the
        /// setter replaces it.
        /// </summary>
        public static IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.INVENTARIO> INVENTARIO
        {
            get
            {
                if (_INVENTARIO == null)
                {
                    _INVENTARIO = Globals.DBSOLUSQueries.INVENTARIOQuery.
                        FindAll(prod => prod.ESTOQUE > 0);
                    Globals.DBSOLUSQueries.INVENTARIOQuery = null;
                }
                return _INVENTARIO;
            }
            set
            {
                _INVENTARIO = value;
            }
        }

        /// <summary>
        /// Encerramento do Bloco H
        /// </summary>
        public static List<RH990> _RH990 = new List<RH990>();

        /// <summary>
        /// Inventário - Informação complementar do item (ICMS)
        /// </summary>
        public static List<RH020> _RH020 = new List<RH020>();

        /// <summary>
        /// Inventário - Itens da rubrica contábil de estoque
        /// </summary>
        public static List<RH010> _RH010 = new List<RH010>();

        /// <summary>
        /// Inventário - Período de Apuração (Registro Pai)
        /// </summary>
        public static List<RH005> _RH005 = new List<RH005>();

        /// <summary>
        /// Identificação do início do bloco e indicador de movimento
        /// </summary>
        public static List<RH001> _RH001 = new List<RH001>();
        #endregion

        #region Carrega os registros do BLOCO: H


        /// <summary>
        /// Must run last in block H, after the other four lists are filled, or the count will not
        /// match the lines written.
        /// </summary>
        public class RH990DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RH990.Clear();
                    RH990 _RH9902 = new RH990();
                    _RH9902.PK = 1;
                    // Adds every H line plus this H990 line; for example 1 H001, 1 H005, 3 H010
                    // and 3 H020 give 9.
                    _RH9902.QTD_LIN_H = _RH001.Count + _RH005.Count + _RH010.Count + _RH020.Count + 1;
                    _RH990.Add(_RH9902);

                }
                catch (Exception err)
                {
                    Globals.gravaLog(err);
                    throw err;

                }
            }
        }

        /// <summary>
        /// Adds one ICMS detail line per in-stock item, but only when inventory generation is on;
        /// otherwise the list stays empty.
        /// </summary>
        public class RH020DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RH020.Clear();
                    if (Globals.GerarInventario)
                    {
                        var lst = INVENTARIO.FindAll(p => p.ESTOQUE > 0);
                        foreach (Draberix.Beldelin.Entity.Entities.DBSOLUS.INVENTARIO aux in lst)
                        {
                            RH020 _H9902 = new RH020();
                            _H9902.PK = aux.ID_INVENTARIO;
                            _H9902.FK = aux.ID_INVENTARIO;
                            _H9902.CST_ICMS = aux.CSTICMS;
                            // Base is unit cost times stock rounded to 2 decimals; for example
                            // 2.345 × 3 = 7.035 gives 7.04.
                            _H9902.BC_ICMS = Math.Round((aux.VLRCUSTOUNIT * aux.ESTOQUE), 2);
                            // Rate is a percentage and the result is not rounded here; for example
                            // 7.04 × (18 / 100) = 1.2672.
                            _H9902.VL_ICMS = _H9902.BC_ICMS * (aux.ALIQICMS / 100);
                            _RH020.Add(_H9902);
                        }
                    }
                }
                catch (Exception err)
                {
                    Globals.gravaLog(err);
                    throw err;
                }
            }
        }

        /// <summary>
        /// Builds one H010 line per in-stock item. Each item needs a product, its product type and
        /// that type's ledger account; any missing link is logged, the loop goes on so every bad
        /// item is reported, and then one exception stops generation.
        /// </summary>
        public class RH010DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RH010.Clear(); 
                    if (Globals.GerarInventario)
                    {
                        var lst = INVENTARIO.FindAll(p => p.ESTOQUE > 0);
                        Boolean bErro = false;
                        #region Percorre lista de inventario efetuando algumas validacoes
                        foreach (Draberix.Beldelin.Entity.Entities.DBSOLUS.INVENTARIO item in lst)
                        {
                            RH010 _H9902 = new RH010();
                            _H9902.PK = item.ID_INVENTARIO;
                            // Every item points to the single H005 header, which RH005DAO creates
                            // with PK 1.
                            _H9902.FK = 1;
                            Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF.CDPRODUTOS produto = Globals.DBSOLUS.Tables.CDPRODUTOS
                                .FirstOrDefault(p => p.CODPROD == item.CODPROD);
                            if (produto != null)
                            {
                                Draberix.Beldelin.Entity.Entities.DBSOLUS.CDTIPOPRODUTO tipoProd = Globals.DBSOLUS.Tables.CDTIPOPRODUTO
                                    .FirstOrDefault(t => t.CODTIPOPRODUTO == produto.CODTIPOPRODUTO);

                                if (tipoProd != null)
                                {
                                    Draberix.Beldelin.Entity.Entities.DBSOLUS.PLANO_CTA_CONTABIL plano = Globals.DBSOLUS.Tables.PLANO_CTA_CONTABIL
                                        .FirstOrDefault(p => p.IDPLANO_CTA_CONTABIL == tipoProd.ID_PLANO_CTA_CONTABIL);
                                    if (plano != null)
                                    {
                                        _H9902.COD_CTA = plano.CODPLANOCONTAS;
                                        _H9902.COD_ITEM = item.CODPROD.ToString();
                                        // "0" is written for every item, so each one is reported
                                        // as owned by the informant and in its possession.
                                        _H9902.IND_PROP = "0"; // Mercadoria de propriedade do informante e em seu poder - evento Automatico
                                        _H9902.QTD = item.ESTOQUE;

                                        // Looks for the item's 0200 record, so BLOCO_0._R0200
                                        // should be filled before this runs to pick up its
                                        // inventory unit.
                                        var _0200 = BLOCO_0._R0200.FirstOrDefault(r => r.COD_ITEM == _H9902.COD_ITEM);

                                        // When no 0200 record matches, the struct default has a
                                        // null COD_ITEM, the test fails, and the inventory row's
                                        // own unit is used.
                                        if (_0200.COD_ITEM == _H9902.COD_ITEM && !String.IsNullOrEmpty(_0200.UNID_INV))
                                        {
                                            _H9902.UNID = _0200.UNID_INV;
                                        }
                                        else
                                        {
                                            _H9902.UNID = item.UNIDADE;
                                        }
                                        // Same rounding as the H020 base; 10 units at 1.255 give
                                        // 12.55.
                                        _H9902.VL_ITEM = Math.Round(item.VLRCUSTOUNIT * item.ESTOQUE, 2);
                                        _H9902.VL_UNIT = item.VLRCUSTOUNIT;
                                        // Market value is reported equal to the book value.
                                        _H9902.VL_ITEM_IR = _H9902.VL_ITEM;

                                        _RH010.Add(_H9902);
                                    }
                                    else
                                    {
                                        bErro = true;
                                        // An int's ToString is never empty, so this prints the
                                        // number of the id that was not found.
                                        String vlr_id_plano = String.IsNullOrEmpty(tipoProd.ID_PLANO_CTA_CONTABIL.ToString()) ? "NULL" : tipoProd.ID_PLANO_CTA_CONTABIL.ToString();
                                        Globals.gravaLog("Erro ao escriturar o inventário ID_INVENTARIO = " + item.ID_INVENTARIO.ToString()
                                            + ". ID_PLANO_CTA_CONTABIL = " + vlr_id_plano + " não localizado no cadastro de plano de contas contábil.");
                                    }
                                }
                                else
                                {
                                    bErro = true;
                                    Globals.gravaLog("Erro ao escriturar o inventário ID_INVENTARIO = " + item.ID_INVENTARIO.ToString()
                                        + ". CODTIPOPRODUTO = " + produto.CODTIPOPRODUTO.ToString() + " não localizado no cadastro de tipo de produtos.");
                                }
                            }
                            else
                            {
                                bErro = true;
                                Globals.gravaLog("Erro ao escriturar o inventário ID_INVENTARIO = " + item.ID_INVENTARIO.ToString()
                                    + ". CODPROD = " + item.CODPROD.ToString() + " não localizado no cadastro de produtos.");
                            }
                        }
                        // Raised only after the whole list is checked, so the log holds every
                        // failing item; the lines already added stay in _RH010.
                        if (bErro) { throw new Exception("Erro ao gerar registros de inventário. Verifique o log de erro gerado."); }

                        #endregion
                    }
                }
                catch (Exception err)
                {
                    Globals.gravaLog(err);
                    throw err;
                }
            }
        }

        /// <summary>
        /// Must run after RH010DAO.Retrieve, since the total is summed from _RH010.
        /// </summary>
        public class RH005DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RH005.Clear();
                    if (Globals.GerarInventario)
                    {
                        RH005 _H9903 = new RH005();
                        _H9903.PK = 1;
                        _H9903.FK = 1;
                        _H9903.DT_INV = Globals.DtInventario;
                        _H9903.MOT_INV = Globals.MotivoInventario;
                        // Total is the sum of the already-rounded item values; an empty list gives
                        // 0.
                        _H9903.VL_INV = _RH010.Sum(p => p.VL_ITEM);
                        _RH005.Add(_H9903);
                    }
                }
                catch (Exception err)
                {
                    Globals.gravaLog(err);
                    throw err;
                }
            }
        }

        /// <summary>
        /// Marks block H as having data when inventory is generated (0) and as empty otherwise (1).
        /// </summary>
        public class RH001DAO : IRegistroDAO
        {
            /// <summary>
            /// Retrieve by PK
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    #region Codigo gerado
                    _RH001.Clear();
                    RH001 _H9902 = new RH001();
                    _H9902.PK = 1;
                    _H9902.IND_MOV = Globals.GerarInventario ? 0 : 1;
                    _RH001.Add(_H9902);
                    #endregion Fim do Codigo gerado
                }
                catch (Exception err)
                {
                    Globals.gravaLog(err);
                    throw err;
                }
            }
        }
        #endregion

        public struct RH990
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
            public string REG { get { return "H990"; } }

            [R(FieldType.Numeric)]
            public int QTD_LIN_H { get; set; }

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
                    _L.Add("QTD_LIN_H");  // 02.00 - QTD_LIN_H

                    return _L.ToString();
                }
            }

            #endregion
        }

        /// <summary>
        /// ICMS detail for one inventory item; PK and FK both carry the item's inventory id, tying
        /// it to its H010 line.
        /// </summary>
        public struct RH020
        {
            #region FK e PK

            /// <summary>
            /// FK para o bloco 0 (PK = 1)
            /// </summary>
            public Int64 FK { get; set; }

            /// <summary>
            /// PK "sequência" do registro filho
            /// </summary>
            public Int64 PK { get; set; }

            #endregion

            #region Campos escriturados

            /// <summary>
            /// Campo obrigatório/fixo
            /// </summary>
            [R(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "H020"; } }

            /// <summary>
            /// Código de Situação Tributária
            /// </summary>
            [R(FieldType.Numeric, 3, true)]
            public string CST_ICMS { get; set; }

            /// <summary>
            /// Base de Cálculo do ICMS
            /// </summary>
            [R(FieldType.Numeric, decimals: 2)]
            public decimal? BC_ICMS { get; set; }

            /// <summary>
            /// Valor do ICMS
            /// </summary>
            [R(FieldType.Numeric, decimals: 2)]
            public decimal? VL_ICMS { get; set; }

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
                    _L.Add("CST_ICMS");  // 02.00 - CST_ICMS
                    _L.Add("BC_ICMS");  // 03.00 - BC_ICMS
                    _L.Add("VL_ICMS");  // 04.00 - VL_ICMS

                    return _L.ToString();
                }
            }

            #endregion
        }

        /// <summary>
        /// One inventory item line; LINHA writes the fields in the order REG through VL_ITEM_IR,
        /// and that order must match the layout.
        /// </summary>
        public struct RH010
        {
            #region FK e PK

            /// <summary>
            /// FK para o bloco 0 (PK = 1)
            /// </summary>
            public Int64 FK { get; set; }

            /// <summary>
            /// PK "sequência" do registro filho
            /// </summary>
            public Int64 PK { get; set; }

            #endregion

            #region Campos escriturados

            /// <summary>
            /// Campo obrigatório/fixo
            /// </summary>
            [R(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "H010"; } }

            /// <summary>
            /// Código do item (campo 02 do Registro 0200)
            /// </summary>
            [R(FieldType.Alphanumeric, 60, false)]
            public string COD_ITEM { get; set; }

            /// <summary>
            /// Unidade do item (campo 06 do Registro 0200)
            /// </summary>
            [R(FieldType.Alphanumeric, 6, false)]
            public string UNID { get; set; }

            /// <summary>
            /// Quantidade do item
            /// </summary>
            [R(FieldType.Numeric, decimals: 3)]
            public decimal? QTD { get; set; }

            /// <summary>
            /// Valor unitário do item (com 6 decimais)
            /// </summary>
            [R(FieldType.Numeric, decimals: 6)]
            public decimal VL_UNIT { get; set; }

            /// <summary>
            /// Valor do item
            /// </summary>
            [R(FieldType.Numeric, decimals: 2)]
            public decimal VL_ITEM { get; set; }

            /// <summary>
            /// Indicador de propriedade/Posse do item
            /// </summary>
            [R(FieldType.Alphanumeric, 1, true)]
            public String IND_PROP { get; set; }

            /// <summary>
            /// Código do participante
            /// </summary>
            [R(FieldType.Alphanumeric, 60, false)]
            public int? COD_PART { get; set; }

            /// <summary>
            /// Preenchimento obrigatório se o item for de terceiros
            /// </summary>
            [R(FieldType.Alphanumeric, decimals: -1, Required: false)]
            public int? TXT_COMPL { get; set; }

            /// <summary>
            /// Código da conta analítica contábil debitada/creditada
            /// </summary>
            [R(FieldType.Alphanumeric, decimals: -1, Required: false)]
            public String COD_CTA { get; set; }

            /// <summary>
            /// Valor de mercado do item
            /// </summary>
            [R(FieldType.Numeric, decimals: 2)]
            public decimal VL_ITEM_IR { get; set; }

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
                    _L.Add("COD_ITEM");  // 02.00 - COD_ITEM
                    _L.Add("UNID");  // 03.00 - UNID
                    _L.Add("QTD");  // 04.00 - QTD
                    _L.Add("VL_UNIT");  // 05.00 - VL_UNIT
                    _L.Add("VL_ITEM");  // 06.00 - VL_ITEM
                    _L.Add("IND_PROP");  // 07.00 - IND_PROP
                    _L.Add("COD_PART");  // 08.00 - COD_PART
                    _L.Add("TXT_COMPL");  // 09.00 - TXT_COMPL
                    _L.Add("COD_CTA");  // 10.00 - COD_CTA
                    _L.Add("VL_ITEM_IR");  // 11.00 - VL_ITEM_IR

                    return _L.ToString();
                }
            }

            #endregion
        }

        /// <summary>
        /// Inventory header: date, total value and reason, written in that order.
        /// </summary>
        public struct RH005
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
            public string REG { get { return "H005"; } }

            /// <summary>
            /// Data do inventário (formato DDMMAAAA)
            /// </summary>
            [R(FieldType.Numeric, 8, true)]
            public DateTime? DT_INV { get; set; }

            /// <summary>
            /// Valor contábil total do estoque
            /// </summary>
            [R(FieldType.Numeric, decimals: 2)]
            public decimal? VL_INV { get; set; }

            /// <summary>
            /// Motivo do invernário
            /// Alfanumérico [2] 
            /// Obrigatório
            /// 01 - No final do período
            /// 02 - Na solicitação da baixa cadastral, paralisação temporária e
            /// outras situações
            /// 03 - Na alteração de regime de apuração do imposto ou de
            /// tributação do IPI
            /// 04 - Na mudança de forma de tributação da renda (Lucro Real,
            /// Presumido ou Arbitrado)
            /// 05 - Por determinação dos fiscos
            /// 9 - Outros
            /// </summary>
            [R(FieldType.Alphanumeric, 2, true)]
            public int? MOT_INV { get; set; }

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
                    _L.Add("DT_INV");  // 02.00 - DT_INV
                    _L.Add("VL_INV");  // 03.00 - VL_INV
                    _L.Add("MOT_INV");  // 04.00 - MOT_INV

                    return _L.ToString();
                }
            }

            #endregion
        }

        /// <summary>
        /// Opening record of block H; its IND_MOV depends on whether inventory generation is on.
        /// </summary>
        public struct RH001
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
            public string REG { get { return "H001"; } }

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
    }
}
