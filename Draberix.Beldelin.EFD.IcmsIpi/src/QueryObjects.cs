/*
 * Builds SQL text over PDV sales and their items, entry and outgoing notes, registries, summary
 * maps, inventory, transport documents and financial titles for the period Globals.DtInicial to
 * Globals.DtFinal. Each query is handed to Globals.DBSOLUS.CreateQueryableObject and the resulting
 * IQueryable is kept in a private field. A getter builds its SQL only while that field is null, so
 * Globals values are read at first access and later changes apply only after the field is cleared
 * through a setter, Refresh, RefreshProdutosMovimentados or Dispose. The private fragments
 * _sqlNFEntrada, _sqlNFFat and _sqlAdm supply shared FROM/WHERE or subquery text, so notes, their
 * items, participants and carriers are chosen from the same document sets. Clients, suppliers and
 * products also read BLOCO_C.DOCREFERENCIADO and BLOCO_0.EMPRESA at their first access.
 */
using System;
using System.Linq;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// The nested enum, the cached query fields and the public properties all live on one instance.
    /// Each property reads and writes only its own field, so clearing one cache, as
    /// RefreshProdutosMovimentados does, leaves every other loaded query in place. IDisposable is
    /// met by the Dispose method below, which Refresh also calls.
    /// </summary>
    public class QueryObjects : IDisposable
    {
        #region Enumerador
        /// <summary>
        /// Define enum para operação débito e crédito para os manipuladores dos eventos de load das querys da classe
        /// </summary>
        public enum enmTipoOperacao
        {
            /// <summary>
            /// NENHUM is 0, the default value of any enum, so a field or array element of
            /// enmTipoOperacao that is never assigned reads as NENHUM. The explicit numbers keep
            /// each member's value stable even if members are reordered.
            /// </summary>
            NENHUM = 0,
            AMBOS = 1,
            DEBITO = 2,
        }
        #endregion

        #region Variáveis
        /// <summary>
        /// A null field marks a query not yet built. The getters below build SQL only while their
        /// field is null, with two exceptions: INVENTARIOQuery also needs Globals.GerarInventario,
        /// and DIF_TOTALIZADORESQuery rebuilds on every read. Assigning null through a setter or
        /// Dispose is therefore how a query is made to pick up new Globals values.
        /// </summary>
        private IQueryable<VDAPDV> _VDAPDVQuery59;
        private IQueryable<VDAPDV> _VDAPDVQuery;
        private IQueryable<VDAPDV> _VDAPDVQuery2D;
        private IQueryable<VDAPDVITEMICMS> _VDAPDVITEMQuery;
        private IQueryable<VDAPDVITEMICMS> _VDAPDVITEM2DQuery;
        private IQueryable<NFENTRADA> _NFENTRADAQuery;
        private IQueryable<NFENTRADAITEM> _NFENTRADAITEMQuery;
        private IQueryable<NFFAT> _NFFATQuery;
        private IQueryable<NFFATITEM> _NFFATITEMQuery;
        private IQueryable<NFENTRADA_BASE_CADASTRO> _NFENTRADA_BASE_CADASTRO;
        private IQueryable<CDPRODUTOS_BASE_CADASTRO> _CDPRODUTOS_BASE_CADASTRO;
        /// <summary>
        /// Holds the entry-note product registry in the same CDPRODUTOS_BASE_CADASTRO type as
        /// _CDPRODUTOS_BASE_CADASTRO. Its SQL selects CODCFOP_ENTRADA where the PDV version selects
        /// ALIQ.PERCENTUAL, so the two lists are filled from different columns.
        /// </summary>
        private IQueryable<CDPRODUTOS_BASE_CADASTRO> _CDPRODUTOS_NFE_BASE_CADASTRO;
        private IQueryable<CDPRODUTOS_NFFAT_BASE_CADASTRO> _CDPRODUTOS_NFFAT_BASE_CADASTRO;
        private IQueryable<CDTRIBUTACAO_BASE_CADASTRO> _CDTRIBUTACAO_BASE_CADASTRO;
        private IQueryable<CDADMINISTRADORAS_BASE_CADASTRO> _CDADMINISTRADORAS_BASE_CADASTRO;
        private IQueryable<CDFORNECEDOR_BASE_CADASTRO> _CDFORNECEDORES_BASE_CADASTRO;
        private IQueryable<CDPRODUTOS> _CDPRODUTOSMOVIMENTADOSQuery;
        private IQueryable<CDCLIENTES> _CDCLIENTESMOVIMENTADOSQuery;
        private IQueryable<CDFORNECEDOR> _CDFORNECEDORESMOVIMENTADOSQuery;
        private IQueryable<CDTRANSPORTADORA> _CDTRANSPORTADORASMOVIMENTADASQuery;
        private IQueryable<CDADMINISTRADORAS> _CDADMINISTRADORASMOVIMENTADASQuery;
        private IQueryable<MAPARESUMO_FALTANTE> _MAPARESUMOFALTANTEQuery;
        private IQueryable<MAPARESUMO> _MAPARESUMOQuery;
        private IQueryable<INVENTARIO> _INVENTARIOQuery;
        private IQueryable<CDALTERPARTICIPANTE> _CDALTERPARTICIPANTEQuery;
        /// <summary>
        /// Two caches of the same row type. _VDAFORMAPGTOValidacao keeps every payment of
        /// non-cancelled sales in the period. _VDAFORMAPGTOQuery keeps only those whose
        /// ESCRITURA_EFD_ICMS is 'D' or 'C', the same rule _sqlAdm applies when choosing
        /// administrators.
        /// </summary>
        private IQueryable<VDAFORMAPGTO> _VDAFORMAPGTOValidacao;
        private IQueryable<VDAFORMAPGTO> _VDAFORMAPGTOQuery;
        private IQueryable<CDDOCFISCALTRANSPORTE> _DFTQuery;
        private IQueryable<LANC_FIN> _LANC_FINQuery;
        /// <summary>
        /// Stores the last result of the totalizer comparison. The getter overwrites it on each
        /// read, so reading the property again runs a fresh build.
        /// </summary>
        private IQueryable<DIF_TOTALIZADORES> _DIF_TOTALIZADORESQuery;
        #endregion

        #region Query

        #region Propriedades VDAPDV
        /// <summary>
        /// Busca VDAPDV Relacionadas ao Código 59
        /// </summary>
        public System.Linq.IQueryable<VDAPDV> VDAPDVQuery59
        {
            get
            {
                // Lazy load: the SQL is assembled only when the cache is empty, and DtInicial and
                // DtFinal are read at that moment. Suppose a run first reads this property for one
                // month and the period is then moved to the next month. The old query keeps being
                // returned until the field is set to null.
                if (this._VDAPDVQuery59 == null)
                {
                    // Filters model '59' sales by DTEMISSAO, while VDAPDVQuery and VDAPDVQuery2D
                    // use DTMOVTO. Because AND binds tighter than OR, the last clause reads
                    // (CANCELADO = 'S' AND CHAVE_ACESSO_CANC <> '') OR CANCELADO = 'N'. A
                    // cancelled sale with a cancellation key is kept; one with an empty key is
                    // dropped, and so is any other CANCELADO value. Sales whose VLRTOTAL or COO is
                    // zero or below are excluded in every case.
                    String sql = String.Format(@"SELECT IDVDAPDV, CODLOJA, CODPDV, CODOPER, CODVENDEDOR, CODMOVIMENTO, COO, DTEMISSAO, CANCELADO, TIPO, VLRCOMPRA, VLRDESC, VLRACRES, VLRTOTAL, DTMOVTO, CLI_DOC, CLI_NOME, MODELOECF, NUMSERIEECF, IDPDV_FEC_COMANDA, MODELO_DOC, CHAVE_ACESSO, CHAVE_ACESSO_CANC, DATAHORA_CANC FROM VDAPDV WHERE CODMOVIMENTO = 100 AND TIPO = 1 AND COO > 0 AND MODELO_DOC = '59' AND DTEMISSAO >= {0}" +
                                             "AND DTEMISSAO <= {1} AND VLRTOTAL > 0 AND (CANCELADO = 'S' AND CHAVE_ACESSO_CANC <> '' OR CANCELADO = 'N') ",
                                             Globals.DtInicial.ToDateString().AsQuoted(), Globals.DtFinal.ToDateString().AsQuoted());
                    // The IQueryable returned by Globals.DBSOLUS.CreateQueryableObject is cached,
                    // so later reads reuse it instead of building the SQL again.
                    this._VDAPDVQuery59 = Globals.DBSOLUS.CreateQueryableObject<VDAPDV>(sql);
                }
                return this._VDAPDVQuery59;
            }
            // Assigning null forces the next get to rebuild with the current Globals dates.
            // Assigning a query makes the getter return that query unchanged, since the null test
            // then fails.
            set { this._VDAPDVQuery59 = value; }
        }
        /// <summary>
        /// Busca os PDV movimentados no período
        /// </summary>
        public System.Linq.IQueryable<VDAPDV> VDAPDVQuery
        {
            get
            {
                if (this._VDAPDVQuery == null)
                {
                    // There is no MODELO_DOC or CANCELADO filter here, so this set takes sales of
                    // every model, cancelled ones included, by movement date. For the same period
                    // it is a superset of VDAPDVQuery2D.
                    String sql = String.Format(@"SELECT IDVDAPDV, CODLOJA, CODPDV, CODOPER, CODVENDEDOR, CODMOVIMENTO, COO, DTEMISSAO, CANCELADO, TIPO, VLRCOMPRA, VLRDESC, VLRACRES, VLRTOTAL, DTMOVTO, CLI_DOC, CLI_NOME, MODELOECF, NUMSERIEECF, IDPDV_FEC_COMANDA, MODELO_DOC, CHAVE_ACESSO, CHAVE_ACESSO_CANC, DATAHORA_CANC FROM VDAPDV WHERE CODMOVIMENTO = 100 AND TIPO = 1 AND COO > 0 AND DTMOVTO >= {0}" +
                                                "AND DTMOVTO <= {1} AND VLRTOTAL > 0",
                                             Globals.DtInicial.ToDateString().AsQuoted(), Globals.DtFinal.ToDateString().AsQuoted());
                    this._VDAPDVQuery = Globals.DBSOLUS.CreateQueryableObject<VDAPDV>(sql);
                }
                return this._VDAPDVQuery;
            }
            // The setter accepts any IQueryable<VDAPDV>, so a caller can substitute a filtered
            // query. VDAPDVQuery2D and VDAPDVQuery59 are cached separately and are not derived
            // from this one.
            set { this._VDAPDVQuery = value; }
        }

        /// <summary>
        /// Busca VDAPDV Relacionadas ao Código 2D
        /// </summary>
        public System.Linq.IQueryable<VDAPDV> VDAPDVQuery2D
        {
            get
            {
                if (this._VDAPDVQuery2D == null)
                {
                    // Uses the same filters as VDAPDVQuery plus MODELO_DOC = '2D'. A sale dated by
                    // DTMOVTO in the period therefore appears here and in VDAPDVQuery, but not in
                    // VDAPDVQuery59, which filters by emission date and model '59'.
                    String sql = String.Format(@"SELECT IDVDAPDV, CODLOJA, CODPDV, CODOPER, CODVENDEDOR, CODMOVIMENTO, COO, DTEMISSAO, CANCELADO, TIPO, VLRCOMPRA, VLRDESC, VLRACRES, VLRTOTAL, DTMOVTO, CLI_DOC, CLI_NOME, MODELOECF, NUMSERIEECF, IDPDV_FEC_COMANDA, MODELO_DOC, CHAVE_ACESSO, CHAVE_ACESSO_CANC, DATAHORA_CANC FROM VDAPDV WHERE CODMOVIMENTO = 100 AND TIPO = 1 AND COO > 0 AND MODELO_DOC = '2D' AND DTMOVTO >= {0}" +
                                                "AND DTMOVTO <= {1} AND VLRTOTAL > 0",
                                                Globals.DtInicial.ToDateString().AsQuoted(), Globals.DtFinal.ToDateString().AsQuoted());
                    this._VDAPDVQuery2D = Globals.DBSOLUS.CreateQueryableObject<VDAPDV>(sql);
                }
                return this._VDAPDVQuery2D;
            }
            set { this._VDAPDVQuery2D = value; }
        }
        #endregion

        #region Propriedades VDAPDVITEM
        /// <summary>
        /// Propriedade que busca os Itens das VDAPDV do período.
        /// </summary>
        public System.Linq.IQueryable<VDAPDVITEMICMS> VDAPDVITEMQuery
        {
            get
            {
                if (this._VDAPDVITEMQuery == null)
                {
                    // Items come from the join with VDAPDV, so V.MODELO_DOC travels with each item
                    // and callers can split items by model without a second lookup. Only the
                    // item's CANCELADO is tested, so an uncancelled item of a cancelled sale is
                    // returned. There is also no VLRTOTAL or COO test, so items may belong to
                    // sales that VDAPDVQuery leaves out.
                    String sql = String.Format(@"SELECT I.IDVDAPDVITEM, I.IDVDAPDV, I.QTDE, I.PRECOVENDA, I.TOTALITEM, I.PERCICMS, I.DESCRICAO, I.UNIDADE, I.CODPROD, I.CODTIPOPRODUTO, I.IDREF, I.CSTICMS, I.CODCFOP, I.TOTALITEMLIQ, I.DESCRALIQ, I.PERCPIS, I.PERCCOFINS, V.MODELO_DOC FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND I.CANCELADO = 'N' AND V.DTMOVTO >= {0}" +
                                                  "AND V.DTMOVTO <= {1}",
                                                  Globals.DtInicial.ToDateString().AsQuoted(), Globals.DtFinal.ToDateString().AsQuoted());

                    this._VDAPDVITEMQuery = Globals.DBSOLUS.CreateQueryableObject<VDAPDVITEMICMS>(sql);
                }
                return this._VDAPDVITEMQuery;
            }
            set { this._VDAPDVITEMQuery = value; }
        }

        /// <summary>
        /// Propriedade que busca os Itens das VDAPDV de código 2D.
        /// </summary>
        public System.Linq.IQueryable<VDAPDVITEMICMS> VDAPDVITEM2DQuery
        {
            get
            {
                if (this._VDAPDVITEM2DQuery == null)
                {
                    // Adds MODELO_DOC = '2D' to the item filters, and its column list stops at
                    // TOTALITEMLIQ. DESCRALIQ, PERCPIS, PERCCOFINS and MODELO_DOC, which
                    // VDAPDVITEMQuery selects, are not selected here.
                    String sql = String.Format(@"SELECT I.IDVDAPDVITEM, I.IDVDAPDV, I.QTDE, I.PRECOVENDA, I.TOTALITEM, I.PERCICMS, I.DESCRICAO, I.UNIDADE, I.CODPROD, I.CODTIPOPRODUTO, I.IDREF, I.CSTICMS, I.CODCFOP, I.TOTALITEMLIQ FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND I.CANCELADO = 'N' AND MODELO_DOC = '2D' AND V.DTMOVTO >= {0}" +
                                                  "AND V.DTMOVTO <= {1}",
                                                   Globals.DtInicial.ToDateString().AsQuoted(), Globals.DtFinal.ToDateString().AsQuoted());
                    this._VDAPDVITEM2DQuery = Globals.DBSOLUS.CreateQueryableObject<VDAPDVITEMICMS>(sql);
                }
                return this._VDAPDVITEM2DQuery;
            }
            set { this._VDAPDVITEM2DQuery = value; }
        }
        #endregion
        #region Propriedades NF Entrada
        /// <summary>
        /// Foi criado uma query propria para buscar as NFE que serão gerador no SPED, aplicando um novo filtro dos modelos 21 e 22.
        /// </summary>
        private String _sqlNFEntrada
        {
            // Query busca as NFE não canceladas e aplica o filtro para pegar somente os modelos 01, 1B, 04, 55, 21, 22, 02, 06, 29 e 28
            get
            {
                // The fragment begins at FROM, so each caller prepends its own SELECT list and may
                // append further AND clauses. For example, item subqueries use 'SELECT E.IDENF'
                // and suppliers use 'SELECT E.CODFORN'. The INNER JOINs drop notes whose store is
                // missing from EMPRESA or whose id_fis_doc_icms has no fis_doc_icms row. BETWEEN
                // includes both ends of the period.
                String __sqlNFEntrada = " FROM NFENTRADA E " +
                " INNER JOIN EMPRESA EMP ON E.CODLOJA = EMP.CODLOJA " +
                " INNER JOIN fis_doc_icms D ON E.id_fis_doc_icms = D.id_fis_doc_icms " +
                " WHERE E.DTENTRADA BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted() +
                " AND E.STATUS_NF != 'CA' AND " +
                " (D.COD_DOC_ICMS = '01' OR D.COD_DOC_ICMS = '1B' OR " +
                "D.COD_DOC_ICMS = '04' OR D.COD_DOC_ICMS = '55' OR " +
                " D.COD_DOC_ICMS = '21' OR D.COD_DOC_ICMS = '22' OR" +
                " D.COD_DOC_ICMS = '02' OR D.COD_DOC_ICMS = '06' OR" +
                " D.COD_DOC_ICMS = '29' OR D.COD_DOC_ICMS = '28')";
                // A new string is built on each get, so the fragment always carries the current
                // Globals dates; only the queries that embed it are cached.
                return __sqlNFEntrada;
            }
        }
        /// <summary>
        /// Propriedade que busca as NFE relacionadas entre as datas definidas pelo usuário.
        /// </summary>
        public IQueryable<NFENTRADA> NFENTRADAQuery
        {
            get
            {
                if (this._NFENTRADAQuery == null)
                {
                    // Query para buscar as notas de entrada, utilizando a propriedade privada que retorna
                    // o from da nota para ser utilizada nas outras classe, mantendo o mesma padrão.
                    String sql = @"SELECT E.IDENF, E.CODNOTA, E.CODFORN, E.CODLOJA, E.CODCFOP, E.DTEMISSAO, E.DTENTRADA, " +
                    "E.DESTACES, E.DESTFIN, E.DESTFRETE, E.DESTSEGUR, E.TOTBASEICMS, E.TOTICMS, E.TOTIPI, E.TOTNOTA, " +
                    "E.TOTSERVICO, E.TOTSUBSTRIB, E.VLRDESC, E.VLRDESPACES, E.VLRDESPFIN, E.VLRFRETE, E.VLRSEGURO, " +
                    "E.VLRISS, E.SERIE, E.SUBSERIE, E.STATUS_NF, E.OBS, E.CNPJFORN, E.TOTBASESUBST, E.CODFORM, " +
                    "E.CHAVEACESSO, E.id_fis_doc_icms, E.IDINFOCOMPLEMENTAR, E.TOTCOFINS, E.TOTPIS, E.id_nf_agrupamento, " +
                    "E.bloco_efd_pis_cofins, E.TOTPISCRED, E.TOTCOFINSCRED, E.CONTAFRETE, E.CODCLASSE_CONSUMO_AGUA " +
                    ", D.COD_DOC_ICMS " + this._sqlNFEntrada;
                    // The select list ends with D.COD_DOC_ICMS from the joined fis_doc_icms row,
                    // so each loaded note carries its document model code next to its own columns.
                    this._NFENTRADAQuery = Globals.DBSOLUS.CreateQueryableObject<NFENTRADA>(sql);
                }
                return this._NFENTRADAQuery;
            }
            set { this._NFENTRADAQuery = value; }
        }

        /// <summary>
        /// Items are chosen through IDENF IN (SELECT E.IDENF plus _sqlNFEntrada), so they belong to
        /// exactly the notes NFENTRADAQuery selects for the same period. The two caches are
        /// separate, though. Clearing only one of them through its setter after the period changes
        /// leaves notes and items describing different periods.
        /// </summary>
        public IQueryable<NFENTRADAITEM> NFENTRADAITEMQuery
        {
            get
            {
                if (this._NFENTRADAITEMQuery == null)
                {
                    // The column list has no table prefix because NFENTRADAITEM is the only table
                    // in the outer FROM; the aliases E and D exist only inside the subquery.
                    string sql = "SELECT IDENFITENS, IDENF, CODBARRA, DESCRNF, ALIQICMS, ALIQIPI, BASEICMS, BASEIPI, BASESUBS, " +
                        "PERCICMSCR, PERCOFINS, PERCPIS, PERCSEGUR, QTDE, PRECOVENDA, QTDETOTAL, UNIDADE, VLRCOFINS, VLRDESC, VLRDESPACES, VLRDESPFIN, " +
                        "VLRFRETE, VLRICMS, VLRIPI, VLRPIS, VLRSEGUR, VLRTOTAL, VLRUNCAIXA, VLRTOTIPI, VLRTOTSUBS, CFOP, SITTRIB, CODNCM, " +
                        "BASECOFINS, BASEPIS, COD_NAT_BC_CRED_COFINS, COD_NAT_BC_CRED_PIS, COD_TIPO_CREDITO_COFINS, COD_TIPO_CREDITO_PIS, " +
                        "CODPROD, CODTIPOPRODUTO, CSTCOFINS, CSTPIS, EX_IPI, CFOP_ENTRADA, PERCICMSREDUC, BASEPISCRED, VLRPISCRED, BASECOFINSCRED, VLRCOFINSCRED, " +
                        "PERCCOFINSCRED, PERCPISCRED, VL_OPR, VLRTOTDESPACES, VLRTOTDESPFIN, VLRTOTFRETE, VLRTOTSEGUR, PERCSUBSNF, CODTRIBSAIDA, SITTRIBSAIDA,VLRTOTFCPST " +
                        "FROM NFENTRADAITEM WHERE IDENF IN ( SELECT E.IDENF " + this._sqlNFEntrada + ")";

                    // Cached apart from _NFENTRADAQuery; Dispose and Refresh clear both, which
                    // keeps notes and items on the same period.
                    this._NFENTRADAITEMQuery = Globals.DBSOLUS.CreateQueryableObject<NFENTRADAITEM>(sql);
                }
                return this._NFENTRADAITEMQuery;
            }
            set { this._NFENTRADAITEMQuery = value; }
        }
        #endregion
        #region Propriedades NF Faturamento
        /// <summary>
        /// Foi criado uma query propria para buscar as NFS que serão gerador no SPED, filtrando os modelos de documento.
        /// </summary>
        private String _sqlNFFat
        {
            // Query busca as NFS e aplica o filtro para pegar somente os modelos 01, 1B, 04, 55, 02, 06, 29 e 28
            get
            {
                // Although fis_doc_icms is LEFT JOINed, the WHERE requires D.COD_DOC_ICMS to be
                // one of the listed codes. Notes with no form or no document type are therefore
                // filtered out just as with an inner join. No status filter is applied here, and
                // callers add their own. CDPRODUTOSMOVIMENTADOSQuery adds N.STATUS <> 'CA', and
                // CDCLIENTESMOVIMENTADOSQuery adds CODSTATUSNFE NOT IN (8,10). The date test is on
                // DTEMISSAO.
                String __sqlNFFat = " FROM NFFAT N" +
                " LEFT JOIN CDFORMULARIOS F ON N.CODFORM = F.CODFORM" +
                " LEFT JOIN fis_doc_icms D ON F.id_fis_doc_icms = D.id_fis_doc_icms " +
                " LEFT JOIN CDCLIENTES C ON C.CODCLI = N.CODCLI " +
                " WHERE (D.COD_DOC_ICMS = '01' OR D.COD_DOC_ICMS = '1B' OR D.COD_DOC_ICMS = '04' OR D.COD_DOC_ICMS = '55' OR " +
                " D.COD_DOC_ICMS = '02' OR D.COD_DOC_ICMS = '06' OR" +
                " D.COD_DOC_ICMS = '29' OR D.COD_DOC_ICMS = '28') AND GEROUNFE = 'S' " +
                " AND N.DTEMISSAO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted();
                return __sqlNFFat;
            }
        }
        /// <summary>
        /// Propriedade que busca as NFS relacionadas entre as datas definidas pelo usuário.
        /// </summary>
        public IQueryable<NFFAT> NFFATQuery
        {
            get
            {
                if (this._NFFATQuery == null)
                {
                    // Query para buscar as notas de faturamento, utilizando a propriedade privada que retorna
                    // o from da nota para ser utilizada nas outras classe, mantendo o mesma padrão.
                    String sql = @"SELECT N.IDNFFAT, N.CODNOTA, N.CODFORM, N.SERIE, N.SUBSERIE, N.TIPOES, N.TIPONF, N.DTEMISSAO, N.DTSAIDA, N.CODCLI, N.NOMECLI, " +
                    "N.OBSNOTA, N.ENDENTRG, N.CIDADEENTRG, N.PLACATRANS, N.CONTAFRETE, N.TOTVLRFRETE, N.PESOBRUTOFRETE, N.PESOLIQFRETE, N.QTDEFRETE, N.CODLOJASAIDA, N.ENDSAIDA, " +
                    "N.CIDADESAIDA, N.CNPJSAIDA, N.IESAIDA, N.TOTVLRSEGURO, N.TOTVLROUTRASDESP, N.TOTBASEICMS, N.TOTVLRICMS, N.TOTBASEICMSSUBST, N.TOTVLRICMSSUBST, N.TOTVLRIPI, " +
                    "N.TOTVLRACRES, N.TOTVLRDESC, N.TOTVLRSERVICOS, N.TOTVLRMERCADORIAS, N.TOTVLRNOTA, N.STATUS, N.CLI_CNPJ, N.CLI_CPF, N.DTENTRADA, N.NRCASAENTRG, " +
                    "N.NRCASASAIDA, N.CODSTATUSNFE, N.CODFINALIDADENFE, N.CODCFOP, N.UFPLACATRANS, N.INFOADIC, N.CHAVEACESSO, N.IDINFOCOMPLEMENTAR, N.TOTVLRCOFINS, " +
                    "N.TOTVLRPIS, N.PRODUTOR_RURAL, N.CNPJENTRG, N.IEENTRG, N.CPFENTRG, N.COD_MUN_ENTRG, N.IND_CARGA, N.COD_MUN_COL, N.VLRTOTIMPOSTOS, N.PERCIBPT, " +
                    "N.DOCESTRANGEIRO, N.INDIE, N.INDFINAL, N.INDPRES, N.EMPENHO, N.PEDIDO, N.CONTRATO, N.TOTVLRICMSDESON, N.VAGAO, N.BALSA, N.VLRTOTIMPOSTOSFED, N.VLRTOTIMPOSTOSEST, " +
                    "N.VLRTOTIMPOSTOSMUN, N.IDDEST, N.VFCPUFDEST, N.VICMSUFDEST, N.VICMSUFREMET, D.COD_DOC_ICMS, " +
                    @" C.INDIE AS INDIE_CONTRIBUINTE " + this._sqlNFFat;
                    // C.INDIE is aliased INDIE_CONTRIBUINTE so the client's indicator reaches the
                    // result without clashing with the note's own N.INDIE. The CDCLIENTES join
                    // that provides C comes from _sqlNFFat, and a note without a matching client
                    // gets NULL in that column.
                    this._NFFATQuery = Globals.DBSOLUS.CreateQueryableObject<NFFAT>(sql);
                }
                return this._NFFATQuery;
            }
            set { this._NFFATQuery = value; }
        }
        public IQueryable<NFFATITEM> NFFATITEMQuery
        {
            get
            {
                if (this._NFFATITEMQuery == null)
                {
                    // Joins back to NFFAT so each item carries the parent note's N.TIPOES. It
                    // limits items with the same _sqlNFFat subquery as NFFATQuery, so the item set
                    // follows the selected notes. The INNER JOIN to CDFORMULARIOS matches what the
                    // subquery already requires, since that subquery keeps only notes whose form
                    // leads to a listed document code.
                    String sql = @"SELECT I.IDNFFATITEM, I.IDNFFAT, I.CODBARRA, I.DESCRICAO, I.UNIDADE, I.QTDE, I.PRECOVEND, I.VLRTOTAL, " +
                        "I.SITTRIB, I.CODCFOP, I.CODCLI, I.CODPROD, I.ALIQICMS, I.BASEICMS, I.VLRICMS, I.ALIQIPI, I.BASEIPI, I.VLRIPI, I.ALIQSUBST, I.BASESUBST, " +
                        "I.VLRSUBST, I.VLRACRESUNIT, I.VLRDESCUNIT, I.VLRLIQUNIT, I.PERCREDUC, I.STATUS, I.CODNCM, I.BASECOFINS, I.BASEPIS, I.COD_NAT_BC_CRED_COFINS, " +
                        "I.COD_NAT_BC_CRED_PIS, I.COD_TIPO_CREDITO_COFINS, I.COD_TIPO_CREDITO_PIS, I.CODTIPOPRODUTO, I.CSTCOFINS, I.CSTPIS, I.EX_IPI, I.NAT_RECEITA_COFINS, " +
                        "I.NAT_RECEITA_PIS, I.PERCCOFINS, I.PERCPIS, I.VLRCOFINS, I.VLRPIS, I.VLRFRETE, I.VLRSEGURO, I.SETA_TRIB_DIFERIMENTO, I.IND_MOV, I.VL_OPR, " +
                        "I.VLRTOTIMPOSTOS, I.PERCIBPT, I.VLRICMSOP, I.PERCDIF, I.VLRICMSDIF, I.VLRICMSDESON, I.CSTREPASSE, I.VLRTOTIMPOSTOSFED, I.VLRTOTIMPOSTOSEST, " +
                        "I.VLRTOTIMPOSTOSMUN, I.CODCEST, I.ALIQ_FCP, I.OBS, N.TIPOES FROM NFFATITEM I INNER JOIN NFFAT N " +
                        "ON I.IDNFFAT = N.IDNFFAT INNER JOIN CDFORMULARIOS FORM " +
                        "ON N.CODFORM = FORM.CODFORM LEFT JOIN fis_doc_icms D " + 
                        "ON FORM.id_fis_doc_icms = D.id_fis_doc_icms WHERE I.IDNFFAT IN ( SELECT N.IDNFFAT " + this._sqlNFFat + ")";
                    this._NFFATITEMQuery = Globals.DBSOLUS.CreateQueryableObject<NFFATITEM>(sql);
                }
                return this._NFFATITEMQuery;
            }
            set { this._NFFATITEMQuery = value; }
        }
        #endregion
        #region Propriedades Bases Cadastro
        public IQueryable<NFENTRADA_BASE_CADASTRO> NFENTRADA_BASE_CADASTRO
        {
            get
            {
                if (this._NFENTRADA_BASE_CADASTRO == null)
                {
                    // A two-column view, IDENF and DESTFRETE, over the same note set as
                    // NFENTRADAQuery.
                    string sql = "SELECT E.IDENF, E.DESTFRETE " + this._sqlNFEntrada;
                    this._NFENTRADA_BASE_CADASTRO = Globals.DBSOLUS.CreateQueryableObject<NFENTRADA_BASE_CADASTRO>(sql);
                }

                return this._NFENTRADA_BASE_CADASTRO;
            }
            set { this._NFENTRADA_BASE_CADASTRO = value; }
        }

        public IQueryable<CDPRODUTOS_BASE_CADASTRO> CDPRODUTOS_BASE_CADASTRO
        {
            get
            {
                if (this._CDPRODUTOS_BASE_CADASTRO == null)
                {
                    // Products are matched to sale items by CODBARRA, not CODPROD, and the date
                    // test differs by model: '2D' sales use DTMOVTO, '59' sales use DTEMISSAO. The
                    // INNER JOIN to CDALIQUOTA drops products whose CODALIQECF has no rate row.
                    // The GROUP BY over every selected column acts as a DISTINCT, so a product
                    // sold in 30 sales yields one row. Item and sale cancellation are not tested.
                    string sql = "SELECT PRODUTO.CODBARRA, PRODUTO.UNIDADE, PRODUTO.CODTRIB, PRODUTO.CODPROD, PRODUTO.CODTIPOPRODUTO, " +
                        "PRODUTO.CODCFOP, PRODUTO.EX_IPI, ALIQ.PERCENTUAL FROM CDPRODUTOS PRODUTO INNER JOIN VDAPDVITEM VDAITEM " +
                        "ON VDAITEM.CODBARRA = PRODUTO.CODBARRA INNER JOIN VDAPDV VDA ON VDA.IDVDAPDV = VDAITEM.IDVDAPDV " +
                        "INNER JOIN CDALIQUOTA ALIQ " +
                        "ON ALIQ.CODALIQ = PRODUTO.CODALIQECF WHERE ((VDA.MODELO_DOC = '2D' AND VDA.DTMOVTO BETWEEN " + 
                        Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted() + " ) OR " +
                        "(VDA.MODELO_DOC = '59' AND VDA.DTEMISSAO BETWEEN " + 
                        Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted() + " )) " +
                        "AND VDA.TIPO = 1 AND VDA.CODMOVIMENTO = 100 " +
                        "GROUP BY PRODUTO.CODBARRA, PRODUTO.UNIDADE, PRODUTO.CODTRIB, PRODUTO.CODPROD, PRODUTO.CODTIPOPRODUTO, " +
                        "PRODUTO.CODCFOP, PRODUTO.EX_IPI, ALIQ.PERCENTUAL ";

                    this._CDPRODUTOS_BASE_CADASTRO = Globals.DBSOLUS.CreateQueryableObject<CDPRODUTOS_BASE_CADASTRO>(sql);
                }

                return this._CDPRODUTOS_BASE_CADASTRO;
            }
        }

        public IQueryable<CDPRODUTOS_BASE_CADASTRO> CDPRODUTOS_NFE_BASE_CADASTRO
        {
            get
            {
                if (this._CDPRODUTOS_NFE_BASE_CADASTRO == null)
                {
                    // Uses its own NFENTRADA join rather than _sqlNFEntrada. Notes are selected
                    // only by DTENTRADA in the period, without that fragment's status, EMPRESA and
                    // document-model conditions. Products are matched by CODBARRA and grouped to
                    // one row per distinct combination of the selected columns.
                    string sql = "SELECT PRODUTO.CODBARRA, PRODUTO.UNIDADE, PRODUTO.CODTRIB, PRODUTO.CODPROD, PRODUTO.CODTIPOPRODUTO, " +
                        "PRODUTO.CODCFOP, PRODUTO.EX_IPI, PRODUTO.CODCFOP_ENTRADA FROM CDPRODUTOS PRODUTO INNER JOIN NFENTRADAITEM NFEITEM " +
                        "ON NFEITEM.CODBARRA = PRODUTO.CODBARRA INNER JOIN NFENTRADA NFE ON NFE.IDENF = NFEITEM.IDENF " +
                        "WHERE NFE.DTENTRADA BETWEEN " + 
                        Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted() + " " +
                        "GROUP BY PRODUTO.CODBARRA, PRODUTO.UNIDADE, PRODUTO.CODTRIB, PRODUTO.CODPROD, PRODUTO.CODTIPOPRODUTO, " +
                        "PRODUTO.CODCFOP, PRODUTO.EX_IPI, PRODUTO.CODCFOP_ENTRADA ";

                    this._CDPRODUTOS_NFE_BASE_CADASTRO = Globals.DBSOLUS.CreateQueryableObject<CDPRODUTOS_BASE_CADASTRO>(sql);
                }

                return this._CDPRODUTOS_NFE_BASE_CADASTRO;
            }
        }

        public IQueryable<CDPRODUTOS_NFFAT_BASE_CADASTRO> CDPRODUTOS_NFFAT_BASE_CADASTRO
        {
            get
            {
                if (this._CDPRODUTOS_NFFAT_BASE_CADASTRO == null)
                {
                    // Reads only CODPROD, CODTIPOPRODUTO and EX_IPI, for products whose barcode
                    // appears on any NFFAT item emitted in the period. Like the entry version it
                    // bypasses _sqlNFFat, so GEROUNFE and the document-model list do not apply.
                    string sql = "SELECT PRODUTO.CODPROD, PRODUTO.CODTIPOPRODUTO, PRODUTO.EX_IPI FROM CDPRODUTOS PRODUTO INNER JOIN NFFATITEM ITEM " +
                        "ON ITEM.CODBARRA = PRODUTO.CODBARRA INNER JOIN NFFAT CAPA ON CAPA.IDNFFAT = ITEM.IDNFFAT " +
                        "WHERE CAPA.DTEMISSAO BETWEEN " + 
                        Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted() + " " +
                        "GROUP BY PRODUTO.CODPROD, PRODUTO.CODTIPOPRODUTO, PRODUTO.EX_IPI; ";

                    this._CDPRODUTOS_NFFAT_BASE_CADASTRO = Globals.DBSOLUS.CreateQueryableObject<CDPRODUTOS_NFFAT_BASE_CADASTRO>(sql);
                }

                return this._CDPRODUTOS_NFFAT_BASE_CADASTRO;
            }
        }

        public IQueryable<CDTRIBUTACAO_BASE_CADASTRO> CDTRIBUTACAO_BASE_CADASTRO
        {
            get
            {
                if (this._CDTRIBUTACAO_BASE_CADASTRO == null)
                {
                    // The tax-code, administrator and supplier registries here and below take
                    // whole tables with no period filter, so their size follows the registry, not
                    // the movement.
                    string sql = "SELECT CODTRIB, SITTRIB FROM CDTRIBUTACAO ";

                    this._CDTRIBUTACAO_BASE_CADASTRO = Globals.DBSOLUS.CreateQueryableObject<CDTRIBUTACAO_BASE_CADASTRO>(sql);
                }

                return this._CDTRIBUTACAO_BASE_CADASTRO;
            }
        }

        public IQueryable<CDADMINISTRADORAS_BASE_CADASTRO> CDADMINISTRADORAS_BASE_CADASTRO
        {
            get
            {
                if (this._CDADMINISTRADORAS_BASE_CADASTRO == null)
                {
                    // Returns ESCRITURA_EFD_ICMS per administrator from CDADMINISTRADORAS. The
                    // filters in _sqlAdm and VDAFORMAPGTOQuery test the column of the same name on
                    // VDAFORMAPGTO instead.
                    string sql = "SELECT CODADMINISTRADORA, ESCRITURA_EFD_ICMS FROM CDADMINISTRADORAS ";

                    this._CDADMINISTRADORAS_BASE_CADASTRO = Globals.DBSOLUS.CreateQueryableObject<CDADMINISTRADORAS_BASE_CADASTRO>(sql);
                }

                return this._CDADMINISTRADORAS_BASE_CADASTRO;
            }
            set { this._CDADMINISTRADORAS_BASE_CADASTRO = value; }
        }

        public IQueryable<CDFORNECEDOR_BASE_CADASTRO> CDFORNECEDORES_BASE_CADASTRO
        {
            get
            {
                if (this._CDFORNECEDORES_BASE_CADASTRO == null)
                {
                    // Maps each supplier to its CNPJ and id_fis_doc_icms across the whole supplier
                    // table.
                    string sql = "SELECT CODFORN, CNPJ, id_fis_doc_icms FROM CDFORNECEDOR ";

                    this._CDFORNECEDORES_BASE_CADASTRO = Globals.DBSOLUS.CreateQueryableObject<CDFORNECEDOR_BASE_CADASTRO>(sql);
                }

                return this._CDFORNECEDORES_BASE_CADASTRO;
            }
            set { this._CDFORNECEDORES_BASE_CADASTRO = value; }
        }
        #endregion
        #region Propriedades CDPRDUTOS
        /// <summary>
        /// Busca todos os produtos movimentados no PDV e através de NF, por isso filtro a data da movimentação mais um IN (Select tal)
        /// </summary>
        public IQueryable<CDPRODUTOS> CDPRODUTOSMOVIMENTADOSQuery
        {
            get
            {
                if (this._CDPRODUTOSMOVIMENTADOSQuery == null)
                {
                    // Reads the first EMPRESA from BLOCO_0 once, at the first build. With no
                    // company loaded, FirstOrDefault gives null and reading PERFIL_EFD_ICMS below
                    // throws NullReferenceException.
                    EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    // Products of '2D' sales come in by movement date, leaving out cancelled items
                    // ('S') and items whose TOTALITEMLIQ is zero or negative. Unlike
                    // CDPRODUTOS_BASE_CADASTRO, both PDV branches here match by I.CODPROD and
                    // filter '59' by DTMOVTO, not DTEMISSAO.
                    string sql1a = @" SELECT DISTINCT(I.CODPROD) " +
                                   @" FROM VDAPDVITEM I " +
                                   @" INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV " +
                                   @" WHERE V.TIPO = 1 AND V.DTMOVTO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + @" AND " + Globals.DtFinal.ToDateString().AsQuoted() +
                                   @" AND  V.CODMOVIMENTO = 100 AND I.CANCELADO <> 'S' AND I.TOTALITEMLIQ > 0 " + 
                                   @" AND V.MODELO_DOC = '2D'";

                    // Example: with PERFIL_EFD_ICMS 'A', sql1b is null and the union below is
                    // built from sql1a, sql2 and sql3 only. With any other profile, null included,
                    // the '59' branch is added.
                    string sql1b = empresa.PERFIL_EFD_ICMS != "A" ? // Se não for perfil A busca também os itens do modelo 59
                                   @" SELECT DISTINCT(I.CODPROD) " +
                                   @" FROM VDAPDVITEM I " +
                                   @" INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV " +
                                   @" WHERE V.TIPO = 1 AND V.DTMOVTO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + @" AND " + Globals.DtFinal.ToDateString().AsQuoted() +
                                   @" AND  V.CODMOVIMENTO = 100 AND I.CANCELADO <> 'S' AND I.TOTALITEMLIQ > 0 " +
                                   @" AND V.MODELO_DOC = '59'" : null;

                    //pega todos os produtos das NFS que não foram cancelados e exceto modelo 55, pois apenas utilizao a CFOP neles.
                    string sql2 = @" SELECT DISTINCT CODPROD " +
                                  @" FROM NFFATITEM " +
                                  @" WHERE IDNFFAT IN ( SELECT N.IDNFFAT " + this._sqlNFFat + 
                                  @" AND D.COD_DOC_ICMS <> '55' AND N.STATUS <> 'CA')";

                    //pega todos os produtos das NFE exceto modelos 21, 22, 06, 29 e 28, pois apenas utilizao a CFOP neles.
                    string sql3 = @" SELECT DISTINCT CODPROD " +
                                  @" FROM NFENTRADAITEM " +
                                  @" WHERE IDENF IN ( SELECT E.IDENF " + this._sqlNFEntrada + 
                                  @" AND D.COD_DOC_ICMS NOT IN ('21','22','06','29','28'))";

                    //Caso exista produtos no inventário estes também devem ser listados
                    string sql5 = @" SELECT DISTINCT CODPROD " +
                                @" FROM INVENTARIO " +
                                @" WHERE DATA = " + Convert.ToDateTime(Globals.DtInventario).ToDateString().AsQuoted() + @" AND ESTOQUE > 0";

                    //Faz a UNION entre as consultas
                    string sqlp = @" SELECT DISTINCT(CODIGOS.CODPROD) " +
                    "FROM (" + sql1a + (String.IsNullOrEmpty(sql1b) ? "" : " UNION " + sql1b) + " UNION " + sql2 + " UNION " + sql3 + 
                        (Globals.GerarInventario ? " UNION " + sql5 : "") + ") AS CODIGOS ";

                    // sqlp unions the branches, and UNION already removes duplicates, so a product
                    // sold at the PDV and also bought on an entry note counts once. When
                    // Globals.GerarInventario is true, products with stock above zero on
                    // DtInventario join the list. The LEFT OUTER JOINs keep products that lack a
                    // rate, NCM or CEST row, leaving PERCICMS, NCM or CODCEST null. Rows come
                    // ordered by CODPROD.
                    string sql = "SELECT P.CODBARRA, P.DTCADAST, P.DTALTER, P.DESCRICAO, P.DESCRNF, P.UNIDADE, P.CODGRUPO, P.CODTRIB, P.PERCREDUC, P.OBS, P.INATIVO, " +
                    "P.CODPROD, P.CODTIPOPRODUTO, P.CODCFOP, P.CODNCM, P.IDNCM, P.CODCSTPIS, P.CODCSTCOFINS, P.COD_NAT_BC_CRED_COFINS, " +
                    "P.COD_NAT_BC_CRED_PIS, P.COD_TIPO_CREDITO_COFINS, P.COD_TIPO_CREDITO_PIS, P.EX_IPI, P.CODCFOP_ENTRADA, P.NAT_RECEITA_COFINS, " +
                    "P.NAT_RECEITA_PIS, P.PERCCOFINS, P.PERCPIS, P.CODCSTPIS_ENTRADA, P.CODCSTCOFINS_ENTRADA, P.PERCCOFINS_ENTRADA, P.PERCPIS_ENTRADA, " +
                    "A.PERCENTUAL AS PERCICMS, N.CODNCM AS NCM, " +
                    "CEST.CODCEST " +
                    "FROM CDPRODUTOS P " +
                    "LEFT OUTER JOIN CDALIQUOTA A ON P.CODALIQECF = A.CODALIQ " +
                    "LEFT OUTER JOIN CDNCM N ON P.IDNCM = N.IDNCM " +
                    "LEFT OUTER JOIN CDCEST CEST ON CEST.ID_CEST = P.ID_CEST " +
                    "WHERE CODPROD IN (" + sqlp + ") ORDER BY CODPROD ";

                    this._CDPRODUTOSMOVIMENTADOSQuery = Globals.DBSOLUS.CreateQueryableObject<CDPRODUTOS>(sql);
                }

                return this._CDPRODUTOSMOVIMENTADOSQuery;
            }
            set { this._CDPRODUTOSMOVIMENTADOSQuery = value; }
        }
        #endregion
        #region Propriedades CDCLIENTES
        /// <summary>
        /// Busca todos os CLIENTES movimentados no NFFAT e nos documentos referenciados, por isso filtro a data da movimentação.
        /// </summary>
        public IQueryable<CDCLIENTES> CDCLIENTESMOVIMENTADOSQuery
        {
            get
            {
                if (this._CDCLIENTESMOVIMENTADOSQuery == null)
                {
                    // Clients of the outgoing notes selected by _sqlNFFat, leaving out notes whose
                    // CODSTATUSNFE is 8 or 10.
                    string sqlStruct = @" SELECT N.CODCLI " + this._sqlNFFat + @" AND CODSTATUSNFE NOT IN (8,10) ";

                    // Wrapping the list in a CDCLIENTES lookup keeps only codes that exist in the
                    // registry before they are combined with the referenced clients.
                    string sql1 = @" SELECT CODCLI FROM CDCLIENTES WHERE CODCLI IN (" + sqlStruct + @")";

                    string sql2 = null;
                    //Faz select da NFFAT apenas dos referenciados da NOTA, pois as vezes duas ou mais notas referenciam destinatários diferentes
                    IQueryable<DOCREFERENCIADO> docsRef = BLOCO_C.DOCREFERENCIADO.FindAll(d => d.TIPODOCREF.Equals("F"));
                    // Reads BLOCO_C.DOCREFERENCIADO at the first get only, so references added
                    // later are not reflected until the cache is cleared. Only references whose
                    // TIPODOCREF is "F" are kept, matched by IDDOCREF against IDNFFAT. These
                    // notes are not limited to the period. TIPODOCREF.Equals throws when
                    // TIPODOCREF is null.
                    var NFFAT = Globals.DBSOLUS.Tables.NFFAT.FindAll(d => docsRef.Exists(dd => dd.IDDOCREF == d.IDNFFAT));
                    // Reduces the referenced notes to one per CODCLI using the given equality, so
                    // a client referenced by several notes is written once into the SQL.
                    var clientesRef = Generic.Distinct(NFFAT, (x, y) => x.CODCLI == y.CODCLI);
                    // With no referenced notes, sql2 stays null and only sql1 feeds the final IN
                    // list.
                    if (clientesRef != null && clientesRef.Count() > 0)
                    {
                        // A single client is written as an equality, for example CODCLI = 7; two
                        // or more clients become an IN list.
                        if (clientesRef.Count() == 1)
                            sql2 = @"SELECT CODCLI FROM CDCLIENTES WHERE CODCLI = " + clientesRef.First().CODCLI.ToString();
                        else
                        {
                            sql2 = @"SELECT CODCLI FROM CDCLIENTES WHERE CODCLI IN (";
                            foreach (var item in clientesRef)
                                sql2 += item.CODCLI.ToString() + @",";

                            // Removes the comma left after the last code. Clients 5, 9 and 12 give
                            // 'IN (5,9,12,' and, after Substring, 'IN (5,9,12)'.
                            sql2 = sql2.Substring(0, sql2.Length - 1) + @")";
                        }
                    }


                    // Prefixes UNION ALL so sql2 can be appended straight after sql1. When sql2 is
                    // null, C# string concatenation treats it as empty, so sql1 + sql2 is just
                    // sql1. Duplicates kept by UNION ALL are harmless inside an IN list.
                    sql2 = String.IsNullOrEmpty(sql2) ? null : @" UNION ALL " + sql2;


                    // Reads each client once, ordered by CODCLI, however many times its code
                    // appears in the IN list.
                    String sql = 
                    "SELECT CODCLI, TIPOJURFIS, RAZAOSOCIAL, FANTASIA, CNPJ, IE, CPF, RG, ENDERECO, COMPLEMENTO, " +
                    "BAIRRO, CIDADE, ESTADO, INATIVO, NRCASA, CODIBGE_MUNICIPIO, CODPAIS, INSCRICAO_SUFRAMA, CODBACEN, " +
                    "PRODUTOR_RURAL FROM CDCLIENTES WHERE CODCLI IN (" + sql1 + sql2 + ") ORDER BY CODCLI";

                    this._CDCLIENTESMOVIMENTADOSQuery = Globals.DBSOLUS.CreateQueryableObject<CDCLIENTES>(sql);
                }

                return this._CDCLIENTESMOVIMENTADOSQuery;
            }
            set { this._CDCLIENTESMOVIMENTADOSQuery = value; }
        }
        #endregion
        #region Propriedades CDFORNECEDOR
        /// <summary>
        /// Busca todos os FORNECEDOR movimentados na NFENTRADA, nas ADMINISTRADORAS e nos documentos referenciados, por isso filtro a data da movimentação.
        /// </summary>
        public IQueryable<CDFORNECEDOR> CDFORNECEDORESMOVIMENTADOSQuery
        {
            get
            {
                if (this._CDFORNECEDORESMOVIMENTADOSQuery == null)
                {
                    // Three sources feed the supplier list. sql1 takes suppliers of the period's
                    // entry notes, and sql2 takes suppliers linked to administrators used by
                    // qualifying payments in _sqlAdm. sql3 takes suppliers of referenced entry
                    // notes. An administrator with a null CODFORN adds nothing, since no supplier
                    // code equals NULL.
                    String sql1 = @" SELECT E.CODFORN " + this._sqlNFEntrada;

                    //Filtra os fornecedores através das administradoras
                    String sql2 = @" SELECT DISTINCT(CODFORN)" +
                                 @" FROM CDADMINISTRADORAS" +
                                 @" WHERE CODADMINISTRADORA IN (" + this._sqlAdm + ")";

                    // sql3 is built the same way as sql2 of the client query and stays null when
                    // no reference qualifies.
                    String sql3 = null;
                    //Faz select da NFENTRADA apenas dos referenciados da NOTA, pois as vezes duas ou mais notas referenciam fornecedores diferentes
                    IQueryable<DOCREFERENCIADO> docsRefEntrada = BLOCO_C.DOCREFERENCIADO.FindAll(d => d.TIPODOCREF.Equals("E"));
                    // Mirrors the client lookup for entry notes. BLOCO_C.DOCREFERENCIADO is read
                    // at the first get, and references with TIPODOCREF 'E' are kept and matched by
                    // IDDOCREF against IDENF. The matching notes are not limited to the period.
                    var NFENTRADA = Globals.DBSOLUS.Tables.NFENTRADA.FindAll(d => docsRefEntrada.Exists(dd => dd.IDDOCREF == d.IDENF));
                    // One entry note per CODFORN survives, so each referenced supplier code is
                    // written once.
                    var fornecedoresRef = Generic.Distinct(NFENTRADA, (x, y) => x.CODFORN == y.CODFORN);
                    if (fornecedoresRef != null && fornecedoresRef.Count() > 0)
                    {
                        if (fornecedoresRef.Count() == 1)
                            sql3 = @"SELECT CODFORN FROM CDFORNECEDOR WHERE CODFORN = " + fornecedoresRef.First().CODFORN.ToString();
                        else
                        {
                            sql3 = @"SELECT CODFORN FROM CDFORNECEDOR WHERE CODFORN IN (";
                            foreach (var item in fornecedoresRef)
                                sql3 += item.CODFORN.ToString() + @",";

                            // Trims the trailing comma: suppliers 3 and 8 give 'IN (3,8,' and then
                            // 'IN (3,8)'.
                            sql3 = sql3.Substring(0, sql3.Length - 1) + @")";
                        }
                    }

                    sql3 = String.IsNullOrEmpty(sql3) ? null : @" UNION ALL " + sql3;

                    // sql3 either already starts with UNION ALL or is null and vanishes in the
                    // concatenation. The IN list is therefore sql1 UNION ALL sql2, with an
                    // optional third branch. Rows come back ordered by CODFORN.
                    String sql = "SELECT CODFORN, TIPOJURFIS, RAZAOSOCIAL, FANTASIA, CNPJ, IE, CPF, RG, ENDERECO, BAIRRO, ESTADO, INATIVO, NRCASA, " +
                    "CODIBGE_MUNICIPIO, CODPAIS, id_fis_doc_icms, INSCRICAO_SUFRAMA, CODBACEN, id_nf_agrupamento FROM CDFORNECEDOR WHERE CODFORN IN (" + sql1 + " UNION ALL " + sql2 + sql3 + ") ORDER BY CODFORN";

                    this._CDFORNECEDORESMOVIMENTADOSQuery = Globals.DBSOLUS.CreateQueryableObject<CDFORNECEDOR>(sql);
                }

                return this._CDFORNECEDORESMOVIMENTADOSQuery;
            }
            set { this._CDFORNECEDORESMOVIMENTADOSQuery = value; }
        }
        #endregion
        #region Propriedades CDADMINISTRADORA
        /// <summary>
        /// Propriedade que busca as transportadoras dos documentos fiscais de transporte vinculados às notas do período
        /// </summary>
        public IQueryable<CDTRANSPORTADORA> CDTRANSPORTADORASMOVIMENTADASQuery
        {
            get
            {
                if (this._CDTRANSPORTADORASMOVIMENTADASQuery == null)
                {
                    // Carriers of transport documents emitted in the period whose IDLANCTELAS is
                    // 'F' and whose IDREF is one of the outgoing notes in _sqlNFFat.
                    String sql1 = @" SELECT DISTINCT(DFT.CODTRANS) " +
                                 @" FROM CDDOCFISCALTRANSPORTE DFT " +
                                 @" WHERE DFT.DTEMISSAO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + @" AND " + Globals.DtFinal.ToDateString().AsQuoted() +
                                 @" AND  DFT.IDLANCTELAS = 'F'" +
                                 @" AND DFT.IDREF IN ( SELECT N.IDNFFAT " + this._sqlNFFat + ")";

                    // The entry-side branch: IDLANCTELAS 'E' with IDREF among the entry notes of
                    // _sqlNFEntrada. Both document kinds share the IDREF column, so IDLANCTELAS
                    // decides which table each id is checked against.
                    String sql2 = @" SELECT DISTINCT(DFT.CODTRANS) " +
                                 @" FROM CDDOCFISCALTRANSPORTE DFT " +
                                 @" WHERE DFT.DTEMISSAO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + @" AND " + Globals.DtFinal.ToDateString().AsQuoted() +
                                 @" AND  DFT.IDLANCTELAS = 'E'" +
                                 @" AND DFT.IDREF IN ( SELECT E.IDENF " + this._sqlNFEntrada + ")";

                    // UNION merges both carrier lists without duplicates, and the outer DISTINCT
                    // repeats that.
                    String sql3 = @" SELECT DISTINCT(CODIGOS.CODTRANS) " +
                                 @"FROM (" + sql1 + @" UNION " + sql2 + ") AS CODIGOS ";

                    // Each carrier appears once, ordered by CODTRANS. Transport-document status is
                    // not tested here, unlike DFTQuery, which drops STATUS 'CA'.
                    String sql = "SELECT CODTRANS, RAZAOSOCIAL, CNPJ, IE, CPF, RG, ENDERECO, BAIRRO, TIPOJURFIS, UF, COMPLEMENTO, " +
                        "NRCASA, INATIVO, CODIBGE_MUNICIPIO, CODPAIS FROM CDTRANSPORTADORA WHERE CODTRANS IN (" + sql3 + ") ORDER BY CODTRANS";
                    this._CDTRANSPORTADORASMOVIMENTADASQuery = Globals.DBSOLUS.CreateQueryableObject<CDTRANSPORTADORA>(sql);
                }

                return this._CDTRANSPORTADORASMOVIMENTADASQuery;
            }
            set { this._CDTRANSPORTADORASMOVIMENTADASQuery = value; }
        }
        /// <summary>
        /// Propriedade que busca as administradoras movimentadas no período
        /// </summary>
        public IQueryable<CDADMINISTRADORAS> CDADMINISTRADORASMOVIMENTADASQuery
        {
            get
            {
                if (this._CDADMINISTRADORASMOVIMENTADASQuery == null)
                {
                    // Administrators whose codes appear on qualifying payments in _sqlAdm. The
                    // same subquery feeds sql2 of CDFORNECEDORESMOVIMENTADOSQuery, so both lists
                    // come from one payment set.
                    String sql =
                    @"SELECT CODADMINISTRADORA, NOME, CODFORN, CODFORMAPGTO, INATIVO, ESCRITURA_EFD_ICMS " +
                                @"FROM CDADMINISTRADORAS WHERE CODADMINISTRADORA IN (" + this._sqlAdm + ")";
                    this._CDADMINISTRADORASMOVIMENTADASQuery = Globals.DBSOLUS.CreateQueryableObject<CDADMINISTRADORAS>(sql);
                }

                return this._CDADMINISTRADORASMOVIMENTADASQuery;
            }
            set { this._CDADMINISTRADORASMOVIMENTADASQuery = value; }
        }
        #endregion
        #region Propriedades Mapa Resumo Faltante
        /// <summary>
        /// Propriedade que irá buscar todos os PDVs faltantes
        /// </summary>
        public IQueryable<MAPARESUMO_FALTANTE> MAPARESUMOFALTANTEQuery
        {
            get
            {
                if (this._MAPARESUMOFALTANTEQuery == null)
                {
                    // Lists every PDV, day and ECF found in the period's sales, matched to CDECFS
                    // by serial number, and LEFT JOINs the summary map of that day and ECF number.
                    // A PDV day without a map still appears, with IDMAPA and the other M columns
                    // null. Sales whose NUMSERIEECF has no CDECFS row drop out. The GROUP BY
                    // collapses the many sales of one day into one row per PDV, date, ECF and map.
                    String sql = "SELECT  V.CODPDV AS PDV, V.DTMOVTO AS DTMAPA, E.NUMECF AS NRECF, M.ID AS IDMAPA, M.COOFINAL, " +
                                       "M.COREINICIO, M.GTTOTAL, M.NRREDUC, M.TOTBRUTO " +
                                       " FROM VDAPDV V " +
                                       " INNER JOIN CDECFS E ON (V.NUMSERIEECF = E.NUMSERIE) " +
                                       " LEFT JOIN CDMAPARESUMO M ON (V.DTMOVTO = M.DTMAPA AND E.NUMECF = M.NRECF) " +
                                       " WHERE\tV.DTMOVTO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted() + " AND " +
                                       " V.TIPO = 1 AND V.CODMOVIMENTO = 100 " +
                                       " GROUP BY V.CODPDV, V.DTMOVTO, E.NUMECF, M.ID, M.COOFINAL, M.COREINICIO, M.GTTOTAL, M.NRREDUC, M.TOTBRUTO " +
                                       " ORDER BY V.CODPDV, V.DTMOVTO ";

                    this._MAPARESUMOFALTANTEQuery = Globals.DBSOLUS.CreateQueryableObject<MAPARESUMO_FALTANTE>(sql);
                }

                return this._MAPARESUMOFALTANTEQuery;
            }
            set { this._MAPARESUMOFALTANTEQuery = value; }
        }
        #endregion
        #region Propriedades Mapa Resumo
        /// <summary>
        /// Busca todos os MAPARESUMO
        /// </summary>
        public IQueryable<MAPARESUMO> MAPARESUMOQuery
        {
            get
            {
                if (this._MAPARESUMOQuery == null)
                {
                    // Takes every CDMAPARESUMO column plus the ECF serial, brand and model,
                    // skipping maps whose TOTLIQ is zero or negative. The LEFT JOIN keeps maps
                    // whose NRECF has no CDECFS row, with those three columns null. Rows are
                    // ordered by date, then PDV.
                    String sql = @"SELECT M.*, E.NUMSERIE, E.MARCA, E.MODELO FROM CDMAPARESUMO M " +
                        " LEFT JOIN CDECFS E ON M.NRECF = E.NUMECF " +
                        " WHERE\tM.DTMAPA BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted() +
                        " AND M.TOTLIQ > 0 " +
                        " ORDER BY M.DTMAPA, M.PDV";

                    this._MAPARESUMOQuery = Globals.DBSOLUS.CreateQueryableObject<MAPARESUMO>(sql);
                }

                return this._MAPARESUMOQuery;
            }
            set { this._MAPARESUMOQuery = value; }
        }
        #endregion
        #region Inventario
        /// <summary>
        /// Busca o inventario caso o cliente opte por gerar inventario. Caso não seja a propriedade não será carregada
        /// </summary>
        public IQueryable<INVENTARIO> INVENTARIOQuery
        {
            get
            {
                // Builds only when Globals.GerarInventario is true. When the flag is false and
                // nothing was loaded or assigned, the getter returns null. Once a query is loaded,
                // turning the flag off does not clear the field, so the old query is still
                // returned.
                if (Globals.GerarInventario && this._INVENTARIOQuery == null)
                {
                    // Selects every inventory row dated Globals.DtInventario, converted through
                    // Convert.ToDateTime. Unlike sql5 of CDPRODUTOSMOVIMENTADOSQuery, it keeps
                    // rows whose ESTOQUE is zero or negative.
                    String sql =
                    "SELECT ID_INVENTARIO, CODPROD, UNIDADE, VLRCUSTOUNIT, ESTOQUE, CSTICMS, ALIQICMS FROM INVENTARIO " +
                    "WHERE DATA = " + Convert.ToDateTime(Globals.DtInventario).ToDateString().AsQuoted();

                    this._INVENTARIOQuery = Globals.DBSOLUS.CreateQueryableObject<INVENTARIO>(sql);
                }
                return this._INVENTARIOQuery;
            }
            set { this._INVENTARIOQuery = value; }
        }
        #endregion

        #region CDALTERPARTICIPANTE
        /// <summary>
        /// Busca todas as alterações que possuam informações anteriores e que as tabelas foram relacionadas em queries filtradas para pegar somente as tabelas que foram utilizadas. Vai filtrar ainda caso o reigstro possua mais de uma alteração dentro do período informado, combinando as condições de fornecedores e clientes, garantindo assim, que somente será selecionado as alterações corretas, conforme documentação do órgão. Caso seja registros de IE, serão ignoradas as alterações
        /// </summary>
        public IQueryable<CDALTERPARTICIPANTE> CDALTERPARTICIPANTEQuery
        {
            get
            {
                if (_CDALTERPARTICIPANTEQuery == null)
                {
                    //Faz uma nova consulta, na propriedade de REF de entrada e saida(Clientes e Fornecedores), fazendo um join com as tabelas de NF, para assim pegar somente as referências das nota do intervalo. Logo apos, faz o count dos registros para que caso encontre mais de uma
                    //alteração no período das notas, o registro seja selecionado
                    String sql = @" SELECT * FROM CDALTERPARTICIPANTE " +
                        @" WHERE  (DTALTER BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + @" AND " + Globals.DtFinal.ToDateString().AsQuoted() + 
                        @" AND CONTEUDO_ANTERIOR IS NOT NULL AND CONTEUDO_ANTERIOR <> '' AND CAMPO_ALTERADO <> 'IE' " +
                        @" AND IDREF IN ( SELECT E.CODFORN " + this._sqlNFEntrada + @"  GROUP BY CODFORN " + 
                        @" HAVING COUNT(1)> 1)) " +
                        @" OR ( DTALTER BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + @" AND " + Globals.DtFinal.ToDateString().AsQuoted() + 
                        @" AND CONTEUDO_ANTERIOR IS NOT NULL AND CONTEUDO_ANTERIOR <> '' AND CAMPO_ALTERADO <> 'IE' AND " +
                        @" IDREF IN ( SELECT N.CODCLI " + this._sqlNFFat + @"  GROUP BY N.CODCLI " + 
                        @" HAVING COUNT(1)> 1) )";
                    
                    // Because its subqueries embed _sqlNFEntrada and _sqlNFFat, the participant
                    // changes follow the same note sets as NFENTRADAQuery and NFFATQuery built in
                    // the same period.
                    _CDALTERPARTICIPANTEQuery = Globals.DBSOLUS.CreateQueryableObject<CDALTERPARTICIPANTE>(sql);
                }
                return _CDALTERPARTICIPANTEQuery;
            }
            set { _CDALTERPARTICIPANTEQuery = value; }
        }
        #endregion

        #region Propriedades VAFORMAPGTO
        //propriedade utilizada na tela de comparação - listboxResumo, comparar o total das administradoras com as VAPDV
        public IQueryable<VDAFORMAPGTO> VDAFORMAPGTOValidacao
        {
            get
            {
                if (_VDAFORMAPGTOValidacao == null)
                {
                    // Every payment line of non-cancelled sales with CODMOVIMENTO 100 and TIPO 1
                    // in the period, whatever its ESCRITURA_EFD_ICMS. The INNER JOIN to
                    // CDADMINISTRADORAS drops lines whose administrator code has no registry row
                    // and adds A.CODFORN to each line.
                    string sql =
                                "SELECT VF.IDVDAFORMAPGTO, VF.IDVDAPDV, VF.VLRFORMAPGTO, VF.CODADMINISTRADORA, VF.ESCRITURA_EFD_ICMS, " +
                                 "A.CODFORN FROM VDAFORMAPGTO VF INNER JOIN VDAPDV V ON VF.IDVDAPDV = V.IDVDAPDV " +
                                 "INNER JOIN CDADMINISTRADORAS A ON VF.CODADMINISTRADORA = A.CODADMINISTRADORA WHERE" +
                                 "\tV.CODMOVIMENTO = 100 AND " +
                                 @"V.TIPO = 1" + @" AND V.CANCELADO = 'N' " + 
                                 "AND V. DTMOVTO >= " + Globals.DtInicial.ToDateString().AsQuoted() + " AND V.DTMOVTO <= " + Globals.DtFinal.ToDateString().AsQuoted();

                    _VDAFORMAPGTOValidacao = Globals.DBSOLUS.CreateQueryableObject<VDAFORMAPGTO>(sql);
                }

                return _VDAFORMAPGTOValidacao;
            }
            set { _VDAFORMAPGTOValidacao = value; }
        }

        public IQueryable<VDAFORMAPGTO> VDAFORMAPGTOQuery
        {
            get
            {
                if (_VDAFORMAPGTOQuery == null)
                {
                    // Same joins and filters as VDAFORMAPGTOValidacao plus VF.ESCRITURA_EFD_ICMS
                    // IN ('D', 'C'), so for the same period this set is a subset of the validation
                    // set.
                    string sql =
                                "SELECT\tVF.IDVDAFORMAPGTO, VF.IDVDAPDV, VF.VLRFORMAPGTO, VF.CODADMINISTRADORA, VF.ESCRITURA_EFD_ICMS " +
                                 ", A.CODFORN FROM VDAFORMAPGTO VF INNER JOIN VDAPDV V ON VF.IDVDAPDV = V.IDVDAPDV " +
                                 "INNER JOIN CDADMINISTRADORAS A ON VF.CODADMINISTRADORA = A.CODADMINISTRADORA WHERE" +
                                 "\tV.CODMOVIMENTO = 100 AND " +
                                 @"V.TIPO = 1" + @" AND V.CANCELADO = 'N' AND VF.ESCRITURA_EFD_ICMS IN ('D', 'C')" +
                                 " AND V. DTMOVTO >= " + Globals.DtInicial.ToDateString().AsQuoted() + " AND V.DTMOVTO <= " + Globals.DtFinal.ToDateString().AsQuoted();

                    _VDAFORMAPGTOQuery = Globals.DBSOLUS.CreateQueryableObject<VDAFORMAPGTO>(sql);
                }

                return _VDAFORMAPGTOQuery;
            }
            set { _VDAFORMAPGTOQuery = value; }
        }
        #endregion
        #region Propriedades DFT
        /// <summary>
        /// Busca as DFT dentro do intervalo informado e que não foram canceladas e também traz algumas informações adicionais para apresentar na próxima query
        /// </summary>
        public IQueryable<CDDOCFISCALTRANSPORTE> DFTQuery
        {
            get
            {
                if (_DFTQuery == null)
                {
                    // Brings every DFT column, the document model from fis_doc_icms and two
                    // municipality codes. The INNER JOIN drops DFTs whose id_fis_doc_icms has no
                    // row. The LEFT JOINs keep a DFT with no matching NFFAT or carrier, leaving
                    // CODIBGE_MUNICIPIO_CLIENTE or CODIGOIBGE_MUNICIPIO_TRANS null. The client
                    // municipality comes from a subquery on the client of the NFFAT whose IDNFFAT
                    // equals DFT.IDREF.
                    String sql = @" SELECT DFT.*, D.COD_DOC_ICMS, " +

                                 @" (SELECT CODIBGE_MUNICIPIO FROM CDCLIENTES CLI WHERE CODCLI = FAT.CODCLI) AS CODIBGE_MUNICIPIO_CLIENTE, " +

                                 @" TRANS.CODIBGE_MUNICIPIO AS CODIGOIBGE_MUNICIPIO_TRANS " +

                                 @" FROM CDDOCFISCALTRANSPORTE DFT " +

                                 @" INNER JOIN fis_doc_icms D ON DFT.id_fis_doc_icms = D.id_fis_doc_icms " +

                                 @" LEFT JOIN NFFAT FAT ON FAT.IDNFFAT = DFT.IDREF " +

                                 @" LEFT JOIN CDTRANSPORTADORA TRANS " +
                                 @" ON DFT.CODTRANS = TRANS.CODTRANS  WHERE DFT.DTEMISSAO >= " + Globals.DtInicial.ToDateString().AsQuoted() +
                                 @" AND DFT.DTEMISSAO <= " + Globals.DtFinal.ToDateString().AsQuoted() + @" AND DFT.STATUS != 'CA'";

                    _DFTQuery = Globals.DBSOLUS.CreateQueryableObject<CDDOCFISCALTRANSPORTE>(sql);
                }

                return _DFTQuery;
            }
            set { _DFTQuery = value; }
        }
        #endregion
        #region Propriedades LANC_FIN
        /// <summary>
        /// Propriedade que busca os LANC_FIN
        /// </summary>
        public IQueryable<LANC_FIN> LANC_FINQuery
        {
            get
            {
                if (_LANC_FINQuery == null)
                {
                    // UNION of two branches: titles with IDLANCTELAS 'E' whose IDREF is an entry
                    // note with DTENTRADA in the period, and titles with 'F' whose IDREF is an
                    // outgoing note with DTEMISSAO in the period. It joins NFENTRADA and NFFAT
                    // directly, so the status and document-model conditions of _sqlNFEntrada and
                    // _sqlNFFat do not apply. UNION drops rows that are identical in every
                    // selected column.
                    string sql =
                    @"SELECT FIN.IDLANCFIN, FIN.IDREF, FIN.IDLANCTELAS, FIN.CODFORMA, FIN.NRTITULO, FIN.DTENTRADA, FIN.DTVENC, FIN.DTPGTO, FIN.VLRTITULO " +
                    @"FROM LANC_FIN FIN INNER JOIN NFENTRADA NFENT ON FIN.IDREF = NFENT.IDENF WHERE FIN.IDLANCTELAS = 'E' AND NFENT.DTENTRADA >= " + Globals.DtInicial.ToDateString().AsQuoted() +
                    @"AND NFENT.DTENTRADA <= " + Globals.DtFinal.ToDateString().AsQuoted() +
                    @"UNION SELECT FIN.IDLANCFIN, FIN.IDREF, FIN.IDLANCTELAS, FIN.CODFORMA, FIN.NRTITULO, FIN.DTENTRADA, FIN.DTVENC, FIN.DTPGTO, FIN.VLRTITULO " +
                    @"FROM LANC_FIN FIN INNER JOIN NFFAT NFFAT ON FIN.IDREF = NFFAT.IDNFFAT WHERE FIN.IDLANCTELAS = 'F' AND NFFAT.DTEMISSAO >= " + Globals.DtInicial.ToDateString().AsQuoted() +
                    @"AND NFFAT.DTEMISSAO <= " + Globals.DtFinal.ToDateString().AsQuoted();

                    _LANC_FINQuery = Globals.DBSOLUS.CreateQueryableObject<LANC_FIN>(sql);
                }

                return _LANC_FINQuery;
            }
            set { _LANC_FINQuery = value; }
        }
        #endregion
        #region Propriedades DIF_TOTALIZADORES
        /// <summary>
        /// Propriedade que busca a consulta da validação de totalizadores do PDV.
        /// </summary>
        public IQueryable<DIF_TOTALIZADORES> DIF_TOTALIZADORESQuery
        {
            // Unlike the other getters, there is no null check. Each read rebuilds the batch with
            // current Globals values, calls CreateQueryableObject again and overwrites
            // _DIF_TOTALIZADORESQuery, so a value stored through the setter is replaced on the
            // next read.
            get
            {
                // The batch loops over every PDV in PARAM_PDV and, for each, over its CDMAPARESUMO
                // rows in the period joined to CDECFS by ECF number; the map's DTMAPA serves as
                // the movement date. For each map it sums VDAPDVITEM values for the same PDV, date
                // and ECF serial. Gross uses all items, and cancelled uses items or sales marked
                // 'S'. Liquid, discount, surcharge and the per-rate totals (DESCRALIQ 'TA' to
                // 'TP', 'I', 'N', 'F') use items and sales both marked 'N'. ISNULL turns an empty
                // sum into 0.
                String sql = @"DECLARE	@DTINICIO DATE,	@DTFIM DATE, @DTMOVTO DATE, " +
                @" @MAPA_BRUTO DECIMAL(15,2), @MAPA_LIQUIDO DECIMAL(15,2), @MAPA_ISENTO DECIMAL(15,2), @MAPA_NAOTRIB DECIMAL(15,2), @MAPA_SUBTRIB DECIMAL(15,2), @MAPA_CANC DECIMAL(15,2), @MAPA_DESC DECIMAL(15,2), @MAPA_ACRESC DECIMAL(15,2), " +
                @" @MAPA_TOTTA DECIMAL(15,2), @MAPA_TOTTB DECIMAL(15,2), @MAPA_TOTTC DECIMAL(15,2), @MAPA_TOTTD DECIMAL(15,2), @MAPA_TOTTE DECIMAL(15,2), @MAPA_TOTTF DECIMAL(15,2), @MAPA_TOTTG DECIMAL(15,2), @MAPA_TOTTH DECIMAL(15,2), @MAPA_TOTTI DECIMAL(15,2), @MAPA_TOTTJ DECIMAL(15,2), @MAPA_TOTTK DECIMAL(15,2), @MAPA_TOTTL DECIMAL(15,2), @MAPA_TOTTM DECIMAL(15,2), @MAPA_TOTTN DECIMAL(15,2), @MAPA_TOTTO DECIMAL(15,2), @MAPA_TOTTP DECIMAL(15,2), " +
                @" @PDV INTEGER, @ORIGEM VARCHAR(20), @DIFERENCA DECIMAL(15,2), @NUMECF INTEGER, @NUMSERIEECF VARCHAR(40) " +
                @" 	CREATE TABLE #TABELATEMP( " +
                @" 		CODPDV INTEGER, DATA DATE, ORIGEM_CONSULTA VARCHAR(20), NUMECF INTEGER, NUMSERIEECF VARCHAR(40), " +
                @" 		TOTBRUTO DECIMAL(15,4), TOTLIQ DECIMAL(15,4), TOTTA DECIMAL(15,4), TOTTB DECIMAL(15,4),  " +
                @" 		TOTTC DECIMAL(15,4), TOTTD DECIMAL(15,4), TOTTE DECIMAL(15,4), TOTTF DECIMAL(15,4), TOTTG DECIMAL(15,4), TOTTH DECIMAL(15,4), TOTTI DECIMAL(15,4),  " +
                @" 		TOTTJ DECIMAL(15,4), TOTTK DECIMAL(15,4), TOTTL DECIMAL(15,4), TOTTM DECIMAL(15,4), TOTTN DECIMAL(15,4), TOTTO DECIMAL(15,4), TOTTP DECIMAL(15,4), " +
                @" 		TOTISENTO DECIMAL(15,4), TOTNTRIB DECIMAL(15,4), TOTSUBSTRIB DECIMAL(15,4), TOTCANCEL DECIMAL(15,4), TOTDESC DECIMAL(15,4), TOTACRES DECIMAL(15,4))" +
                @"  SET @DIFERENCA = " + Globals.dif_Totalizadores_VlrDiferenca.ToString().Replace(',', '.') +
                @" DECLARE cursorPdvs CURSOR FOR " +
                @" SELECT PDV FROM PARAM_PDV " +
                @" OPEN cursorPdvs " +
                @" FETCH NEXT FROM cursorPdvs " +
                @" INTO @PDV " +
                @" WHILE @@FETCH_STATUS = 0 " +
                @" BEGIN	 " +
                @" SET @DTINICIO = " + Globals.DtInicial.ToDateString().AsQuoted() + @" SET @DTFIM = " + Globals.DtFinal.ToDateString().AsQuoted() + " SET @DTMOVTO = @DTINICIO	 " +
                @" DECLARE cursorMapas CURSOR FOR " +
                @" SELECT	@PDV, DTMAPA, '" + Globals.dif_Totalizadores_MapaResumo + @"' AS ORIGEM_CONSULTA " +
                @",M.NRECF, E.NUMSERIE, " + 
                @" TOTBRUTO, TOTLIQ, TOTTA, TOTTB, TOTTC, TOTTD, TOTTE, TOTTF, TOTTG, TOTTH, TOTTI, TOTTJ, TOTTK, TOTTL, TOTTM, TOTTN, TOTTO, TOTTP, TOTISENTO, TOTNTRIB, TOTSUBSTRIB, TOTCANCEL, TOTDESC, TOTACRES " +
                @" FROM CDMAPARESUMO M INNER JOIN CDECFS E ON M.NRECF = E.NUMECF " +
                @" WHERE DTMAPA BETWEEN @DTINICIO AND @DTFIM AND PDV = @PDV ORDER BY DTMAPA " +
                @" OPEN cursorMapas " +
                @" FETCH NEXT FROM cursorMapas " +
                @" INTO @PDV, @DTMOVTO, @ORIGEM, @NUMECF, @NUMSERIEECF, @MAPA_BRUTO, @MAPA_LIQUIDO, @MAPA_TOTTA, @MAPA_TOTTB, @MAPA_TOTTC, @MAPA_TOTTD, @MAPA_TOTTE,  " +
                @" @MAPA_TOTTF, @MAPA_TOTTG, @MAPA_TOTTH, @MAPA_TOTTI, @MAPA_TOTTJ, @MAPA_TOTTK, @MAPA_TOTTL, @MAPA_TOTTM, @MAPA_TOTTN, @MAPA_TOTTO, @MAPA_TOTTP,  " +
                @" @MAPA_ISENTO, @MAPA_NAOTRIB, @MAPA_SUBTRIB, @MAPA_CANC, @MAPA_DESC, @MAPA_ACRESC " +
                @" WHILE @@FETCH_STATUS = 0 " +
                @" BEGIN " +
                @" 		DECLARE " +
                @" 		@BRUTO DECIMAL(15,2), @LIQUIDO DECIMAL(15,2), @ISENTO DECIMAL(15,2), @NAOTRIB DECIMAL(15,2), @SUBTRIB DECIMAL(15,2), @CANC DECIMAL(15,2), @DESC DECIMAL(15,2), @ACRESC DECIMAL(15,2), " +
                @" 		@TOTTA DECIMAL(15,2), @TOTTB DECIMAL(15,2), @TOTTC DECIMAL(15,2), @TOTTD DECIMAL(15,2), @TOTTE DECIMAL(15,2), @TOTTF DECIMAL(15,2), @TOTTG DECIMAL(15,2), @TOTTH DECIMAL(15,2), @TOTTI DECIMAL(15,2), @TOTTJ DECIMAL(15,2), @TOTTK DECIMAL(15,2), @TOTTL DECIMAL(15,2), @TOTTM DECIMAL(15,2), @TOTTN DECIMAL(15,2), @TOTTO DECIMAL(15,2), @TOTTP DECIMAL(15,2), " +
                @" 		@DIF_TOTTA DECIMAL(15,2), @DIF_TOTTB DECIMAL(15,2), @DIF_TOTTC DECIMAL(15,2), @DIF_TOTTD DECIMAL(15,2), @DIF_TOTTE DECIMAL(15,2), @DIF_TOTTF DECIMAL(15,2), @DIF_TOTTG DECIMAL(15,2), @DIF_TOTTH DECIMAL(15,2),	@DIF_TOTTI DECIMAL(15,2), @DIF_TOTTJ DECIMAL(15,2), @DIF_TOTTK DECIMAL(15,2), @DIF_TOTTL DECIMAL(15,2), @DIF_TOTTM DECIMAL(15,2), @DIF_TOTTN DECIMAL(15,2), @DIF_TOTTO DECIMAL(15,2), @DIF_TOTTP DECIMAL(15,2), " +
                @" 		@DIF_ISENTO DECIMAL(15,2), @DIF_NAOTRIB DECIMAL(15,2), @DIF_SUBTRIB DECIMAL(15,2), @DIF_CANC DECIMAL(15,2), @DIF_DESC DECIMAL(15,2), @DIF_ACRESC DECIMAL(15,2), @DIF_BRUTO DECIMAL(15,2), @DIF_LIQUIDO DECIMAL(15,2) " +
                @"  		SET @BRUTO =	(SELECT ISNULL(SUM(I.TOTALITEM),0) FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF) " +
                @" 		SET @LIQUIDO =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N') " +
                @" 		SET @CANC =		(SELECT ISNULL(SUM(I.TOTALITEM),0) FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV" +
                @"	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND (I.CANCELADO = 'S' OR V.CANCELADO = 'S')) " +
                @" 		SET @DESC =		(SELECT ISNULL(SUM(I.VLRDESC),0) FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N') " +
                @" 		SET @ACRESC =	(SELECT ISNULL(SUM(I.VLRACRES),0) FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N') " +
                @" 		SET @TOTTA =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTA FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TA') " +
                @" 		SET @TOTTB =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTB FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TB') " +
                @" 		SET @TOTTC =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTC FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TC') " +
                @" 		SET @TOTTD =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTD FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TD') " +
                @" 		SET @TOTTE =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTE FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TE') " +
                @" 		SET @TOTTF =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTF FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TF') " +
                @" 		SET @TOTTG =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTG FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TG') " +
                @" 		SET @TOTTH =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTH FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TH') " +
                @" 		SET @TOTTI =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTI FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TI') " +
                @" 		SET @TOTTJ =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTJ FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TJ') " +
                @" 		SET @TOTTK =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTK FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TK') " +
                @" 		SET @TOTTL =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTL FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TL') " +
                @" 		SET @TOTTM =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTM FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TM') " +
                @" 		SET @TOTTN =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTN FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TN') " +
                @" 		SET @TOTTO =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTO FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TO') " +
                @" 		SET @TOTTP =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS TOTTP FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV	WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'TP') " +
                @" 		SET @ISENTO =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS ISENTO FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'I') " +
                @" 		SET @NAOTRIB =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS NAOTRIBUTADO FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'N') " +
                @" 		SET @SUBTRIB =	(SELECT ISNULL(SUM(I.TOTALITEMLIQ),0) AS SUBTRIB FROM VDAPDVITEM I INNER JOIN VDAPDV V ON I.IDVDAPDV = V.IDVDAPDV WHERE V.CODPDV = @PDV AND V.DTMOVTO = @DTMOVTO AND V.CODMOVIMENTO = 100 AND TIPO = 1 AND V.NUMSERIEECF = @NUMSERIEECF AND I.CANCELADO = 'N' AND V.CANCELADO = 'N' AND I.DESCRALIQ = 'F') " +
                @" 		SET @DIF_BRUTO = @BRUTO - @MAPA_BRUTO " +
                @" 		SET @DIF_LIQUIDO = @LIQUIDO - @MAPA_LIQUIDO " +
                @" 		SET @DIF_CANC = @CANC - @MAPA_CANC " +
                @" 		SET @DIF_DESC = @DESC - @MAPA_DESC " +
                @" 		SET @DIF_ACRESC = @ACRESC - @MAPA_ACRESC " +
                @" 		SET @DIF_ISENTO = @ISENTO - @MAPA_ISENTO " +
                @" 		SET @DIF_NAOTRIB = @NAOTRIB - @MAPA_NAOTRIB " +
                @" 		SET @DIF_SUBTRIB = @SUBTRIB - @MAPA_SUBTRIB " +
                @" 		SET @DIF_TOTTA = @TOTTA - @MAPA_TOTTA " +
                @" 		SET @DIF_TOTTB = @TOTTB - @MAPA_TOTTB " +
                @" 		SET @DIF_TOTTC = @TOTTC - @MAPA_TOTTC " +
                @" 		SET @DIF_TOTTD = @TOTTD - @MAPA_TOTTD " +
                @" 		SET @DIF_TOTTE = @TOTTE - @MAPA_TOTTE " +
                @" 		SET @DIF_TOTTF = @TOTTF - @MAPA_TOTTF " +
                @" 		SET @DIF_TOTTG = @TOTTG - @MAPA_TOTTG " +
                @" 		SET @DIF_TOTTH = @TOTTH - @MAPA_TOTTH " +
                @" 		SET @DIF_TOTTI = @TOTTI - @MAPA_TOTTI " +
                @" 		SET @DIF_TOTTJ = @TOTTJ - @MAPA_TOTTJ " +
                @" 		SET @DIF_TOTTK = @TOTTK - @MAPA_TOTTK " +
                @" 		SET @DIF_TOTTL = @TOTTL - @MAPA_TOTTL " +
                @" 		SET @DIF_TOTTM = @TOTTM - @MAPA_TOTTM " +
                @" 		SET @DIF_TOTTN = @TOTTN - @MAPA_TOTTN " +
                @" 		SET @DIF_TOTTO = @TOTTO - @MAPA_TOTTO " +
                @" 		SET @DIF_TOTTP = @TOTTP - @MAPA_TOTTP " +
                @" IF( " +
                @" ABS(@DIF_CANC) > @DIFERENCA OR ABS(@DIF_DESC) > @DIFERENCA OR ABS(@DIF_ACRESC) > @DIFERENCA OR ABS(@DIF_ISENTO) > @DIFERENCA OR ABS(@DIF_NAOTRIB) > @DIFERENCA OR ABS(@DIF_SUBTRIB) > @DIFERENCA) OR " +
                @"  ABS(@DIF_TOTTA) > @DIFERENCA OR ABS(@DIF_TOTTB) > @DIFERENCA OR ABS(@DIF_TOTTC) > @DIFERENCA OR ABS(@DIF_TOTTD) > @DIFERENCA OR ABS(@DIF_TOTTE) > @DIFERENCA OR ABS(@DIF_TOTTF) > @DIFERENCA OR ABS(@DIF_TOTTG) > @DIFERENCA OR ABS(@DIF_TOTTH) > @DIFERENCA OR  " +
                @"  ABS(@DIF_TOTTI) > @DIFERENCA OR ABS(@DIF_TOTTJ) > @DIFERENCA OR ABS(@DIF_TOTTK) > @DIFERENCA OR ABS(@DIF_TOTTL) > @DIFERENCA OR ABS(@DIF_TOTTM) > @DIFERENCA OR ABS(@DIF_TOTTN) > @DIFERENCA OR ABS(@DIF_TOTTO) > @DIFERENCA OR ABS(@DIF_TOTTP) > @DIFERENCA " +
                @" BEGIN	 " +
                @" INSERT INTO #TABELATEMP VALUES (@PDV, @DTMOVTO, @ORIGEM, @NUMECF, @NUMSERIEECF, @MAPA_BRUTO, @MAPA_LIQUIDO, @MAPA_TOTTA, @MAPA_TOTTB, @MAPA_TOTTC, @MAPA_TOTTD, @MAPA_TOTTE, @MAPA_TOTTF, @MAPA_TOTTG,  " +
                @"@MAPA_TOTTH, @MAPA_TOTTI, @MAPA_TOTTJ, @MAPA_TOTTK, @MAPA_TOTTL, @MAPA_TOTTM,  " +
                @"@MAPA_TOTTN, @MAPA_TOTTO, @MAPA_TOTTP, @MAPA_ISENTO, @MAPA_NAOTRIB, @MAPA_SUBTRIB, @MAPA_CANC, @MAPA_DESC, @MAPA_ACRESC) " +
                @" INSERT INTO #TABELATEMP VALUES (@PDV, @DTMOVTO, '" + Globals.dif_Totalizadores_VdaPdvItem + @"', @NUMECF, @NUMSERIEECF, @BRUTO, @LIQUIDO, @TOTTA, @TOTTB, @TOTTC, @TOTTD, @TOTTE, @TOTTF, @TOTTG, " +
                @"@TOTTH, @TOTTI, @TOTTJ, @TOTTK, @TOTTL, @TOTTM, @TOTTN, @TOTTO, @TOTTP, " +
                @"@ISENTO, @NAOTRIB, @SUBTRIB, @CANC, @DESC, @ACRESC) " +
                @" INSERT INTO #TABELATEMP VALUES (@PDV, @DTMOVTO, '" + Globals.dif_Totalizadores_Diferencas + @"', @NUMECF, NULL, @DIF_BRUTO, @DIF_LIQUIDO, @DIF_TOTTA, @DIF_TOTTB, @DIF_TOTTC, @DIF_TOTTD, @DIF_TOTTE, " +
                @"@DIF_TOTTF, @DIF_TOTTG, " +
                @"@DIF_TOTTH, @DIF_TOTTI, @DIF_TOTTJ, @DIF_TOTTK, @DIF_TOTTL, @DIF_TOTTM, @DIF_TOTTN, @DIF_TOTTO, @DIF_TOTTP, " +
                @"@DIF_ISENTO, @DIF_NAOTRIB, @DIF_SUBTRIB, @DIF_CANC, @DIF_DESC, @DIF_ACRESC) " +
                @" END " +
                @" FETCH NEXT FROM cursorMapas " +
                @" INTO @PDV, @DTMOVTO, @ORIGEM, @NUMECF, @NUMSERIEECF, @MAPA_BRUTO, @MAPA_LIQUIDO, @MAPA_TOTTA, @MAPA_TOTTB, @MAPA_TOTTC, @MAPA_TOTTD, @MAPA_TOTTE,  " +
                @" @MAPA_TOTTF, @MAPA_TOTTG, @MAPA_TOTTH, @MAPA_TOTTI, @MAPA_TOTTJ, @MAPA_TOTTK, @MAPA_TOTTL, @MAPA_TOTTM, @MAPA_TOTTN, @MAPA_TOTTO, @MAPA_TOTTP,  " +
                @" @MAPA_ISENTO, @MAPA_NAOTRIB, @MAPA_SUBTRIB, @MAPA_CANC, @MAPA_DESC, @MAPA_ACRESC " +
                @" END " +
                @" CLOSE cursorMapas " +
                @" DEALLOCATE cursorMapas " +
                @" FETCH NEXT FROM cursorPdvs " +
                @" INTO @PDV	 " +
                @" END " +
                @" CLOSE cursorPdvs " +
                @" DEALLOCATE cursorPdvs " +
                @" SELECT * FROM #TABELATEMP ORDER BY CODPDV, DATA " +
                @" DROP TABLE #TABELATEMP ";

                // A map yields rows when any absolute difference (item sum minus map) in
                // cancelled, discount, surcharge, exempt, non-taxed, substitution or TA to TP
                // totals exceeds @DIFERENCA. It then inserts three rows labelled with
                // Globals.dif_Totalizadores_MapaResumo, dif_Totalizadores_VdaPdvItem and
                // dif_Totalizadores_Diferencas, and the difference row has NUMSERIEECF NULL. Gross
                // and liquid differences are written but never trigger rows, and a difference
                // equal to the tolerance does not either. Example: tolerance 0.05, map TOTTA
                // 100.00, items 100.10, difference 0.10, so three rows result.
                _DIF_TOTALIZADORESQuery = Globals.DBSOLUS.CreateQueryableObject<DIF_TOTALIZADORES>(sql);

                // @DIFERENCA comes from Globals.dif_Totalizadores_VlrDiferenca.ToString() with
                // commas turned into dots, so a value written 0,05 reaches the SQL as 0.05. The
                // INSERTs name no columns, so each VALUES list must keep the column order of
                // #TABELATEMP. The batch ends by selecting the temp table ordered by CODPDV and
                // DATA and then dropping it.
                return _DIF_TOTALIZADORESQuery;
            }
            set { _DIF_TOTALIZADORESQuery = value; }
        }
        #endregion
        #endregion

        #region Metodos Privados
        /// <summary>
        /// Returns a subquery of the administrator codes used by payment lines whose
        /// ESCRITURA_EFD_ICMS is 'D' or 'C', on non-cancelled sales with CODMOVIMENTO 100 and TIPO
        /// 1 in the period. It is rebuilt on each get, so its dates are current.
        /// CDFORNECEDORESMOVIMENTADOSQuery and CDADMINISTRADORASMOVIMENTADASQuery embed it inside
        /// an IN (...).
        /// </summary>
        private String _sqlAdm
        {
            get
            {
                String sql =  " SELECT DISTINCT(F.CODADMINISTRADORA) " +
                 " FROM VDAFORMAPGTO F " +
                 " INNER JOIN VDAPDV V ON F.IDVDAPDV = V.IDVDAPDV " +
                 " WHERE V.DTMOVTO BETWEEN " + Globals.DtInicial.ToDateString().AsQuoted() + " AND " + Globals.DtFinal.ToDateString().AsQuoted() +
                 " AND " + " V.CANCELADO = 'N' AND F.ESCRITURA_EFD_ICMS IN ('D', 'C') AND " +
                 " V.CODMOVIMENTO = 100 AND V.TIPO = 1";

                return sql;
            }
        }
        #endregion

        #region Refresh | Dispose
        /// <summary>
        /// Recarrega os objetos.
        /// </summary>
        public void Refresh()
        {
            // Delegates entirely to Dispose, so the instance stays in use after Refresh and no
            // query is rebuilt until its property is read again.
            this.Dispose();
        }
        /// <summary>
        /// Recarrega os produtos movimentados
        /// </summary>
        public void RefreshProdutosMovimentados()
        {
            // Clears only the product list, so its next read re-reads BLOCO_0.EMPRESA,
            // Globals.GerarInventario, DtInventario and the period. The note, sale and inventory
            // queries stay cached, so the product list may then rest on settings that differ from
            // theirs.
            this._CDPRODUTOSMOVIMENTADOSQuery = null;
        }
        /// <summary>
        /// Desaloca objetos da memória.
        /// </summary>
        public void Dispose()
        {
            // Clears the cached queries so that the next read of each property rebuilds its SQL
            // with the current Globals values. Nothing is closed or released here, so the instance
            // stays usable after Dispose. The base-cadastro properties that have no setter can
            // only be reset through this method.
            this._VDAPDVQuery59 = null;
            this._VDAPDVQuery2D = null;
            this._VDAPDVITEM2DQuery = null;
            this._MAPARESUMOQuery = null;
            this._VDAFORMAPGTOValidacao = null;
            this._VDAPDVQuery = null;
            this._VDAPDVITEMQuery = null;
            this._NFENTRADAQuery = null;
            this._NFENTRADAITEMQuery = null;
            this._NFFATQuery = null;
            this._NFFATITEMQuery = null;
            this._LANC_FINQuery = null;
            this._CDPRODUTOSMOVIMENTADOSQuery = null;
            this._CDCLIENTESMOVIMENTADOSQuery = null;
            this._CDFORNECEDORESMOVIMENTADOSQuery = null;
            this._CDTRANSPORTADORASMOVIMENTADASQuery = null;
            this._CDADMINISTRADORASMOVIMENTADASQuery = null;
            this._MAPARESUMOFALTANTEQuery = null;
            this._INVENTARIOQuery = null;
            this._CDALTERPARTICIPANTEQuery = null;
            this._DFTQuery = null;
            this._VDAFORMAPGTOQuery = null;
            // Cleared along with the rest, although its getter rebuilds it on every read anyway.
            this._DIF_TOTALIZADORESQuery = null;

            // The base-cadastro caches are cleared together after the movement queries. The order
            // of these assignments has no effect, since each one only sets a field to null.
            this._NFENTRADA_BASE_CADASTRO = null;
            this._CDPRODUTOS_BASE_CADASTRO = null;
            this._CDPRODUTOS_NFE_BASE_CADASTRO = null;
            this._CDPRODUTOS_NFFAT_BASE_CADASTRO = null;
            this._CDTRIBUTACAO_BASE_CADASTRO = null;
            this._CDADMINISTRADORAS_BASE_CADASTRO = null;
            this._CDFORNECEDORES_BASE_CADASTRO = null;
        }
        #endregion
    }
}
