/*
 * Finds records in a date range that lack data needed for the EFD ICMS/IPI bookkeeping and fills
 * them in from master registers. The Consultar methods build one query per table and store it in a
 * field. MustExecute and CountRegistros read those fields. The Popular methods then loop over each
 * query, copy missing values from product, supplier, ECF, SAT, tax and card-administrator
 * registers, and write the changes back through the one shared SqlAssistant. After most processed
 * records they call the progress callback with 1. CarregarDados must run before any count or
 * Popular call, and RaterDescAcrescVendasItem, reached through PopularVendasItem, sets its own
 * query to null when it finishes.
 */
using System;
using System.Collections;
using System.Linq;
using Draberix.Class;
using Draberix.Database;
using System.Data.SqlClient;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using System.Collections.Generic;
using Draberix.Functions.LINQ;
using System.Windows.Forms;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.EFD.IcmsIpi.wsNFe;
using Draberix.Beldelin.FindProd.Classes;
using Draberix.Security;
using Draberix.ExtensionMethods.Collections;
using Draberix.Sql_Assistant;

namespace Draberix.Beldelin.EFD.IcmsIpi.Services
{
    /// <summary>
    /// Holds the queries between the load step and the populate step, so one instance is meant for
    /// one load followed by the Popular calls that use it.
    /// </summary>
    public sealed class PopulaDadosBO
    {
        #region Variables

        /// <summary>
        /// Statement builder shared by every update and insert here. Each write clears it first, so
        /// fields left from the previous record never reach the next statement.
        /// </summary>
        SqlAssistant asa;
        DateTime dtInicial, dtFinal;
        /// <summary>
        /// Progress callback, normally called with 1 after a record is handled. Records skipped
        /// through a continue statement do not call it.
        /// </summary>
        System.Action<int> ExecutarRotinaExterna;
        /// <summary>
        /// Each of these query fields is null until its Consultar method assigns it. Reading one
        /// earlier, through the counts or a Popular method, fails.
        /// </summary>
        IQueryable<VDAPDVITEM_BASE_ICMS> vdapdvitemquery;
        IQueryable<VDAPDV> vdapdvquery;
        IQueryable<VDAPDV> vdapdvRateioDescAcresquery;
        IQueryable<NFENTRADA> nfentradaquery;
        IQueryable<NFENTRADAITEM> nfentradaitemquery;
        IQueryable<NFFAT> nffatquery;
        IQueryable<NFFATITEM> nffatitemquery;
        IQueryable<LANC_FIN> lanc_fin;
        IQueryable<CDMAPARESUMO> maparesumo;
        IQueryable<VDAFORMAPGTO> vdaformapgto;

        public bool MustExecute
        {
            get
            {
                // True when at least one of the ten queries returns a row. All ten counts are run
                // again on every read of the property, and none is cached.
                return (
                    (vdapdvitemquery.Count()) + (vdapdvquery.Count()) + (vdapdvRateioDescAcresquery.Count()) +
                    (nfentradaquery.Count()) + (nfentradaitemquery.Count()) +
                    (nffatquery.Count()) + (nffatitemquery.Count()) + (lanc_fin.Count()) + (maparesumo.Count()) + (vdaformapgto.Count()) > 0
                );
            }
        }

        public int CountRegistros
        {
            get
            {
                // Total rows across the ten queries, in the same order as MustExecute. The Popular
                // methods do not call the callback exactly once per row. GetItemsFromAveraged
                // counts notes, and skipped records are not reported, so the progress total can
                // differ from this figure.
                return
                    vdapdvquery.Count() + vdapdvitemquery.Count() + vdapdvRateioDescAcresquery.Count() +
                    nfentradaquery.Count() + nfentradaitemquery.Count() +
                    nffatquery.Count() + nffatitemquery.Count() + lanc_fin.Count() + maparesumo.Count() + vdaformapgto.Count();
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// externMethod becomes the progress callback used by every Popular method and by
        /// GetItemsFromAveraged.
        /// </summary>
        public PopulaDadosBO(DateTime dataInicial, DateTime dataFinal, Action<int> externMethod)
        {
            asa = new SqlAssistant(Globals.db);
            ExecutarRotinaExterna = externMethod;
            // Clamps the start of the range. For example, 30 June 2011 becomes 1 January 2012,
            // while 15 March 2013 is kept as given.
            if (dataInicial < new DateTime(2012, 1, 1)) dataInicial = new DateTime(2012, 1, 1);
            dtInicial = dataInicial;
            dtFinal = dataFinal;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Carrega todos os dados necessários da operação.
        /// </summary>
        public void CarregarDados()
        {
            // Each step only assigns its own fields, so the order here does not change the
            // results. All six must run before MustExecute, CountRegistros or any Popular method.
            ConsultaMapaResumo();
            ConsultarFinanceiroSemRateioPDV();
            ConsultarVendas();
            ConsultarVendasFormaPgto();
            ConsultarEntradaNotas();
            ConsultarSaidaNotas();
        }

        /// <summary>
        /// Carrega os registros de mapa resumo.
        /// </summary>
        public void ConsultaMapaResumo()
        {
            Globals.DBSOLUS.Tables.CDMAPARESUMO.FindAll(
                            m => m.DTMAPA >= Globals.DtInicial && 
                                 m.DTMAPA <= Globals.DtFinal);
            // Rows where either COO is null or zero. This lambda has no date condition, so the
            // whole table is searched.
            maparesumo =
                Globals.DBSOLUS.Tables.CDMAPARESUMO.FindAll(
                            m => (m.COOINICIAL == null || m.COOINICIAL == 0) || (m.COOFINAL == null || m.COOFINAL == 0));
            // If no such rows exist, looks in the period for days that have more than one map row
            // for the same PDV and ECF number. The objects built from this SQL carry only the
            // date, PDV and ECF number.
            if (!(maparesumo.Count() > 0))
            {
                maparesumo = Globals.DBSOLUS.CreateQueryableObject<CDMAPARESUMO>
                                ("select dtmapa, pdv, nrecf from cdmaparesumo " +
                                 "where dtmapa >= " + Globals.DtInicial.ToDateString().AsQuoted() + " and dtmapa <= " + Globals.DtFinal.ToDateString().AsQuoted() +
                                 " group by dtmapa, pdv, nrecf having Count(*) > 1");
            }

            // Last fallback, used when neither earlier set found anything. PopularMapaResumo only
            // checks whether this field is non-empty, so the rows it holds serve only to trigger
            // the cleanup.
            if (!(maparesumo.Count() > 0))
            {
                maparesumo =
                    Globals.DBSOLUS.Tables.CDMAPARESUMO.FindAll(
                                m => ((m.COOINICIAL == null || m.COOINICIAL == 0) && (m.COOFINAL == null || m.COOFINAL == 0) && m.GTTOTAL == 0));
            }
        }

        /// <summary>
        /// Consultar os lançamentos financeiros sem rateio para recuperar as informações de centro de custo.
        /// </summary>
        public void ConsultarFinanceiroSemRateioPDV()
        {
            try
            {
                // Financial entries of type 'C' that point to a sale in the period through IDREF
                // and have no cost-centre split yet. The left join with the is-null test keeps
                // only entries with no LANC_FIN_RATEIOS row. PopularFinanceiroSemRateioPDV inserts
                // one split for each.
                lanc_fin = Globals.DBSOLUS.CreateQueryableObject<LANC_FIN>(
                            " select fin.* from vdapdv vda " +
                            " inner join lanc_fin fin on " +
                            " vda.idvdapdv = fin.idref " +
                            " left outer join lanc_fin_rateios rateio on " +
                            " fin.idlancfin = rateio.idlancfin " +
                            " where " +
                            " fin.idlanctelas = 'C' and rateio.idlancfin is null and " +
                            " vda.dtmovto >= " + Globals.DtInicial.ToDateString().AsQuoted() + " and vda.dtmovto <= " + Globals.DtFinal.ToDateString().AsQuoted());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Consulta no banco de dados as vendas de acordo com as datas informadas nas propriedades.
        /// </summary>
        public void ConsultarVendas()
        {
            try
            {
                // Store codes are compared as strings, so the two values only need to have the
                // same text form.
                vdapdvquery = Globals.DBSOLUSQueries.VDAPDVQuery.FindAll(vda => vda.CODLOJA.ToString().Equals(Globals.CodLoJa.ToString()));
                // Keeps only sales missing the device model or serial number. PopularVendas fills
                // these from the ECF or SAT register.
                vdapdvquery = vdapdvquery.FindAll(venda => String.IsNullOrEmpty(venda.MODELOECF) || String.IsNullOrEmpty(venda.NUMSERIEECF));

                // Items of sales with CODMOVIMENTO 100 in the period. An item is picked when it
                // has no valid product code or type, lacks an EX_IPI that its product has, or has
                // a null CST, CFOP, ICMS base, ICMS value, total or rate. The inner join with
                // CDPRODUTOS drops items whose barcode has no product row.
                String sqlCommand =
                        " select ITEM.BASEICMS, ITEM.PERCICMS, ITEM.PRECOVENDA, ITEM.QTDE, ITEM.TOTALITEM, ITEM.TOTALITEMLIQ, " +
                        " ITEM.VLRICMS, ITEM.IDVDAPDVITEM, ITEM.CODPROD, ITEM.CODTIPOPRODUTO, ITEM.CODBARRA, ITEM.CODCFOP, " +
                        " ITEM.CSTICMS, ITEM.EX_IPI, ITEM.UNIDADE, " +
                        " V.MODELO_DOC " +
                        " from VDAPDVITEM ITEM " +
                        " inner join VDAPDV v " +
                        " on ITEM.IDVDAPDV = v.IDVDAPDV " +
                        " inner join CDPRODUTOS PROD " +
                        " on ITEM.CODBARRA = PROD.CODBARRA " +
                        " where " +
                        " v.CODMOVIMENTO = 100 AND " +
                        " v.DTMOVTO >= " + Globals.DtInicial.ToDateString().AsQuoted() + " and v.DTMOVTO <= " + Globals.DtFinal.ToDateString().AsQuoted() + " AND " +
                        " ((ITEM.CODPROD is null or ITEM.CODPROD <= 0) or " +
                        " (ITEM.CODTIPOPRODUTO is null or ITEM.CODTIPOPRODUTO <= 0) or " +
                        " ((ITEM.EX_IPI is null or ITEM.EX_IPI = '') and (PROD.EX_IPI is not null and PROD.EX_IPI != '')) or " +
                        " ITEM.CSTICMS is null or ITEM.CODCFOP is null or ITEM.BASEICMS is null or ITEM.VLRICMS is null or " +
                        " ITEM.TOTALITEM is null OR ITEM.PERCICMS IS NULL )";

                // V.MODELO_DOC is brought along so that PopularVendasItem can choose between the
                // 2D and 59 rules for each item.
                vdapdvitemquery = Globals.DBSOLUS.CreateQueryableObject<VDAPDVITEM_BASE_ICMS>(sqlCommand);

                // Whole sale headers, each listed once because of DISTINCT. A sale qualifies when
                // it has a non-cancelled item in the period with a null net total, discount or
                // surcharge. RaterDescAcrescVendasItem redistributes the header discount and
                // surcharge over every item of those sales.
                vdapdvRateioDescAcresquery = Globals.DBSOLUS.CreateQueryableObject<VDAPDV>(
                                " select v.* from VDAPDV v where v.idvdapdv in( " +
                                " select DISTINCT ITEM.idvdapdv " +
                                " from VDAPDVITEM ITEM " +
                                " inner join VDAPDV VDA " +
                                " on ITEM.IDVDAPDV = VDA.IDVDAPDV " +
                                " inner join CDPRODUTOS PROD " +
                                " on ITEM.CODBARRA = PROD.CODBARRA " +
                                " where " +
                                " VDA.CODMOVIMENTO = 100 AND " +
                                " TIPO = 1 AND " +
                                " ITEM.CANCELADO = 'N' AND " +
                                " VDA.DTMOVTO >= " + Globals.DtInicial.ToDateString().AsQuoted() + " and VDA.DTMOVTO <= " + Globals.DtFinal.ToDateString().AsQuoted() + " AND " +
                                " (ITEM.TOTALITEMLIQ is null or ITEM.VLRDESC is null or ITEM.VLRACRES is null))"
                                );
            }
            catch (Exception ex) { throw ex; }
        }

        public void ConsultarVendasFormaPgto()
        {
            try
            {
                // Payment rows whose EFD bookkeeping flag is empty. PopularVendasFormaPgto copies
                // the flag from the card administrator.
                vdaformapgto = Globals.DBSOLUSQueries.VDAFORMAPGTOValidacao.FindAll(f => String.IsNullOrEmpty(f.ESCRITURA_EFD_ICMS));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Consulta no banco de dados as notas de entrada de acordo com as datas informadas nas propriedades.
        /// </summary>
        public void ConsultarEntradaNotas()
        {
            try
            {
                // Entry invoices of the current store, compared as strings like the sales above.
                nfentradaquery = Globals.DBSOLUSQueries.NFENTRADAQuery.FindAll(nota => nota.CODLOJA.ToString().Equals(Globals.CodLoJa.ToString()));
                // Keeps an invoice when any of these holds: the supplier CNPJ is empty; it has no
                // fiscal document id; it has no freight account; it has observation text but no
                // complement id; its substitution base total is null; or its document code is 29
                // and it has no water consumption class.
                nfentradaquery = nfentradaquery.FindAll(nota => String.IsNullOrEmpty(nota.CNPJFORN) || !nota.id_fis_doc_icms.HasValue || !nota.CONTAFRETE.HasValue || ((!nota.IDINFOCOMPLEMENTAR.HasValue || nota.IDINFOCOMPLEMENTAR == 0) && !String.IsNullOrEmpty(nota.OBS)) || nota.TOTBASESUBST == null || (nota.COD_DOC_ICMS == "29" && !nota.CODCLASSE_CONSUMO_AGUA.HasValue));
                // Subquery of non-cancelled entries in the period whose fiscal document id exists
                // in fis_doc_icms and whose store exists in EMPRESA. It limits the items below to
                // invoices that already have a fiscal document.
                String sqlCommand =
                        " SELECT E.IDENF " +
                        " FROM NFENTRADA E " +
                        " INNER JOIN EMPRESA EMP ON E.CODLOJA = EMP.CODLOJA " +
                        " INNER JOIN fis_doc_icms D ON E.id_fis_doc_icms = D.id_fis_doc_icms " +
                        " WHERE E.DTENTRADA >= " + Globals.DtInicial.ToDateString().AsQuoted() + " AND E.DTENTRADA <= " + Globals.DtFinal.ToDateString().AsQuoted() + " AND E.STATUS_NF != 'CA'";
                // Items are picked when the product code or type is missing or not positive, or
                // VL_OPR, entry CFOP or SITTRIB is null. The left join keeps items with no product
                // row, and PopularEntradaNotasItem logs those instead of updating them.
                nfentradaitemquery = Globals.DBSOLUS.CreateQueryableObject<NFENTRADAITEM>(
                     " SELECT * FROM NFENTRADAITEM item " +
                     " INNER JOIN NFENTRADA n " +
                     " on item.IDENF = n.IDENF " +
                     " left join CDPRODUTOS prod " +
                     " on prod.CODBARRA = item.CODBARRA " +
                     " where n.DTENTRADA >= " + Globals.DtInicial.ToDateString().AsQuoted() + " and n.DTENTRADA <= " + Globals.DtFinal.ToDateString().AsQuoted() +
                     " and n.CODLOJA = " + Globals.CodLoJa.ToString() + " and n.STATUS_NF != 'CA' AND " +
                    " ((item.CODPROD is null or item.CODPROD <= 0) or " +
                    " (item.CODTIPOPRODUTO is null or item.CODTIPOPRODUTO <= 0) or item.VL_OPR is null or item.CFOP_ENTRADA is null or item.SITTRIB is null) AND item.IDENF IN (" + sqlCommand + ")"
                    );
            }
            catch (Exception ex) { throw ex; }
        }
       
        /// <summary>
        /// Consulta no banco de dados as notas de saída de acordo com as datas informadas nas propriedades.
        /// </summary>
        public void ConsultarSaidaNotas()
        {
            try
            {
                nffatquery =
                    Globals.DBSOLUSQueries.NFFATQuery;
                // C# binds && tighter than ||, so a note qualifies for any one of five reasons.
                // First, it is an NFe of the configured form that is authorised or denied, and its
                // access key is missing or shorter than the 44 characters of a full key. Second,
                // it has observation or extra text but no complement id. Third, IND_CARGA is null.
                // Fourth, it is an entry ("E") with no entry date. Fifth, it is an exit ("S") with
                // no exit date. DateTime.MinValue counts as no date.
                nffatquery =
                    nffatquery.FindAll(nota =>
                            ((String.IsNullOrEmpty(nota.CHAVEACESSO) || nota.CHAVEACESSO.Trim().Length < 44) && (
                             Globals.par.Vendas.CodFormNfe == nota.CODFORM.ToInt() && 
                             (nota.CODSTATUSNFE.ToInt() == (int)SefazResultType.Autorizado || nota.CODSTATUSNFE.ToInt() == (int)SefazResultType.DenegadaUso)) ||
                             (!String.IsNullOrEmpty(nota.OBSNOTA) || !String.IsNullOrEmpty(nota.INFOADIC)) && 
                             (nota.IDINFOCOMPLEMENTAR == null || nota.IDINFOCOMPLEMENTAR == 0) ||
                              nota.IND_CARGA == null || 
                             (nota.TIPOES == "E" && (!nota.DTENTRADA.HasValue || nota.DTENTRADA.Value == DateTime.MinValue)) || 
                             (nota.TIPOES == "S" && (!nota.DTSAIDA.HasValue || nota.DTSAIDA.Value == DateTime.MinValue))
                             ));

                // Items of notes issued in the period whose barcode exists in CDPRODUTOS. An item
                // is picked when its type is null, it lacks an EX_IPI that the product has, or
                // freight, VL_OPR, IND_MOV or insurance is null. n.TIPOES is added to each item
                // row.
                nffatitemquery =
                    Globals.DBSOLUS.CreateQueryableObject<NFFATITEM>(
                        " select item.*, n.TIPOES from NFFATITEM item " +
                        " inner join NFFAT n " +
                        " on item.IDNFFAT = n.IDNFFAT " +
                        " inner join CDPRODUTOS prod " +
                        " on item.CODBARRA = prod.CODBARRA " +
                        " where n.DTEMISSAO >= " + Globals.DtInicial.ToDateString().AsQuoted() + " and n.DTEMISSAO <= " + Globals.DtFinal.ToDateString().AsQuoted() + " AND " +
                        " (item.CODTIPOPRODUTO is null or " +
                        " ((item.EX_IPI is null or item.EX_IPI = '') and (prod.EX_IPI is not null and prod.EX_IPI != '')) or " +
                        " item.VLRFRETE is null or " +
                        " item.VL_OPR is null or " +
                        " item.IND_MOV is null or item.VLRSEGURO is null)");
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Popula os registros de mapa resumo.
        /// </summary>
        public void PopularMapaResumo()
        {
            try
            {
                // The loaded rows only decide whether the cleanup runs. The four statements below
                // act on the whole CDMAPARESUMO table, with no date limit.
                if (maparesumo.Count() > 0)
                {
                    #region 1 - Deleta os registros de mapa com nr COO inicial, final e valor total zerados
                    // Removes empty maps first, so the neighbour lookups in steps 3 and 4 cannot
                    // take their COO values from them.
                    Globals.DBSOLUS.ExecuteNonQuery("DELETE FROM CDMAPARESUMO WHERE COOINICIAL = 0 AND COOFINAL = 0 AND GTTOTAL = 0");
                    #endregion

                    #region 2 - Deleta os registros de mapa duplicados
                    // Keeps the lowest ID for each PDV, ECF and date. Every group has at least one
                    // row, so the HAVING clause keeps every group. For example, IDs 7, 9 and 12 on
                    // the same day and device leave only 7. This step runs before steps 3 and 4
                    // because their neighbour subqueries must return a single row.
                    Globals.DBSOLUS.ExecuteNonQuery(
                        " DELETE FROM CDMAPARESUMO " +
                        " WHERE ID NOT IN " +
                        " (SELECT MIN(ID) FROM CDMAPARESUMO " +
                        " GROUP BY PDV, NRECF, DTMAPA " +
                        " HAVING COUNT(ID) >= 1) "
                        );
                    #endregion

                    #region 3 - Atualiza os registros de mapa sem COO inicial, pegando o COO final do registro anterior
                    // For a map with COOINICIAL 0, finds the latest earlier date for the same PDV
                    // and ECF and uses that day's COOFINAL + 1. For example, a previous COOFINAL
                    // of 1500 gives 1501. When the neighbour's COOFINAL is 0, @COO is 1 and the
                    // CASE keeps the current value.
                    Globals.DBSOLUS.ExecuteNonQuery(
                        " DECLARE @COO INT " +
                        " UPDATE CDMAPARESUMO " +
                        " SET @COO = (SELECT (COOFINAL + 1) FROM CDMAPARESUMO CD2 " +
                        " WHERE CDMAPARESUMO.PDV = CD2.PDV AND CDMAPARESUMO.NRECF = CD2.NRECF AND " +
                        " CD2.DTMAPA = (SELECT TOP 1 DTMAPA FROM CDMAPARESUMO CD3 " +
                        " WHERE CD3.DTMAPA < (SELECT DTMAPA FROM CDMAPARESUMO CD4 WHERE CDMAPARESUMO.ID = CD4.ID AND " +
                        " CDMAPARESUMO.PDV = CD3.PDV AND CDMAPARESUMO.NRECF = CD3.NRECF) " +
                        " ORDER BY CD3.DTMAPA DESC) " +
                        " ), COOINICIAL = (CASE WHEN @COO = 1 THEN COOINICIAL ELSE @COO END) " +
                        " WHERE COOINICIAL = 0"
                        );
                    #endregion

                    #region 4 - Atualiza os registros de mapa sem COO final, pegando o COO inicial do registro posterior
                    // The mirror of step 3. For a map with COOFINAL 0, it takes the next later
                    // date's COOINICIAL − 1. For example, a next map starting at 2001 gives 2000.
                    // When the result would be below 1, the CASE keeps the existing COOFINAL.
                    Globals.DBSOLUS.ExecuteNonQuery(
                        " DECLARE @COO INT " +
                        " UPDATE CDMAPARESUMO " +
                        " SET @COO =  (SELECT (COOINICIAL - 1) FROM CDMAPARESUMO CD2 " +
                        " WHERE CDMAPARESUMO.PDV = CD2.PDV AND CDMAPARESUMO.NRECF = CD2.NRECF AND " +
                        " CD2.DTMAPA = (SELECT TOP 1 DTMAPA FROM CDMAPARESUMO CD3 " +
                        " WHERE CD3.DTMAPA > (SELECT DTMAPA FROM CDMAPARESUMO CD4 WHERE CDMAPARESUMO.ID = CD4.ID AND " +
                        " CDMAPARESUMO.PDV = CD3.PDV AND CDMAPARESUMO.NRECF = CD3.NRECF) " +
                        " ORDER BY CD3.DTMAPA ) " +
                        " ), COOFINAL = (CASE WHEN @COO < 1 THEN COOFINAL ELSE @COO END) " +
                        " WHERE COOFINAL = 0"
                        );
                    #endregion
                }

                // Called once with 1 whether or not the cleanup ran.
                ExecutarRotinaExterna(1);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Popula os registros financeiros sem rateio.
        /// </summary>
        public void PopularFinanceiroSemRateioPDV()
        {
            try
            {
                // Each entry gets a single split row that carries its whole value.
                foreach (LANC_FIN fin in lanc_fin)
                {
                    asa.Clear();

                    // A null CODFORMA becomes 0 before the lookup. If no payment form matches, the
                    // entry is skipped without a progress call.
                    CDFORMAPGTO forma = Globals.DBSOLUS.Tables.CDFORMAPGTO.FirstOrDefault(p => p.CODFORMA == fin.CODFORMA.GetValueOrDefault());

                    if (forma == null) continue;

                    asa.Table = "LANC_FIN_RATEIOS";
                    asa.AddField("IDLANCFIN", fin.IDLANCFIN);
                    // Math.Round uses banker's rounding by default, so 10.125 becomes 10.12 and
                    // 10.135 becomes 10.14.
                    decimal vlr = Math.Round(fin.VLRTITULO.GetValueOrDefault(), 2);
                    // Cost centre and chart account are written only when the payment form has a
                    // positive id. Otherwise those columns are left out of the insert.
                    if (forma.IDCENTROCUSTO != null && forma.IDCENTROCUSTO > 0) asa.AddField("IDCUSTO", forma.IDCENTROCUSTO.GetValueOrDefault());
                    if (forma.IDPLANOCONTAS != null && forma.IDPLANOCONTAS > 0) asa.AddField("IDPLANOCONTAS", forma.IDPLANOCONTAS.GetValueOrDefault());
                    asa.AddField("VLRRATEIO", vlr);
                    // One server timestamp supplies both the date and the time columns, so the two
                    // always agree.
                    DateTime dtServer = Globals.db.DateTimeServer();
                    asa.AddField("DTALTER", enmTypeDateField.TypeDate, dtServer);
                    asa.AddField("HRALTER", enmTypeDateField.TypeTime, dtServer);
                    int id = 0;
                    // IDLANCRATEIOS is the key column whose generated value comes back in id. A
                    // failed insert throws and stops the remaining entries.
                    if (!asa.Insert(out id, "IDLANCRATEIOS"))
                    {
                        throw new ArgumentException(
                            "- Houve uma falha ao inserir um registro na tabela " + asa.Table);
                    }
                    ExecutarRotinaExterna(1);
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Popula os registros de venda com os dados necessários.
        /// </summary>
        /// <param name="avisos">String por referência que lançará as mensagens de aviso do status da operação.</param>
        public void PopularVendas(ref string avisos)
        {
            try
            {
                // Sales with a MODELO_DOC other than 2D or 59 pass through both blocks unchanged.
                if (vdapdvquery.Count() > 0)
                {
                    #region Modelo ECF = 2D
                    // The 2D and 59 blocks each loop over the incomplete sales of their own model.
                    if (vdapdvquery.FindAll(x => x.MODELO_DOC.Equals("2D")).Any())
                    {
                        // These registers are set up once and searched for each sale in the loop.
                        IQueryable<CDECFS> qryECF = Globals.DBSOLUS.Tables.CDECFS;
                        IQueryable<PARAM_PDV> qryPDVParam = Globals.DBSOLUS.Tables.PARAM_PDV;

                        foreach (VDAPDV venda in vdapdvquery.FindAll(x => x.MODELO_DOC.Equals("2D")))
                        {
                            PARAM_PDV param = null;
                            // TIPO "1" matches the sale's PDV against PARAM_PDV.PDV, and TIPO "0"
                            // matches it against PDVNF. Any other TIPO leaves param null, so the
                            // sale is skipped but still reported to the callback.
                            if (venda.TIPO.Equals("1")) param = qryPDVParam.FirstOrDefault(ipar => ipar.PDV == venda.CODPDV);
                            else if (venda.TIPO.Equals("0")) param = qryPDVParam.FirstOrDefault(ipar => ipar.PDVNF == venda.CODPDV);

                            if (param != null)
                            {
                                bool atualiza = false;
                                // The device is found through the IDECF stored on the PDV
                                // parameters.
                                CDECFS ecf = qryECF.FirstOrDefault(iecf => iecf.IDECF == ConvertValue.ToInt(param.IDECF));

                                if (ecf != null)
                                {
                                    // Only empty fields are filled, so a model or serial already
                                    // recorded on the sale is never overwritten by the register.
                                    if (String.IsNullOrEmpty(venda.MODELOECF) && !String.IsNullOrEmpty(ecf.MODELO))
                                    {
                                        venda.MODELOECF = ecf.MODELO;
                                        atualiza = true;
                                    }

                                    if (String.IsNullOrEmpty(venda.NUMSERIEECF) && !String.IsNullOrEmpty(ecf.NUMSERIE))
                                    {
                                        venda.NUMSERIEECF = ecf.NUMSERIE;
                                        atualiza = true;
                                    }
                                }
                                else
                                {
                                    // A missing ECF is logged, and continue skips both the update
                                    // and the progress call for this sale.
                                    Globals.log.Save("ECF não localizado no cadastro ao popular o cupom fiscal. IDVDAPDV = " + venda.IDVDAPDV.ToString() + " IDECF = " + param.IDECF.ToString());
                                    continue;
                                }

                                //Atualiza o registro
                                if (atualiza)
                                {
                                    asa.Clear();
                                    asa.Table = "VDAPDV";

                                    // Only fields that now have a value are sent, so the update
                                    // cannot blank a column.
                                    if (!String.IsNullOrEmpty(venda.MODELOECF)) asa.AddField("MODELOECF", venda.MODELOECF);
                                    if (!String.IsNullOrEmpty(venda.NUMSERIEECF)) asa.AddField("NUMSERIEECF", venda.NUMSERIEECF);

                                    // A failed update throws and stops every remaining sale,
                                    // including the whole 59 block.
                                    if (!asa.Update("where IDVDAPDV = " + venda.IDVDAPDV.ToString()))
                                    {
                                        throw new ArgumentException(
                                            "- Houve uma falha ao atualizar o registro " + venda.IDVDAPDV.ToString() + " da tabela " + asa.Table);
                                    }
                                }
                            }
                            ExecutarRotinaExterna(1);
                        }
                    }
                    #endregion

                    #region Modelo ECF = 59
                    if (vdapdvquery.FindAll(x => x.MODELO_DOC.Equals("59")).Any())
                    {
                        IQueryable<cad_sat> qrySAT = Globals.DBSOLUS.Tables.CAD_SAT;
                        IQueryable<PARAM_PDV> qryPDVParam = Globals.DBSOLUS.Tables.PARAM_PDV;

                        foreach (VDAPDV venda in vdapdvquery.FindAll(x => x.MODELO_DOC.Equals("59")))
                        {
                            PARAM_PDV param = null;
                            if (venda.TIPO.Equals("1")) param = qryPDVParam.FirstOrDefault(ipar => ipar.PDV == venda.CODPDV);
                            else if (venda.TIPO.Equals("0")) param = qryPDVParam.FirstOrDefault(ipar => ipar.PDVNF == venda.CODPDV);

                            if (param != null)
                            {
                                bool atualiza = false;
                                // Same as the ECF lookup, but the key is the SAT id on the PDV
                                // parameters and the data comes from CAD_SAT.
                                cad_sat sat = qrySAT.FirstOrDefault(iecf => iecf.id_sat == ConvertValue.ToInt(param.ID_SAT));

                                if (sat != null)
                                {
                                    if (String.IsNullOrEmpty(venda.MODELOECF) && !String.IsNullOrEmpty(sat.modelo))
                                    {
                                        venda.MODELOECF = sat.modelo;
                                        atualiza = true;
                                    }

                                    if (String.IsNullOrEmpty(venda.NUMSERIEECF) && !String.IsNullOrEmpty(sat.num_serie))
                                    {
                                        venda.NUMSERIEECF = sat.num_serie;
                                        atualiza = true;
                                    }
                                }
                                else
                                {
                                    // As in the ECF block, a missing SAT is logged and the sale is
                                    // skipped without a progress call.
                                    Globals.log.Save("SAT não localizado no cadastro ao popular o cupom fiscal. IDVDAPDV = " + venda.IDVDAPDV.ToString() + " ID_SAT = " + param.ID_SAT.ToString());
                                    continue;
                                }

                                //Atualiza o registro
                                if (atualiza)
                                {
                                    asa.Clear();
                                    asa.Table = "VDAPDV";

                                    if (!String.IsNullOrEmpty(venda.MODELOECF)) asa.AddField("MODELOECF", venda.MODELOECF);
                                    if (!String.IsNullOrEmpty(venda.NUMSERIEECF)) asa.AddField("NUMSERIEECF", venda.NUMSERIEECF);

                                    if (!asa.Update("where IDVDAPDV = " + venda.IDVDAPDV.ToString()))
                                    {
                                        throw new ArgumentException(
                                            "- Houve uma falha ao atualizar o registro " + venda.IDVDAPDV.ToString() + " da tabela " + asa.Table);
                                    }
                                }
                            }
                            ExecutarRotinaExterna(1);
                        }
                    }
                    #endregion
                }

                // Runs even when there are no incomplete sales, so payment flags are always
                // processed as part of PopularVendas.
                PopularVendasFormaPgto();
            }
            catch (Exception ex) { throw ex; }
        }

        public void PopularVendasFormaPgto()
        {
            try
            {
                // The administrators query is set up only when there is at least one payment row
                // to fix.
                if(vdaformapgto.Count() > 0 )
                {
                    IQueryable<CDADMINISTRADORAS_BASE_CADASTRO> qryCDAdministradorasBaseCadastro =  Globals.DBSOLUSQueries.CDADMINISTRADORAS_BASE_CADASTRO;

                    foreach (VDAFORMAPGTO pgto in vdaformapgto)
                    {
                        // Checks again that the flag is still empty on the row being handled.
                        if (String.IsNullOrEmpty(pgto.ESCRITURA_EFD_ICMS))
                        {
                            // Matches the payment to its card administrator by CODADMINISTRADORA.
                            CDADMINISTRADORAS_BASE_CADASTRO administradora = qryCDAdministradorasBaseCadastro.FirstOrDefault(a => a.CODADMINISTRADORA == pgto.CODADMINISTRADORA);
                            if (administradora != null)
                            {
                                //Atualiza o registro
                                asa.Clear();
                                asa.Table = "VDAFORMAPGTO";

                                // The flag is sent only when the administrator has one.
                                if (!String.IsNullOrEmpty(administradora.ESCRITURA_EFD_ICMS))
                                    asa.AddField("ESCRITURA_EFD_ICMS", administradora.ESCRITURA_EFD_ICMS);

                                if (!asa.Update("where IDVDAFORMAPGTO = " + pgto.IDVDAFORMAPGTO.ToString()))
                                {
                                    throw new ArgumentException(
                                        "- Houve uma falha ao atualizar o registro " + pgto.IDVDAFORMAPGTO.ToString() + " da tabela " + asa.Table);
                                }
                            }
                            else
                            {
                                // A missing administrator is logged, and continue skips the
                                // progress call for this payment.
                                Globals.log.Save("Administradora não localizada no cadastro ao popular o pagamento do cupom fiscal. IDVDAFORMAPGTO = " + pgto.IDVDAFORMAPGTO.ToString() + " CODADMINISTRADORA = " + pgto.CODADMINISTRADORA.ToString());
                                continue;
                            }
                        }
                        ExecutarRotinaExterna(1);
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Popula os registros de venda item com os dados necessários.
        /// </summary>
        /// <param name="avisos">String por referência que lançará as mensagens de aviso do status da operação.</param>
        public void PopularVendasItem(ref string avisos)
        {
            try
            {
                // When no item needs fixing, the loop and both bulk updates are skipped, but
                // RaterDescAcrescVendasItem still runs at the end.
                if (vdapdvitemquery.Any())
                {
                    // Holds the barcodes already reported, so a missing product produces one
                    // warning no matter how many items use it.
                    ArrayList erros = new ArrayList();
                    foreach (VDAPDVITEM_BASE_ICMS item in vdapdvitemquery)
                    {
                        // Items with no barcode cannot be matched to a product. They are skipped
                        // without a warning or a progress call.
                        if (String.IsNullOrEmpty(item.CODBARRA)) continue;

                        CDPRODUTOS_BASE_CADASTRO produto = Globals.DBSOLUSQueries.CDPRODUTOS_BASE_CADASTRO.FirstOrDefault(p => p.CODBARRA.Equals(item.CODBARRA));

                        bool atualiza = false;

                        // A product is usable only when it exists and has a barcode. Otherwise the
                        // item goes to the warning branch.
                        if (
                            produto != null
                            && !String.IsNullOrEmpty(produto.CODBARRA)
                        )
                        {
                            if (item.CODPROD == null || item.CODPROD <= 0)
                            {
                                item.CODPROD = produto.CODPROD;
                                atualiza = true;
                            }

                            if (item.CODTIPOPRODUTO == null || item.CODTIPOPRODUTO <= 0)
                            {
                                item.CODTIPOPRODUTO = produto.CODTIPOPRODUTO;
                                atualiza = true;
                            }

                            if (String.IsNullOrEmpty(item.EX_IPI))
                            {
                                item.EX_IPI = produto.EX_IPI;
                                atualiza = true;
                            }

                            if (String.IsNullOrEmpty(item.UNIDADE))
                            {
                                item.UNIDADE = produto.UNIDADE;
                                atualiza = true;
                            }

                            if (item.TOTALITEM == null)
                            {
                                // A missing total is rebuilt as quantity × unit price, truncated
                                // to 2 places. For example, 3 × 1.999 = 5.997 becomes 5.99.
                                item.TOTALITEM = (item.QTDE.GetValueOrDefault() * item.PRECOVENDA.GetValueOrDefault()).Trunc(2);
                                atualiza = true;
                            }

                            // The CST is taken from the tax register only for 2D items. If the
                            // product's CODTRIB has no row there, the problem is logged and the
                            // CST stays empty.
                            if (String.IsNullOrEmpty(item.CSTICMS) && item.MODELO_DOC.Equals("2D"))
                            {
                                CDTRIBUTACAO_BASE_CADASTRO tributacao = Globals.DBSOLUSQueries.CDTRIBUTACAO_BASE_CADASTRO.FirstOrDefault(trib => trib.CODTRIB == produto.CODTRIB);
                                if (tributacao == null)
                                {
                                    string codtrib = (produto.CODTRIB != null ? produto.CODTRIB.ToString() : "NULL");
                                    Globals.log.Save("Erro ao popular o item na VDAPDVITEM:\nIDVDAPDVITEM = " + item.IDVDAPDVITEM.ToString() + " => Não existe um registro na tabela CDTRIBUTACAO referente ao CODTRIB = " + codtrib + ".");
                                }
                                else
                                {
                                    item.CSTICMS = tributacao.SITTRIB;
                                    atualiza = true;
                                }
                            }

                            if (item.PERCICMS == null)
                            {
                                // A missing rate is filled only for 59 items, from the product's
                                // PERCENTUAL. Other models keep a null rate here.
                                if (item.MODELO_DOC.Equals("59"))
                                {
                                    item.PERCICMS = produto.PERCENTUAL;
                                    atualiza = true;
                                }
                            }

                            // The product's CFOP is converted to text, because the item column is
                            // compared as a string.
                            if (String.IsNullOrEmpty(item.CODCFOP))
                            {
                                item.CODCFOP = produto.CODCFOP.ToString();
                                atualiza = true;
                            }

                            if (item.BASEICMS == null)
                            {
                                // The base is the net total when one exists, otherwise the gross
                                // total. It runs after the TOTALITEM fill above, so a rebuilt
                                // total can serve as the base.
                                item.BASEICMS = item.TOTALITEMLIQ == null ? item.TOTALITEM : item.TOTALITEMLIQ;
                                atualiza = true;
                            }

                            if (item.VLRICMS == null)
                            {
                                // Uses the same net-or-gross amount times the rate. For example,
                                // 120.50 × 12 / 100 = 14.46. The rate is filled earlier in the
                                // loop, so a 59 item gets its value in the same pass. With a null
                                // rate the lifted arithmetic gives null, and the update below then
                                // leaves VLRICMS out.
                                item.VLRICMS = (item.TOTALITEMLIQ == null ? item.TOTALITEM : item.TOTALITEMLIQ) * item.PERCICMS / 100;
                                atualiza = true;
                            }

                            if (atualiza)
                            {
                                asa.Clear();
                                asa.Table = "VDAPDVITEM";

                                // Each column is written only when it holds a usable value, so a
                                // field that is still missing is not overwritten with a null or
                                // zero.
                                if (item.CODPROD != null && item.CODPROD > 0) asa.AddField("CODPROD", item.CODPROD.ToInt());
                                if (item.CODTIPOPRODUTO != null && item.CODTIPOPRODUTO > 0) asa.AddField("CODTIPOPRODUTO", item.CODTIPOPRODUTO.ToInt());
                                if (!String.IsNullOrEmpty(item.EX_IPI)) asa.AddField("EX_IPI", item.EX_IPI);
                                if (!String.IsNullOrEmpty(item.UNIDADE)) asa.AddField("UNIDADE", item.UNIDADE);
                                if (item.TOTALITEM != null) asa.AddField("TOTALITEM", item.TOTALITEM.GetValueOrDefault());
                                if (!String.IsNullOrEmpty(item.CSTICMS)) asa.AddField("CSTICMS", item.CSTICMS);
                                if (!String.IsNullOrEmpty(item.CODCFOP)) asa.AddField("CODCFOP", item.CODCFOP);
                                if (item.BASEICMS != null) asa.AddField("BASEICMS", item.BASEICMS.ToDecimal());
                                if (item.VLRICMS != null) asa.AddField("VLRICMS", item.VLRICMS.ToDecimal());
                                if (item.PERCICMS != null) asa.AddField("PERCICMS", item.PERCICMS.ToDecimal());

                                if (!asa.Update("where IDVDAPDVITEM = " + item.IDVDAPDVITEM.ToString()))
                                {
                                    throw new ArgumentException(
                                        "- Houve uma falha ao atualizar o registro " + item.IDVDAPDVITEM.ToString() + " da tabela " + asa.Table);
                                }
                            }
                        }
                        else
                        {
                            // Each barcode is reported only once. The warning is appended to
                            // avisos, which the end of this method logs.
                            if (erros.IndexOf(item.CODBARRA) < 0)
                            {
                                erros.Add(item.CODBARRA);
                                avisos += "Registro IDVDAPDVITEM = " + item.IDVDAPDVITEM + ", CODBARRA = " + item.CODBARRA.GetValueOrDefault() + " foi registrado, porém não foi encontrado no cadastro.\r\n";
                            }
                        }

                        // Called for found and not-found products alike. Only items with an empty
                        // barcode skip it.
                        ExecutarRotinaExterna(1);
                    }

                    // After the loop, items in the period whose aliquot description starts with T
                    // and matches a CDALIQUOTA entry get CFOP 5102 and that entry's rate.
                    string sq =
                            " UPDATE VDAPDVITEM " +
                            " SET CODCFOP = 5102, PERCICMS = A.PERCENTUAL " +
                            " FROM VDAPDVITEM I, CDALIQUOTA A " +
                            " WHERE I.DESCRALIQ = A.DESCRECF AND DESCRALIQ LIKE 'T%' AND DTMOVTO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted();
                    Globals.db.ToModify(sq);


                    // Runs after the aliquot update on purpose, because that update can give an
                    // item a positive rate. Items in the period with CST 040, 041 or 060 and a
                    // positive rate are changed to CST 000 with CFOP 5102.
                    sq =
                        " UPDATE VDAPDVITEM " +
                        " SET CODCFOP = 5102, CSTICMS = '000' " +
                        " WHERE CSTICMS IN ('040', '041', '060') AND PERCICMS > 0 AND DTMOVTO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted();
                    Globals.db.ToModify(sq);

                    // Any text in avisos is written to the log and replaced with one summary
                    // message. That includes text the caller passed in as well as the warnings
                    // added here.
                    if (avisos.Length > 0)
                    {
                        Globals.log.Save(avisos);
                        avisos = "Houveram algumas falhas no processo de preparação dos dados.Consulte o log dos eventos gerados.";
                    }
                }

                // Always runs. It is the only place where the discount and surcharge query is
                // processed and then cleared.
                RaterDescAcrescVendasItem();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Popula os registros de entrada de nota com os dados necessários.
        /// </summary>
        /// <param name="avisos">String por referência que lançará as mensagens de aviso do status da operação.</param>
        public void PopularEntradaNotas(ref string avisos)
        {
            try
            {
                if (nfentradaquery.Count() > 0)
                {
                    // Each invoice collects its changes in memory and is written at most once, at
                    // the end of the loop body.
                    foreach (NFENTRADA nota in nfentradaquery)
                    {
                        bool atualiza = false;

                        CDFORNECEDOR_BASE_CADASTRO fornecedor =
                            Globals.DBSOLUSQueries.CDFORNECEDORES_BASE_CADASTRO
                            .FirstOrDefault(forn => forn.CODFORN == nota.CODFORN);

                        // The register of fiscal document types is used below as a fallback when
                        // the supplier has no default.
                        IQueryable<fis_doc_icms> fis_doc_icms = Globals.DBSOLUS.Tables.fis_doc_icms;

                        if (fornecedor == null)
                        {
                            Globals.log.Save("Fornecedor não localizado no cadastro ao popular a capa da entrada de nota. IDENF = " + nota.IDENF + " CODFORN = " + nota.CODFORN);
                            // The invoice is skipped when its supplier is not found, with no
                            // update and no progress call.
                            continue;
                        }

                        #region CNPJ do Fornecedor
                        if (String.IsNullOrEmpty(nota.CNPJFORN) && !String.IsNullOrEmpty(fornecedor.CNPJ))
                        {
                            nota.CNPJFORN = fornecedor.CNPJ;
                            atualiza = true;
                        }
                        #endregion

                        #region CHAVE FISCAL DOC
                        // A supplier default that is not zero is preferred. Otherwise the register
                        // row with code 55 is used. The invoice is marked for update even if
                        // neither is found.
                        if (nota.id_fis_doc_icms == null)
                        {
                            atualiza = true;

                            if (fornecedor.id_fis_doc_icms != null && fornecedor.id_fis_doc_icms != 0)
                            {
                                nota.id_fis_doc_icms = fornecedor.id_fis_doc_icms;
                            }
                            else
                            {
                                var docPadrao = fis_doc_icms.FirstOrDefault(doc => doc.cod_doc_icms.Equals("55"));
                                if (docPadrao != null) nota.id_fis_doc_icms = docPadrao.id_fis_doc_icms;
                            }
                        }
                        #endregion

                        #region CONTA FRETE
                        if (nota.CONTAFRETE == null)
                        {
                            atualiza = true;
                            // A missing freight account defaults to 0.
                            nota.CONTAFRETE = 0;
                        }
                        #endregion

                        #region OBS
                        if (!String.IsNullOrEmpty(nota.OBS) && (nota.IDINFOCOMPLEMENTAR == null || nota.IDINFOCOMPLEMENTAR == 0))
                        {
                            atualiza = true;
                            // The text is cut to 255 characters, and leading and trailing CR, LF
                            // and spaces are then trimmed. For example, a 300-character
                            // observation keeps its first 255 characters before trimming.
                            // Apostrophes are removed before the text is used in SQL.
                            String obs = (nota.OBS.Length <= 255) ? nota.OBS : nota.OBS.Substring(0, 255);
                            obs = obs.TrimStart(new char[] { '\r', '\n', ' ' }).TrimEnd(new char[] { '\r', '\n', ' ' });
                            string info = obs.Replace("'", "");

                            // Reuses an existing complement row with exactly the same text, so
                            // identical observations share one id.
                            if (Globals.db.SQL("SELECT count(*) FROM CDINFOCOMPLEMENTAR WHERE INFO = " + info.AsQuoted()).ToInt() > 0)
                            {
                                nota.IDINFOCOMPLEMENTAR = Globals.db.SQL("SELECT IDINFOCOMPLEMENTAR FROM CDINFOCOMPLEMENTAR WHERE INFO = " + info.AsQuoted()).ToInt();
                            }
                            else
                            {
                                if (Globals.db.ToModify("INSERT INTO CDINFOCOMPLEMENTAR (INFO) SELECT " + info.AsQuoted() + " "))
                                {
                                    // After inserting, the largest IDINFOCOMPLEMENTAR is taken as
                                    // the new row's id. ISNULL gives 1 when the table has no rows.
                                    nota.IDINFOCOMPLEMENTAR = Globals.db.SQL("SELECT ISNULL((SELECT Max(IDINFOCOMPLEMENTAR) FROM CDINFOCOMPLEMENTAR),1)").ToInt();

                                }
                                else
                                {
                                    throw new ArgumentException(
                                        "- Houve uma falha ao atualizar o registro " + nota.IDENF.ToString() + " da tabela NFENTRADA\r\n");
                                }
                            }
                        }
                        #endregion

                        #region VALOR DA BASE DE CALCULO DO ICMS SUBST
                        if (nota.TOTBASESUBST == null)
                        {
                            // The sum covers every item of the invoice. When it has none, Sum
                            // gives 0. The result is then cut to 4 decimal places.
                            nota.TOTBASESUBST = Globals.DBSOLUSQueries.NFENTRADAITEMQuery.FindAll(item => item.IDENF == nota.IDENF).Sum(item => item.BASESUBS);
                            nota.TOTBASESUBST = nota.TOTBASESUBST.ToDecimal().Trunc(4);
                            atualiza = true;
                        }
                        #endregion

                        #region ATUALIZA O REGISTRO
                        if (atualiza)
                        {
                            asa.Clear();
                            asa.Table = "NFENTRADA";

                            if (!String.IsNullOrEmpty(nota.CNPJFORN)) asa.AddField("CNPJFORN", nota.CNPJFORN);
                            if (nota.id_fis_doc_icms.ToInt() > 0) asa.AddField("ID_FIS_DOC_ICMS", nota.id_fis_doc_icms.ToInt());
                            // IDINFOCOMPLEMENTAR is always written, and a value that is not
                            // positive becomes NULL in the table.
                            if (nota.IDINFOCOMPLEMENTAR > 0) asa.AddField("IDINFOCOMPLEMENTAR", nota.IDINFOCOMPLEMENTAR.ToInt());
                            else asa.AddField("IDINFOCOMPLEMENTAR", (string)null);
                            if (nota.TOTBASESUBST != null) asa.AddField("TOTBASESUBST", nota.TOTBASESUBST.ToDecimal());
                            if (nota.CONTAFRETE != null) asa.AddField("CONTAFRETE", nota.CONTAFRETE.ToDecimal());
                           
                            if (!asa.Update("where IDENF = " + nota.IDENF.ToString()))
                            {
                                throw new ArgumentException(
                                    "- Houve uma falha ao atualizar o registro " + nota.IDENF.ToString() + " da tabela " + asa.Table);
                            }
                        }
                        #endregion

                        ExecutarRotinaExterna(1);
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Popula os registros de entrada de nota item com os dados necessários.
        /// </summary>
        /// <param name="avisos">String por referência que lançará as mensagens de aviso do status da operação.</param>
        public void PopularEntradaNotasItem(ref string avisos)
        {
            try
            {
                // Runs before the item loop, over the whole item table with no date limit. It
                // copies SITTRIB from the tax register for every item that has a CODTRIB and a
                // zero or null SITTRIB.
                Globals.db.ToModify("UPDATE NFENTRADAITEM SET SITTRIB = (SELECT SITTRIB FROM CDTRIBUTACAO WHERE CODTRIB = NFENTRADAITEM.CODTRIB) WHERE CODTRIB IS NOT NULL AND (SITTRIB = 0 OR SITTRIB IS NULL)");
                if (nfentradaitemquery.Any())
                {
                    foreach (NFENTRADAITEM item in nfentradaitemquery)
                    {
                        bool atualiza = false;

                        // The invoice header is needed for DESTFRETE, which decides whether
                        // freight is added to VL_OPR.
                        NFENTRADA_BASE_CADASTRO nota =
                            Globals.DBSOLUSQueries.NFENTRADA_BASE_CADASTRO
                            .FirstOrDefault(n => n.IDENF == item.IDENF);

                        CDPRODUTOS_BASE_CADASTRO produto =
                            Globals.DBSOLUSQueries.CDPRODUTOS_NFE_BASE_CADASTRO
                            .FirstOrDefault(p => p.CODBARRA.Equals(item.CODBARRA));

                        // Items without a product or a header are only logged. They get no update
                        // and no progress call.
                        if (produto == null)
                        {
                            Globals.log.Save("Produto não localizado no cadastro ao popular o item da entrada de nota. IDENFITENS = " + item.IDENFITENS + " CODBARRA = " + item.CODBARRA);
                        }
                        else if (nota == null)
                        {
                            Globals.log.Save("Nota de entrada não localizada no período ao popular o item. IDENFITENS = " + item.IDENFITENS + " IDENF = " + item.IDENF);
                        }
                        else
                        {
                            if (item.CODPROD == null || item.CODPROD <= 0)
                            {
                                item.CODPROD = produto.CODPROD;
                                atualiza = true;
                            }

                            if (item.CODTIPOPRODUTO == null || item.CODTIPOPRODUTO <= 0)
                            {
                                item.CODTIPOPRODUTO = produto.CODTIPOPRODUTO;
                                atualiza = true;
                            }

                            // EX_IPI is copied only when the product actually has one.
                            if (String.IsNullOrEmpty(item.EX_IPI) && !String.IsNullOrEmpty(produto.EX_IPI))
                            {
                                item.EX_IPI = produto.EX_IPI;
                                atualiza = true;
                            }

                            if (item.CFOP_ENTRADA == null)
                            {
                                atualiza = true;
                                item.CFOP_ENTRADA = produto.CODCFOP_ENTRADA;
                            }

                            // Takes the output tax situation from the register row for the
                            // product's CODTRIB. If that row is missing, it is logged and the
                            // field is left empty.
                            if (String.IsNullOrEmpty(item.SITTRIBSAIDA))
                            {
                                CDTRIBUTACAO_BASE_CADASTRO tributacao = Globals.DBSOLUSQueries.CDTRIBUTACAO_BASE_CADASTRO.FirstOrDefault(trib => trib.CODTRIB == produto.CODTRIB);
                                if (tributacao == null)
                                {
                                    string codtrib = (produto.CODTRIB != null ? produto.CODTRIB.ToString() : "NULL");
                                    Globals.log.Save("Erro ao popular o item na NFENTRADAITEM:\nIDENFITENS = " + item.IDENFITENS + " => Não existe um registro na tabela CDTRIBUTACAO referente ao CODTRIB = " + codtrib + ".");
                                }
                                else
                                {
                                    item.SITTRIBSAIDA = tributacao.SITTRIB;
                                    atualiza = true;
                                }
                            }

                            if (item.VL_OPR == null)
                            {
                                atualiza = true;
                                // Each expense, financial-expense and insurance term uses the item
                                // total when present, otherwise unit value × quantity. For
                                // example: total 100 − discount 5 + IPI 10 + ST 0 + expenses (null
                                // total, 0.5 × 4 = 2), with the other terms 0, gives 107. Because
                                // the operators are lifted, a null in any term makes VL_OPR null,
                                // and the update then leaves it out.
                                item.VL_OPR = item.VLRTOTAL - item.VLRDESC + item.VLRTOTIPI + item.VLRTOTSUBS +
                                    (item.VLRTOTDESPACES == null ? (item.VLRDESPACES * item.QTDETOTAL) : item.VLRTOTDESPACES) +
                                    (item.VLRTOTDESPFIN == null ? (item.VLRDESPFIN * item.QTDETOTAL) : item.VLRTOTDESPFIN) +
                                    (item.VLRTOTSEGUR == null ? (item.VLRSEGUR * item.QTDETOTAL) : item.VLRTOTSEGUR) +
                                    item.VLRTOTFCPST;

                                // Freight is added only when the header's DESTFRETE is "S".
                                // Continuing the example, a null freight total with 1.25 × 4 = 5
                                // gives 112.
                                if (nota.DESTFRETE.Equals("S"))
                                    item.VL_OPR = 
                                        item.VL_OPR + (item.VLRTOTFRETE == null ? (item.VLRFRETE * item.QTDETOTAL) : item.VLRTOTFRETE);
                            }

                            //Atualiza o registro
                            if (atualiza)
                            {
                                asa.Clear();
                                asa.Table = "NFENTRADAITEM";

                                if (item.CODPROD != null && item.CODPROD > 0) asa.AddField("CODPROD", item.CODPROD.ToInt());
                                if (item.CODTIPOPRODUTO != null && item.CODTIPOPRODUTO > 0) asa.AddField("CODTIPOPRODUTO", item.CODTIPOPRODUTO.ToInt());
                                if (!String.IsNullOrEmpty(item.EX_IPI)) asa.AddField("EX_IPI", item.EX_IPI);
                                if (item.CFOP_ENTRADA != null) asa.AddField("CFOP_ENTRADA", item.CFOP_ENTRADA.ToInt());
                                if (item.SITTRIBSAIDA != null) asa.AddField("SITTRIBSAIDA", item.SITTRIBSAIDA.ToInt());
                                if (item.VL_OPR != null) asa.AddField("VL_OPR", item.VL_OPR.ToDecimal());

                                if (!asa.Update("where IDENFITENS = " + item.IDENFITENS.ToString()))
                                {
                                    throw new ArgumentException(
                                        "- Houve uma falha ao atualizar o registro " + item.IDENFITENS.ToString() + " da tabela " + asa.Table);
                                }
                            }

                            ExecutarRotinaExterna(1);
                        }
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Popula os registros de emissão de nota com os dados necessários.
        /// </summary>
        /// <param name="avisos">String por referência que lançará as mensagens de aviso do status da operação.</param>
        public void PopularSaidaNotas(ref string avisos)
        {
            try
            {
                if (nffatquery.Count() > 0)
                {
                    // Starts empty, so a failure in the web service leaves the notes without keys
                    // instead of stopping the run.
                    List<stcDadosNFe> qryser = new List<stcDadosNFe>();
                    try
                    {
                        qryser = GetChavesAcessoNFe();
                    }
                    catch (Exception ex)
                    {
                        // A web service error becomes a warning for the caller and is logged. The
                        // loop then goes on.
                        avisos += ex.Message;
                        Globals.log.Save(ex);
                    }

                    foreach (NFFAT nota in nffatquery)
                    {
                        bool atualiza = false;
                        // The same key test as the first reason in ConsultarSaidaNotas. The note
                        // is marked for update even when the service returns no key for it.
                        if ((string.IsNullOrEmpty(nota.CHAVEACESSO) || nota.CHAVEACESSO.Trim().Length < 44) && Globals.par.Vendas.CodFormNfe == nota.CODFORM.ToInt() && (nota.CODSTATUSNFE.ToInt() == (int)SefazResultType.Autorizado || nota.CODSTATUSNFE.ToInt() == (int)SefazResultType.DenegadaUso))
                        {
                            atualiza = true;
                            // Keys are matched only by the note number as text.
                            var dadosnfe = qryser.FirstOrDefault(n => n.numero_nota.Equals(nota.CODNOTA.ToString()));
                            if (dadosnfe != null)
                            {
                                nota.CHAVEACESSO = dadosnfe.chave_acesso;
                            }
                        }

                        // Observation and extra text are joined and cut to 255 characters. Here
                        // apostrophes are doubled, which keeps them in the stored text.
                        String obs = nota.OBSNOTA.GetValueOrDefault() + nota.INFOADIC.GetValueOrDefault();
                        obs = (obs.Length <= 255) ? obs : obs.Substring(0, 255);
                        if (!String.IsNullOrEmpty(obs) && (nota.IDINFOCOMPLEMENTAR == null || nota.IDINFOCOMPLEMENTAR == 0))
                        {
                            if (!String.IsNullOrEmpty(obs))
                            {
                                atualiza = true;
                                string info = obs.Replace("'", "''");

                                if (Globals.db.SQL("SELECT count(*) FROM CDINFOCOMPLEMENTAR WHERE INFO = " + info.AsQuoted()).ToInt() > 0)
                                {
                                    nota.IDINFOCOMPLEMENTAR = Globals.db.SQL("SELECT IDINFOCOMPLEMENTAR FROM CDINFOCOMPLEMENTAR WHERE INFO = " + info.AsQuoted()).ToInt();
                                }
                                else
                                {
                                    if (Globals.db.ToModify("INSERT INTO CDINFOCOMPLEMENTAR (INFO) SELECT " + info.AsQuoted() + " "))
                                    {
                                        nota.IDINFOCOMPLEMENTAR = Globals.db.SQL("SELECT ISNULL((SELECT Max(IDINFOCOMPLEMENTAR) FROM CDINFOCOMPLEMENTAR),1)").ToInt();
                                        }
                                    else
                                    {
                                        throw new ArgumentException("- Houve uma falha ao atualizar o registro " + nota.IDNFFAT.ToString() + " da tabela NFFAT");
                                    }
                                }
                            }
                        }
                        // A missing cargo indicator defaults to 0.
                        if (nota.IND_CARGA == null)
                        {
                            nota.IND_CARGA = 0;
                            atualiza = true;
                        }

                        bool atualizaDtEntrada = false;
                        // An entry note with no entry date takes its emission date. The date
                        // column is written only when DTEMISSAO has a value.
                        if (nota.TIPOES == "E" && (!nota.DTENTRADA.HasValue || nota.DTENTRADA.Value == DateTime.MinValue))
                        {
                            nota.DTENTRADA = nota.DTEMISSAO;
                            atualizaDtEntrada = true;
                            atualiza = nota.DTEMISSAO.HasValue;
                        }

                        bool atualizaDtSaida = false;
                        // The same rule for exit notes and DTSAIDA.
                        if (nota.TIPOES == "S" && (!nota.DTSAIDA.HasValue || nota.DTSAIDA.Value == DateTime.MinValue))
                        {
                            nota.DTSAIDA = nota.DTEMISSAO;
                            atualizaDtSaida = true;
                            atualiza = nota.DTEMISSAO.HasValue;
                        } 

                        //Atualiza o registro
                        if (atualiza)
                        {
                            asa.Clear();
                            asa.Table = "NFFAT";

                            if (!String.IsNullOrEmpty(nota.CHAVEACESSO)) asa.AddField("CHAVEACESSO", nota.CHAVEACESSO);
                            // The complement id is written only when it is positive. Unlike entry
                            // invoices, it is never set to NULL here.
                            if(nota.IDINFOCOMPLEMENTAR != null && nota.IDINFOCOMPLEMENTAR > 0) asa.AddField("IDINFOCOMPLEMENTAR", nota.IDINFOCOMPLEMENTAR.ToInt());
                            if (nota.IND_CARGA != null) asa.AddField("IND_CARGA", nota.IND_CARGA.ToDecimal());

                            if (atualizaDtEntrada && nota.DTEMISSAO.HasValue) asa.AddField("DTENTRADA", enmTypeDateField.TypeDate, nota.DTENTRADA.Value);
                            if (atualizaDtSaida && nota.DTEMISSAO.HasValue) asa.AddField("DTSAIDA", enmTypeDateField.TypeDate, nota.DTSAIDA.Value);

                            if (!asa.Update("where IDNFFAT = " + nota.IDNFFAT.ToString()))
                            {
                                throw new ArgumentException(
                                    "- Houve uma falha ao atualizar o registro " + nota.IDNFFAT.ToString() + " da tabela " + asa.Table);
                            }
                        }
                        ExecutarRotinaExterna(1);
                     }
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Popula os registros de emissão de nota item com os dados necessários.
        /// </summary>
        /// <param name="avisos">String por referência que lançará as mensagens de aviso do status da operação.</param>
        public void PopularSaidaNotasItem(ref string avisos)
        {
            try
            {

                // Runs over the whole table before the loop, with no date limit, and fills VL_OPR
                // for every item where it is null. In SQL a NULL in any column leaves the result
                // NULL.
                Globals.db.ToModify("UPDATE NFFATITEM SET VL_OPR = VLRTOTAL + VLRIPI + VLRSUBST + VLRFRETE + VLRSEGURO + VLRACRESUNIT - VLRDESCUNIT WHERE VL_OPR IS NULL");

                if (nffatitemquery.Count() > 0)
                {
                    // Builds the prorated freight and insurance values once, before the loop,
                    // because each item then looks up its own copy by IDNFFATITEM.
                    List<NFFATITEM> itensPreRateados = GetItemsFromAveraged();
                    foreach (NFFATITEM item in nffatitemquery)
                    {
                        bool atualiza = false;

                        // Unlike the load query, which joins by barcode, this lookup matches the
                        // product by CODPROD.
                        CDPRODUTOS_NFFAT_BASE_CADASTRO produto =
                            Globals.DBSOLUSQueries.CDPRODUTOS_NFFAT_BASE_CADASTRO
                            .FirstOrDefault(p => p.CODPROD == item.CODPROD);


                        if (produto == null)
                        {
                            Globals.log.Save("Produto não localizado no cadastro ao popular o item da emissão de nota. IDNFFATITEM = " + item.IDNFFATITEM.ToString() + " CODBARRA = " + item.CODBARRA);
                        }
                        else
                        {
                            NFFATITEM preRateado = itensPreRateados.FirstOrDefault(i => i.IDNFFATITEM == item.IDNFFATITEM);

                            if (preRateado != null)
                            {
                                // Fills freight only when the item has none and the prorated copy
                                // has a value. Otherwise the comparison is false and nothing
                                // changes.
                                if (!item.VLRFRETE.HasValue && item.VLRFRETE != preRateado.VLRFRETE)
                                {
                                    atualiza = true;
                                    item.VLRFRETE = preRateado.VLRFRETE;
                                }

                                if (!item.VLRSEGURO.HasValue && item.VLRSEGURO != preRateado.VLRSEGURO)
                                {
                                    atualiza = true;
                                    item.VLRSEGURO = preRateado.VLRSEGURO;
                                }
                            }

                            if (item.VL_OPR == null)
                            {
                                // The same formula as the bulk statement above. It runs after the
                                // freight and insurance fill, so prorated values are included, and
                                // a null term leaves the result null.
                                item.VL_OPR = item.VLRTOTAL + item.VLRIPI + item.VLRSUBST + item.VLRFRETE + item.VLRSEGURO + item.VLRACRESUNIT - item.VLRDESCUNIT;

                                atualiza = true;
                            }

                            if (item.CODTIPOPRODUTO == null)
                            {
                                item.CODTIPOPRODUTO = produto.CODTIPOPRODUTO;
                                atualiza = true;
                            }

                            if (String.IsNullOrEmpty(item.EX_IPI) && !String.IsNullOrEmpty(produto.EX_IPI))
                            {
                                item.EX_IPI = produto.EX_IPI;
                                atualiza = true;
                            }

                            if (item.IND_MOV == null)
                            {
                                // A missing movement indicator defaults to "S".
                                item.IND_MOV = "S";
                                atualiza = true;
                            }
                            //Atualiza o registro
                            if (atualiza)
                            {
                                asa.Clear();
                                asa.Table = "NFFATITEM";

                                if (item.VLRFRETE != null) asa.AddField("VLRFRETE", item.VLRFRETE.ToDecimal());
                                if (item.VLRSEGURO != null) asa.AddField("VLRSEGURO", item.VLRSEGURO.ToDecimal());
                                if (item.CODTIPOPRODUTO != null) asa.AddField("CODTIPOPRODUTO", item.CODTIPOPRODUTO.ToInt());
                                if (!String.IsNullOrEmpty(item.EX_IPI)) asa.AddField("EX_IPI", item.EX_IPI.ToString());
                                if (item.VL_OPR != null) asa.AddField("VL_OPR", item.VL_OPR.ToDecimal());
                                if (item.IND_MOV != null) asa.AddField("IND_MOV", item.IND_MOV);

                                if (!asa.Update("where IDNFFATITEM = " + item.IDNFFATITEM.ToString()))
                                {
                                    throw new ArgumentException(
                                        "- Houve uma falha ao atualizar o registro " + item.IDNFFATITEM.ToString() + " da tabela " + asa.Table);
                                }
                            }

                            ExecutarRotinaExterna(1);
                        }
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }
        #region Métodos Particulares
        public List<stcDadosNFe> GetChavesAcessoNFe()
        {
            List<stcDadosNFe> lsta = new List<stcDadosNFe>();
            try
            {
                // Web service proxy. Its URL comes from the sales parameters.
                Service1 ser = new Service1();
                // When NFe generation is off, the service is not called and an empty list is
                // returned.
                if (Globals.par.Vendas.GeraNFE)
                {
                    try
                    {
                        ser.Url = Globals.par.Vendas.UrlNFEWebService;
                    }
                    catch
                    {
                        // An invalid URL is reported with a message saying that access keys cannot
                        // be synchronised.
                        throw new ArgumentException(
                        "- A url do web service da NFe é inválida.\n" +
                        "- Caso a mesma não seja corrigida não será possível sincronizar as chaves de acesso.\r\n");
                    }

                    // Removes dots, slashes and hyphens so that only the digits of the company
                    // CNPJ are encrypted and sent.
                    string cnpj = Globals.db.SQL("SELECT CNPJ FROM EMPRESA").ToString().Replace(".", "").Replace("/", "").Replace("-", "");
                    string encrypt = Criptografy.Crypto(cnpj);
                    stcDadosNFe[] chaves = new stcDadosNFe[0];
                    String msg;

                    ser.getChavesAcesso(encrypt, out chaves, out msg);

                    // Any message from the service is thrown as an error instead of being treated
                    // as a partial result.
                    if (!String.IsNullOrEmpty(msg))
                    {
                        throw new ArgumentException(msg);
                    }

                    lsta = chaves.ToList();
                }
            }
            catch (Exception ex) { throw ex; }

            return lsta;
        }

        public List<NFFATITEM> GetItemsFromAveraged()
        {
            List<NFFATITEM> itensArmados = new List<NFFATITEM>();
            try
            {
                // Walks every note of NFFATQuery, not the filtered nffatquery. The progress
                // callback is called once per note.
                foreach (NFFAT nota in Globals.DBSOLUSQueries.NFFATQuery)
                {
                    // DoEvents keeps the Windows Forms interface responsive during the long loop.
                    Application.DoEvents();

                    // A note needs proration when any of its loaded items lacks freight or
                    // insurance.
                    List<NFFATITEM> itensaux = nffatitemquery.FindAll(item => item.IDNFFAT == nota.IDNFFAT 
                                                                                                         && (!item.VLRFRETE.HasValue //caso seja nulo pode ser que não tenha sido realizado o rateio
                                                                                                         || !item.VLRSEGURO.HasValue)) //caso seja nulo pode ser que não tenha sido realizado o rateio
                                                                       .ToList();
 
                    if (itensaux.Count > 0)
                    {
                        // Takes every item of the note found in nffatitemquery. That set holds
                        // only items already flagged by ConsultarSaidaNotas.
                        itensaux =  nffatitemquery.FindAll(item => item.IDNFFAT == nota.IDNFFAT)
                                                                        .ToList();

                        List<NFFATITEM> itens = new List<NFFATITEM>();
                        // Works on clones, so proration does not change the objects in
                        // nffatitemquery. PopularSaidaNotasItem copies values over only where the
                        // original is null.
                        itensaux.ForEach(i => itens.Add(i.Clone() as NFFATITEM));

                        List<Prod> prods = new List<Prod>();
                        FindProd find = new FindProd(Globals.db, Globals.dbu, true);

                        if (itens.Count > 0)
                        {
                            foreach (NFFATITEM item in itens)
                            {
                                Application.DoEvents();
                                Prod prod = new Prod();
                                // Only items whose barcode is found by FindProd are added to the
                                // proration list.
                                if (find.BuscaProduto(ref prod, item.CODBARRA))
                                {
                                    prod.Qtde = ConvertValue.ToDecimal(item.QTDE);
                                    prod.VlrTotal = ConvertValue.ToDecimal(item.VLRTOTAL);

                                    prods.Add(prod);
                                }
                            }

                            RateioBO raterar = new RateioBO();

                            // The sales parameter chooses whether prorated amounts are truncated
                            // or rounded.
                            enmCalcType typeCalc = Globals.par.Vendas.Truncar_Vlr_Prod ? enmCalcType.Trunc : enmCalcType.Round;

                            // Spreads the note's total freight, and then its total insurance, over
                            // the products.
                            raterar.RatearValorItens(ref prods, tipoRateioItem.ratearFrete, ConvertValue.ToDecimal(nota.TOTVLRFRETE), typeCalc);
                            raterar.RatearValorItens(ref prods, tipoRateioItem.ratearSeguro, ConvertValue.ToDecimal(nota.TOTVLRSEGURO), typeCalc);

                            for (int cont = 0; cont < prods.Count; cont++)
                            {
                                // Copies the results back by position, pairing prods[cont] with
                                // itens[cont].
                                itens[cont].VLRFRETE = prods[cont].Frete.Value;
                                itens[cont].VLRSEGURO = prods[cont].Seguro.Value;
                            }
                            itensArmados.AddRange(itens);
                        }
                    }
                    ExecutarRotinaExterna(1);
                }
            }
            catch (Exception ex) { throw ex; }
            return itensArmados;
        }

        public void RaterDescAcrescVendasItem()
        {
            try
            {
                if (vdapdvRateioDescAcresquery.Count() > 0)
                {
                    foreach (VDAPDV venda in vdapdvRateioDescAcresquery)
                    {
                        // Loads every item of the sale, because the header amounts must be spread
                        // over all of them and not only the incomplete ones.
                        IQueryable<VDAPDVITEMICMS> itensaux = Globals.DBSOLUSQueries.VDAPDVITEMQuery.FindAll(i => i.IDVDAPDV == venda.IDVDAPDV);
 
                        List<Prod> prods = new List<Prod>();
                        foreach (VDAPDVITEMICMS itemBD in itensaux)
                        {
 
                            Prod prod = new Prod();
                            prod.Qtde = Convert.ToDecimal(itemBD.QTDE);
                            prod.VlrVenda = Convert.ToDecimal(itemBD.PRECOVENDA);
                            prod.VlrTotal = Convert.ToDecimal(itemBD.TOTALITEM);
                            prod.ICMS.Percent  = Convert.ToDecimal(itemBD.PERCICMS);
                            prod.PERCPIS = Convert.ToDecimal(itemBD.PERCPIS);
                            prod.PERCCOFINS = Convert.ToDecimal(itemBD.PERCCOFINS);
                            prod.idRef = itemBD.IDVDAPDVITEM;
                            // Cancelled items are marked inactive, so the proration can tell them
                            // apart.
                            prod.Ativo = !ConvertValue.ToBool(itemBD.CANCELADO);

                            prods.Add(prod);
                        }
                        if (prods.Count > 0)
                        {
                            bsDescontoAcrescimo bsDAC = new bsDescontoAcrescimo();
                            // Surcharge is spread first and discount second, both with the normal
                            // proration type. The header values are converted with
                            // Convert.ToDecimal.
                            bsDAC.ratearAcrescimoItens(Convert.ToDecimal(venda.VLRACRES), tipoValorRateio.rateioNormal, ref prods);
                            bsDAC.ratearDescontoItens(Convert.ToDecimal(venda.VLRDESC), tipoValorRateio.rateioNormal, ref prods);

                            foreach (Prod prod in prods)
                            {
                                // Net total = gross − discount + surcharge. For example, 50.00
                                // with a 1.00 discount share and no surcharge gives 49.00.
                                decimal totalliq = prod.VlrTotal - prod.Desconto.Value + prod.Acrescimo.Value;

                                asa.Clear();
                                asa.Table = "VDAPDVITEM";

                                asa.AddField("TOTALITEMLIQ", totalliq);
                                asa.AddField("VLRDESC", prod.Desconto.Value);
                                asa.AddField("VLRACRES", prod.Acrescimo.Value);
                                // The net total is used as the base for ICMS, PIS and COFINS
                                // alike.
                                asa.AddField("BASEICMS", totalliq);
                                // Rates are percentages, each the item's own: 49 × 18 / 100 = 8.82.
                                asa.AddField("VLRICMS", (totalliq * prod.ICMS.Percent) / 100);
                                asa.AddField("BASEPIS", totalliq);
                                // For example, 49.00 × 1.65 / 100 = 0.8085, which is sent without
                                // rounding here.
                                asa.AddField("VLRPIS", (totalliq * prod.PERCPIS) / 100);
                                asa.AddField("BASECOFINS", totalliq);
                                asa.AddField("VLRCOFINS", (totalliq * prod.PERCCOFINS) / 100);

                                if (!asa.Update("where IDVDAPDVITEM = " + prod.idRef.ToString()))
                                {
                                    throw new ArgumentException(
                                            "- Houve uma falha no rateio do desconto e acréscimo ao atualizar o registro " + prod.idRef.ToString() + " da tabela " + asa.Table);
                                }
                            }
                        }
                        // Called once per sale, not once per item.
                        ExecutarRotinaExterna(1);
                    }
                }
                // Clears the query once it has been processed. After this, CarregarDados must run
                // again before MustExecute, CountRegistros or another call to this method.
                vdapdvRateioDescAcresquery = null;
            }
            catch (Exception ex) { throw ex; }
        }
        
        #endregion
        #endregion
    }
}
