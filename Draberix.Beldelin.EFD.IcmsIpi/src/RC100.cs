using System;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        /// <summary>
        /// Registro C100
        /// </summary>
        public struct RC100
        {
            /// <summary>
            /// Texto fixo.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C100"; } }

            /// <summary>
            /// IDENF caso esteja relacionada a nota de entrada ou IDNFSAIDA caso esteja relacionada a nota de saida.
            /// </summary>
            public int ID_TABELA { get; set; }

            /// <summary>
            /// Link to the parent record. It is not written to the file; LINHA leaves it out.
            /// </summary>
            public int FK { get; set; }

            /// <summary>
            /// Position of this record within its list. It is not written to the file.
            /// </summary>
            public int PK { get; set; }
            
            /// <summary>
            /// Holds 0 for an entry or 1 for an exit. The attribute marks the field as alphanumeric
            /// of length 1, so only a single digit fits.
            /// </summary>
            int _IND_OPER;
            /// <summary>
            /// Indicador do tipo de operação;
            /// 0- Entrada;
            /// 1- Saída.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public int IND_OPER
            {
                get { return _IND_OPER; }
                set { _IND_OPER = value; }
            }
            
            /// <summary>
            /// Holds 0 for a document the company issued itself or 1 for one issued by a third
            /// party, in a single character.
            /// </summary>
            int _IND_EMIT;
            /// <summary>
            /// Indicador do emitente do documento fiscal;
            /// 0- Emissão própria;
            /// 1- Terceiros.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public int IND_EMIT
            {
                get { return _IND_EMIT; }
                set { _IND_EMIT = value; }
            }
            
            /// <summary>
            /// Must match a participant code listed in record 0150. It is limited to 60 characters.
            /// </summary>
            string _COD_PART;
            /// <summary>
            /// Código de identificação do participante;
            /// Domínio: campo 01 do registro 0150.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string COD_PART
            {
                get { return _COD_PART; }
                set { _COD_PART = value; }
            }
            
            /// <summary>
            /// Document model code of exactly 2 characters. It is kept as a string so that codes
            /// such as 1B keep their letters.
            /// </summary>
            string _COD_MOD;
            /// <summary>
            /// Código do modelo do documento fiscal;
            /// Domínio: Tabela de Código do Modelo do Documento Fiscal.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string COD_MOD
            {
                get { return _COD_MOD; }
                set { _COD_MOD = value; }
            }

            /// <summary>
            /// Situation code written as a number of length 2.
            /// </summary>
            int _COD_SIT;
            /// <summary>
            /// Código da situação do documento fiscal; Tabelas de Código da Situação do Documento.
            /// </summary>
            [RAttribute(FieldType.Numeric, 2, true)]
            public int COD_SIT
            {
                get { return _COD_SIT; }
                set { _COD_SIT = value; }
            }

            /// <summary>
            /// Series of up to 3 characters. It may be left empty because the attribute does not
            /// mark it as required.
            /// </summary>
            string _SER;
            /// <summary>
            /// Série do documento fiscal.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 3)]
            public string SER
            {
                get { return _SER; }
                set { _SER = value; }
            }

            /// <summary>
            /// Written as a number of up to 9 digits.
            /// </summary>
            int _NUM_DOC;
            /// <summary>
            /// Número do documento fiscal.
            /// </summary>
            [RAttribute(FieldType.Numeric, 9)]
            public int NUM_DOC
            {
                get { return _NUM_DOC; }
                set { _NUM_DOC = value; }
            }

            /// <summary>
            /// The electronic invoice key is kept as a string, because its 44 digits do not fit in
            /// any integer type.
            /// </summary>
            string _CHV_NFE;
            /// <summary>
            /// Chave da nota fiscal eletrônica.
            /// </summary>
            [RAttribute(FieldType.Numeric, 44, true)]
            public string CHV_NFE
            {
                get { return _CHV_NFE; }
                set { _CHV_NFE = value; }
            }

            /// <summary>
            /// Nullable so that a missing date can be told apart from a real one. It is written in
            /// 8 positions.
            /// </summary>
            System.Nullable<DateTime> _DT_DOC;
            /// <summary>
            /// Data da emissão do documento fiscal.
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, true)]
            public System.Nullable<DateTime> DT_DOC
            {
                get { return _DT_DOC; }
                set { _DT_DOC = value; }
            }

            /// <summary>
            /// Nullable for the same reason as DT_DOC: a missing date stays distinct from a real
            /// one.
            /// </summary>
            System.Nullable<DateTime> _DT_E_S;
            /// <summary>
            /// Data da entrada ou da saída.
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, true)]
            public System.Nullable<DateTime> DT_E_S
            {
                get { return _DT_E_S; }
                set { _DT_E_S = value; }
            }

            /// <summary>
            /// A length of -1 leaves the width open, and the value is written with 2 decimal
            /// places. Example: 1500 is written as 1500,00 if ArquivoDigital uses a comma.
            /// </summary>
            System.Nullable<decimal> _VL_DOC;
            /// <summary>
            /// Valor total do documento fiscal.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_DOC
            {
                get { return _VL_DOC; }
                set { _VL_DOC = value; }
            }

            /// <summary>
            /// Nullable, so the field can be left empty. When it is set, only 0 (cash), 1 (term) or
            /// 2 (other) is expected.
            /// </summary>
            System.Nullable<int> _IND_PGTO;
            /// <summary>
            /// Indicador do tipo de pagamento:
            /// 0- à vista;
            /// 1- a prazo;
            /// 2- outros.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public System.Nullable<int> IND_PGTO
            {
                get { return _IND_PGTO; }
                set { _IND_PGTO = value; }
            }

            /// <summary>
            /// Nullable monetary field with an open width and 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_DESC;
            /// <summary>
            /// Valor total do desconto.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_DESC
            {
                get { return _VL_DESC; }
                set { _VL_DESC = value; }
            }

            /// <summary>
            /// When VL_MERC is 0, this abatement belongs in VL_OUT_DA instead, as the summary above
            /// says.
            /// </summary>
            System.Nullable<decimal> _VL_ABAT_NT;
            /// <summary>
            /// Abatimento não tributado e não comercial (Ex: desconto na ZFM).
            /// Nota:Nos casos em que VL_MERC = 0, descrever abatimento no campo VL_OUT_DA.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_ABAT_NT
            {
                get { return _VL_ABAT_NT; }
                set { _VL_ABAT_NT = value; }
            }

            /// <summary>
            /// Must keep the balance VL_DOC + VL_DESC + VL_ABAT_NT = VL_MERC + VL_FRT + VL_SEG +
            /// VL_OUT_DA. Example: 100 + 10 + 0 = 90 + 15 + 5 + 0.
            /// </summary>
            System.Nullable<decimal> _VL_MERC;
            /// <summary>
            /// Valor total das mercadorias e serviços. Nota: VL_DOC + VL_DESC + VL_ABAT_NT = VL_MERC + VL_FRT + VL_SEG + VL_OUT_DA
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_MERC
            {
                get { return _VL_MERC; }
                set { _VL_MERC = value; }
            }

            /// <summary>
            /// Expected values are 0, 1, 2 or 9, in a single character.
            /// </summary>
            System.Nullable<int> _IND_FRT;
            /// <summary>
            /// Indicador do tipo do frete:
            /// 0- Por conta de terceiros;
            /// 1- Por conta do emitente;
            /// 2- Por conta do destinatário;
            /// 9- Sem cobrança de frete.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public System.Nullable<int> IND_FRT
            {
                get { return _IND_FRT; }
                set { _IND_FRT = value; }
            }

            /// <summary>
            /// Freight value. It is one of the terms in the balance described at VL_MERC.
            /// </summary>
            System.Nullable<decimal> _VL_FRT;
            /// <summary>
            /// Valor do frete.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_FRT
            {
                get { return _VL_FRT; }
                set { _VL_FRT = value; }
            }

            /// <summary>
            /// Insurance value. It is also a term in the balance described at VL_MERC.
            /// </summary>
            System.Nullable<decimal> _VL_SEG;
            /// <summary>
            /// Valor do seguro.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_SEG
            {
                get { return _VL_SEG; }
                set { _VL_SEG = value; }
            }

            /// <summary>
            /// Other expenses. This is also where the abatement goes when VL_MERC is 0.
            /// </summary>
            System.Nullable<decimal> _VL_OUT_DA;
            /// <summary>
            /// Valor de outras despesas acessórias.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_OUT_DA
            {
                get { return _VL_OUT_DA; }
                set { _VL_OUT_DA = value; }
            }

            /// <summary>
            /// ICMS base, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_BC_ICMS;
            /// <summary>
            /// Valor da base de cálculo das remessas destinadas à industrialização.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_BC_ICMS
            {
                get { return _VL_BC_ICMS; }
                set { _VL_BC_ICMS = value; }
            }

            /// <summary>
            /// ICMS value, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_ICMS;
            /// <summary>
            /// Valor total do ICMS creditado/debitado relativo às remessas destinadas à industrialização.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_ICMS
            {
                get { return _VL_ICMS; }
                set { _VL_ICMS = value; }
            }

            /// <summary>
            /// ICMS base under tax substitution, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_BC_ICMS_ST;
            /// <summary>
            /// Valor da base de cálculo das remessas destinadas à industrialização.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_BC_ICMS_ST
            {
                get { return _VL_BC_ICMS_ST; }
                set { _VL_BC_ICMS_ST = value; }
            }

            /// <summary>
            /// ICMS value under tax substitution, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_ICMS_ST;
            /// <summary>
            /// Valor total do ICMS creditado/debitado referente à substituição tributária relativo às remessas destinadas à industrialização.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_ICMS_ST
            {
                get { return _VL_ICMS_ST; }
                set { _VL_ICMS_ST = value; }
            }

            /// <summary>
            /// IPI value, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_IPI;
            /// <summary>
            /// Valor total do IPI creditado/debitado relativo às remessas destinadas à industrialização.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_IPI
            {
                // Returns the stored value as is. Any null handling happens when the line is
                // written.
                get { return _VL_IPI; }
                set { _VL_IPI = value; }
            }

            /// <summary>
            /// PIS value, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_PIS;
            /// <summary>
            /// Valor total do PIS relativo às remessas destinadas à industrialização.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_PIS
            {
                get { return _VL_PIS; }
                set { _VL_PIS = value; }
            }

            /// <summary>
            /// COFINS value, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_COFINS;
            /// <summary>
            /// Valor total do COFINS relativo às remessas destinadas à industrialização.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_COFINS
            {
                get { return _VL_COFINS; }
                set { _VL_COFINS = value; }
            }

            /// <summary>
            /// PIS withheld under substitution, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_PIS_ST;
            /// <summary>
            /// Valor total do PIS retido por substituição tributária.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_PIS_ST
            {
                get { return _VL_PIS_ST; }
                set { _VL_PIS_ST = value; }
            }

            /// <summary>
            /// COFINS withheld under substitution, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _VL_COFINS_ST;
            /// <summary>
            /// Valor total do COFINS retido por substituição tributária.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> VL_COFINS_ST
            {
                // Returns the stored value unchanged.
                get { return _VL_COFINS_ST; }
                set { _VL_COFINS_ST = value; }
            }

            /// <summary>
            /// Busca em que tabela (NFENTRADA ou NFSAIDA) se encontram os dados desse registro.
            /// </summary>
            public TipoNota TABELA_NOTA { get; set; }

            /// <summary>
            /// Linha do arquivo digital.
            /// </summary>
            public string LINHA
            {
                // The fields are written in the order of the Add calls below. FK, PK, ID_TABELA
                // and TABELA_NOTA are never added, so they stay out of the file.
                get
                {
                    // ArquivoDigital receives this struct and reads the listed properties by name,
                    // so each string must match a property name exactly.
                    ArquivoDigital ad = new ArquivoDigital(this);

                    ad.Add("REG");
                    ad.Add("IND_OPER");
                    ad.Add("IND_EMIT");
                    ad.Add("COD_PART");
                    ad.Add("COD_MOD");
                    ad.Add("COD_SIT");
                    ad.Add("SER");
                    ad.Add("NUM_DOC");
                    ad.Add("CHV_NFE");
                    ad.Add("DT_DOC");
                    ad.Add("DT_E_S");
                    ad.Add("VL_DOC");
                    ad.Add("IND_PGTO");
                    ad.Add("VL_DESC");
                    ad.Add("VL_ABAT_NT");
                    ad.Add("VL_MERC");
                    ad.Add("IND_FRT");
                    ad.Add("VL_FRT");
                    ad.Add("VL_SEG");
                    ad.Add("VL_OUT_DA");
                    ad.Add("VL_BC_ICMS");
                    ad.Add("VL_ICMS");
                    ad.Add("VL_BC_ICMS_ST");
                    ad.Add("VL_ICMS_ST");
                    ad.Add("VL_IPI");
                    ad.Add("VL_PIS");
                    ad.Add("VL_COFINS");
                    ad.Add("VL_PIS_ST");
                    // VL_COFINS_ST is the last field of the line.
                    ad.Add("VL_COFINS_ST");

                    return ad.ToString();
                }
            }
        }
    }
}
