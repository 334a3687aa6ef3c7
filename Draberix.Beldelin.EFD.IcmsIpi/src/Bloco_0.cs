using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Class;
using Draberix.Beldelin.Entity.Entities;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using Draberix.Beldelin.EFD.IcmsIpi.GestaoRegistros;
using Draberix.ExtensionMethods;
using Draberix.Beldelin.Entity.Enum;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Each register has a struct for one output line, a static list, and a DAO whose Retrieve
    /// clears and refills that list. Several DAOs read other lists, so order matters. 0150 must run
    /// before 0175, and 0200 before 0205. 0001, 0400 and 0450 read the collections of blocks C, D,
    /// 1 and H. 0990 runs last. The lists are static, so one generation at a time owns them.
    /// </summary>
    public sealed class BLOCO_0
    {
        #region Fields

        private static IQueryable<EMPRESA> _EMPRESA;
        public static IQueryable<EMPRESA> EMPRESA
        {
            get
            {

                // The first read caches the result for the company with CODLOJA "1". Later reads
                // reuse it until the setter assigns null or another query.
                if (_EMPRESA == null)
                {
                    _EMPRESA = (Globals.DBSOLUS.Tables.EMPRESA.FindAll(empresa =>
                        empresa.CODLOJA.Equals("1")));
                }
                return _EMPRESA;
            }
            set
            {
                _EMPRESA = value;
            }
        }

        private static IQueryable<CDCONTABILISTAS> _CDCONTABILISTAS;
        public static IQueryable<CDCONTABILISTAS> CDCONTABILISTAS
        {
            get
            {
                // Cached the same way, limited to accountants with INATIVO "N".
                if (_CDCONTABILISTAS == null)
                {
                    _CDCONTABILISTAS = (Globals.DBSOLUS.Tables.CDCONTABILISTAS.FindAll(contador => contador.INATIVO.Equals("N")));
                }
                return _CDCONTABILISTAS;
            }
            set
            {
                _CDCONTABILISTAS = value;
            }
        }

        #endregion

        #region Métodos
        //0175
        public class R0175DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0175.Clear();
                    // The descending date order before the Distinct decides which of several
                    // changes to the same participant field is kept. The final sort by
                    // IDALTERPARTICIPANTE sets the output order.
                    var alteracoes = Globals.DBSOLUSQueries.CDALTERPARTICIPANTEQuery.OrderByDescending(x => x.DTALTER)
                        .Distinct((x, y) => x.IDREF == y.IDREF && x.CAMPO_ALTERADO == y.CAMPO_ALTERADO)
                        .OrderBy(x => x.IDALTERPARTICIPANTE);
                    {
                        alteracoes.AsQueryable().ForEach(cd =>
                        {
                            TipoParticipante tipoPart = getTipoParticipante(cd.TIPO_PARTICIPANTE);
                            // R0150 is a struct, so a miss returns a default value with PK 0,
                            // never null. 0150 PKs start at 1, so the PK > 0 test drops changes of
                            // participants that have no 0150. R0150DAO must run before this so
                            // that _R0150 is filled.
                            R0150 part = _R0150.FirstOrDefault(c => 
                                    c.TIPO_PARTICIPANTE == tipoPart && 
                                    c.IDTABELA == cd.IDREF);
                            if (part.PK > 0)
                            {
                                int numCampo = getNumCampo(cd.CAMPO_ALTERADO);
                                /* Aplicação do layout 13 
                                 * Condições de geração do campo segundo o NATREG.DF:
                                 *  - se o campo não for CPF (06), CNPJ(05) ou Inscrição Estadual (07)
                                 *  grava o registro normalmente
                                 *  - caso seja um desses campos, verifica se a numeração é válida antes
                                 *  de gerar o registro
                                 */
                                bool podeInserir = true;
                                // A value that fails its check drops the whole 0175 for that
                                // change, not just the field.
                                if (numCampo >= 5 && numCampo <= 7)
                                {
                                    if (numCampo == 5)
                                    {
                                        podeInserir = Draberix.Functions.Utils.ValidCNPJ(cd.CONTEUDO_ANTERIOR.Replace("/", "").Replace(".", ""));
                                    }
                                    else 
                                        if (numCampo == 6)
                                        {
                                            podeInserir = Draberix.Functions.Utils.ValidCPF(cd.CONTEUDO_ANTERIOR.Replace("/", "").Replace(".", "").Replace("-", ""));
                                        }
                                        else 
                                            if (numCampo == 7)
                                            {
                                                string uf = null;
                                                switch (tipoPart)
                                                {
                                                    case TipoParticipante.Cliente:
                                                        // A valid IE depends on the state, so the
                                                        // participant's state is read from the same
                                                        // moved-participant query that 0150 was built from.
                                                        CDCLIENTES cliAlterado = Globals.DBSOLUSQueries.CDCLIENTESMOVIMENTADOSQuery.
                                                            FirstOrDefault(c => c.CODCLI == cd.IDREF && cd.TIPO_PARTICIPANTE == "CDCLIENTES");
                                                        uf = cliAlterado.ESTADO;
                                                        break;
                                                    case TipoParticipante.Fornecedor:
                                                        CDFORNECEDOR fornAlterado = Globals.DBSOLUSQueries.CDFORNECEDORESMOVIMENTADOSQuery.
                                                            FirstOrDefault(c => c.CODFORN == cd.IDREF && cd.TIPO_PARTICIPANTE == "CDFORNECEDOR");
                                                        uf = fornAlterado.ESTADO;
                                                        break;
                                                    case TipoParticipante.Transportadora:
                                                        CDTRANSPORTADORA tranAlterado = Globals.DBSOLUSQueries.CDTRANSPORTADORASMOVIMENTADASQuery.
                                                            FirstOrDefault(c => c.CODTRANS == cd.IDREF && cd.TIPO_PARTICIPANTE == "CDTRANSPORTADORA");
                                                        uf = tranAlterado.UF;
                                                        break;
                                                    case TipoParticipante.Nulo:
                                                        break;
                                                }
                                                // Separators are removed and the text is uppercased,
                                                // so "isento" in any case counts as exempt.
                                                string numInscricao = cd.CONTEUDO_ANTERIOR.Replace("/", "").Replace(".", "").Replace("-", "").ToUpper();
                                                // An exempt previous IE never produces a 0175. Any
                                                // other value must pass the check for the state
                                                // found above. For Nulo the state stays null.
                                                podeInserir = (numInscricao != "ISENTO") ? Draberix.Functions.Utils.ValidIE(numInscricao, uf) : false;
                                            }
                                }
                                if (podeInserir)
                                {
                                    // Every 0175 gets PK 1. The link to its participant is FK, the
                                    // parent's 0150 PK. DTALTER must be set, because .Value throws
                                    // on null and aborts the whole retrieval.
                                    R0175 _0175 = new R0175
                                     {
                                         PK = 1,
                                         FK = part.PK,
                                         CONT_ANT = cd.CONTEUDO_ANTERIOR,
                                         DT_ALT = cd.DTALTER.Value,
                                         IDTABELA = cd.IDALTERPARTICIPANTE,
                                         NR_CAMPO = numCampo.ToString(),
                                         TIPO_PARTICIPANTE = tipoPart
                                     };
                                    _R0175.Add(_0175);
                                }
                            }

                        });
                    }
                }
                catch (Exception x)
                {
                    // The error is logged and passed on to the caller. Entries added before the
                    // failure stay in the list.
                    Globals.gravaLog(x); throw x;
                }
            }

            /// <summary>
            /// Maps a changed column name to its field number in register 0150, counting REG as 1.
            /// The numbers follow the order in R0150.LINHA, from NOME as 3 to BAIRRO as 13.
            /// Matching ignores case, an unknown name returns 0, and a null name throws.
            /// </summary>
            private int getNumCampo(string nomeCampo)
            {
                nomeCampo = nomeCampo.ToUpper();

                if (nomeCampo.Equals("NOME"))
                {
                    return 3;
                }
                else
                    if (nomeCampo.Equals("COD_PAIS"))
                    {
                        return 4;
                    }
                    else
                        if (nomeCampo.Equals("CNPJ"))
                        {
                            return 5;
                        }
                        else
                            if (nomeCampo.Equals("CPF"))
                            {
                                return 6;
                            }
                            else
                                if (nomeCampo.Equals("IE"))
                                {
                                    return 7;
                                }
                                else
                                    if (nomeCampo.Equals("COD_MUN"))
                                    {
                                        return 8;
                                    }
                                    else
                                        if (nomeCampo.Equals("SUFRAMA"))
                                        {
                                            return 9;
                                        }
                                        else
                                            if (nomeCampo.Equals("END"))
                                            {
                                                return 10;
                                            }
                                            else
                                                if (nomeCampo.Equals("NUM"))
                                                {
                                                    return 11;
                                                }
                                                else
                                                    if (nomeCampo.Equals("COMPL"))
                                                    {
                                                        return 12;
                                                    }
                                                    else
                                                        if (nomeCampo.Equals("BAIRRO"))
                                                        {
                                                            return 13;
                                                        }
                                                        else
                                                        {
                                                            return 0;
                                                        }

            }

            /// <summary>
            /// Ignores case. Any other table name gives Nulo, which leaves the state null for the
            /// IE check.
            /// </summary>
            private TipoParticipante getTipoParticipante(string tabela)
            {
                tabela = tabela.ToUpper();

                if (tabela.Equals("CDCLIENTES"))
                {
                    return TipoParticipante.Cliente;
                }
                else
                    if (tabela.Equals("CDFORNECEDOR"))
                    {
                        return TipoParticipante.Fornecedor;
                    }
                    else
                        if (tabela.Equals("CDTRANSPORTADORA"))
                        {
                            return TipoParticipante.Transportadora;
                        }
                        else
                        { return TipoParticipante.Nulo; }

            }

        }
        public static List<R0175> _R0175 = new List<R0175>();

        #endregion

        // [Attribute]
        public struct R0175
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0175"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private DateTime _DT_ALT;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 8, true, -1)]
            public DateTime DT_ALT
            {
                get { return _DT_ALT; }
                set { _DT_ALT = value; }
            }

            private string _NR_CAMPO;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 2, true, -1)]
            public string NR_CAMPO
            {
                get { return _NR_CAMPO; }
                set { _NR_CAMPO = value; }
            }

            private string _CONT_ANT;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 100, false, -1)]
            public string CONT_ANT
            {
                get { return _CONT_ANT; }
                set { _CONT_ANT = value; }
            }

            private int _IDTABELA;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 10, true, -1)]
            public int IDTABELA
            {
                get { return _IDTABELA; }
                set { _IDTABELA = value; }
            }

            private TipoParticipante _TIPO_PARTICIPANTE;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 1, false, -1)]
            public TipoParticipante TIPO_PARTICIPANTE
            {
                get { return _TIPO_PARTICIPANTE; }
                set { _TIPO_PARTICIPANTE = value; }
            }

            /// <summary>
            /// Only REG, DT_ALT, NR_CAMPO and CONT_ANT are written, in this order. PK, FK, IDTABELA
            /// and TIPO_PARTICIPANTE serve only to link records.
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital _linha = new ArquivoDigital(this);
                    _linha.Add("REG");
                    _linha.Add("DT_ALT");
                    _linha.Add("NR_CAMPO");
                    _linha.Add("CONT_ANT");
                    return _linha.ToString();

                }
            }
        }

        // [Attribute]
        public struct R0005
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0005"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private string _FANTASIA;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string FANTASIA
            {
                get { return _FANTASIA; }
                set { _FANTASIA = value; }
            }

            private string _CEP;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 8, true, -1)]
            public string CEP
            {
                get { return _CEP; }
                set { _CEP = value; }
            }

            private string _END;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string END
            {
                get { return _END; }
                set { _END = value; }
            }

            private string _NUM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 10, false, -1)]
            public string NUM
            {
                get { return _NUM; }
                set { _NUM = value; }
            }

            private string _COMPL;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COMPL
            {
                get { return _COMPL; }
                set { _COMPL = value; }
            }

            private string _BAIRRO;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string BAIRRO
            {
                get { return _BAIRRO; }
                set { _BAIRRO = value; }
            }

            private string _FONE;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 11, false, -1)]
            public string FONE
            {
                get { return _FONE; }
                set { _FONE = value; }
            }

            private string _FAX;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 11, false, -1)]
            public string FAX
            {
                get { return _FAX; }
                set { _FAX = value; }
            }

            private string _EMAIL;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string EMAIL
            {
                get { return _EMAIL; }
                set { _EMAIL = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _linha = new ArquivoDigital(this);
                    _linha.Add("REG");
                    _linha.Add("FANTASIA");
                    _linha.Add("CEP");
                    _linha.Add("END");
                    _linha.Add("NUM");
                    _linha.Add("COMPL");
                    _linha.Add("BAIRRO");
                    _linha.Add("FONE");
                    _linha.Add("FAX");
                    _linha.Add("EMAIL");
                    return _linha.ToString();

                }
            }
        }

        #region DAO
        //0005
        public class R0005DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0005.Clear();
                    R0005 _0005 = new R0005();
                    // Needs a company with CODLOJA "1". With none, empresa is null and the first
                    // property read throws, and the error is logged and rethrown.
                    var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                    _0005.PK = 1;
                    _0005.FK = 1;
                    _0005.BAIRRO = empresa.BAIRRO;
                    _0005.CEP = empresa.CEP;
                    _0005.COMPL = empresa.COMPLEMENTO;
                    _0005.EMAIL = empresa.EMAIL;
                    _0005.END = empresa.ENDERECO;
                    _0005.FANTASIA = empresa.FANTASIA;
                    // Keeps only digits for the 11-character field, so "(11) 3456-7890" becomes
                    // "1134567890". Null or empty becomes null.
                    _0005.FAX = String.IsNullOrEmpty(empresa.FAX) ? null : empresa.FAX.Replace("/", "").Replace(".", "").Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "");
                    _0005.FONE = String.IsNullOrEmpty(empresa.FONE) ? null : empresa.FONE.Replace("/", "").Replace(".", "").Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "");
                    _0005.NUM = empresa.NRCASA;

                    _R0005.Add(_0005);
                }
                catch (Exception ex)
                { Globals.gravaLog(ex); throw ex; }
            }
        }
        public static List<R0005> _R0005 = new List<R0005>();
        #endregion

        #region Métodos
        //0000
        //[DAO]
        public class R0000DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0000.Clear();
                    // Needs the same company row, and its IE must not be null because it is
                    // cleaned with Replace.
                    var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                    R0000 _0000 = new R0000
                    {
                        PK = 1,
                        CNPJ = empresa.CNPJ,
                        COD_FIN = Globals.FinalidadeArquivo,
                        COD_MUN = Convert.ToInt32(empresa.CODIBGE_MUNICIPIO),
                        DT_FIN = Globals.DtFinal,
                        DT_INI = Globals.DtInicial,
                        IE = empresa.IE.Replace("/", "").Replace(".", "").Replace("-", "").Replace("(", "").Replace(")", ""),
                        IM = empresa.IM,
                        IND_ATIV = Globals.IndicadorTipoAtividade,
                        IND_PERFIL = empresa.PERFIL_EFD_ICMS,
                        NOME = empresa.RAZAOSOCIAL,
                        SUFRAMA = empresa.INSCRICAO_SUFRAMA,
                        UF = empresa.ESTADO
                    };
                    _R0000.Add(_0000);

                }
                catch (Exception ex) { Globals.gravaLog(ex); throw ex; }
            }
        }
        public static List<R0000> _R0000 = new List<R0000>();


        #endregion

        // [Attribute]
        public struct R0000
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0000"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 3, true, -1)]
            public int COD_VER
            {
                // Read from Globals.Versao each time the line is built.
                get { return (int)Globals.Versao; }
            }

            private int _COD_FIN;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 1, true, -1)]
            public int COD_FIN
            {
                get { return _COD_FIN; }
                set { _COD_FIN = value; }
            }

            private DateTime _DT_INI;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 8, true, -1)]
            public DateTime DT_INI
            {
                get { return _DT_INI; }
                set { _DT_INI = value; }
            }

            private DateTime _DT_FIN;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 8, true, -1)]
            public DateTime DT_FIN
            {
                get { return _DT_FIN; }
                set { _DT_FIN = value; }
            }

            private string _NOME;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 100, false, -1)]
            public string NOME
            {
                get { return _NOME; }
                set { _NOME = value; }
            }

            private string _CNPJ;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 14, true, -1)]
            public string CNPJ
            {
                get { return _CNPJ; }
                set { _CNPJ = value; }
            }

            private string _CPF;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 11, true, -1)]
            public string CPF
            {
                get { return _CPF; }
                set { _CPF = value; }
            }

            private string _UF;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 2, true, -1)]
            public string UF
            {
                get { return _UF; }
                set { _UF = value; }
            }

            private string _IE;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 14, false, -1)]
            public string IE
            {
                get { return _IE; }
                set { _IE = value; }
            }

            private int _COD_MUN;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 7, true, -1)]
            public int COD_MUN
            {
                get { return _COD_MUN; }
                set { _COD_MUN = value; }
            }

            private string _IM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string IM
            {
                get { return _IM; }
                set { _IM = value; }
            }

            private string _SUFRAMA;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 9, true, -1)]
            public string SUFRAMA
            {
                get { return _SUFRAMA; }
                set { _SUFRAMA = value; }
            }

            private string _IND_PERFIL;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 1, true, -1)]
            public string IND_PERFIL
            {
                get { return _IND_PERFIL; }
                set { _IND_PERFIL = value; }
            }

            private int _IND_ATIV;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 1, false, -1)]
            public int IND_ATIV
            {
                get { return _IND_ATIV; }
                set { _IND_ATIV = value; }
            }



            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("COD_VER");
                    _line.Add("COD_FIN");
                    _line.Add("DT_INI");
                    _line.Add("DT_FIN");
                    _line.Add("NOME");
                    _line.Add("CNPJ");
                    // R0000DAO never sets CPF, so it is written empty.
                    _line.Add("CPF");
                    _line.Add("UF");
                    _line.Add("IE");
                    _line.Add("COD_MUN");
                    _line.Add("IM");
                    _line.Add("SUFRAMA");
                    _line.Add("IND_PERFIL");
                    _line.Add("IND_ATIV");
                    return _line.ToString();
                }
            }
        }

        #region Métodos
        //0001
        //[DAO]
        public class R0001DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0001.Clear();
                    int qtd = 0;
                    // Counts rows from blocks C, D and 1, and from H when inventory is generated.
                    // These collections must already hold the period's data.
                    qtd += Globals.DBSOLUSQueries.MAPARESUMOQuery.Count();
                    qtd += BLOCO_C.DOCREFERENCIADO.Count();
                    qtd += BLOCO_C.NFENTRADA.Count();
                    qtd += BLOCO_C.NFFAT_ENTRADA.Count();
                    qtd += BLOCO_C.NFFAT_SAIDA.Count();
                    qtd += BLOCO_C.VDAPDV_MOD2D.Count();
                    qtd += BLOCO_C.VDAPDV_MOD59.Count();
                    qtd += BLOCO_1.OPERADORAS.Count();
                    qtd += BLOCO_D.NFENTRADA.Count();
                    if (Globals.GerarInventario)
                    {
                        qtd += BLOCO_H.INVENTARIO.Count();
                    }
                    R0001 _0001 = new R0001
                    {
                        PK = 1,
                        FK = 1,
                    };
                    // Any row at all gives IND_MOV 0, and none gives 1. For example, three entry
                    // notes and nothing else give qtd 3 and IND_MOV 0.
                    if (qtd > 0)
                    {
                        _0001.IND_MOV = 0;
                    }
                    else
                    {
                        _0001.IND_MOV = 1;
                    }
                    _R0001.Add(_0001);


                }
                catch (Exception ex) { Globals.gravaLog(ex); throw ex; }
            }
        }
        public static List<R0001> _R0001 = new List<R0001>();


        #endregion

        // [Attribute]
        public struct R0001
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0001"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private int _IND_MOV;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 1, false, -1)]
            public int IND_MOV
            {
                get { return _IND_MOV; }
                set { _IND_MOV = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("IND_MOV");
                    return _line.ToString();

                }
            }
        }

        #region Métodos
        //0100
        //[DAO]
        public class R0100DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0100.Clear();
                    var pk = 1;
                    var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                    // Accountants are written only for profiles A and B, and any other profile
                    // gives no 0100. A null profile throws.
                    if (empresa.PERFIL_EFD_ICMS.Equals("A") || empresa.PERFIL_EFD_ICMS.Equals("B"))
                    {
                        BLOCO_0.CDCONTABILISTAS.ForEach(con =>
                        {
                            R0100 _0100 = new R0100
                            {
                                PK = pk++,
                                FK = 1,
                                NOME = con.DESCRICAO,
                                CPF = String.IsNullOrEmpty(con.CPF) ? null : con.CPF.Replace("/", "").Replace(".", "").Replace("-", ""),
                                CRC = String.IsNullOrEmpty(con.CRC) ? null : con.CRC.Replace("/", "").Replace(".", "").Replace("-", ""),
                                CNPJ = String.IsNullOrEmpty(con.CNPJ) ? null : con.CNPJ.Replace("/", "").Replace(".", "").Replace("-", ""),
                                CEP = String.IsNullOrEmpty(con.CEP) ? null : con.CEP.Replace("/", "").Replace(".", "").Replace("-", ""),
                                END = con.ENDERECO,
                                NUM = con.NUMERO,
                                COMPL = con.COMPLEMENTO,
                                BAIRRO = con.BAIRRO,
                                FONE = String.IsNullOrEmpty(con.FONE) ? null : con.FONE.Replace("/", "").Replace(".", "").Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", ""),
                                FAX = String.IsNullOrEmpty(con.FAX) ? null : con.FAX.Replace("/", "").Replace(".", "").Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", ""),
                                EMAIL = con.EMAIL,
                                COD_MUN = ConvertValue.ToInt(con.CODIBGE_MUNICIPIO)
                            };
                            _R0100.Add(_0100);
                        });
                    }
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex); throw ex;
                }
            }
        }
        public static List<R0100> _R0100 = new List<R0100>();


        #endregion

        // [Attribute]
        public struct R0100
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0100"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private string _NOME;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 100, false, -1)]
            public string NOME
            {
                get { return _NOME; }
                set { _NOME = value; }
            }

            private string _CPF;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 11, true, -1)]
            public string CPF
            {
                get { return _CPF; }
                set { _CPF = value; }
            }

            private string _CRC;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 15, false, -1)]
            public string CRC
            {
                get { return _CRC; }
                set { _CRC = value; }
            }

            private string _CNPJ;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 14, true, -1)]
            public string CNPJ
            {
                get { return _CNPJ; }
                set { _CNPJ = value; }
            }

            private string _CEP;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 8, true, -1)]
            public string CEP
            {
                get { return _CEP; }
                set { _CEP = value; }
            }

            private string _END;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string END
            {
                get { return _END; }
                set { _END = value; }
            }

            private string _NUM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 10, false, -1)]
            public string NUM
            {
                get { return _NUM; }
                set { _NUM = value; }
            }

            private string _COMPL;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COMPL
            {
                get { return _COMPL; }
                set { _COMPL = value; }
            }

            private string _BAIRRO;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string BAIRRO
            {
                get { return _BAIRRO; }
                set { _BAIRRO = value; }
            }

            private string _FONE;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 11, false, -1)]
            public string FONE
            {
                get { return _FONE; }
                set { _FONE = value; }
            }

            private string _FAX;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 11, false, -1)]
            public string FAX
            {
                get { return _FAX; }
                set { _FAX = value; }
            }

            private string _EMAIL;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string EMAIL
            {
                get { return _EMAIL; }
                set { _EMAIL = value; }
            }

            private int _COD_MUN;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 7, true, -1)]
            public int COD_MUN
            {
                get { return _COD_MUN; }
                set { _COD_MUN = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("NOME");
                    _line.Add("CPF");
                    _line.Add("CRC");
                    _line.Add("CNPJ");
                    _line.Add("CEP");
                    _line.Add("END");
                    _line.Add("NUM");
                    _line.Add("COMPL");
                    _line.Add("BAIRRO");
                    _line.Add("FONE");
                    _line.Add("FAX");
                    _line.Add("EMAIL");
                    _line.Add("COD_MUN");
                    return _line.ToString();
                }
            }
        }

        #region Métodos
        //0150
        //[DAO]
        public class R0150DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0150.Clear();
                    var pk = 1;
                    // Suppliers, then clients, then transporters share one pk counter. Each 0150
                    // PK is therefore unique across all three, and 0175 can use it as FK.
                    Globals.DBSOLUSQueries.CDFORNECEDORESMOVIMENTADOSQuery.ForEach(forn =>
                    {
                        R0150 _0150 = new R0150();
                        _0150.PK = pk++;
                        _0150.FK = 1;
                        // The letter prefix keeps codes from different tables apart: supplier 12
                        // becomes "F12" and client 12 becomes "C12".
                        _0150.COD_PART = "F" + forn.CODFORN;
                        // IDTABELA together with TIPO_PARTICIPANTE is the key R0175DAO uses to
                        // find this record.
                        _0150.IDTABELA = forn.CODFORN;
                        _0150.TIPO_PARTICIPANTE = TipoParticipante.Fornecedor;
                        _0150.NOME = forn.RAZAOSOCIAL;
                        _0150.COD_PAIS = forn.CODBACEN.ToInt();
                        // Only a COD_PAIS of 1058 gets CNPJ or CPF, IE, COD_MUN and SUFRAMA. For
                        // any other country these fields stay empty.
                        if (_0150.COD_PAIS == 1058)
                        {
                            if (forn.TIPOJURFIS == "J" && forn.CNPJ != null)
                            {
                                _0150.CNPJ = forn.CNPJ.Replace("/", "").Replace(".", "");
                            }
                            else
                                if (forn.TIPOJURFIS == "F" && forn.CPF != null)
                                {
                                    _0150.CPF = forn.CPF.Replace("/", "").Replace(".", "").Replace("-", "");
                                }

                            // An IE of exactly "ISENTO" leaves IE empty.
                            if (forn.IE != null && forn.IE != "ISENTO")
                            {
                                _0150.IE = forn.IE.Replace("/", "").Replace(".", "").Replace("-", "");
                            }
                            _0150.COD_MUN = forn.CODIBGE_MUNICIPIO;
                            _0150.SUFRAMA = forn.INSCRICAO_SUFRAMA;
                        }
                        _0150.END = forn.ENDERECO;
                        _0150.NUM = forn.NRCASA;
                        _0150.BAIRRO = forn.BAIRRO;
                        _R0150.Add(_0150);
                    });

                    Globals.DBSOLUSQueries.CDCLIENTESMOVIMENTADOSQuery.ForEach(cli =>
                    {
                        R0150 _0150 = new R0150();
                        _0150.PK = pk++;
                        _0150.FK = 1;
                        _0150.COD_PART = "C" + cli.CODCLI;
                        _0150.IDTABELA = cli.CODCLI;
                        _0150.TIPO_PARTICIPANTE = TipoParticipante.Cliente;
                        _0150.NOME = cli.RAZAOSOCIAL;
                        _0150.COD_PAIS = cli.CODBACEN.ToInt();
                        if (_0150.COD_PAIS == 1058)
                        {
                            if (cli.TIPOJURFIS == "J" && cli.CNPJ != null)
                            {
                                _0150.CNPJ = cli.CNPJ.Replace("/", "").Replace(".", "");
                            }
                            else
                                if (cli.TIPOJURFIS == "F" && cli.CPF != null)
                                {
                                    _0150.CPF = cli.CPF.Replace("/", "").Replace(".", "").Replace("-", "");
                                }

                            if (cli.IE != null && cli.IE != "ISENTO")
                            {
                                _0150.IE = cli.IE.Replace("/", "").Replace(".", "").Replace("-", "");
                            }
                            _0150.COD_MUN = cli.CODIBGE_MUNICIPIO;
                            _0150.SUFRAMA = cli.INSCRICAO_SUFRAMA;
                        }
                        _0150.END = cli.ENDERECO;
                        _0150.NUM = cli.NRCASA;
                        _0150.COMPL = cli.COMPLEMENTO;
                        _0150.BAIRRO = cli.BAIRRO;
                        // PRODUTOR_RURAL is kept only for clients and is not part of LINHA.
                        _0150.PRODUTOR_RURAL = cli.PRODUTOR_RURAL;
                        _R0150.Add(_0150);
                    });

                    Globals.DBSOLUSQueries.CDTRANSPORTADORASMOVIMENTADASQuery.ForEach(trans =>
                    {
                        R0150 _0150 = new R0150();
                        _0150.PK = pk++;
                        _0150.FK = 1;
                        _0150.COD_PART = "T" + trans.CODTRANS;
                        _0150.IDTABELA = trans.CODTRANS;
                        _0150.TIPO_PARTICIPANTE = TipoParticipante.Transportadora;
                        _0150.NOME = trans.RAZAOSOCIAL;
                        // Transporters get COD_PAIS through getCodBacen and are not limited by
                        // country. Their document number and COD_MUN are filled for all of them,
                        // and IE is filled only together with a CNPJ.
                        _0150.COD_PAIS = Globals.getCodBacen(trans.CODPAIS);
                        if (trans.TIPOJURFIS == "J" && trans.CNPJ != null)
                        {
                            _0150.CNPJ = trans.CNPJ.Replace("/", "").Replace(".", "");
                            if (trans.IE != null && trans.IE.ToUpper() != "ISENTO")
                            {
                                _0150.IE = trans.IE.Replace("/", "").Replace(".", "").Replace("-", "");
                            }
                        }
                        else if (trans.TIPOJURFIS == "F" && trans.CPF != null)
                        {
                            _0150.CPF = trans.CPF.Replace("/", "").Replace(".", "").Replace("-", "");
                        }
                        _0150.COD_MUN = trans.CODIBGE_MUNICIPIO;
                        _0150.END = trans.ENDERECO;
                        _0150.NUM = trans.NRCASA;
                        _0150.COMPL = trans.COMPLEMENTO;
                        _0150.BAIRRO = trans.BAIRRO;
                        _R0150.Add(_0150);
                    });
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex); throw ex;
                }
            }
        }
        public static List<R0150> _R0150 = new List<R0150>();


        #endregion

        // [Attribute]
        public struct R0150
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0150"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private string _COD_PART;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_PART
            {
                get { return _COD_PART; }
                set { _COD_PART = value; }
            }

            private string _NOME;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 100, false, -1)]
            public string NOME
            {
                get { return _NOME; }
                set { _NOME = value; }
            }

            private int _COD_PAIS;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 5, false, -1)]
            public int COD_PAIS
            {
                get { return _COD_PAIS; }
                set { _COD_PAIS = value; }
            }

            private string _CNPJ;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 14, true, -1)]
            public string CNPJ
            {
                get { return _CNPJ; }
                set { _CNPJ = value; }
            }

            private string _CPF;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 11, true, -1)]
            public string CPF
            {
                get { return _CPF; }
                set { _CPF = value; }
            }

            private string _IE;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 14, false, -1)]
            public string IE
            {
                get { return _IE; }
                set { _IE = value; }
            }

            private string _COD_MUN;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 7, true, -1)]
            public string COD_MUN
            {
                get { return _COD_MUN; }
                set { _COD_MUN = value; }
            }

            private string _SUFRAMA;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 9, true, -1)]
            public string SUFRAMA
            {
                get { return _SUFRAMA; }
                set { _SUFRAMA = value; }
            }

            private string _END;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string END
            {
                get { return _END; }
                set { _END = value; }
            }

            private string _NUM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 10, false, -1)]
            public string NUM
            {
                get { return _NUM; }
                set { _NUM = value; }
            }

            private string _COMPL;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COMPL
            {
                get { return _COMPL; }
                set { _COMPL = value; }
            }

            private string _BAIRRO;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string BAIRRO
            {
                get { return _BAIRRO; }
                set { _BAIRRO = value; }
            }

            private int _IDTABELA;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 10, true, -1)]
            public int IDTABELA
            {
                get { return _IDTABELA; }
                set { _IDTABELA = value; }
            }

            private TipoParticipante _TIPO_PARTICIPANTE;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 1, false, -1)]
            public TipoParticipante TIPO_PARTICIPANTE
            {
                get { return _TIPO_PARTICIPANTE; }
                set { _TIPO_PARTICIPANTE = value; }
            }

            private string _PRODUTOR_RURAL;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 1, false, -1)]
            public string PRODUTOR_RURAL
            {
                get { return _PRODUTOR_RURAL; }
                set { _PRODUTOR_RURAL = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("COD_PART");
                    _line.Add("NOME");
                    _line.Add("COD_PAIS");
                    _line.Add("CNPJ");
                    _line.Add("CPF");
                    _line.Add("IE");
                    _line.Add("COD_MUN");
                    _line.Add("SUFRAMA");
                    _line.Add("END");
                    _line.Add("NUM");
                    _line.Add("COMPL");
                    _line.Add("BAIRRO");
                    return _line.ToString();
                }
            }
        }

        #region Métodos
        //0190
        //[DAO]
        public class R0190DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0190.Clear();
                    var pk = 1;
                    var unidades = new List<string>();
                    // R0200DAO reads this same query without resetting it.
                    Globals.DBSOLUSQueries.CDPRODUTOSMOVIMENTADOSQuery = null;//limpa a query anterior
                    Globals.DBSOLUSQueries.CDPRODUTOSMOVIMENTADOSQuery.ForEach(P =>
                    {
                        // Uses exact, case-sensitive comparison, and each unit is kept once.
                        if (!unidades.Exists(u => u == P.UNIDADE))
                        {
                            unidades.Add(P.UNIDADE);
                        }
                    });

                    // Output follows CDUNIDADES order. A unit used by a product but missing from
                    // CDUNIDADES gets no 0190.
                    Globals.DBSOLUS.Tables.CDUNIDADES.ForEach(uni =>
                    {
                        if (unidades.Exists(u => u == uni.UNIDADE))
                        {
                            R0190 _0190 = new R0190
                            {
                                PK = pk++,
                                FK = 1,
                                UNID = uni.UNIDADE,
                                DESCR = uni.DESCRICAO
                            };
                            _R0190.Add(_0190);
                        }
                    });
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex); throw ex;
                }
            }
        }
        public static List<R0190> _R0190 = new List<R0190>();


        #endregion

        // [Attribute]
        public struct R0190
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0190"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private string _UNID;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 6, false, -1)]
            public string UNID
            {
                get { return _UNID; }
                set { _UNID = value; }
            }

            private string _DESCR;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string DESCR
            {
                get { return _DESCR; }
                set { _DESCR = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("UNID");
                    _line.Add("DESCR");
                    return _line.ToString();
                }
            }
        }

        #region Métodos
        //0200
        //[DAO]
        public class R0200DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0200.Clear();
                    var pk = 1;
                    Globals.DBSOLUSQueries.CDPRODUTOSMOVIMENTADOSQuery.ForEach(item =>
                    {
                        R0200 _0200 = new R0200();
                        _0200.PK = pk++;
                        _0200.FK = 1;
                        // COD_ITEM is the CODPROD text, and R0205DAO finds its parent by this
                        // value.
                        _0200.COD_ITEM = item.CODPROD.ToString();
                        _0200.COD_BARRA = item.CODBARRA;
                        _0200.DESCR_ITEM = item.DESCRICAO;
                        _0200.UNID_INV = item.UNIDADE;
                        // TIPO_ITEM is looked up only for product types 1 to 10. Any other type, a
                        // missing type row or a null TIPO_ITEM gives 99.
                        if (item.CODTIPOPRODUTO != null && item.CODTIPOPRODUTO >= 1 && item.CODTIPOPRODUTO <= 10)
                        {
                            CDTIPOPRODUTO tipoProduto = Globals.DBSOLUS.Tables.CDTIPOPRODUTO.FirstOrDefault(c => c.CODTIPOPRODUTO == item.CODTIPOPRODUTO);
                            if (tipoProduto != null)
                            {
                                _0200.TIPO_ITEM = tipoProduto.TIPO_ITEM == null ? 99 : Convert.ToInt32(tipoProduto.TIPO_ITEM);
                            }
                            else
                            {
                                _0200.TIPO_ITEM = 99;
                            }
                        }
                        else
                        {
                            _0200.TIPO_ITEM = 99;
                        }

                        // With no matching NCM row, or a code that is not 8 characters long,
                        // COD_NCM, EX_IPI and COD_GEN stay null.
                        CDNCM NCM = Globals.DBSOLUS.Tables.CDNCM.FirstOrDefault(c => c.IDNCM.Equals(item.IDNCM));
                        if (NCM != null && NCM.CODNCM.Length == 8)
                        {
                            _0200.COD_NCM = NCM.CODNCM;
                            _0200.EX_IPI = item.EX_IPI;
                            if (_0200.COD_NCM.Length > 2)
                            {
                                // Takes the two leading characters of item.NCM as a number, so
                                // "22021000" gives 22.
                                _0200.COD_GEN = item.NCM.Substring(0, 2).ToInt32();
                            }
                            else { _0200.COD_GEN = null; }
                        }

                        _0200.ALIQ_ICMS = item.PERCICMS;
                        // Must agree with the version check in LINHA, so that CEST is filled and
                        // written only from Versao04 on.
                        if (Globals.Versao >= VersaoLeiaute.Versao103)
                            _0200.CEST = item.CODCEST;
                        _R0200.Add(_0200);
                    });
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex); throw ex;
                }
            }
        }
        public static List<R0200> _R0200 = new List<R0200>();


        #endregion

        // [Attribute]
        public struct R0200
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0200"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private string _COD_ITEM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_ITEM
            {
                get { return _COD_ITEM; }
                set { _COD_ITEM = value; }
            }

            private string _DESCR_ITEM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string DESCR_ITEM
            {
                get { return _DESCR_ITEM; }
                set { _DESCR_ITEM = value; }
            }

            private string _COD_BARRA;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string COD_BARRA
            {
                get { return _COD_BARRA; }
                set { _COD_BARRA = value; }
            }

            private string _COD_ANT_ITEM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_ANT_ITEM
            {
                get { return _COD_ANT_ITEM; }
                set { _COD_ANT_ITEM = value; }
            }

            private string _UNID_INV;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 6, false, -1)]
            public string UNID_INV
            {
                get { return _UNID_INV; }
                set { _UNID_INV = value; }
            }

            private int? _TIPO_ITEM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 2, true, -1)]
            public int? TIPO_ITEM
            {
                get { return _TIPO_ITEM; }
                set { _TIPO_ITEM = value; }
            }

            private string _COD_NCM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 8, false, -1)]
            public string COD_NCM
            {
                get { return _COD_NCM; }
                set { _COD_NCM = value; }
            }

            private string _EX_IPI;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 3, false, -1)]
            public string EX_IPI
            {
                get { return _EX_IPI; }
                set { _EX_IPI = value; }
            }

            private int? _COD_GEN;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 2, true, -1)]
            public int? COD_GEN
            {
                get { return _COD_GEN; }
                set { _COD_GEN = value; }
            }

            private int? _COD_LST;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 4, false, -1)]
            public int? COD_LST
            {
                get { return _COD_LST; }
                set { _COD_LST = value; }
            }

            private decimal? _ALIQ_ICMS;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 6, false, 2)]
            public decimal? ALIQ_ICMS
            {
                get { return _ALIQ_ICMS; }
                set { _ALIQ_ICMS = value; }
            }

            private string _CEST;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 7, false, -1)]
            public string CEST
            {
                get { return _CEST; }
                set { _CEST = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("COD_ITEM");
                    _line.Add("DESCR_ITEM");
                    _line.Add("COD_BARRA");
                    // R0200DAO never sets COD_ANT_ITEM or COD_LST, so both are written empty.
                    _line.Add("COD_ANT_ITEM");
                    _line.Add("UNID_INV");
                    _line.Add("TIPO_ITEM");
                    _line.Add("COD_NCM");
                    _line.Add("EX_IPI");
                    _line.Add("COD_GEN");
                    _line.Add("COD_LST");
                    _line.Add("ALIQ_ICMS");
                    // Uses the same version check as R0200DAO. Changing one without the other
                    // either drops a filled value or writes an empty column.
                    if (Globals.Versao >= VersaoLeiaute.Versao103)
                        _line.Add("CEST");
                    return _line.ToString();

                }
            }
        }

        #region Métodos
        //0205
        //[DAO]
        public class R0205DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0205.Clear();
                    var pk = 1;

                    var inicio = Globals.DtInicial;
                    // The last second of DtFinal's day. Only alterations whose whole period lies
                    // between inicio and this instant are read.
                    var fim = Globals.DtFinal.AddHours(23).AddMinutes(59).AddSeconds(59);
                    var produtosRetificadosConsulta =
                    Globals.DBSOLUS.Tables.CDALTERPRODUTOS.FindAll(a => a.DTINICIAL >= inicio && a.DTFINAL <= fim);

                    foreach (var alt in produtosRetificadosConsulta)
                    {
                        // R0200 is a struct, so a miss returns a default value with PK 0, which
                        // the next check rejects. Products without a 0200 in this file get no
                        // 0205. R0200DAO must run first, and the match is on COD_ITEM, the CODPROD
                        // text.
                        R0200 _0200_referencia = _R0200.FirstOrDefault(r => r.COD_ITEM == alt.CODPROD.ToString());
                        if (_0200_referencia.PK > 0)
                        {
                            // Merges alterations of the same product whose periods meet. They meet
                            // when they share a start or an end, or when the stored end falls on
                            // the new start. The match uses the date only, so times of day are
                            // ignored.
                            int pkAnterior = _R0205.FindIndex(r => ((r.FK == _0200_referencia.PK) &&
                                                                    (r.DT_INI.Date == alt.DTINICIAL.ToDateTime().Date ||
                                                                    r.DT_FIM.Date == alt.DTFINAL.ToDateTime().Date ||
                                                                    r.DT_FIM.Date == alt.DTINICIAL.ToDateTime().Date
                                                                    )));


                            // pk advances only for new records, so merged alterations leave no
                            // gaps in the numbering.
                            if (pkAnterior == -1)
                            {
                                R0205 _0205 = new R0205
                                {
                                    PK = pk++,
                                    FK = _0200_referencia.PK,
                                    DESCR_ANT_ITEM = alt.DESCRICAOANT,
                                    DT_INI = alt.DTINICIAL.ToDateTime(),
                                    DT_FIM = alt.DTFINAL.ToDateTime()
                                };
                                _R0205.Add(_0205);
                            }
                            else
                            {
                                R0205 _0205Anterior = _R0205.ElementAt(pkAnterior);
                                // Keeps the earliest start and the latest end. For example, a
                                // stored period from the 5th to the 10th plus a new one from the
                                // 10th to the 15th gives the 5th to the 15th. DESCR_ANT_ITEM stays
                                // the one from the record found first.
                                _0205Anterior.DT_INI = (alt.DTINICIAL.ToDateTime() <= _0205Anterior.DT_INI) ? alt.DTINICIAL.ToDateTime() : _0205Anterior.DT_INI;
                                _0205Anterior.DT_FIM = (alt.DTFINAL.ToDateTime() <= _0205Anterior.DT_FIM) ? _0205Anterior.DT_FIM : alt.DTFINAL.ToDateTime();
                                // R0205 is a struct, so ElementAt returns a copy. The widened
                                // dates reach the list only because that copy is stored back at
                                // the same index. Without this assignment the merge is lost.
                                _R0205[pkAnterior] = _0205Anterior;

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex); throw ex;
                }
            }
        }
        public static List<R0205> _R0205 = new List<R0205>();


        #endregion

        // [Attribute]
        public struct R0205
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0205"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private string _DESCR_ANT_ITEM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string DESCR_ANT_ITEM
            {
                get { return _DESCR_ANT_ITEM; }
                set { _DESCR_ANT_ITEM = value; }
            }

            private DateTime _DT_INI;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 8, true, -1)]
            public DateTime DT_INI
            {
                get { return _DT_INI; }
                set { _DT_INI = value; }
            }

            private DateTime _DT_FIM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, 8, true, -1)]
            public DateTime DT_FIM
            {
                get { return _DT_FIM; }
                set { _DT_FIM = value; }
            }

            private string _COD_ANT_ITEM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string COD_ANT_ITEM
            {
                get { return _COD_ANT_ITEM; }
                set { _COD_ANT_ITEM = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("DESCR_ANT_ITEM");
                    _line.Add("DT_INI");
                    _line.Add("DT_FIM");
                    _line.Add("COD_ANT_ITEM");
                    return _line.ToString();
                }
            }
        }

        // [Attribute]
        public struct R0208
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0208"; }
            }            
           
            public int FK { get; set; }
            public int PK { get; set; }            

            private int _COD_TAB;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 2, false, -1)]
            public int COD_TAB
            {
                get { return _COD_TAB; }
                set { _COD_TAB = value; }
            }

            private int _COD_GRU;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 2, false, -1)]
            public int COD_GRU
            {
                get { return _COD_GRU; }
                set { _COD_GRU = value; }
            }

            private string _MARCA_COM;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 60, false, -1)]
            public string MARCA_COM
            {
                get { return _MARCA_COM; }
                set { _MARCA_COM = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("COD_TAB");
                    _line.Add("COD_GRU");
                    _line.Add("MARCA_COM");
                    return _line.ToString();
                }
            }
        }


        #region Métodos
        //0400
        //[DAO]
        public class R0400DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0400.Clear();
                    // Each side is reduced to distinct pairs of TIPONF and COD_DOC_ICMS. The union
                    // is reduced again, so a pair used in both entries and exits yields one 0400.
                    // Uniqueness is per pair, so a TIPONF used with two models other than 55 gives
                    // two 0400 with the same COD_NAT.
                    var entrada = BLOCO_C.NFFAT_ENTRADA.Distinct((x, y) => x.TIPONF == y.TIPONF && x.COD_DOC_ICMS == y.COD_DOC_ICMS);
                    var saida = BLOCO_C.NFFAT_SAIDA.Distinct((x, y) => x.TIPONF == y.TIPONF && x.COD_DOC_ICMS == y.COD_DOC_ICMS);
                    var joined = entrada.Union(saida).Distinct((x, y) => x.TIPONF == y.TIPONF && x.COD_DOC_ICMS == y.COD_DOC_ICMS);

                    var pk = 1;
                    var arrayTmp = joined.ToList();
                    for (int i = 0; i < arrayTmp.Count(); i++)
                    {
                        if (arrayTmp[i].COD_DOC_ICMS != "55") //não gera 0400 para modelo 55
                        {
                            R0400 _0400 = new R0400();
                            _0400.PK = pk++;
                            _0400.FK = 1;
                            // Every TIPONF used must exist in CDTIPONF. A missing one leaves tipo
                            // null and the next line throws.
                            CDTIPONF tipo = Globals.DBSOLUS.Tables.CDTIPONF.FirstOrDefault(t => t.CODTIPO == arrayTmp[i].TIPONF);
                            _0400.COD_NAT = tipo.CODTIPO;
                            _0400.DESCR_NAT = tipo.DESCRICAO;
                            _R0400.Add(_0400);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex); throw ex;
                }
            }
        }
        public static List<R0400> _R0400 = new List<R0400>();
        #endregion

        // [Attribute]
        public struct R0400
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0400"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private int _COD_NAT;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 10, false, -1)]
            public int COD_NAT
            {
                get { return _COD_NAT; }
                set { _COD_NAT = value; }
            }

            private string _DESCR_NAT;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, -1, false, -1)]
            public string DESCR_NAT
            {
                get { return _DESCR_NAT; }
                set { _DESCR_NAT = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("COD_NAT");
                    _line.Add("DESCR_NAT");
                    return _line.ToString();
                }
            }
        }

        #region Métodos
        //0450
        //[DAO]
        public class R0450DAO : IRegistroDAO
        {

            public void Retrieve()
            {
                try
                {
                    _R0450.Clear();
                    var pk = 1;
                    List<NFENTRADA> joinedNF = new List<NFENTRADA>();
                    joinedNF.AddRange(BLOCO_C.NFENTRADA.FindAll(nf => nf.IDINFOCOMPLEMENTAR != null));
                    joinedNF.AddRange(BLOCO_D.NFENTRADA.FindAll(nf => nf.IDINFOCOMPLEMENTAR != null));

                    var arrayNFFAT = new List<NFFAT>();
                    
                    arrayNFFAT.AddRange(BLOCO_C.NFFAT_ENTRADA.FindAll(nf => nf.IDINFOCOMPLEMENTAR != null));
                    arrayNFFAT.AddRange(BLOCO_C.NFFAT_SAIDA.FindAll(nf => nf.IDINFOCOMPLEMENTAR != null));
                  
                    // Holds the ids of notes referenced by documents that are neither cancelled
                    // nor a denegated or voided model 55. Only these ids get a 0450.
                    var idsValidos = new List<int?>();

                    foreach (var nf in arrayNFFAT)
                    {
                        var add = false;
                        switch (BLL.Rules.NotaFiscal.getStatusNotaFiscal(TipoNota.NFFAT, nf.IDNFFAT))
                        {
                            case (int)Funcoes.StatusDossieDocumentoFiscal.Cancelado:
                            case (int)Funcoes.StatusDossieDocumentoFiscal.CanceladoExtemporaneo:
                                add = false;
                                break;
                            case (int)Funcoes.StatusDossieDocumentoFiscal.Denegado:
                            case (int)Funcoes.StatusDossieDocumentoFiscal.Inutilizado:
                                add = (nf.COD_DOC_ICMS != "55"); //Não gera 0450 para NF-e (modelo 55) denegada ou inutilizada
                                break;
                            default:
                                add = true;
                                break;
                        }
                        if (add)
                        {
                            if (nf.IDINFOCOMPLEMENTAR != null && nf.IDINFOCOMPLEMENTAR > 0)
                            {
                                // Keeps each id once when it is used by several documents.
                                if (!idsValidos.Exists(e => e == nf.IDINFOCOMPLEMENTAR))
                                {
                                    idsValidos.Add(nf.IDINFOCOMPLEMENTAR);
                                }

                            }
                        }
                    }
                    foreach (var nf in joinedNF)
                    {
                        var add = false;
                        switch (BLL.Rules.NotaFiscal.getStatusNotaFiscal(TipoNota.NFENTRADA, nf.IDENF))
                        {
                            case (int)Funcoes.StatusDossieDocumentoFiscal.Cancelado:
                            case (int)Funcoes.StatusDossieDocumentoFiscal.CanceladoExtemporaneo:
                                add = false;
                                break;
                            case (int)Funcoes.StatusDossieDocumentoFiscal.Denegado:
                            case (int)Funcoes.StatusDossieDocumentoFiscal.Inutilizado:
                                add = (nf.COD_DOC_ICMS != "55"); //Não gera 0450 para NF-e (modelo 55) denegada ou inutilizada
                                break;
                            default:
                                add = true;
                                break;
                        }
                        if (add)
                        {
                            if (nf.IDINFOCOMPLEMENTAR != null && nf.IDINFOCOMPLEMENTAR > 0)
                            {
                                if (!idsValidos.Exists(e => e == nf.IDINFOCOMPLEMENTAR))
                                {
                                    idsValidos.Add(nf.IDINFOCOMPLEMENTAR);
                                }
                            }

                            // Only entry notes look up their transport documents, matched by IDREF
                            // to IDENF. The notes of those transport documents are included as
                            // well.
                            var tra = Globals.DBSOLUS.Tables.CDDOCFISCALTRANSPORTE.FindAll(c => c.IDREF == nf.IDENF);

                            if (tra.Any())
                            {
                                foreach (var trans in tra)
                                {
                                    // Added without the duplicate check. The final query only
                                    // tests membership, so a repeated id still yields a single
                                    // 0450.
                                    idsValidos.Add(trans.IDINFOCOMPLEMENTAR);

                                }
                            }

                        }


                    }

                    // Output follows CDINFOCOMPLEMENTAR order, not document order.
                    var arrayInfo = Globals.DBSOLUS.Tables.CDINFOCOMPLEMENTAR.FindAll(
                        I => idsValidos.Exists(N => N == I.IDINFOCOMPLEMENTAR));

                    foreach (var item in arrayInfo)
                    {
                        if (item != null)
                        {
                            R0450 _0450 = new R0450();
                            _0450.PK = pk++;
                            _0450.FK = 1;
                            // COD_INF is the database id, not the sequential PK.
                            _0450.COD_INF = item.IDINFOCOMPLEMENTAR;
                            // INFO must not be null. Leading and trailing whitespace is removed.
                            _0450.TXT = item.INFO.TrimStart().TrimEnd();
                            _R0450.Add(_0450);
                        }
                    };
                }
                catch (Exception x)
                {
                    Globals.gravaLog(x); throw x;
                }
            }

        }
        public static List<R0450> _R0450 = new List<R0450>();


        #endregion

        // [Attribute]
        public struct R0450
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0450"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private int _COD_INF;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 6, false, -1)]
            public int COD_INF
            {
                get { return _COD_INF; }
                set { _COD_INF = value; }
            }

            private string _TXT;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 255, false, -1)]
            public string TXT
            {
                get { return _TXT; }
                set { _TXT = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("COD_INF");
                    _line.Add("TXT");
                    return _line.ToString();
                }
            }
        }

        #region Métodos
        // 0990
        // [DAO]
        public class R0990DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _R0990.Clear();
                    // Must run after every other DAO of this block, since it sums their lists. For
                    // example, one each of 0000, 0001 and 0005 plus ten 0150 gives 13, written as
                    // 14 to count 0990 itself. A register list added to this block must be added
                    // to this sum. R0208 has no list and is not counted.
                    int qtdLinhas = _R0000.Count + _R0001.Count + _R0005.Count + _R0100.Count + _R0150.Count + _R0175.Count +
                                    _R0190.Count + _R0200.Count + _R0205.Count + _R0400.Count + _R0450.Count;
                    R0990 _0990 = new R0990
                    {
                        PK = 1,
                        QTD_LIN_0 = (qtdLinhas + 1)//Como se tivesse gerando ele próprio!
                    };
                    _R0990.Add(_0990);
                }
                catch (Exception ex)
                { Globals.gravaLog(ex); throw ex; }
            }
        }
        public static List<R0990> _R0990 = new List<R0990>();
        #endregion

        // [Attribute]
        public struct R0990
        {
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG
            {
                get { return "0990"; }
            }

            public int FK { get; set; }
            public int PK { get; set; }

            private int _QTD_LIN_0;
            [Draberix.Beldelin.EFD.IcmsIpi.RAttribute(FieldType.Numeric, -1, false, -1)]
            public int QTD_LIN_0
            {
                get { return _QTD_LIN_0; }
                set { _QTD_LIN_0 = value; }
            }

            public string LINHA
            {
                get
                {
                    ArquivoDigital _line = new ArquivoDigital(this);
                    _line.Add("REG");
                    _line.Add("QTD_LIN_0");
                    return _line.ToString();
                }
            }
        }
    }
}
