// Rows of the store database's invoice, product and supplier tables (SAF set); each class is
// filled by DBSOLUSContext, column to property by name.
using System;

namespace Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF
{
    /// <summary>
    /// Plain auto-properties with no logic, so a row object holds exactly what was put in it.
    /// CODFORN is the only plain number; CODPAIS and id_fis_doc_icms are int?, so they can hold
    /// null as distinct from 0.
    /// </summary>
    public class CDFORNECEDOR
    {
        public int CODFORN { get; set; } public string TIPOJURFIS { get; set; } public string RAZAOSOCIAL { get; set; }
        public string CNPJ { get; set; } public string IE { get; set; } public string CPF { get; set; } public string RG { get; set; }
        /// <summary>
        /// INATIVO is text, not bool; read through ConvertValue.ToBool, only S, 1, TRUE, T or Y
        /// (trimmed, any case) count as true, and anything else, null included, counts as false.
        /// </summary>
        public string ENDERECO { get; set; } public string BAIRRO { get; set; } public string ESTADO { get; set; } public string INATIVO { get; set; }
        public string NRCASA { get; set; } public string CODIBGE_MUNICIPIO { get; set; } public int? CODPAIS { get; set; } public int? id_fis_doc_icms { get; set; }
        public string INSCRICAO_SUFRAMA { get; set; } public string CODBACEN { get; set; }
    }

    /// <summary>
    /// Keeps CODCFOP and CODCFOP_ENTRADA as int?, while NFFATITEM keeps CODCFOP as text, so copying
    /// one to the other needs a conversion such as ConvertValue.ToString or ToInt.
    /// </summary>
    public class CDPRODUTOS
    {
        public int CODPROD { get; set; } public string CODBARRA { get; set; }
        public string DESCRICAO { get; set; } public string UNIDADE { get; set; }
        public int? CODTRIB { get; set; } public string INATIVO { get; set; }
        public int? CODTIPOPRODUTO { get; set; } public int? CODCFOP { get; set; } public int? IDNCM { get; set; }
        public string EX_IPI { get; set; } public int? CODCFOP_ENTRADA { get; set; }
        /// <summary>
        /// PERCICMS is decimal?, so a missing rate stays null rather than 0; ConvertValue.ToDecimal
        /// turns null into 0 if the rate is used in arithmetic.
        /// </summary>
        public decimal? PERCICMS { get; set; } public string NCM { get; set; } public string CODCEST { get; set; }
    }

    /// <summary>
    /// The three dates are DateTime?; passed through ConvertValue.ToDateTime, a null becomes
    /// DateTime.MinValue, which sorts before any real date.
    /// </summary>
    public class LANC_FIN
    {
        public int IDLANCFIN { get; set; } public int IDREF { get; set; } public string IDLANCTELAS { get; set; } public int? CODFORMA { get; set; }
        public string NRTITULO { get; set; } public DateTime? DTENTRADA { get; set; } public DateTime? DTVENC { get; set; } public DateTime? DTPGTO { get; set; }
        public decimal? VLRTITULO { get; set; }
    }

    /// <summary>
    /// The keys IDENF, CODNOTA, CODFORN and CODLOJA are plain int, and every money field is
    /// decimal?. LINQ Sum over a decimal? column skips nulls, but lifted arithmetic does not:
    /// TOTNOTA 100 plus a null VLRFRETE gives null, so use ?? 0 first.
    /// </summary>
    public class NFENTRADA
    {
        public int IDENF { get; set; } public int CODNOTA { get; set; } public int CODFORN { get; set; } public string CNPJFORN { get; set; }
        public int CODLOJA { get; set; } public int? id_fis_doc_icms { get; set; }
        public string COD_DOC_ICMS { get; set; } public string SERIE { get; set; } public string SUBSERIE { get; set; } public string STATUS_NF { get; set; }
        public DateTime? DTEMISSAO { get; set; } public DateTime? DTENTRADA { get; set; }
        public decimal? TOTBASESUBST { get; set; }
        public decimal? TOTSERVICO { get; set; } public decimal? TOTNOTA { get; set; } public decimal? VLRDESC { get; set; }
        public decimal? VLRDESPACES { get; set; } public decimal? VLRFRETE { get; set; } public decimal? VLRSEGURO { get; set; }
        public decimal? TOTPISCRED { get; set; } public decimal? TOTCOFINSCRED { get; set; } public string OBS { get; set; } public string CHAVEACESSO { get; set; }
        public int? IDINFOCOMPLEMENTAR { get; set; } public int? CONTAFRETE { get; set; } public int? CODCLASSE_CONSUMO_AGUA { get; set; }
    }

    /// <summary>
    /// Has a column named IDENF, like NFENTRADA's key. CODTIPOPRODUTO is plain int here but int? in
    /// CDPRODUTOS and NFFATITEM, so copying from those needs a value for null.
    /// </summary>
    public class NFENTRADAITEM
    {
        public int IDENFITENS { get; set; } public int IDENF { get; set; } public int CODPROD { get; set; } public string CODBARRA { get; set; }
        public string DESCRNF { get; set; } public string UNIDADE { get; set; } public int CODTIPOPRODUTO { get; set; }
        public string EX_IPI { get; set; } public int? CFOP_ENTRADA { get; set; }
        /// <summary>
        /// SITTRIB is a number here but text in NFFATITEM, and SITTRIBSAIDA is text, so moving
        /// these between classes needs a conversion.
        /// </summary>
        public int? SITTRIB { get; set; } public string SITTRIBSAIDA { get; set; }
        public decimal? QTDETOTAL { get; set; } public decimal? VLRTOTAL { get; set; } public decimal? VLRDESC { get; set; }
        public decimal? VLRDESPACES { get; set; } public decimal? VLRDESPFIN { get; set; } public decimal? VLRFRETE { get; set; } public decimal? VLRSEGUR { get; set; }
        public decimal? VLRTOTDESPACES { get; set; } public decimal? VLRTOTDESPFIN { get; set; } public decimal? VLRTOTFRETE { get; set; } public decimal? VLRTOTSEGUR { get; set; }
        public decimal? VL_OPR { get; set; } public decimal? ALIQICMS { get; set; } public decimal? BASEICMS { get; set; }
        public decimal? PERCICMSCR { get; set; } public decimal? PERCICMSREDUC { get; set; }
        public decimal? VLRIPI { get; set; } public decimal? VLRTOTIPI { get; set; } public decimal? BASESUBS { get; set; } public decimal? VLRTOTSUBS { get; set; }
        public decimal? VLRTOTFCPST { get; set; }
    }

    /// <summary>
    /// Almost every field is nullable, but IDNFFAT, CODNOTA, CODFINALIDADENFE, CODCLI, IDDEST,
    /// INDFINAL and INDIE_CONTRIBUINTE are plain int and hold 0 on a new object until set.
    /// </summary>
    public class NFFAT
    {
        public int IDNFFAT { get; set; } public int CODNOTA { get; set; } public int? CODFORM { get; set; } public string SERIE { get; set; }
        public string SUBSERIE { get; set; } public string TIPOES { get; set; } public int? TIPONF { get; set; } public string STATUS { get; set; }
        public int? CODSTATUSNFE { get; set; } public int CODFINALIDADENFE { get; set; } public int CODCLI { get; set; } public string CLI_CNPJ { get; set; }
        public string CLI_CPF { get; set; } public DateTime? DTEMISSAO { get; set; } public DateTime? DTSAIDA { get; set; } public DateTime? DTENTRADA { get; set; }
        public string ENDENTRG { get; set; } public string NRCASAENTRG { get; set; } public string CIDADEENTRG { get; set; } public string CNPJENTRG { get; set; }
        public string IEENTRG { get; set; } public string CPFENTRG { get; set; } public string COD_MUN_ENTRG { get; set; } public string COD_MUN_COL { get; set; }
        public string ENDSAIDA { get; set; } public string NRCASASAIDA { get; set; } public string CIDADESAIDA { get; set; } public string CNPJSAIDA { get; set; }
        public string IESAIDA { get; set; } public string PLACATRANS { get; set; } public string UFPLACATRANS { get; set; } public int? CONTAFRETE { get; set; }
        public decimal? QTDEFRETE { get; set; } public decimal? PESOLIQFRETE { get; set; } public decimal? PESOBRUTOFRETE { get; set; }
        public decimal? TOTVLRMERCADORIAS { get; set; } public decimal? TOTVLRFRETE { get; set; } public decimal? TOTVLRSEGURO { get; set; }
        public decimal? TOTVLROUTRASDESP { get; set; } public decimal? TOTVLRDESC { get; set; } public decimal? TOTVLRSERVICOS { get; set; }
        public decimal? TOTVLRNOTA { get; set; } public decimal? VFCPUFDEST { get; set; } public decimal? VICMSUFDEST { get; set; } public decimal? VICMSUFREMET { get; set; }
        public string OBSNOTA { get; set; } public string INFOADIC { get; set; } public string CHAVEACESSO { get; set; } public int? IDINFOCOMPLEMENTAR { get; set; }
        public int? IND_CARGA { get; set; } public int IDDEST { get; set; } public int INDFINAL { get; set; } public int INDIE_CONTRIBUINTE { get; set; }
        public string COD_DOC_ICMS { get; set; }
    }

    /// <summary>
    /// CODPROD is int? here, unlike the int in NFENTRADAITEM, so an item row can carry no product
    /// code.
    /// </summary>
    public class NFFATITEM
    {
        public int IDNFFATITEM { get; set; } public int IDNFFAT { get; set; } public int? CODPROD { get; set; }
        public string CODBARRA { get; set; } public string DESCRICAO { get; set; } public string UNIDADE { get; set; } public int? CODTIPOPRODUTO { get; set; }
        public string EX_IPI { get; set; } public string CODCFOP { get; set; } public string SITTRIB { get; set; }
        public decimal? QTDE { get; set; } public decimal? PRECOVEND { get; set; } public decimal? VLRTOTAL { get; set; }
        public decimal? VLRACRESUNIT { get; set; } public decimal? VLRDESCUNIT { get; set; } public decimal? VLRFRETE { get; set; }
        public decimal? VLRSEGURO { get; set; } public decimal? VL_OPR { get; set; } public string IND_MOV { get; set; } public decimal? ALIQICMS { get; set; }
        public decimal? BASEICMS { get; set; } public decimal? VLRICMS { get; set; } public decimal? PERCREDUC { get; set; }
        public decimal? VLRIPI { get; set; } public decimal? ALIQSUBST { get; set; } public decimal? BASESUBST { get; set; }
        public decimal? VLRSUBST { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every property is a value type or an immutable
        /// string, so changing the copy never touches the original. The result is typed object, and
        /// callers must cast it back to NFFATITEM.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
