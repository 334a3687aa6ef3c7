using System;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// How ArquivoDigital writes a field: text as it is, or a number.
    /// </summary>
    public enum FieldType
    {
        Alphanumeric,
        Numeric
    }

    /// <summary>
    /// The layout version of the period; each value is the COD_VER code written in 0000.
    /// </summary>
    public enum VersaoLeiaute
    {
        Versao101 = 2,
        Versao102 = 3,
        Versao103 = 4,
        Versao104 = 5,
        Versao105 = 6,
        Versao106 = 7,
        Versao107 = 8,
        Versao108 = 9,
        Versao109 = 10,
        Versao110 = 11,
        Versao111 = 12,
        Versao112 = 13,
        Versao113 = 14,
        Versao114 = 15,
        Versao115 = 16,
        Versao116 = 17
    }

    public enum TipoParticipante
    {
        Nulo,
        Cliente,
        Fornecedor,
        Transportadora
    }

    public enum TipoNota
    {
        NFENTRADA,
        NFFAT
    }

    public enum enmTipoAcao
    {
        AGUARDAR,
        CONTINUAR,
        PARAR,
        SEM_ERRO
    }

    /// <summary>
    /// C800 COD_SIT values between which a sale is not written in full.
    /// </summary>
    public enum EstadosVendaPDV
    {
        Cancelado = 2,
        DuplicidadeEmissao = 4
    }

    /// <summary>
    /// IND_ATIV of 0000, compared with the int Globals.IndicadorTipoAtividade.
    /// </summary>
    public static class enmIndicadorTipoAtividade
    {
        public const int Industrial = 0;
    }

    /// <summary>
    /// The actions of the progress callbacks, numbered as ucValidaInfo and Validacao use them.
    /// </summary>
    public enum FuncoesProgressBar
    {
        MaxSet = 1,
        Reset = 3,
        StatusSet = 0,
        ValueSet = 2,
        VisibleShow = 4
    }

    public static class Funcoes
    {
        /// <summary>
        /// COD_SIT of a fiscal document (Tabela 4.1.2).
        /// </summary>
        public enum StatusDossieDocumentoFiscal
        {
            Regular = 0,
            RegularExtemporaneo = 1,
            Cancelado = 2,
            CanceladoExtemporaneo = 3,
            Denegado = 4,
            Inutilizado = 5,
            Complementar = 6
        }
    }

    public interface IRegistroDAO
    {
        void Retrieve();
    }

    /// <summary>
    /// A generator of one of the tax files (EFD ICMS/IPI here).
    /// </summary>
    public interface IEFD
    {
        void GerarArquivoDigital(System.Collections.Generic.List<Draberix.Forms.ucItemList> list, Action<int> increment);
    }

    /// <summary>
    /// The parts of an NF-e access key (44 digits: UF, AAMM, CNPJ, model, series, number, ...).
    /// </summary>
    public class ChaveAcessoUtil
    {
        public string CNPJ { get; set; }
        public DateTime? DataEmissao { get; set; }
        public string Serie { get; set; }
        public int NrNota { get; set; }

        /// <summary>
        /// The issue date is the first day of the key's month; a key that is not 44 digits gives
        /// empty parts.
        /// </summary>
        public static ChaveAcessoUtil ConverteEstruturaChaveAcesso(string chave)
        {
            var c = new ChaveAcessoUtil();
            chave = (chave ?? "").Trim();
            if (chave.Length != 44 || !System.Text.RegularExpressions.Regex.IsMatch(chave, "^[0-9]+$")) return c;
            c.DataEmissao = new DateTime(2000 + int.Parse(chave.Substring(2, 2)), int.Parse(chave.Substring(4, 2)), 1);
            c.CNPJ = chave.Substring(6, 14);
            c.Serie = int.Parse(chave.Substring(22, 3)).ToString();
            c.NrNota = int.Parse(chave.Substring(25, 9));
            return c;
        }
    }
}

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL
{
    public interface IBlocoBO
    {
        void Gerar();
        string ArquivoDigitalBloco { get; }
    }
}

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules
{
    /// <summary>
    /// LANC_FIN.IDLANCTELAS: the screen the entry came from (entry note, issued note, sale).
    /// </summary>
    public enum LancTelas
    {
        E,
        F,
        C
    }
}
