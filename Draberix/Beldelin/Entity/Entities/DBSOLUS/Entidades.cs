// Rows of the store database (DBSOLUS) that the parts read; each class is filled by
// DBSOLUSContext, column to property by name.
using System;

namespace Draberix.Beldelin.Entity.Entities.DBSOLUS
{
    /// <summary>
    /// CODLOJA is a string here, but VDAPDV.CODLOJA is int?, so matching a sale to this row needs a
    /// conversion on one side.
    /// </summary>
    public class EMPRESA
    {
        public string CODLOJA { get; set; } public string RAZAOSOCIAL { get; set; } public string FANTASIA { get; set; } public string CNPJ { get; set; }
        public string IE { get; set; } public string IM { get; set; } public string ENDERECO { get; set; } public string NRCASA { get; set; }
        public string COMPLEMENTO { get; set; } public string BAIRRO { get; set; } public string CIDADE { get; set; } public string ESTADO { get; set; }
        public string CEP { get; set; } public string FONE { get; set; } public string FAX { get; set; } public string EMAIL { get; set; }
        public string CODIBGE_MUNICIPIO { get; set; } public string INSCRICAO_SUFRAMA { get; set; } public string PERFIL_EFD_ICMS { get; set; }
        /// <summary>
        /// The REGIME_ members and the energy codes are int?, so an unset value is null rather than
        /// 0, and readers must test HasValue before using Value.
        /// </summary>
        public int? REGIME_TRIBUTACAO { get; set; } public int? REGIME_INCIDENCIA { get; set; } public int? CODCLASSE_ENERGIA_GAS { get; set; }
        public int? CODGRUPO_TENSAO_ENERGIA { get; set; } public int? CODTIPO_LIG_ENERGIA { get; set; }
    }

    /// <summary>
    /// CODFORN is int? here but a plain int in VDAFORMAPGTO, so comparing the two lifts the int to
    /// int?. A null here then equals no value there.
    /// </summary>
    public class CDADMINISTRADORAS
    {
        public int CODADMINISTRADORA { get; set; } public string NOME { get; set; } public int? CODFORN { get; set; } public int? CODFORMAPGTO { get; set; }
        /// <summary>
        /// INATIVO and ESCRITURA_EFD_ICMS are strings, not bool, so any flag test on them is a
        /// string comparison and depends on the exact stored text.
        /// </summary>
        public string INATIVO { get; set; } public string ESCRITURA_EFD_ICMS { get; set; }
    }

    /// <summary>
    /// Carries only CODADMINISTRADORA and ESCRITURA_EFD_ICMS of CDADMINISTRADORAS, under the same
    /// names and types, so each row can be set against its full counterpart by key.
    /// </summary>
    public class CDADMINISTRADORAS_BASE_CADASTRO
    {
        public int CODADMINISTRADORA { get; set; } public string ESCRITURA_EFD_ICMS { get; set; }
    }

    public class CDALIQUOTA
    {
        /// <summary>
        /// PERCENTUAL is a non-nullable decimal here that holds 0 when unset. In
        /// CDPRODUTOS_BASE_CADASTRO the same name is decimal?, where an unset value is null
        /// instead.
        /// </summary>
        public string DESCRECF { get; set; } public decimal PERCENTUAL { get; set; }
    }

    public class CDALTERPARTICIPANTE
    {
        public int IDALTERPARTICIPANTE { get; set; } public int IDREF { get; set; } public string TIPO_PARTICIPANTE { get; set; }
        /// <summary>
        /// DTALTER is DateTime?, so in a LINQ OrderBy on it the rows without a date sort before all
        /// dated ones.
        /// </summary>
        public string CAMPO_ALTERADO { get; set; } public string CONTEUDO_ANTERIOR { get; set; } public DateTime? DTALTER { get; set; }
    }

    public class CDALTERPRODUTOS
    {
        /// <summary>
        /// DTINICIAL and DTFINAL are plain DateTime, so an instance built without them holds
        /// DateTime.MinValue, while CODPROD is int? and can be null.
        /// </summary>
        public int? CODPROD { get; set; } public string DESCRICAOANT { get; set; } public DateTime DTINICIAL { get; set; } public DateTime DTFINAL { get; set; }
    }

    public class CDCENTROCUSTO
    {
    }

    public class CDCFOP
    {
        /// <summary>
        /// CODCFOP is a string here and in VDAPDVITEMICMS, but int? in CDPRODUTOS_BASE_CADASTRO and
        /// CDDOCFISCALTRANSPORTE.CFOP_DESTINO, so joins need a conversion; for example,
        /// int.Parse("05102") gives 5102, which prints back as "5102" without the zero.
        /// </summary>
        public string CODCFOP { get; set; } public string TIPOES { get; set; }
    }

    public class CDCLIENTES
    {
        /// <summary>
        /// CODCLI is the only plain int on the row. Every other member is a string or int?, so an
        /// instance whose key was never set holds CODCLI 0 rather than null.
        /// </summary>
        public int CODCLI { get; set; } public string TIPOJURFIS { get; set; } public string RAZAOSOCIAL { get; set; }
        public string CNPJ { get; set; } public string IE { get; set; } public string CPF { get; set; } public string RG { get; set; }
        public string ENDERECO { get; set; } public string COMPLEMENTO { get; set; } public string BAIRRO { get; set; } public string CIDADE { get; set; }
        public string ESTADO { get; set; } public string INATIVO { get; set; } public string NRCASA { get; set; } public string CODIBGE_MUNICIPIO { get; set; }
        public int? CODPAIS { get; set; } public string INSCRICAO_SUFRAMA { get; set; } public string CODBACEN { get; set; } public string PRODUTOR_RURAL { get; set; }
    }

    public class CDCONTABILISTAS
    {
        /// <summary>
        /// The address number is NUMERO here, where EMPRESA, CDCLIENTES and CDTRANSPORTADORA use
        /// NRCASA, so a by-name copy between them leaves it unset.
        /// </summary>
        public int CODCONTABILISTA { get; set; } public string DESCRICAO { get; set; } public string CPF { get; set; } public string CNPJ { get; set; } public string CRC { get; set; }
        public string CEP { get; set; } public string ENDERECO { get; set; } public string NUMERO { get; set; } public string COMPLEMENTO { get; set; }
        public string BAIRRO { get; set; } public string FONE { get; set; } public string FAX { get; set; } public string EMAIL { get; set; }
        public string CODIBGE_MUNICIPIO { get; set; } public string INATIVO { get; set; }
    }

    public class CDDOCFISCALTRANSPORTE
    {
        public int ID_CDDOCFISCALTRANSPORTE { get; set; } public int IDREF { get; set; }
        /// <summary>
        /// NRDOC is long, so document numbers above int's 2,147,483,647 still fit. CODTRANS is a
        /// plain int matching CDTRANSPORTADORA.CODTRANS.
        /// </summary>
        public int CODTRANS { get; set; } public string COD_DOC_ICMS { get; set; } public long NRDOC { get; set; }
        public string SERIE { get; set; } public string SUBSERIE { get; set; } public string CHAVECTE { get; set; } public string CHAVECTEREFERENCIADO { get; set; }
        public int? TIPOCTE { get; set; } public int? TIPO_FRETE { get; set; } public DateTime? DTEMISSAO { get; set; } public DateTime? DTPRESTSERVICO { get; set; }
        public int? CFOP_DESTINO { get; set; } public string CSTICMS { get; set; } public decimal? ALIQICMS { get; set; } public decimal? VLRBASEICMS { get; set; }
        public decimal? VLRICMS { get; set; } public decimal? VLRNAOTRIB { get; set; } public decimal? VLRDESC { get; set; } public decimal? VLRPRESTSERVICO { get; set; }
        public decimal? VLRTOTAL { get; set; } public string CODIBGE_MUNICIPIO_ORIG { get; set; } public string CODIBGE_MUNICIPIO_DEST { get; set; }
        /// <summary>
        /// IDINFOCOMPLEMENTAR is int? and matches CDINFOCOMPLEMENTAR.IDINFOCOMPLEMENTAR by name.
        /// When it is null there is no INFO text to look up.
        /// </summary>
        public int? IDINFOCOMPLEMENTAR { get; set; }
    }

    public class CDECFS
    {
        /// <summary>
        /// NUMSERIE is the same name MAPARESUMO carries. VDAPDV and DIF_TOTALIZADORES hold the
        /// matching value as NUMSERIEECF, and PARAM_PDV.IDECF points to IDECF.
        /// </summary>
        public int IDECF { get; set; } public string NUMSERIE { get; set; } public string MODELO { get; set; }
    }

    public class CDFORMAPGTO
    {
        public int CODFORMA { get; set; } public string DESCRICAO { get; set; } public int? IDCENTROCUSTO { get; set; } public int? IDPLANOCONTAS { get; set; }
    }

    public class CDFORMULARIOS
    {
        /// <summary>
        /// id_fis_doc_icms is a plain int, so an instance where it is unset holds 0, and a lookup
        /// in fis_doc_icms by it sees 0 as an ordinary key.
        /// </summary>
        public int CODFORM { get; set; } public int id_fis_doc_icms { get; set; }
    }

    public class CDFORNECEDOR_BASE_CADASTRO
    {
        public int CODFORN { get; set; } public string CNPJ { get; set; } public int id_fis_doc_icms { get; set; }
    }

    public class CDINFOCOMPLEMENTAR
    {
        public int IDINFOCOMPLEMENTAR { get; set; } public string INFO { get; set; }
    }

    /// <summary>
    /// COOINICIAL, COOFINAL and GTTOTAL are non-nullable and hold 0 when unset, while the other
    /// totals are decimal?. LINQ Sum over decimal? skips nulls, so summing TOTTA over rows valued
    /// 10, null and 5 gives 15.
    /// </summary>
    public class CDMAPARESUMO
    {
        public int ID { get; set; } public int? PDV { get; set; } public DateTime? DTMAPA { get; set; }
        public int COOINICIAL { get; set; } public int COOFINAL { get; set; } public int? COREINICIO { get; set; } public int? NRREDUC { get; set; }
        public decimal GTTOTAL { get; set; } public decimal? TOTBRUTO { get; set; }
        /// <summary>
        /// TOTTA to TOTTP are sixteen totals, one per letter A through P, and the same sixteen
        /// names appear in DIF_TOTALIZADORES.
        /// </summary>
        public decimal? TOTTA { get; set; } public decimal? TOTTB { get; set; } public decimal? TOTTC { get; set; } public decimal? TOTTD { get; set; }
        public decimal? TOTTE { get; set; } public decimal? TOTTF { get; set; } public decimal? TOTTG { get; set; } public decimal? TOTTH { get; set; }
        public decimal? TOTTI { get; set; } public decimal? TOTTJ { get; set; } public decimal? TOTTK { get; set; } public decimal? TOTTL { get; set; }
        public decimal? TOTTM { get; set; } public decimal? TOTTN { get; set; } public decimal? TOTTO { get; set; } public decimal? TOTTP { get; set; }
        public decimal? TOTISENTO { get; set; } public decimal? TOTNTRIB { get; set; } public decimal? TOTSUBSTRIB { get; set; } public decimal? TOTCANCEL { get; set; }
        public decimal? TOTDESC { get; set; } public decimal? TOTACRES { get; set; } public decimal? TOTNFISCAL { get; set; } public decimal? TOTCANCNFISCAL { get; set; }
        public decimal? TOTDESCNFISCAL { get; set; } public decimal? TOTACRESNFISCAL { get; set; }
    }

    /// <summary>
    /// Adds only NUMSERIE to the CDMAPARESUMO members, so a MAPARESUMO can be passed wherever a
    /// CDMAPARESUMO is expected.
    /// </summary>
    public class MAPARESUMO : CDMAPARESUMO
    {
        public string NUMSERIE { get; set; }
    }

    public class MAPARESUMO_FALTANTE
    {
        /// <summary>
        /// All three members are nullable, so an instance can hold a PDV and date while IDMAPA
        /// stays null.
        /// </summary>
        public int? PDV { get; set; } public DateTime? DTMAPA { get; set; } public int? IDMAPA { get; set; }
    }

    /// <summary>
    /// Shares TOTBRUTO, TOTTA to TOTTP and TOTISENTO through TOTACRES with CDMAPARESUMO, so those
    /// can be compared member by member. It has no GTTOTAL or non-fiscal totals, and adds TOTLIQ
    /// and ORIGEM_CONSULTA.
    /// </summary>
    public class DIF_TOTALIZADORES
    {
        public int CODPDV { get; set; } public DateTime? DATA { get; set; } public string ORIGEM_CONSULTA { get; set; } public int? NUMECF { get; set; }
        public string NUMSERIEECF { get; set; } public decimal? TOTBRUTO { get; set; } public decimal? TOTLIQ { get; set; }
        public decimal? TOTTA { get; set; } public decimal? TOTTB { get; set; } public decimal? TOTTC { get; set; } public decimal? TOTTD { get; set; }
        public decimal? TOTTE { get; set; } public decimal? TOTTF { get; set; } public decimal? TOTTG { get; set; } public decimal? TOTTH { get; set; }
        public decimal? TOTTI { get; set; } public decimal? TOTTJ { get; set; } public decimal? TOTTK { get; set; } public decimal? TOTTL { get; set; }
        public decimal? TOTTM { get; set; } public decimal? TOTTN { get; set; } public decimal? TOTTO { get; set; } public decimal? TOTTP { get; set; }
        public decimal? TOTISENTO { get; set; } public decimal? TOTNTRIB { get; set; } public decimal? TOTSUBSTRIB { get; set; } public decimal? TOTCANCEL { get; set; }
        public decimal? TOTDESC { get; set; } public decimal? TOTACRES { get; set; }
    }

    public class CDMUNICIPIOS
    {
        public string CODIBGE { get; set; }
    }

    public class CDNCM
    {
        public int IDNCM { get; set; } public string CODNCM { get; set; }
    }

    public class CDPRODUTOS_BASE_CADASTRO
    {
        /// <summary>
        /// CODPROD and CODTIPOPRODUTO are plain int, while CODTRIB, CODCFOP, CODCFOP_ENTRADA and
        /// PERCENTUAL are nullable. CODTIPOPRODUTO matches CDTIPOPRODUTO by name.
        /// </summary>
        public string CODBARRA { get; set; } public string UNIDADE { get; set; } public int? CODTRIB { get; set; } public int CODPROD { get; set; }
        public int CODTIPOPRODUTO { get; set; } public int? CODCFOP { get; set; } public int? CODCFOP_ENTRADA { get; set; } public string EX_IPI { get; set; }
        public decimal? PERCENTUAL { get; set; }
    }

    public class CDPRODUTOS_NFFAT_BASE_CADASTRO
    {
        /// <summary>
        /// Holds members named as in CDPRODUTOS_BASE_CADASTRO, but CODPROD and CODTIPOPRODUTO are
        /// int? here. Comparing with that class lifts its int values to int?, and a null here
        /// equals none of them.
        /// </summary>
        public int? CODPROD { get; set; } public int? CODTIPOPRODUTO { get; set; } public string EX_IPI { get; set; }
    }

    public class CDTIPONF
    {
        public int CODTIPO { get; set; } public string DESCRICAO { get; set; }
    }

    public class CDTIPOPRODUTO
    {
        /// <summary>
        /// ID_PLANO_CTA_CONTABIL is int? and is compared with
        /// PLANO_CTA_CONTABIL.IDPLANO_CTA_CONTABIL by value, since the two names differ by an
        /// underscore.
        /// </summary>
        public int CODTIPOPRODUTO { get; set; } public string TIPO_ITEM { get; set; } public int? ID_PLANO_CTA_CONTABIL { get; set; }
    }

    public class CDTRANSPORTADORA
    {
        /// <summary>
        /// Shares most members with CDCLIENTES, but the state is UF here and ESTADO there, and this
        /// class has no CIDADE, so a by-name copy between them leaves those unset.
        /// </summary>
        public int CODTRANS { get; set; } public string TIPOJURFIS { get; set; } public string RAZAOSOCIAL { get; set; } public string CNPJ { get; set; }
        public string IE { get; set; } public string CPF { get; set; } public string RG { get; set; } public string ENDERECO { get; set; }
        public string COMPLEMENTO { get; set; } public string BAIRRO { get; set; } public string UF { get; set; } public string NRCASA { get; set; }
        public string INATIVO { get; set; } public string CODIBGE_MUNICIPIO { get; set; } public int? CODPAIS { get; set; }
    }

    public class CDTRIBUTACAO
    {
        public int CODTRIB { get; set; }
    }

    public class CDTRIBUTACAO_BASE_CADASTRO
    {
        /// <summary>
        /// Adds SITTRIB to the CODTRIB key that CDTRIBUTACAO holds alone.
        /// CDPRODUTOS_BASE_CADASTRO.CODTRIB is int?, so a product whose CODTRIB is null matches
        /// neither.
        /// </summary>
        public int CODTRIB { get; set; } public string SITTRIB { get; set; }
    }

    public class CDUNIDADES
    {
        public string UNIDADE { get; set; } public string DESCRICAO { get; set; }
    }

    public class DOCREFERENCIADO
    {
        /// <summary>
        /// IDDOCREF is int? while IDDOC is int, so an instance can carry TIPODOCREF and CHAVEACESSO
        /// with no referenced id.
        /// </summary>
        public int IDDOC { get; set; } public string TIPODOC { get; set; } public int? IDDOCREF { get; set; } public string TIPODOCREF { get; set; }
        public string CHAVEACESSO { get; set; }
    }

    public class INVENTARIO
    {
        public long ID_INVENTARIO { get; set; } public int? CODPROD { get; set; } public string UNIDADE { get; set; }
        /// <summary>
        /// ESTOQUE, VLRCUSTOUNIT and ALIQICMS are non-nullable decimals holding 0 when unset, while
        /// CODPROD is int?. ID_INVENTARIO is long.
        /// </summary>
        public decimal ESTOQUE { get; set; } public decimal VLRCUSTOUNIT { get; set; } public string CSTICMS { get; set; } public decimal ALIQICMS { get; set; }
    }

    public class NFENTRADA_BASE_CADASTRO
    {
        public int IDENF { get; set; } public string DESTFRETE { get; set; }
    }

    public class NFFATITEMIMPORTACAO
    {
        public int? IDNFFATITEM { get; set; } public string NUMDOCIMPORTACAO { get; set; }
    }

    public class PARAM_PDV
    {
        /// <summary>
        /// IDECF and ID_SAT are int? and match CDECFS.IDECF and cad_sat.id_sat. Either may be null
        /// on its own, so an instance can point to one, both or neither.
        /// </summary>
        public int PDV { get; set; } public int? PDVNF { get; set; } public int? IDECF { get; set; } public int? ID_SAT { get; set; }
    }

    public class PLANO_CONTAS
    {
    }

    public class PLANO_CTA_CONTABIL
    {
        public int IDPLANO_CTA_CONTABIL { get; set; } public string CODPLANOCONTAS { get; set; }
    }

    public class VDAFORMAPGTO
    {
        /// <summary>
        /// CODADMINISTRADORA is int? and matches CDADMINISTRADORAS by name, while CODFORN here is a
        /// plain int that holds 0 when unset.
        /// </summary>
        public int IDVDAFORMAPGTO { get; set; } public decimal VLRFORMAPGTO { get; set; } public int? CODADMINISTRADORA { get; set; }
        public string ESCRITURA_EFD_ICMS { get; set; } public int CODFORN { get; set; }
    }

    public class VDAPDV
    {
        /// <summary>
        /// IDVDAPDV is the key that VDAPDVITEMICMS.IDVDAPDV carries as a plain int. CANCELADO is a
        /// string on both the sale and the item.
        /// </summary>
        public int IDVDAPDV { get; set; } public int? CODLOJA { get; set; } public int? CODPDV { get; set; }
        public int? COO { get; set; } public DateTime? DTEMISSAO { get; set; }
        public string CANCELADO { get; set; } public string TIPO { get; set; } public decimal? VLRDESC { get; set; }
        public decimal? VLRACRES { get; set; } public decimal? VLRTOTAL { get; set; } public DateTime? DTMOVTO { get; set; } public string CLI_DOC { get; set; }
        public string CLI_NOME { get; set; } public string MODELOECF { get; set; } public string NUMSERIEECF { get; set; }
        public string MODELO_DOC { get; set; } public string CHAVE_ACESSO { get; set; }
    }

    public class VDAPDVITEMICMS
    {
        public int IDVDAPDVITEM { get; set; } public int IDVDAPDV { get; set; } public decimal? QTDE { get; set; } public decimal? PRECOVENDA { get; set; }
        public decimal? TOTALITEM { get; set; } public decimal? PERCICMS { get; set; } public string UNIDADE { get; set; }
        public int? CODPROD { get; set; } public string CSTICMS { get; set; }
        public string CODCFOP { get; set; } public decimal? TOTALITEMLIQ { get; set; } public string DESCRALIQ { get; set; }
        public string CANCELADO { get; set; } public decimal? PERCPIS { get; set; } public decimal? PERCCOFINS { get; set; }
    }

    public class VDAPDVITEM_BASE_ICMS
    {
        public decimal? BASEICMS { get; set; } public decimal? PERCICMS { get; set; } public decimal? PRECOVENDA { get; set; } public decimal? QTDE { get; set; }
        /// <summary>
        /// IDVDAPDVITEM is a string here but an int in VDAPDVITEMICMS, so matching the two needs a
        /// conversion. int.Parse(" 12") gives 12, while a non-numeric string throws
        /// FormatException.
        /// </summary>
        public decimal? TOTALITEM { get; set; } public decimal? TOTALITEMLIQ { get; set; } public decimal? VLRICMS { get; set; } public string IDVDAPDVITEM { get; set; }
        public int CODPROD { get; set; } public int CODTIPOPRODUTO { get; set; } public string CODBARRA { get; set; } public string CODCFOP { get; set; }
        public string CSTICMS { get; set; } public string EX_IPI { get; set; } public string UNIDADE { get; set; } public string MODELO_DOC { get; set; }
    }

    public class cad_sat
    {
        /// <summary>
        /// These members use lower-case names. PARAM_PDV refers to id_sat as ID_SAT, a name
        /// differing only in case.
        /// </summary>
        public int id_sat { get; set; } public string modelo { get; set; } public string num_serie { get; set; }
    }

    public class fis_doc_icms
    {
        /// <summary>
        /// cod_doc_icms is a string, like CDDOCFISCALTRANSPORTE.COD_DOC_ICMS. id_fis_doc_icms is
        /// the value CDFORMULARIOS and CDFORNECEDOR_BASE_CADASTRO carry under the same name.
        /// </summary>
        public int id_fis_doc_icms { get; set; } public string cod_doc_icms { get; set; }
    }
}
