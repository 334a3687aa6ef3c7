/*
 * Clears selected columns (sets them to NULL) in incoming invoice, issued invoice and PDV sale
 * tables for stores whose EMPRESA row has REGIME_TRIBUTACAO = 3, limited to the date range given
 * to the constructor. SetarInformacoes is the entry point. It starts a background thread that
 * reads several query properties, builds one progress row per step in pnlEtapas, and then runs
 * three SQL batches in a fixed order, setting each row's image as the batch runs. The rows are
 * kept in Controles in reverse label order, and AlterarItemLista undoes that reversal when it
 * looks up a row by step index. The caller's ucItemList shows the overall result.
 */
using Draberix.Forms;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    public partial class ucSetaParaNULL : UserControl
    {
        /// <summary>
        /// Row owned by the caller that shows overall progress and result through ImageIndex; it
        /// must be non-null before SetarInformacoes runs.
        /// </summary>
        private ucItemList itemLista;
        /// <summary>
        /// Step labels; their order must match the indices 0, 1 and 2 that SetarInformacoes uses
        /// for the issued, sales and incoming batches.
        /// </summary>
        private List<string> EtapaInformacoes = new List<string>() { "Emissão de Notas", "Vendas",
            "Entrada de Notas"};
        /// <summary>
        /// Progress rows in the order they were added, which is the reverse of EtapaInformacoes;
        /// pnlEtapas is always rebuilt from this list.
        /// </summary>
        private List<Control> Controles = new List<Control>();
        /// <summary>
        /// Set only by the constructor; every SQL batch interpolates both dates as quoted date
        /// strings.
        /// </summary>
        private DateTime dtInicial = new DateTime();
        private DateTime dtFinal = new DateTime();

        /// <summary>
        /// Members are cast to int and used directly as ImageIndex, so their position matters: OK
        /// is 0, Error is 1, Loading is 4 and Clear is 6.
        /// </summary>
        private enum ItemImage
        {
            OK,
            Error,
            Warning,
            Information,
            Loading,
            Blocked,
            Clear
        }

        /// <summary>
        /// Stores the period and the caller's status row; no database work happens here.
        /// </summary>
        public ucSetaParaNULL(DateTime dtInicial, DateTime dtFinal, ucItemList item)
        {
            InitializeComponent();

            this.dtInicial = dtInicial;
            this.dtFinal = dtFinal;
            this.itemLista = item;
        }

        /// <summary>
        /// With setar false, marks the caller's row OK and returns true without touching the
        /// database. Otherwise it runs all three steps even if one fails, so a false result means
        /// at least one batch reported failure.
        /// </summary>
        public bool SetarInformacoes(bool setar)
        {
            // 4 is ItemImage.Loading, shown on the caller's row while the steps run.
            itemLista.ImageIndex = 4;

            if (setar)
            {
                // Returns as soon as the thread starts; nothing waits for it, so the updates below
                // may run while it is still reading.
                CarregarConsultas();
                bool retorno = true;
                // Clearing both collections first keeps repeated calls from piling up duplicate
                // rows.
                Controles.Clear();
                pnlEtapas.Controls.Clear();
                populaEtapas(EtapaInformacoes);
                // Lets the panel paint the fresh rows before the blocking database calls on the UI
                // thread.
                Application.DoEvents();
                try
                {
                    AlterarItemLista(0, ItemImage.Loading);
                    Refresh();
                    if (!setaEmissaoNotaParaNull())
                    {
                        AlterarItemLista(0, ItemImage.Error);
                        retorno = false;
                    }
                    else
                    { AlterarItemLista(0, ItemImage.OK); }

                    Application.DoEvents();

                    AlterarItemLista(1, ItemImage.Loading);
                    Refresh();
                    // A failed issued-invoice step does not stop the sales step; it only leaves
                    // retorno false.
                    if (!setaVendaPDVParaNull())
                    {
                        AlterarItemLista(1, ItemImage.Error);
                        retorno = false;
                    }
                    else
                    { AlterarItemLista(1, ItemImage.OK); }

                    Application.DoEvents();

                    AlterarItemLista(2, ItemImage.Loading);
                    Refresh();
                    if (!setaEntradaNotaParaNull())
                    {
                        AlterarItemLista(2, ItemImage.Error);
                        retorno = false;
                    }
                    else
                    { AlterarItemLista(2, ItemImage.OK); }

                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    itemLista.ImageIndex = (int)ItemImage.Error;
                    retorno = false;
                    throw ex;
                }
                finally
                {
                    // Sets the final image from retorno on every path; for example, if only the
                    // sales step fails, retorno is false and ImageIndex becomes 1 (Error).
                    itemLista.ImageIndex = (int)(retorno ? ItemImage.OK : ItemImage.Error);
                }
                return retorno;
            }
            else
            {
                itemLista.ImageIndex = (int)ItemImage.OK;
                return true;
            }
        }

        /// <summary>
        /// Reads each property on a worker thread and discards the values. Exceptions inside the
        /// thread are logged by the inner catch, while the outer catches only cover creating and
        /// starting the thread.
        /// </summary>
        private void CarregarConsultas()
        {
            try
            {
                Thread thr = new Thread(new ThreadStart(delegate
                {
                    try
                    {
                        // Instancia as consultas para agilizar a execução dos métodos
                        // Efetuados na criação dessa thread.
                        // Seleciona Produtos
                        var Produtos = Globals.DBSOLUSQueries.CDPRODUTOS_BASE_CADASTRO;
                        // Seleciona Produtos de NFe
                        var ProdutoNFE = Globals.DBSOLUSQueries.CDPRODUTOS_NFE_BASE_CADASTRO;
                        // Seleciona Produtos de NFFAT
                        var ProdutoNFFat = Globals.DBSOLUSQueries.CDPRODUTOS_NFFAT_BASE_CADASTRO;
                        // Seleciona NFe
                        var NFEntrada = Globals.DBSOLUSQueries.NFENTRADA_BASE_CADASTRO;
                        // Seleciona Administradoras
                        var CDAdministradoras = Globals.DBSOLUSQueries.CDADMINISTRADORAS_BASE_CADASTRO;
                        var Fornecedores = Globals.DBSOLUSQueries.CDFORNECEDORES_BASE_CADASTRO;
                        var Tributacao = Globals.DBSOLUSQueries.CDTRIBUTACAO_BASE_CADASTRO;
                    }
                    catch (Exception ex)
                    {
                        Globals.log.Save("Erro no método CarregaConsultas." + ex.Message);
                    }
                }));
                thr.Start();
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Globals.log.Save("Erro no método CarregaConsultas." + ex.Message);
            }
        }

        /// <summary>
        /// Reverses the shared list in place, adds a Clear row per label, then reverses it back so
        /// EtapaInformacoes keeps its original order for later calls.
        /// </summary>
        private void populaEtapas(List<string> Etapas)
        {
            Etapas.Reverse();
            Etapas.ForEach(Etapa =>
            {
                try
                {
                    AdicionarItemLista((int)ItemImage.Clear, Etapa);
                }
                catch (Exception)
                {
                    throw;
                }
            });
            Etapas.Reverse();
        }

        /// <summary>
        /// Controles holds rows in reversed label order, so the list is reversed for the lookup and
        /// then restored. With rows [Entrada, Vendas, Emissão], reversing gives [Emissão, Vendas,
        /// Entrada], so ItemID 0 hits "Emissão de Notas". An index past the row count throws.
        /// </summary>
        private void AlterarItemLista(int ItemID, ItemImage Image)
        {
            Controles.Reverse();
            ((ucItemList)Controles[ItemID]).ImageIndex = Convert.ToInt32(Image);
            Controles.Reverse();
        }

        /// <summary>
        /// Appends the row, then replaces the panel's whole control set with the full list, so the
        /// panel always mirrors Controles.
        /// </summary>
        private void AdicionarItemLista(int idxStatus, string descricaoItem)
        {
            Controles.Add(new ucItemList(idxStatus, descricaoItem, DockStyle.Top, "", null, true));
            pnlEtapas.Controls.Clear();
            pnlEtapas.Controls.AddRange(Controles.ToArray());
        }

        /// <summary>
        /// Sends one batch of two UPDATEs: incoming invoice headers, then their items joined
        /// through IDENF. Both are filtered by store regime through CODLOJA and by DTENTRADA with
        /// an inclusive BETWEEN.
        /// </summary>
        private bool setaEntradaNotaParaNull()
        {
            // The dates are assigned once to T-SQL variables, so every statement in the batch uses
            // the same range.
            string strSQL =
                $" DECLARE " +
                $"  @DT_INICIAL DATE, " +
                $"  @DT_FINAL DATE " +
                $"  SET @DT_INICIAL = {Globals.dbu.QuotedStr(dtInicial.ToDateString())} SET @DT_FINAL = {Globals.dbu.QuotedStr(dtFinal.ToDateString())} " +

                $"UPDATE NFENTRADA " +
                $"	SET " +
                $"		CNPJFORN = NULL, " +
                $"		IDINFOCOMPLEMENTAR = NULL, " +
            $"		TOTBASESUBST = NULL " +
                $"	FROM " +
                $"		NFENTRADA NF " +
            $"		INNER JOIN EMPRESA EMP ON EMP.CODLOJA = NF.CODLOJA " +
                $"	WHERE " +
                $"		EMP.REGIME_TRIBUTACAO = 3 AND " +
                $"		NF.DTENTRADA BETWEEN @DT_INICIAL AND @DT_FINAL " +
                $"" +
                $"UPDATE NFENTRADAITEM " +
                $"	SET " +
                $"		CODPROD = NULL, " +
                $"		CODTIPOPRODUTO = NULL, " +
                $"		VL_OPR = NULL " +
                $"	FROM " +
                $"		NFENTRADAITEM ITEM " +
                $"		INNER JOIN NFENTRADA NF ON NF.IDENF = ITEM.IDENF " +
                $"		INNER JOIN EMPRESA EMP ON EMP.CODLOJA = NF.CODLOJA " +
                $"	WHERE " +
            $"		EMP.REGIME_TRIBUTACAO = 3 AND	" +
                $"		NF.DTENTRADA BETWEEN @DT_INICIAL AND @DT_FINAL";

            // The ToModify result is returned unchanged; SetarInformacoes treats false as a failed
            // step.
            bool retorno = Globals.db.ToModify(strSQL);
            return retorno;
        }

        /// <summary>
        /// Clears VL_OPR on issued invoice items, matching the store through NFFAT.CODLOJASAIDA and
        /// the period through DTEMISSAO.
        /// </summary>
        private bool setaEmissaoNotaParaNull()
        {

            string strSQL = $" DECLARE " +
            $"  @DT_INICIAL DATE, " +
            $"  @DT_FINAL DATE " +
            $"  SET @DT_INICIAL = {Globals.dbu.QuotedStr(dtInicial.ToDateString())} SET @DT_FINAL = {Globals.dbu.QuotedStr(dtFinal.ToDateString())} " +

            $"UPDATE NFFATITEM " +
                $"	SET " +
                $"		VL_OPR = NULL " +
            $"	FROM " +
                $"		NFFATITEM ITEM " +
                $"		INNER JOIN NFFAT NF ON NF.IDNFFAT = ITEM.IDNFFAT " +
            $"		INNER JOIN EMPRESA EMP ON EMP.CODLOJA = NF.CODLOJASAIDA " +
                $"	WHERE " +
                $"		EMP.REGIME_TRIBUTACAO = 3 AND " +
            $"		NF.DTEMISSAO BETWEEN @DT_INICIAL AND @DT_FINAL";

            bool retorno = Globals.db.ToModify(strSQL);
            return retorno;
        }

        /// <summary>
        /// Sends three UPDATEs for sales with CODMOVIMENTO 100 and TIPO 1. Items of model '2D' lose
        /// CSTICMS, items of model '59' lose PERCICMS, and the ESCRITURA_EFD_ICMS flag on payment
        /// rows is cleared without a model filter.
        /// </summary>
        private bool setaVendaPDVParaNull()
        {

            string strSQL =
                $" DECLARE " +
                $"  @DT_INICIAL DATE, " +
                $"  @DT_FINAL DATE, " +
                $"  @FORMNFE INT " +
                $"  SET @DT_INICIAL = {Globals.dbu.QuotedStr(dtInicial.ToDateString())} SET @DT_FINAL = {Globals.dbu.QuotedStr(dtFinal.ToDateString())} " +

                $"UPDATE VDAPDVITEM " +
                $"	SET " +
                $"		CODPROD = NULL, " +
                $"		CODTIPOPRODUTO = NULL, " +
                $"		CSTICMS = NULL, " +
                $"		CODCFOP = NULL " +
            $"	FROM " +
                $"		VDAPDVITEM ITEM " +
                $"		INNER JOIN VDAPDV VDA ON VDA.IDVDAPDV = ITEM.IDVDAPDV " +
            $"		INNER JOIN EMPRESA EMP ON EMP.CODLOJA = VDA.CODLOJA " +
                $"	WHERE " +
                $"		EMP.REGIME_TRIBUTACAO = 3 AND VDA.CODMOVIMENTO = 100 AND VDA.TIPO = 1 AND " +
            $"		VDA.DTMOVTO BETWEEN @DT_INICIAL AND @DT_FINAL       AND VDA.MODELO_DOC = '2D'  " +
                $"" +
                $"UPDATE VDAPDVITEM " +
                $"	SET " +
                $"		CODPROD = NULL, " +
                $"		CODTIPOPRODUTO = NULL, " +
                $"		PERCICMS = NULL, " +
                $"		CODCFOP = NULL " +
                $"	FROM " +
                $"		VDAPDVITEM ITEM " +
                $"		INNER JOIN VDAPDV VDA ON VDA.IDVDAPDV = ITEM.IDVDAPDV " +
            $"		INNER JOIN EMPRESA EMP ON EMP.CODLOJA = VDA.CODLOJA " +
                $"	WHERE " +
                $"		EMP.REGIME_TRIBUTACAO = 3 AND VDA.CODMOVIMENTO = 100 AND VDA.TIPO = 1 AND " +
                $"		VDA.DTMOVTO BETWEEN @DT_INICIAL AND @DT_FINAL       AND VDA.MODELO_DOC = '59'  " +
            $"" +
                $"UPDATE VDAFORMAPGTO " +
            $"  SET    ESCRITURA_EFD_ICMS = NULL " +
            $"  FROM    VDAFORMAPGTO P    INNER JOIN VDAPDV VDA ON P.IDVDAPDV = VDA.IDVDAPDV    INNER JOIN EMPRESA EMP ON EMP.CODLOJA = VDA.CODLOJA WHERE    EMP.REGIME_TRIBUTACAO = 3 AND VDA.CODMOVIMENTO = 100 AND VDA.TIPO = 1 AND    VDA.DTMOVTO BETWEEN @DT_INICIAL AND @DT_FINAL   ";

            // One ToModify call covers all three statements, so success or failure is reported for
            // the batch as a whole.
            bool retorno = Globals.db.ToModify(strSQL);
            return retorno;
        }
    }
}
