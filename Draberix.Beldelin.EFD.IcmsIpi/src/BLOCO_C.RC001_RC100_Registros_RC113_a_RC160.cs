using System;
using System.Diagnostics;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        #region RC160
        /// <summary>
        /// Bloco C - Registro de Informações Complementares do Documento Fiscal (Código 01, 1B, 04 e 55)
        /// </summary>
        public partial struct RC160
        {
            /// <summary>
            /// Na listagem abaixo, está indicado o código de cada uma das
            /// unidades da federação (UF), em ordem decrescente de código
            /// numérico.
            /// Campo alfanumérico de 2 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 2)]
            public string UF_ID
            {
                // The state code has no default, so an unset value stays null until it is
                // assigned.
                get
                {
                    return _UF_ID;
                }
                set
                {
                    _UF_ID = value;
                }
            }

            /// <summary>
            /// Retorna a linha escriturada no arquivo textual
            /// </summary>
            public string LINHA {
                get {
                    // Fields are written in the order added, starting with REG. COD_PART, VEIC_ID,
                    // QTD_VOL, PESO_BRT and PESO_LIQ are looked up by name on this struct, so
                    // their names must match member names exactly.
                    var linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("COD_PART");
                    linha.Add("VEIC_ID");
                    linha.Add("QTD_VOL");
                    linha.Add("PESO_BRT");
                    linha.Add("PESO_LIQ");
                    linha.Add("UF_ID");
                    return linha.ToString();
                }
            }
        }
        #endregion

        #region RC141
        /// <summary>
        /// Installment record of a credit title. Because it is a struct, changing a copy taken from
        /// a list does not change the stored element.
        /// </summary>
        public struct RC141
        {
            /// <summary>
            /// Texto fixo contendo "C141"
            /// Nivel 3
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C141"; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pc;
            /// <summary>
            /// FK and PK carry the link between records while the block is being assembled. No
            /// LINHA writes them.
            /// </summary>
            public int FK { get { return pc; } set { pc = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pe;
            public int PK { get { return pe; } set { pe = value; } }

            private int _NUM_PARC;
            /// <summary>
            /// Número da parcela
            /// Campo numérico de 2 posições
            /// </summary>
            [RAttribute(FieldType.Numeric, 2)]
            public int NUM_PARC { get { return _NUM_PARC; } set { _NUM_PARC = value; } }

            /// <summary>
            /// The due date is nullable. The attribute marks it as an eight-digit ddmmaaaa field.
            /// </summary>
            private System.DateTime? _DT_VCTO;
            /// <summary>
            /// Data de vencimento
            /// Campo data de 8 posições do tipo ddmmaaaa
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, true)]
            public System.DateTime? DT_VCTO { get { return _DT_VCTO; } set { _DT_VCTO = value; } }

            /// <summary>
            /// The -1 length means no fixed width, and there are two decimal places. For example,
            /// 1234.5 is written with two decimals as 1234,50 under the layout's decimal
            /// convention.
            /// </summary>
            private decimal? _VL_PARC;
            /// <summary>
            /// Valor da parcela – i (inteiros) até 13; d (decimais) = 2.
            /// Campo numérico de  2 posições
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_PARC { get { return _VL_PARC; } set { _VL_PARC = value; } }

            /// <summary>
            /// Retorna a linha escriturada no arquivo textual
            /// </summary>
            public string LINHA
            {
                get
                {
                    // The installment line is REG, NUM_PARC, DT_VCTO and VL_PARC in that order. FK
                    // and PK are not added, so they never appear in the file.
                    var linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("NUM_PARC");
                    linha.Add("DT_VCTO");
                    linha.Add("VL_PARC");
                    return linha.ToString();
                }
            }
        }
        #endregion

        #region RC140
        /// <summary>
        /// Credit-title record that heads its installments. QTD_PARC states how many installment
        /// records are expected.
        /// </summary>
        public struct RC140
        {
            /// <summary>
            /// Texto fixo contendo "C140"
            /// Nivel 3
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C140"; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pf;
            public int ID_TABELA { get { return pf; } set { pf = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pg;
            public int FK { get { return pg; } set { pg = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int ph;
            public int PK { get { return ph; } set { ph = value; } }

            /// <summary>
            /// Stored as an int but declared alphanumeric of one position, so only 0 or 1 fit the
            /// layout.
            /// </summary>
            private int _IND_EMIT;
            /// <summary>
            /// Indicador do emitente do título
            /// Campo alfanumérico de 1 posição, com valores válidos: [0] Emissão própria [1] Terceiros
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public int IND_EMIT { get { return _IND_EMIT; } set { _IND_EMIT = value; } }

            /// <summary>
            /// A two-position alphanumeric kept as an int, so a leading zero is not held by the
            /// value itself.
            /// </summary>
            private int _IND_TIT;
            /// <summary>
            /// Indicador do tipo de titulo de crédito:
            /// Campo alfanumérico de 2 posições.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public int IND_TIT { get { return _IND_TIT; } set { _IND_TIT = value; } }

            private string _DESC_TIT;
            /// <summary>
            /// Descrição complementar do título de crédito
            /// Campo alfanumérico de 1 a 60 posições
            /// Ex.: Nota Fiscal nº ..., Chq. 0258 da cta. 8000-75, av negócios a vista nº 5, 1ª parc. do contrato de câmbio 15/2001, fatura nº 1743
            /// Ex2.: CTE nº 25 – origem - (caso emissor C100) até 60 CTE nº 25 – origem e destino - (caso emissor C500)
            /// </summary>
            [RAttribute(FieldType.Alphanumeric)]
            public string DESC_TIT { get { return _DESC_TIT; } set { _DESC_TIT = value; } }

            private string _NUM_TIT;
            /// <summary>
            /// Número do título de crédito
            /// Campo alfanumérico de 1 a 255 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric)]
            public string NUM_TIT { get { return _NUM_TIT; } set { _NUM_TIT = value; } }

            private int _QTD_PARC;
            /// <summary>
            /// Quantidade de  parcelas
            /// Campo numérico de 2 posições
            /// </summary>
            [RAttribute(FieldType.Numeric, 2)]
            public int QTD_PARC { get { return _QTD_PARC; } set { _QTD_PARC = value; } }

            private decimal? _VL_TIT;
            /// <summary>
            /// Valor total do título de crédito analítico
            /// Campo numérico de 2 posições
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_TIT { get { return _VL_TIT; } set { _VL_TIT = value; } }

            /// <summary>
            /// Holds the source query of the financial entries behind this title. It is a reference
            /// kept inside a struct, so copies of the struct share the same query.
            /// </summary>
            public System.Linq.IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF.LANC_FIN> Titulos;

            /// <summary>
            /// Retorna a linha escriturada no arquivo textual
            /// </summary>
            public string LINHA
            {
                get
                {
                    // The line is REG, IND_EMIT, IND_TIT, DESC_TIT, NUM_TIT, QTD_PARC and VL_TIT.
                    // ID_TABELA, FK, PK and Titulos are never written.
                    var linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("IND_EMIT");
                    linha.Add("IND_TIT");
                    linha.Add("DESC_TIT");
                    linha.Add("NUM_TIT");
                    linha.Add("QTD_PARC");
                    linha.Add("VL_TIT");
                    return linha.ToString();
                }
            }
        }
        #endregion

        #region RC116
        /// <summary>
        /// Coupon record of an electronic fiscal coupon issued by a SAT device. One is written per
        /// coupon.
        /// </summary>
        public struct RC116
        {
            /// <summary>
            /// Texto fixo contendo "C116"
            /// Nivel 3
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C116"; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pi;
            public int ID_TABELA { get { return pi; } set { pi = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pj;
            public int FK { get { return pj; } set { pj = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pl;
            public int PK { get { return pl; } set { pl = value; } }

            private string _COD_MOD;
            public string COD_MOD { get { return _COD_MOD; } set { _COD_MOD = value; } }

            private string _NR_SAT;
            /// <summary>
            /// Número de Série do Equipamento SAT – ver tabela 09 (acrescentada ao guia em 29/06/2015, com base na COTEPE 27/15)
            /// Campo alfanumérico de 9 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 9)]
            public string NR_SAT { get { return _NR_SAT; } set { _NR_SAT = value; } }

            private string _CHV_CFE;
            /// <summary>
            /// Chave do Cupom Fiscal Eletrônico - SAT
            /// Campo numérico de 44 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 44)]
            public string CHV_CFE { get { return _CHV_CFE; } set { _CHV_CFE = value; } }

            /// <summary>
            /// Declared six positions wide, which bounds the coupon number to 0 through 999999.
            /// </summary>
            private int _NUM_CFE;
            /// <summary>
            /// Número do Cupom Fiscal Eletrônico - SAT (CF-e-SAT)
            /// Campo numérico de 0 a 999999
            /// </summary>
            [RAttribute(FieldType.Numeric, 6)]
            public int NUM_CFE { get { return _NUM_CFE; } set { _NUM_CFE = value; } }

            private System.DateTime? _DT_DOC;
            /// <summary>
            /// Data da emissão do CF-e-SAT
            /// Campo data de 8 posições do tipo ddmmaaaa
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, true)]
            public System.DateTime? DT_DOC { get { return _DT_DOC; } set { _DT_DOC = value; } }

            /// <summary>
            /// Retorna a linha escriturada no arquivo textual
            /// </summary>
            public string LINHA {
                get {
                    // The line is REG, COD_MOD, NR_SAT, CHV_CFE, NUM_CFE and DT_DOC. COD_MOD has
                    // no field attribute here, but it is still written by name.
                    var linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("COD_MOD");
                    linha.Add("NR_SAT");
                    linha.Add("CHV_CFE");
                    linha.Add("NUM_CFE");
                    linha.Add("DT_DOC");
                    return linha.ToString();
                }
            }
        }
        #endregion

        #region RC115
        /// <summary>
        /// Cargo-operation record. The collection-side fields describe the sender and the
        /// delivery-side fields describe the recipient.
        /// </summary>
        public struct RC115
        {
            /// <summary>
            /// Texto fixo contendo "C115"
            /// Nivel 3
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C115"; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pm;
            public int FK { get { return pm; } set { pm = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pn;
            public int PK { get { return pn; } set { pn = value; } }

            /// <summary>
            /// The valid indicator values are 0, 1 and 2, kept as an int in a one-position field.
            /// </summary>
            private int _IND_CARGA;
            /// <summary>
            /// Indicador do responsável pela operação de carga. Valores válidos:
            /// [0] Operação de carga realizada por conta própria
            /// [1] Operação de carga realizada por conta e ordem
            /// [2] Operação de carga realizada por encomenda
            /// Campo alfanumérico de 1 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public int IND_CARGA { get { return _IND_CARGA; } set { _IND_CARGA = value; } }

            private string _CNPJ_COL;
            /// <summary>
            /// CNPJ do remetente da carga no caso de carga por encomenda
            /// Campo alfanumérico de 14 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 14, true)]
            public string CNPJ_COL { get { return _CNPJ_COL; } set { _CNPJ_COL = value; } }

            private string _IE_COL;
            /// <summary>
            /// IE do remetente da carga
            /// Campo alfanumérico de 0 a 14 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 14)]
            public string IE_COL { get { return _IE_COL; } set { _IE_COL = value; } }

            private string _CPF_COL;
            /// <summary>
            /// CPF do remetente da carga
            /// Campo alfanumérico de 11 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 11, true)]
            public string CPF_COL { get { return _CPF_COL; } set { _CPF_COL = value; } }

            private string _COD_MUN_COL;
            /// <summary>
            /// Código do município do remetente da carga
            /// Campo alfanumérico de 7 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 7, true)]
            public string COD_MUN_COL { get { return _COD_MUN_COL; } set { _COD_MUN_COL = value; } }

            private string _CNPJ_ENTG;
            /// <summary>
            /// CNPJ do destinatário da carga no caso de carga por encomenda
            /// Campo alfanumérico de 14 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 14, true)]
            public string CNPJ_ENTG { get { return _CNPJ_ENTG; } set { _CNPJ_ENTG = value; } }

            private string _IE_ENTG;
            /// <summary>
            /// IE do destinatário da carga
            /// Campo alfanumérico de 0 a 14 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 14)]
            public string IE_ENTG { get { return _IE_ENTG; } set { _IE_ENTG = value; } }

            private string _CPF_ENTG;
            /// <summary>
            /// CPF do destinatário da carga
            /// Campo alfanumérico de 11 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 11, true)]
            public string CPF_ENTG { get { return _CPF_ENTG; } set { _CPF_ENTG = value; } }

            private string _COD_MUN_ENTG;
            /// <summary>
            /// Código do município do destinatário da carga
            /// Campo alfanumérico de 7 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 7, true)]
            public string COD_MUN_ENTG { get { return this._COD_MUN_ENTG; } set { _COD_MUN_ENTG = value; } }

            /// <summary>
            /// Retorna a linha escriturada no arquivo textual
            /// </summary>
            public string LINHA
            {
                get
                {
                    // Ten fields are written in layout order: first the indicator, then the four
                    // collection fields, then the four delivery fields.
                    var linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("IND_CARGA");
                    linha.Add("CNPJ_COL");
                    linha.Add("IE_COL");
                    linha.Add("CPF_COL");
                    linha.Add("COD_MUN_COL");
                    linha.Add("CNPJ_ENTG");
                    linha.Add("IE_ENTG");
                    linha.Add("CPF_ENTG");
                    linha.Add("COD_MUN_ENTG");

                    return linha.ToString();
                }
            }
        }
        #endregion

        #region RC114
        /// <summary>
        /// Record of a cash-register coupon referenced by the invoice. The model is expected to be
        /// 2D.
        /// </summary>
        public struct RC114
        {
            /// <summary>
            /// Texto fixo contendo "C114"
            /// Nivel 3
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C114"; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int po;
            public int ID_TABELA { get { return po; } set { po = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pp;
            public int FK { get { return pp; } set { pp = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pq;
            public int PK { get { return pq; } set { pq = value; } }

            private string _COD_MOD;
            /// <summary>
            /// Código do Modelo do Documento Fiscal, conforme a Tabela 4.1.1
            /// Campo alfanumérico de 2 posições, válido: [2D]
            /// </summary>
            public string COD_MOD { get { return _COD_MOD; } set { _COD_MOD = value; } }

            private string _ECF_FAB;
            /// <summary>
            /// Número de Série de Fabricação do ECF
            /// Campo alfanumérico de 21 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 21)]
            public string ECF_FAB { get { return _ECF_FAB; } set { _ECF_FAB = value; } }

            private string _ECF_CX;
            /// <summary>
            /// Número de Identificação do Equipamento ECF
            /// Campo alfanumérico de 3 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 3)]
            public string ECF_CX { get { return _ECF_CX; } set { _ECF_CX = value; } }

            /// <summary>
            /// Declared six positions wide, while the documented range of the coupon counter is 1
            /// through 99999.
            /// </summary>
            private int _NUM_DOC;
            /// <summary>
            /// Número do Documento Fiscal (COO)
            /// Campo numérico de 1 a 99999
            /// </summary>
            [RAttribute(FieldType.Numeric, 6)]
            public int NUM_DOC { get { return _NUM_DOC; } set { _NUM_DOC = value; } }

            private System.DateTime? _DT_DOC;
            /// <summary>
            /// Data da emissão do Documento Fiscal
            /// Campo data de 8 posições do tipo ddmmaaaa
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, true)]
            public System.DateTime? DT_DOC { get { return _DT_DOC; } set { _DT_DOC = value; } }

            /// <summary>
            /// Retorna a linha escriturada no arquivo textual
            /// </summary>
            public string LINHA
            {
                get
                {
                    // The line is REG, COD_MOD, ECF_FAB, ECF_CX, NUM_DOC and DT_DOC. This order
                    // matches the field declarations.
                    var linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("COD_MOD");
                    linha.Add("ECF_FAB");
                    linha.Add("ECF_CX");
                    linha.Add("NUM_DOC");
                    linha.Add("DT_DOC");
                    return linha.ToString();
                }
            }
        }
        #endregion

        #region RC113
        /// <summary>
        /// Record of a fiscal document referenced by another document. The indicators are ints
        /// limited to 0 and 1.
        /// </summary>
        public struct RC113
        {
            /// <summary>
            /// Texto fixo contendo "C113"
            /// Nivel 3
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C113"; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pr;
            public int ID_TABELA { get { return pr; } set { pr = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int ps;
            public int FK { get { return ps; } set { ps = value; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int pt;
            public int PK { get { return pt; } set { pt = value; } }

            private int _IND_OPER;
            /// <summary>
            /// Indicador do tipo de operação:
            /// 0- Operações de entrada
            /// 1- Operações de saída
            /// Campo alfanumérico de 1 posição válidos:[0,1]
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public int IND_OPER { get { return _IND_OPER; } set { _IND_OPER = value; } }

            private int _IND_EMIT;
            /// <summary>
            /// Indicador do emitente do documento fiscal:
            /// 0- Emissão própria
            /// 1- Terceiro
            /// Campo alfanumérico de 1 posição válidos:[0,1]
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public int IND_EMIT { get { return _IND_EMIT; } set { _IND_EMIT = value; } }

            /// <summary>
            /// Must match a participant code declared in record 0150. Otherwise the reference
            /// points at no participant.
            /// </summary>
            private string _COD_PART;
            /// <summary>
            /// Código do participante (campo 02 do Registro 0150):
            /// a) do emitente do documento ou do remetente das mercadorias, no
            /// caso de entradas;
            /// b) do adquirente, no caso de saídas
            /// Campo alfanumérico de até 60 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string COD_PART { get { return _COD_PART; } set { _COD_PART = value; } }

            private string _COD_MOD;
            /// <summary>
            /// Código do modelo do documento fiscal, conforme a Tabela 4.1.1
            /// Campo alfanumérico de 2 posições
            /// Válidos: [55]
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string COD_MOD { get { return _COD_MOD; } set { _COD_MOD = value; } }

            private string _SER;
            /// <summary>
            /// Série do documento fiscal
            /// Campo alfanumérico de 3 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 3)]
            public string SER { get { return _SER; } set { _SER = value; } }

            private string _SUB;
            /// <summary>
            /// Sub-série do documento fiscal
            /// Campo alfanumérico de 3 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 3)]
            public string SUB { get { return _SUB; } set { _SUB = value; } }

            /// <summary>
            /// Up to nine digits, which fits within an int. The largest value, 999999999, is below
            /// 2147483647.
            /// </summary>
            private int _NUM_DOC;
            /// <summary>
            /// Número do documento fiscal
            /// Campo numérico de até 9 posições
            /// </summary>
            [RAttribute(FieldType.Numeric, 9)]
            public int NUM_DOC { get { return _NUM_DOC; } set { _NUM_DOC = value; } }

            private System.DateTime? _DT_DOC;
            /// <summary>
            /// Data da emissão do documento fiscal
            /// Campo data de 8 posições do tipo ddmmaaaa
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, true)]
            public System.DateTime? DT_DOC { get { return _DT_DOC; } set { _DT_DOC = value; } }

            private string _CHV_DOCe;
            /// <summary>
            /// Chave da Nota Fiscal Eletrônica
            /// Campo alfanumérico de 44 posições
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 44)]
            public string CHV_DOCe { get { return _CHV_DOCe; } set { _CHV_DOCe = value; } }

            /// <summary>
            /// Retorna a linha escriturada no arquivo textual
            /// </summary>
            public string LINHA {
                get {
                    // The order of the Add calls is the order of the fields in the output line.
                    // REG must stay first, and new fields go in their layout position, not at the
                    // end.
                    var linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("IND_OPER");
                    linha.Add("IND_EMIT");
                    linha.Add("COD_PART");
                    linha.Add("COD_MOD");
                    linha.Add("SER");
                    linha.Add("SUB");
                    linha.Add("NUM_DOC");
                    linha.Add("DT_DOC");
                    // The electronic document key is written only when the layout version is v011
                    // or later. For earlier versions the line ends at DT_DOC, so the field count
                    // depends on Globals.Versao at the moment LINHA is read.
                    if (Globals.Versao >= VersaoLeiaute.Versao110)
                        linha.Add("CHV_DOCe");

                    return linha.ToString();
                }
            }
        }
        #endregion

        #region RC001DAO
        /// <summary>
        /// Fills the C001 opening record. Its only computed content is the movement indicator,
        /// which is derived from the document sources the block draws on.
        /// </summary>
        public class RC001DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    // Clearing first keeps exactly one C001 in the list even when Retrieve is
                    // called more than once on the same DAO.
                    _RC001.Clear();

                    int counter = 0;

                    // Each Count() below runs its own query against the database when it is
                    // reached. The total only matters as zero or non-zero, so the order of these
                    // additions has no effect on the result.
                    counter += Globals.DBSOLUSQueries.MAPARESUMOQuery.Count();

                    // Referenced documents, inbound invoices, and inbound and outbound billing
                    // invoices all count as movement for block C. The cash-register sales of model
                    // 2D and model 59 are counted separately below.
                    counter += DOCREFERENCIADO.Count();
                    counter += NFENTRADA.Count();
                    counter += NFFAT_ENTRADA.Count();
                    counter += NFFAT_SAIDA.Count();

                    counter += VDAPDV_MOD2D.Count();
                    counter += VDAPDV_MOD59.Count();

                    IcmsIpi.BLOCO_C.RC001 rc001 = new IcmsIpi.BLOCO_C.RC001();
                    // C001 is the single opening record of the block, so its key is always 1.
                    rc001.PK = 1;
                    // IND_MOV follows the inverted convention of the file layout: 0 means the
                    // period had documents to report and 1 means it had none. So any single count
                    // above zero is enough to set 0.
                    rc001.IND_MOV = counter > 0 ? 0 : 1;
                    _RC001.Add(rc001);
                }
                catch (Exception x)
                {
                    // The exception is logged under the C001 label before it is raised again, so
                    // the caller still sees the failure and no partial C001 is left behind. The
                    // list was cleared above and nothing was added.
                    Globals.log.Save("Exceção Registro C001", x);
                    throw x;
                }
            }
        }
        #endregion

        #region RC100DAO
        public partial class RC100DAO : IRegistroDAO
        {
            private System.Linq.IQueryable<Entity.Entities.DBSOLUS.SAF.NFENTRADA> _NFENTRADA_RC100;
            /// <summary>
            /// Keeps only inbound invoices whose ICMS document code is 01, 1B, 04 or 55, the models
            /// that C100 and its complementary C160 cover. Any other code, or a null code, is
            /// excluded.
            /// </summary>
            private System.Linq.IQueryable<Entity.Entities.DBSOLUS.SAF.NFENTRADA> NFENTRADA_RC100
            {
                get
                {
                    // The filtered query is built on first access and then reused for the life of
                    // the DAO. It stays an IQueryable, so it runs again each time it is
                    // enumerated. Only the filter expression is cached, not the rows.
                    if (_NFENTRADA_RC100 == null)
                        return _NFENTRADA_RC100 = NFENTRADA.FindAll(nota => 
                            nota.COD_DOC_ICMS == "01" 
                            || nota.COD_DOC_ICMS == "1B" 
                            || nota.COD_DOC_ICMS == "04" 
                            || nota.COD_DOC_ICMS == "55"
                        );
                    else
                        return _NFENTRADA_RC100;
                }
            }

            private System.Linq.IQueryable<Entity.Entities.DBSOLUS.SAF.NFFAT> _NFFAT_SAIDA_RC100;
            /// <summary>
            /// Same selection by model code as the inbound filter, applied to outbound billing
            /// invoices. The four code lists must be kept identical so that C100 does not mix
            /// models.
            /// </summary>
            private System.Linq.IQueryable<Entity.Entities.DBSOLUS.SAF.NFFAT> NFFAT_SAIDA_RC100
            {
                get
                {
                    if (_NFFAT_SAIDA_RC100 == null)
                        return _NFFAT_SAIDA_RC100 = NFFAT_SAIDA.FindAll(nota =>
                            nota.COD_DOC_ICMS == "01"
                            || nota.COD_DOC_ICMS == "1B"
                            || nota.COD_DOC_ICMS == "04"
                            || nota.COD_DOC_ICMS == "55"
                        );
                    else
                        return _NFFAT_SAIDA_RC100;
                }
            }

            private System.Linq.IQueryable<Entity.Entities.DBSOLUS.SAF.NFFAT> _NFFAT_ENTRADA_RC100;
            /// <summary>
            /// Same model-code filter applied to inbound billing invoices. It is cached lazily in
            /// the same way.
            /// </summary>
            private System.Linq.IQueryable<Entity.Entities.DBSOLUS.SAF.NFFAT> NFFAT_ENTRADA_RC100
            {
                get
                {
                    if (_NFFAT_ENTRADA_RC100 == null)
                        return _NFFAT_ENTRADA_RC100 = NFFAT_ENTRADA.FindAll(nota =>
                            nota.COD_DOC_ICMS == "01"
                            || nota.COD_DOC_ICMS == "1B"
                            || nota.COD_DOC_ICMS == "04"
                            || nota.COD_DOC_ICMS == "55"
                        );
                    else
                        return _NFFAT_ENTRADA_RC100;
                }
            }
        }
        #endregion
    }
}
