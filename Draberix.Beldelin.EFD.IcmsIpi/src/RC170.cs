namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        /// <summary>
        /// Itens do documento (códigos 01, 1B, 04, 55 e 65)
        /// </summary>
        public partial struct RC170
        {
            /// <summary>
            /// Texto fixo.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C170"; } }

            /// <summary>
            /// IDENF caso esteja relacionada a nota de entrada ou IDNFSAIDA caso esteja relacionada a nota de saida.
            /// </summary>
            public int FK { get; set; }

            /// <summary>
            /// Position of this record within its list. It is not written to the file.
            /// </summary>
            public int PK { get; set; }

            /// <summary>
            /// Item sequence within the document, written as a number of up to 3 digits.
            /// </summary>
            int _NUM_ITEM;
            /// <summary>
            /// Sequencial do item dentro do documento fiscal.
            /// </summary>
            [RAttribute(FieldType.Numeric, 3)]
            public int NUM_ITEM
            {
                get { return _NUM_ITEM; }
                set { _NUM_ITEM = value; }
            }

            /// <summary>
            /// Must match an item code listed in record 0200. It is limited to 60 characters.
            /// </summary>
            string _COD_ITEM;
            /// <summary>
            /// Código do item (campo 02 do Registro 0200)
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string COD_ITEM
            {
                get { return _COD_ITEM; }
                set { _COD_ITEM = value; }
            }

            /// <summary>
            /// The width is left open by the length of -1.
            /// </summary>
            string _DESCR_COMPL;
            /// <summary>
            /// Descrição complementar do item.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, -1)]
            public string DESCR_COMPL
            {
                get { return _DESCR_COMPL; }
                set { _DESCR_COMPL = value; }
            }

            /// <summary>
            /// Quantity is written with 5 decimal places. Example: 2.5 becomes 2,50000.
            /// </summary>
            System.Nullable<decimal> _QTD;
            /// <summary>
            /// Quantidade do item.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 5)]
            public System.Nullable<decimal> QTD
            {
                get { return _QTD; }
                set { _QTD = value; }
            }

            /// <summary>
            /// Must match a unit listed in record 0190. It is limited to 6 characters.
            /// </summary>
            string _UNID;
            /// <summary>
            /// Unidade do item (Campo 02 do registro 0190)
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 6)]
            public string UNID
            {
                get { return _UNID; }
                set { _UNID = value; }
            }

            /// <summary>
            /// Unlike most of the other values, this one is not nullable, so it always has a value
            /// and defaults to 0.
            /// </summary>
            decimal _VL_ITEM;
            /// <summary>
            /// Valor total do item (mercadorias ou serviços)
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_ITEM
            {
                get { return _VL_ITEM; }
                set { _VL_ITEM = value; }
            }

            /// <summary>
            /// Commercial discount for this item, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_DESC;
            /// <summary>
            /// Valor do desconto comercial
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_DESC
            {
                get { return _VL_DESC; }
                set { _VL_DESC = value; }
            }

            /// <summary>
            /// Holds 0 when the item moves physically and 1 when it does not.
            /// </summary>
            string _IND_MOV;
            /// <summary>
            /// Movimentação física do ITEM/PRODUTO:
            /// 0- SIM;
            /// 1- NÃO.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public string IND_MOV
            {
                get { return _IND_MOV; }
                set { _IND_MOV = value; }
            }

            /// <summary>
            /// Kept as a string of 3 positions so that leading zeros survive. Example: 000 would
            /// become 0 if stored as an integer.
            /// </summary>
            string _CST_ICMS;
            /// <summary>
            /// Código da Situação Tributária, conforme a Tabela indicada na alínea “c” do item 4.3.1.
            /// </summary>
            [RAttribute(FieldType.Numeric, 3, true)]
            public string CST_ICMS
            {
                get { return _CST_ICMS; }
                set { _CST_ICMS = value; }
            }

            /// <summary>
            /// CFOP of exactly 4 digits, kept as a string.
            /// </summary>
            string _CFOP;
            /// <summary>
            /// Código Fiscal de Operação e Prestação
            /// </summary>
            [RAttribute(FieldType.Numeric, 4, true)]
            public string CFOP
            {
                get { return _CFOP; }
                set { _CFOP = value; }
            }

            /// <summary>
            /// Must match a nature code listed in record 0400. It is limited to 10 characters.
            /// </summary>
            string _COD_NAT;
            /// <summary>
            /// Código da natureza da operação (campo 02 do registro 0400)
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 10)]
            public string COD_NAT
            {
                get { return _COD_NAT; }
                set { _COD_NAT = value; }
            }

            /// <summary>
            /// ICMS base for this item, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_BC_ICMS;
            /// <summary>
            /// Valor da base de cálculo do ICMS
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_BC_ICMS
            {
                get { return _VL_BC_ICMS; }
                set { _VL_BC_ICMS = value; }
            }

            /// <summary>
            /// A rate written in up to 6 positions with 2 decimals. Example: 18 becomes 18,00.
            /// </summary>
            System.Nullable<decimal> _ALIQ_ICMS;
            /// <summary>
            /// Alíquota do ICMS
            /// </summary>
            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public System.Nullable<decimal> ALIQ_ICMS
            {
                get { return _ALIQ_ICMS; }
                set { _ALIQ_ICMS = value; }
            }

            /// <summary>
            /// ICMS value for this item, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_ICMS;
            /// <summary>
            /// Valor do ICMS creditado/debitado.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_ICMS
            {
                get { return _VL_ICMS; }
                set { _VL_ICMS = value; }
            }

            /// <summary>
            /// ICMS base under tax substitution for this item, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_BC_ICMS_ST;
            /// <summary>
            /// Valor da base de cálculo da retenção do ICMS.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_BC_ICMS_ST
            {
                get { return _VL_BC_ICMS_ST; }
                set { _VL_BC_ICMS_ST = value; }
            }

            /// <summary>
            /// Substitution rate in up to 6 positions with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _ALIQ_ST;
            /// <summary>
            /// Alíquota do ICMS da substituição tributária na unidade da federação de destino.
            /// </summary>
            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public System.Nullable<decimal> ALIQ_ST
            {
                get { return _ALIQ_ST; }
                set { _ALIQ_ST = value; }
            }

            /// <summary>
            /// ICMS value under tax substitution for this item, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_ICMS_ST;
            /// <summary>
            /// Valor creditado/debitado do ICMS da substituição tributária.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_ICMS_ST
            {
                get { return _VL_ICMS_ST; }
                set { _VL_ICMS_ST = value; }
            }

            /// <summary>
            /// Holds 0 for a monthly period or 1 for a ten-day period, in a single character.
            /// </summary>
            string _IND_APUR;
            /// <summary>
            /// Indicador de período de apuração do IPI:
            /// 0- Mensal;
            /// 1- Decendial.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public string IND_APUR
            {
                get { return _IND_APUR; }
                set { _IND_APUR = value; }
            }

            /// <summary>
            /// IPI situation code of exactly 2 characters.
            /// </summary>
            string _CST_IPI;
            /// <summary>
            /// Código da Situação Tributária 5 do IPI, conforme a tabela indicada no item 4.3.2.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string CST_IPI
            {
                get { return _CST_IPI; }
                set { _CST_IPI = value; }
            }

            /// <summary>
            /// IPI legal framework code of exactly 3 characters.
            /// </summary>
            string _COD_ENQ;
            /// <summary>
            /// Código de enquadramento legal do IPI, conforme tabela indicada no item 4.5.3.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 3, true)]
            public string COD_ENQ
            {
                get { return _COD_ENQ; }
                set { _COD_ENQ = value; }
            }

            /// <summary>
            /// IPI base, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_BC_IPI;
            /// <summary>
            /// Valor da base de cálculo do IPI.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_BC_IPI
            {
                get { return _VL_BC_IPI; }
                set { _VL_BC_IPI = value; }
            }

            /// <summary>
            /// IPI rate in up to 6 positions with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _ALIQ_IPI;
            /// <summary>
            /// Alíquota do IPI.
            /// </summary>
            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public System.Nullable<decimal> ALIQ_IPI
            {
                get { return _ALIQ_IPI; }
                set { _ALIQ_IPI = value; }
            }

            /// <summary>
            /// IPI value, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_IPI;
            /// <summary>
            /// Valor do IPI creditado/debitado.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_IPI
            {
                get { return _VL_IPI; }
                set { _VL_IPI = value; }
            }

            /// <summary>
            /// PIS situation code of exactly 2 digits, kept as a string.
            /// </summary>
            string _CST_PIS;
            /// <summary>
            /// Código da Situação Tributária referente ao PIS, conforme a tabela indicada no item 4.3.3.
            /// </summary>
            [RAttribute(FieldType.Numeric, 2, true)]
            public string CST_PIS
            {
                get { return _CST_PIS; }
                set { _CST_PIS = value; }
            }

            /// <summary>
            /// PIS base, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_BC_PIS;
            /// <summary>
            /// Valor da base de cálculo do PIS.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_BC_PIS
            {
                get { return _VL_BC_PIS; }
                set { _VL_BC_PIS = value; }
            }

            /// <summary>
            /// The PIS percentage uses 4 decimal places in up to 8 positions. Example: 1.65 becomes
            /// 1,6500.
            /// </summary>
            System.Nullable<decimal> _ALIQ_PIS;
            /// <summary>
            /// Alíquota do PIS (em percentual).
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, false, 4)]
            public System.Nullable<decimal> ALIQ_PIS
            {
                get { return _ALIQ_PIS; }
                set { _ALIQ_PIS = value; }
            }

            /// <summary>
            /// The fields from here to the end of the struct have no property in this file. The
            /// struct is partial, so their properties are declared elsewhere.
            /// </summary>
            System.Nullable<decimal> _QUANT_BC_PIS;
            System.Nullable<decimal> _ALIQ_PIS_QUANT;
            System.Nullable<decimal> _VL_PIS;
            string _CST_COFINS;
            System.Nullable<decimal> _VL_BC_COFINS;
            System.Nullable<decimal> _ALIQ_COFINS;
            System.Nullable<decimal> _QUANT_BC_COFINS;
            System.Nullable<decimal> _ALIQ_COFINS_QUANT;
            System.Nullable<decimal> _VL_COFINS;
            string _COD_CTA;
            System.Nullable<decimal> _VL_ABAT_NT;
        }
    }
}
