using System;
using System.Linq;
using Draberix.Class;
using Draberix.Database;
using Draberix.Functions;
using Draberix.Security;
using Draberix.Beldelin.Entity;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.DEF;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.PAR;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public partial struct RC170
        {
            /* 28 - Quantidade – Base de cálculo PIS. */
            [RAttribute(FieldType.Numeric, -1, false, 3)]
            public decimal? QUANT_BC_PIS { get { return _QUANT_BC_PIS; } set { _QUANT_BC_PIS = value; } }

            /* 29 - Alíquota do PIS (em reais). */
            [RAttribute(FieldType.Numeric, -1, false, 4)]
            public decimal? ALIQ_PIS_QUANT { get { return _ALIQ_PIS_QUANT; } set { _ALIQ_PIS_QUANT = value; } }

            /* 30 - Valor do PIS. */
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_PIS { get { return _VL_PIS; } set { _VL_PIS = value; } }

            /* 31 - Código da Situação Tributária referente ao COFINS, conforme a Tabela indicada no item 4.3.4. */
            [RAttribute(FieldType.Numeric, 2, true)]
            public string CST_COFINS { get { return _CST_COFINS; } set { _CST_COFINS = value; } }

            /* 32 - Valor da base de cálculo da COFINS. */
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_COFINS { get { return _VL_BC_COFINS; } set { _VL_BC_COFINS = value; } }

            /* 33 - Alíquota do COFINS (em percentual). */
            [RAttribute(FieldType.Numeric, 8, false, 4)]
            public decimal? ALIQ_COFINS { get { return _ALIQ_COFINS; } set { _ALIQ_COFINS = value; } }

            /* 34 - Quantidade – Base de cálculo COFINS. */
            [RAttribute(FieldType.Numeric, -1, false, 3)]
            public decimal? QUANT_BC_COFINS { get { return _QUANT_BC_COFINS; } set { _QUANT_BC_COFINS = value; } }

            /* 35 - Alíquota do COFINS (em reais). */
            [RAttribute(FieldType.Numeric, -1, false, 4)]
            public decimal? ALIQ_COFINS_QUANT { get { return _ALIQ_COFINS_QUANT; } set { _ALIQ_COFINS_QUANT = value; } }

            /* 36 - Valor do COFINS. */
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_COFINS { get { return _VL_COFINS; } set { _VL_COFINS = value; } }

            /* 37 - Código da conta analítica contábil debitada/creditada */
            [RAttribute(FieldType.Alphanumeric, -1, false)]
            public string COD_CTA { get { return _COD_CTA; } set { _COD_CTA = value; } }

            /* 38 - Valor do abatimento não tributado e não comercial Ex.: desconto do ICMS(Concedido sob condição/Desoneração da cesta básica) */
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ABAT_NT { get { return _VL_ABAT_NT; } set { _VL_ABAT_NT = value; } }

            /// <summary>
            /// The line is built from property names, so each name passed to Add must match a
            /// property of this struct exactly. Renaming a property without changing its string
            /// here breaks that link.
            /// </summary>
            public string LINHA 
            { 
                get 
                { 
                    // The order of the Add calls is the order of the fields in the output line. It
                    // follows the field numbering in the comments above, so REG comes first and
                    // VL_ABAT_NT, field 38, comes last.
                    ArquivoDigital a = new ArquivoDigital(this);
                    a.Add("REG");
                    a.Add("NUM_ITEM");
                    a.Add("COD_ITEM");
                    a.Add("DESCR_COMPL");
                    a.Add("QTD");
                    a.Add("UNID");
                    a.Add("VL_ITEM");
                    a.Add("VL_DESC");
                    a.Add("IND_MOV");
                    a.Add("CST_ICMS");
                    a.Add("CFOP");
                    a.Add("COD_NAT");
                    a.Add("VL_BC_ICMS");
                    a.Add("ALIQ_ICMS");
                    a.Add("VL_ICMS");
                    a.Add("VL_BC_ICMS_ST");
                    a.Add("ALIQ_ST");
                    a.Add("VL_ICMS_ST");
                    a.Add("IND_APUR");
                    a.Add("CST_IPI");
                    a.Add("COD_ENQ");
                    a.Add("VL_BC_IPI");
                    a.Add("ALIQ_IPI");
                    a.Add("VL_IPI");
                    a.Add("CST_PIS");
                    a.Add("VL_BC_PIS");
                    a.Add("ALIQ_PIS");
                    a.Add("QUANT_BC_PIS");
                    // ALIQ_PIS_QUANT, the rate in reais, sits between the quantity base and the
                    // PIS amount. Swapping it with ALIQ_PIS, the percentage rate, would move every
                    // later field by one column.
                    a.Add("ALIQ_PIS_QUANT");
                    a.Add("VL_PIS");
                    a.Add("CST_COFINS");
                    a.Add("VL_BC_COFINS");
                    a.Add("ALIQ_COFINS");
                    a.Add("QUANT_BC_COFINS");
                    a.Add("ALIQ_COFINS_QUANT");
                    a.Add("VL_COFINS");
                    a.Add("COD_CTA");
                    // VL_ABAT_NT is the last field and must stay last. New fields from later
                    // layouts have to be added in their numbered position, not simply appended.
                    a.Add("VL_ABAT_NT");

                    return a.ToString();
                } 
            }
        }

        /// <summary>
        /// This record summarises its C170 children per combination of CST_ICMS, CFOP and
        /// ALIQ_ICMS. Any grouping that builds it must use all three as the key, or the totals stop
        /// matching the item sums.
        /// </summary>
        public struct RC190
        {

            /// <summary>
            /// REG has only a getter, so every instance writes the same record code and nothing can
            /// overwrite it.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG{get {return "C190"; }}


            /* Identificacao do nro do documento fiscal */
            int fk;public int FK { get { return fk; } set { fk = value; } }
            /* Identificacao do registro atual */
            int pk;public int PK { get { return pk; } set { pk = value; } }

            /* 02 - Código da Situação Tributária, conforme a Tabela indicada no item 4.3.1. */
            string _CST_ICMS;
            [RAttribute(FieldType.Numeric, 3, true)]
            public string CST_ICMS { set { _CST_ICMS = value; }  get { return _CST_ICMS; }}

            /* 03 - Código Fiscal de Operação e Prestação, conforme a Tabela indicada no item 4.2.2. */
            string _CFOP;
            [RAttribute(FieldType.Numeric, 4, true)]
            public string CFOP { set { _CFOP = value; }  get { return _CFOP; }}


            /* 04 - Alíquota do ICMS. */
            decimal? _ALIQ_ICMS;
            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public decimal? ALIQ_ICMS { set { _ALIQ_ICMS = value; }  get { return _ALIQ_ICMS; }}

            /* 05 - Valor da operação na combinação de CFOP e Alíquota do ICMS. */
            /*O somatório dos campos VL_OPR, nos registros “C190”, de acordo com a 
             * combinação CST_ICMS, CFOP e ALIQ_ICMS, deve bater com o somatório 
             * dos campos VL_ITEM, nos registros filhos “C170”. */
            decimal? _VL_OPR;
            /// <summary>
            /// VL_OPR must equal the sum of VL_ITEM over the C170 items with the same CST_ICMS,
            /// CFOP and ALIQ_ICMS. For example, two items of 100.00 and 50.00 under one combination
            /// give a VL_OPR of 150.00.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OPR{ set { _VL_OPR = value; }  get { return _VL_OPR; }}

            /* 06 - Parcela correspondente ao “Valor da base de cálculo do ICMS” da combinação de CST_ICMS, CFOP, e alíquota do ICMS. */
            /* O somatório dos campos VL_BC_ICMS, nos registros “C190”, de acordo com a combinação CST_ICMS,
             * CFOP e ALIQ_ICMS, deve bater com o somatório dos campos VL_BC_ICMS, nos registros filhos”
             * C170”. */
            decimal? _VL_BC_ICMS;
            /// <summary>
            /// This must equal the sum of VL_BC_ICMS over the C170 items of the same combination,
            /// so compute it by summing those items rather than recalculating it from the rate.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS{set { _VL_BC_ICMS = value; }  get { return _VL_BC_ICMS; }}

            /*07 - Parcela correspondente ao “Valor do ICMS” da combinação de CST_ICMS, CFOP, e alíquota do ICMS */
            /* O somatório dos campos VL_ICMS, nos registros “C190”, de acordo com a combinação CST_ICMS, CFOP e ALIQ_ICMS,
             * deve bater com o somatório dos campos VL_ICMS, nos registros filhos “C170” */
            decimal? _VL_ICMS;
            /// <summary>
            /// This must equal the sum of VL_ICMS over the matching C170 items. Summing rounded
            /// item values and rounding a single total can differ by a cent, so the per-item values
            /// are the ones to add.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS { set { _VL_ICMS = value; }  get { return _VL_ICMS; }}

            /*08 - Parcela correspondente ao “Valor da base de cálculo do ICMS “da composição de CST_ICMS, CFOP, e alíquota do ICMS.*/
            decimal? _VL_BC_ICMS_ST;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS_ST { set { _VL_BC_ICMS_ST = value; }  get { return _VL_BC_ICMS_ST; }}

            /*09 - Parcela correspondente ao “Valor do ICMS retido por substituição tributária” da combinação de CST_ICMS, CFOP, e alíquota do ICMS. */
            decimal? _VL_ICMS_ST;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS_ST { set { _VL_ICMS_ST = value; }  get { return _VL_ICMS_ST; }}

            /*10 - Parcela correspondente ao “Valor não tributado em função da redução da base de cálculo do ICMS” da combinação de CST_ICMS,
             * CFOP, e alíquota do ICMS */
            decimal? _VL_RED_BC;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_RED_BC { set { _VL_RED_BC = value; }  get { return _VL_RED_BC; }}

            /*11 - Parcela correspondente ao “Valor do IPI” vinculado às operações cujas combinações de CST_ICMS,
             * CFOP, e alíquota do ICMS */
            decimal? _VL_IPI;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_IPI { set { _VL_IPI = value; }  get { return _VL_IPI; }}


            /*12 - Código da observação do lançamento fiscal(campo 02 do Registro 0460)*/
            string _COD_OBS;
            [RAttribute(FieldType.Alphanumeric, 6, false)]
            public string COD_OBS{set { _COD_OBS = value; }  get { return _COD_OBS; }}




            /// <summary>
            /// FK and PK are not passed to Add, so they never reach the file. They only link
            /// records inside the program.
            /// </summary>
            public string LINHA
            { get
            {

                // The field order follows the numbering 02 to 12 given in the comments on the
                // properties above.
                ArquivoDigital a = new ArquivoDigital(this);
                a.Add("REG");
                a.Add("CST_ICMS");
                a.Add("CFOP");
                a.Add("ALIQ_ICMS");
                a.Add("VL_OPR");
                a.Add("VL_BC_ICMS");
                a.Add("VL_ICMS");
                a.Add("VL_BC_ICMS_ST");
                a.Add("VL_ICMS_ST");
                a.Add("VL_RED_BC");
                a.Add("VL_IPI");
                a.Add("COD_OBS");


                return a.ToString();
            }
            }
        }

        /// <summary>
        /// Documentos Fiscais I – Nota Fiscal de Energia Elétrica (e agora outros)
        /// Nível hierárquico - 2
        /// Ocorrência – um por mês
        /// </summary>
        public struct RC300
        {
            /// <summary>
            /// DT_DOC, VL_DOC, VL_PIS and VL_COFINS are non-nullable. A record left at default
            /// values therefore writes DateTime.MinValue and zero amounts instead of empty fields.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG{get {return "C300"; }}

            /* Identificacao do nro do documento fiscal */
            int fk;
            public int FK { get { return fk; } set { fk=value; } }

            /* Identificacao do registro atual */
            int pk;
            public int PK { get { return pk; } set { pk=value; } }


            /* 02 - Código do modelo do documento fiscal (campo 01 do Registro 0460) */
            string _COD_MOD;
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string COD_MOD { get { return _COD_MOD; } set { _COD_MOD = value; } }

            /* 03 - Série do documento fiscal */
            string _SER;
            [RAttribute(FieldType.Alphanumeric, 4, false)]
            public string SER { get { return _SER; } set { _SER = value; } }

            /* 04 - Subsérie do documento fiscal */
            string _SUB;
            [RAttribute(FieldType.Alphanumeric, 3, false)]
            public string SUB { get { return _SUB; } set { _SUB = value; } }

            /* 05 - Número do documento fiscal inicial do mês  que está sendo declarado*/
            string _NUM_DOC_INI;
            [RAttribute(FieldType.Numeric, 6, false)]
            public string NUM_DOC_INI { get { return _NUM_DOC_INI; } set { _NUM_DOC_INI = value; } }

            /* 06 - Número do documento fiscal final que está sendo declarado*/
            string _NUM_DOC_FIN;
            [RAttribute(FieldType.Numeric, 6, false)]
            public string NUM_DOC_FIN { get { return _NUM_DOC_FIN; } set { _NUM_DOC_FIN = value; } }

            /* 07 - Data da emissão do documento fiscal */
            DateTime _DT_DOC;
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime DT_DOC { get { return _DT_DOC; } set { _DT_DOC = value; } }

            /* 08 - Valor total do documento fiscal */
            decimal _VL_DOC;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_DOC { get { return (_VL_DOC); } set { _VL_DOC = value; } }

            /* 09 - Valor total do PIS  */
            decimal _VL_PIS;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_PIS { get { return (_VL_PIS); } set { _VL_PIS = value; } }

            /* 10 - Valor total da COFINS*/
            decimal _VL_COFINS;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_COFINS { get { return (_VL_COFINS); } set { _VL_COFINS = value; } }

            /* 11 - Código da conta analítica contábil debitada/creditada */
            string _COD_CTA;
            [RAttribute(FieldType.Alphanumeric, -1, false)]
            public string COD_CTA { get { return _COD_CTA; } set { _COD_CTA = value; } }



            /// <summary>
            /// notasCanceladas and notasEmitidas are not named in LINHA, so they never appear in
            /// the output line. They carry the source documents from which this record and its C310
            /// children are filled.
            /// </summary>
            public IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF.NFFAT> notasCanceladas;
            /// <summary>
            /// An IQueryable runs its query each time it is enumerated. Enumerating this field
            /// several times queries the data source again each time.
            /// </summary>
            public IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF.NFFAT> notasEmitidas;



            /// <summary>
            /// Eleven fields are written, from REG to COD_CTA. The numbers of the first and last
            /// documents of the month go out as given, with no check that NUM_DOC_INI is not
            /// greater than NUM_DOC_FIN.
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital a = new ArquivoDigital(this);
                    a.Add("REG");
                    a.Add("COD_MOD");
                    a.Add("SER");
                    a.Add("SUB");
                    a.Add("NUM_DOC_INI");
                    a.Add("NUM_DOC_FIN");
                    a.Add("DT_DOC");
                    a.Add("VL_DOC");
                    a.Add("VL_PIS");
                    a.Add("VL_COFINS");
                    a.Add("COD_CTA");
                    return a.ToString();
                }
                
            }
            
        }

        /// <summary>
        /// Documentos cancelados do tipo C300
        /// (110 é CANCELADO)
        /// 
        /// Devem-se informar os documentos cancelados sujeitos à emissão 
        /// de Nota Fiscal Modelo 2-A (código 02) e Pipa (código 04), 
        /// utilizados por fornecedores de mercadorias ou prestadores 
        /// de serviços sujeitos ao ICMS optantes pelo regime de “taxa fixa”.
        /// 
        /// Registro dos documentos cancelados de encontro com as mercadorias destinadas a comercialização isentas, 
        /// não tributáveis ou substituídas de pequenos fornecedores e prestadores de serviços inscritos na sub-modalidade de 
        /// recolhimento “TAXA FIXA”, sendo que Registro não deverá ser criado nos documentos que não foram emitidos. 
        /// Registro deve ser apresentado com os totalizadores zerados, bem como a identificação de cada documento cancelado.
        /// 
        /// Nível hierárquico - 2
        /// Ocorrência – um por documento
        /// </summary>
        public struct RC310
        {

            /* Identificacao do nro do documento fiscal */
            int fk;
            /// <summary>
            /// One C310 is written per cancelled document, and FK ties it to its parent C300. Per
            /// the summary above, it is made only for documents that were actually issued and then
            /// cancelled.
            /// </summary>
            public int FK { get { return fk; } set { fk = value; } }

            /* Identificacao do registro atual */
            int pk;
            public int PK { get { return pk; } set { pk = value; } }

            /* REG C310 DOCUMENTOS FISCAIS CANCELADOS */
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C310"; } }

            /* 02 - Número do documento cancelado */
            string _NUM_DOC_CANC;
            /// <summary>
            /// The number is kept as a string, so leading zeros survive exactly as they are
            /// assigned.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, -1, false)]
            public string NUM_DOC_CANC { set { _NUM_DOC_CANC = value; }  get { return _NUM_DOC_CANC; }}



            /// <summary>
            /// The line holds only REG and the cancelled document number. Totals for cancelled
            /// documents belong in the parent C300, with zero values.
            /// </summary>
            public string LINHA
            { 
                get
                {
                    ArquivoDigital a = new ArquivoDigital(this);
                    a.Add("REG");
                    a.Add("NUM_DOC_CANC");
                    return a.ToString();
                }
            }
        }




        /// <summary>
        /// BLOCO C031
        /// REGISTRO C320: Totalização dos Itens da Nota Fiscal Modelos 21 ou 22
        /// Este Registro será preenchido para cada combinação de Código da Situação 
        /// Tributária, Código Fiscal de Operação e Prestação(CFOP) e Alíquota do ICMS, 
        /// consubstanciado no mês, nos documentos fiscais de modelos 21 e 22 (Serviços de Comunicação e
        /// Telecomunicação).
        /// 
        /// Observação 1: Devem ser gerados registros específicos para cada CFOP, conforme informado na tabela de códigos fiscais,
        /// em combinação com a Situação Tributária e com a Alíquota de ICMS
        /// </summary>
        public struct RC320
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG {get { return "C320"; }}

            /* Identificacao do nro do documento fiscal */
            int fk;
            public int FK { get { return fk; } set { fk = value; } }
            /* Identificacao do registro atual */
            int pk;
            public int PK { get { return pk; } set { pk = value; } }


            /* 02 - Código da Situação Tributária, conforme a Tabela indicada no item 4.3.1. */
            string _CST_ICMS;
            /// <summary>
            /// As in C190, CST_ICMS, CFOP and ALIQ_ICMS together form the grouping key. There must
            /// be one C320 per distinct combination in the month.
            /// </summary>
            [RAttribute(FieldType.Numeric, 3, true)]
            public string CST_ICMS { set { _CST_ICMS = value; }  get { return _CST_ICMS; }}

            /* 03 - Código Fiscal de Operação e Prestação, conforme a Tabela indicada no item 4.2.2. */
            string _CFOP;
            [RAttribute(FieldType.Numeric, 4, true)]
            public string CFOP { set { _CFOP = value; }  get { return _CFOP; }}


            /* 04 - Alíquota do ICMS. */
            decimal? _ALIQ_ICMS;
            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public decimal? ALIQ_ICMS { set { _ALIQ_ICMS = value; }  get { return _ALIQ_ICMS; }}

            /* 05 - Valor da operação na combinação de CFOP e Alíquota do ICMS. */
            /*O somatório dos campos VL_OPR, nos registros “C320”, de acordo com a 
             * combinação CST_ICMS, CFOP e ALIQ_ICMS, deve bater com o somatório 
             * dos campos VL_ITEM, nos registros filhos “C321”. */
            decimal? _VL_OPR;
            /// <summary>
            /// VL_OPR must equal the sum of VL_ITEM over the C321 children of the same combination.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OPR{ set { _VL_OPR = value; }  get { return _VL_OPR; }}

            /* 06 - Parcela correspondente ao “Valor da base de cálculo do ICMS” da combinação de CST_ICMS, CFOP, e alíquota do ICMS. */
            /* O somatório dos campos VL_BC_ICMS, nos registros “C320”, de acordo com a combinação CST_ICMS,
             * CFOP e ALIQ_ICMS, deve bater com o somatório dos campos VL_BC_ICMS, nos registros filhos”
             * C321”. */
            decimal? _VL_BC_ICMS;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS{set { _VL_BC_ICMS = value; }  get { return _VL_BC_ICMS; }}

            /*07 - Parcela correspondente ao “Valor do ICMS” da combinação de CST_ICMS, CFOP, e alíquota do ICMS */
            /* O somatório dos campos VL_ICMS, nos registros “C320”, de acordo com a combinação CST_ICMS, CFOP e ALIQ_ICMS,
             * deve bater com o somatório dos campos VL_ICMS, nos registros filhos “C321” */
            decimal? _VL_ICMS;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS { set { _VL_ICMS = value; }  get { return _VL_ICMS; }}


            /*10 - Parcela correspondente ao “Valor não tributado em função da redução da base de cálculo do ICMS” da combinação de CST_ICMS,
             * CFOP, e alíquota do ICMS */
            decimal? _VL_RED_BC;
            /// <summary>
            /// There are no ST or IPI fields here, unlike C190. This record carries fields 02 to
            /// 07, VL_RED_BC and COD_OBS only, as the LINHA below shows.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_RED_BC { set { _VL_RED_BC = value; }  get { return _VL_RED_BC; }}

            /*12 - Código da observação do lançamento fiscal(campo 02 do Registro 0460)*/
            string _COD_OBS;
            [RAttribute(FieldType.Alphanumeric, 6, false)]
            public string COD_OBS{set { _COD_OBS = value; }  get { return _COD_OBS; }}

            /// <summary>
            /// itens is not written to the line. It holds the invoice items from which the C321
            /// children and these totals are derived, and it is queried again every time it is
            /// enumerated.
            /// </summary>
            public IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF.NFFATITEM> itens;




            /// <summary>
            /// Eight fields are written. The numbering in the property comments skips 08, 09 and
            /// 11, so those comment numbers do not give the column positions here.
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital a = new ArquivoDigital(this);
                    a.Add("REG");
                    a.Add("CST_ICMS");
                    a.Add("CFOP");
                    a.Add("ALIQ_ICMS");
                    a.Add("VL_OPR");
                    a.Add("VL_BC_ICMS");
                    a.Add("VL_ICMS");
                    a.Add("VL_RED_BC");
                    a.Add("COD_OBS");
                    return a.ToString();
            }
            }
        }



        /// <summary>
        /// Resumo dos itens do documento
        /// Nível hierárquico - 3
        /// Ocorrência - um por Totalização da Nota Fiscal
        /// </summary>
        public struct RC321
        {

            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C321"; } }

            /* Identificacao do nro do documento fiscal */
            int fk;
            public int FK { get { return fk; } set { fk = value; } }
            /* Identificacao do registro atual */
            int pk;
            public int PK { get { return pk; } set { pk = value; } }

            /* 02 - Código de item do serviço (campo 02 do registro 0200), caso exista o registro de acordo com a Observação 1) */
            string _COD_ITEM;
            [RAttribute(FieldType.Alphanumeric, 60, false)]
            public string COD_ITEM{ set { _COD_ITEM = value; }  get { return _COD_ITEM; }}

            /* 03 - Quantidade do item serviço */
            decimal? _QTD;
            [RAttribute(FieldType.Numeric, -1, false, 3)]
            public decimal? QTD { set { _QTD = value; }  get { return _QTD; }}

            /* 04 - Código da unidade de medida (campo 02 do Registro 0190) 
             * Observação: 
             * Usado nos modelos “21” e “22”, caso exista o registro de acordo com a Observação 1.*/
            string _UNID;
            [RAttribute(FieldType.Alphanumeric, 6, false)]
            public string UNID { set { _UNID = value; }  get { return _UNID; }}

            /* 05 - Valor total do item serviço */
            decimal _VL_ITEM;
            /// <summary>
            /// VL_ITEM is non-nullable while the other amounts are nullable, so this column is
            /// never written empty. An unset value writes zero.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_ITEM { set { _VL_ITEM = value; }  get { return _VL_ITEM; }}


            /*06 - Valor total do desconto */
            decimal? _VL_DESC;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DESC { set { _VL_DESC = value; }  get { return _VL_DESC; }}

            /* 07 - Valor da base de cálculo do ICMS.*/
            decimal? _VL_BC_ICMS;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS { set { _VL_BC_ICMS = value; }  get { return _VL_BC_ICMS; }}

            /* 08 - Valor do ICMS creditado/debitado.*/
            decimal? _VL_ICMS;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS { set { _VL_ICMS = value; }  get { return _VL_ICMS; }}

            /* 09 - Valor do PIS */
            decimal? _VL_PIS;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_PIS { set { _VL_PIS = value; }  get { return _VL_PIS; }}

            /* 10 - Valor do COFINS */
            decimal? _VL_COFINS;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_COFINS { set { _VL_COFINS = value; }  get { return _VL_COFINS; }}





            /// <summary>
            /// The order is REG, item, quantity, unit, value, discount, ICMS base, ICMS, PIS,
            /// COFINS, and it must stay that way.
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital a = new ArquivoDigital(this);
                    a.Add("REG");
                    a.Add("COD_ITEM");
                    a.Add("QTD");
                    a.Add("UNID");
                    a.Add("VL_ITEM");
                    a.Add("VL_DESC");
                    a.Add("VL_BC_ICMS");
                    a.Add("VL_ICMS");
                    a.Add("VL_PIS");
                    a.Add("VL_COFINS");
                    return a.ToString();
                }
            }
        }

        /// <summary>
        /// Registro C400: Equipamento Emissor de Cupom Fiscal - ECF (código 2D e 60)<br />
        /// Este registro deve ser gerado para informar o equipamento emissor de cupom fiscal (ECF) utilizado<br />
        /// para a emissão dos documentos fiscais de mesmo modelo.
        /// </summary>
        public struct RC400
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C400"; } }

            /* Identificacao do nro do documento fiscal */
            int fk;
            public int FK { get { return fk; } set { fk = value; } }
            /* Identificacao do registro atual */
            int pk;
            public int PK { get { return pk; } set { pk = value; } }

            /* 02 - Código do modelo do documento fiscal (campo 01 do Registro 0460)
             * Obs: C400 somente pode ser 
             * 2D: Cupons emitidos por ECF
             * 60: Resumos de cupons eletone */
            string _COD_MOD;
            /// <summary>
            /// Per the comment above, only the model codes 2D and 60 are valid here. The setter
            /// accepts any string and does not enforce this.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string COD_MOD { set { _COD_MOD = value; }  get { return _COD_MOD; }}


            /* 03 - Modelo do equipamento */
            string _ECF_MOD;
            [RAttribute(FieldType.Alphanumeric, 20, false)]
            public string ECF_MOD { set { _ECF_MOD = value; }  get { return _ECF_MOD; }}

            /* 04 - Número série de fabricação do ECF */
            string _ECF_FAB;
            [RAttribute(FieldType.Alphanumeric, 20, false)]
            public string ECF_FAB { set { _ECF_FAB = value; }  get { return _ECF_FAB; }}

            /* 05 - Número do caixa atribuído ao ECF */
            string _ECF_CX;
            /// <summary>
            /// The cash register number is kept as a string so that any leading zeros stay as they
            /// were assigned.
            /// </summary>
            [RAttribute(FieldType.Numeric, 3, false)]
            public string ECF_CX { set { _ECF_CX = value; }  get { return _ECF_CX; }}


            /// <summary>
            /// Mapas is not written to the line. It carries the daily summaries that the C405
            /// children of this equipment are built from.
            /// </summary>
            public System.Linq.IQueryable<Draberix.Beldelin.Entity.Entities.DBSOLUS.CDMAPARESUMO> Mapas;


            public string LINHA
            {
                get
                {
                    ArquivoDigital a = new ArquivoDigital(this);
                    a.Add("REG");
                    a.Add("COD_MOD");
                    a.Add("ECF_MOD");
                    a.Add("ECF_FAB");
                    a.Add("ECF_CX");
                    return a.ToString();
                }
            }
        }


        /// <summary>
        /// C405: Redução Z
        /// Nível hierárquico - 2
        /// Ocorrência 1:N
        /// </summary>
        public struct RC405
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C405"; } }

            /* Identificacao do nro do documento fiscal */
            int fk;
            public int FK { get { return fk; } set { fk = value; } }
            /* Identificacao do registro atual */
            int pk;
            public int PK { get { return pk; } set { pk = value; } }

            /* 02 - Data do movimento a que se refere a Redução Z */
            DateTime _DT_DOC;
            /// <summary>
            /// This is the movement date the Z reduction refers to. It is non-nullable, so an unset
            /// value writes DateTime.MinValue.
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime DT_DOC { set { _DT_DOC = value; }  get { return _DT_DOC; }}


            /* 03 - Posição do contador de reinicio de operação. */
            string _CRO;
            [RAttribute(FieldType.Numeric, 3, false)]
            public string CRO { set { _CRO = value; }  get { return _CRO; }}

            /* 04 - Posição do contador de Redução Z. */
            string _CRZ;
            [RAttribute(FieldType.Numeric, 6, false)]
            public string CRZ { set { _CRZ = value; }  get { return _CRZ; }}

            /* 05 - Número do Contador de Ordem de Operação do último documento emitido no dia (mesmo que cancelado)(Número do COO na fita detalhe)*/
            string _NUM_COO_FIN;
            [RAttribute(FieldType.Numeric, 6, false)]
            public string NUM_COO_FIN { set { _NUM_COO_FIN = value; }  get { return _NUM_COO_FIN; }}

            /* 06 - Valor do Totalizador Geral */
            string _GT_FIN;
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public string GT_FIN { set { _GT_FIN = value; }  get { return _GT_FIN; }}


            /* 07 - Valor da Venda Bruta */
            decimal _VL_BRT;
            /// <summary>
            /// VL_BRT is the gross sale of the day and is always written, as zero if it is never
            /// set.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_BRT { set { _VL_BRT = value; }  get { return _VL_BRT; }}

            /// <summary>
            /// Número do Mapa ECF
            /// </summary>
            public int ID_MAPA;
            /// <summary>
            /// ECF_MOD 1
            /// </summary>
            public string MODELOECF;
            /// <summary>
            /// NUMSERIEECF 1
            /// </summary>
            public string NUMSERIEECF;
            /// <summary>
            /// Caixa do Mapa 1
            /// </summary>
            public string CODPDV;
            /// <summary>
            /// Resolução condensou todos os mapas no mesmo dia.
            /// </summary>
            public bool CONSOLIDADO;
            
            /// <summary>
            /// ID_MAPA, MODELOECF, NUMSERIEECF, CODPDV and CONSOLIDADO are public fields without
            /// RAttribute and are not named in LINHA, so they stay internal. The model, serial and
            /// register values link this reading back to its parent C400 equipment.
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital a = new ArquivoDigital(this);
                    a.Add("REG");
                    a.Add("DT_DOC");
                    a.Add("CRO");
                    a.Add("CRZ");
                    a.Add("NUM_COO_FIN");
                    a.Add("GT_FIN");
                    a.Add("VL_BRT");
                    return a.ToString();
                }
            }
        }



        /// <summary>
        ///  C500: NOTA FISCAL/CONTA DE ENERGIA ELÉTRICA (CÓD. 06), NOTA FISCAL/CONTA DE 
        ///  FORNECIMENTO DE GÁS (CÓD. 28) E NOTA FISCAL/CONTA DE FORNECIMENTO DE ÁGUA 
        ///  CANALIZADA (CÓD. 29)
        /// </summary>
        public partial struct RC500
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C500"; } }

            /* Identificacao do nro do documento fiscal */
            int fk;
            public int FK { get { return fk; } set { fk = value; } }
            /* Identificacao do registro atual */
            int pk;
            public int PK { get { return pk; } set { pk = value; } }
            /* Identificação para ligar na C601 */
            int id_tabela;
            /// <summary>
            /// ID_TABELA is not part of the output. It holds the key that links this bill to its
            /// C601 records.
            /// </summary>
            public int ID_TABELA { get { return id_tabela; } set { id_tabela = value; } }


            /* 02 - Indicador do tipo de operação: O – Entrada P – Saída */
            int _IND_OPER;
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public int IND_OPER{ set { _IND_OPER = value; }  get { return _IND_OPER; }}


            /* 03 - Indicador do emitente do documento fiscal: 
             *          0- Emissão própria
             *          1- Terceiros */
            int _IND_EMIT;
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public int IND_EMIT{ set { _IND_EMIT = value; }  get { return _IND_EMIT; }}


            /* 04 - Código do participante (campo 02 do Registro 0150): 
             *          0- do emitente do documento ou do remetente das mercadorias,
             *          no caso de entradas;
             *          1 - do adquirente, no caso de saídas */
            string _COD_PART;
            [RAttribute(FieldType.Alphanumeric, 60, false)]
            public string COD_PART{ set { _COD_PART = value; }  get { return _COD_PART; }}


            /* 05 - Código do modelo do documento fiscal, conforme a Tabela 4.1.1.
             * Valores válidos: 06, 28, 29, 55, 66 */
            string _COD_MOD;
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string COD_MOD{ set { _COD_MOD = value; }  get { return _COD_MOD; }}


            /* 06 - Código da situação do documento fiscal, conforme a Tabela 4.1.2.*/
            string _COD_SIT;
            /// <summary>
            /// Per the comment on COD_CONS, when COD_SIT is "03", meaning cancelled, COD_CONS still
            /// has to hold "14" so that the field is not empty.
            /// </summary>
            [RAttribute(FieldType.Numeric, 2, true)]
            public string COD_SIT{ set { _COD_SIT = value; }  get { return _COD_SIT; }}

            /* 07 - Série do documento fiscal */
            string _SER;
            [RAttribute(FieldType.Alphanumeric, 4, false)]
            public string SER{ set { _SER = value; }  get { return _SER; }}


            /* 08 - Subsérie do documento fiscal */
            string _SUB;
            [RAttribute(FieldType.Numeric, 3, false)]
            public string SUB{ set { _SUB = value; }  get { return _SUB; }}


            /* 09 - Código da classe de consumo de energia elétrica (Campo atualizado pela IN RFB 1061/10 com efeitos a partir da Escrituração Fiscal relativo a janeiro de 2013, conforme art. 2º) conforme a Tabela 4.4.1. 
             * Em caso de “Código de Situação” igual a “03”, “Cancelado”, informar o código da classe como “14” – Fornecimento de Energia Elétrica para uso do Poder Público, visando apenas preencher o campo, dado que o referido registro será ignorado pelas rotinas dos AUDITORES FISCAIS.*/
            string _COD_CONS;
            /// <summary>
            /// This field is marked required, so it needs a value even for cancelled bills. See the
            /// rule on COD_SIT above.
            /// </summary>
            [RAttribute(FieldType.Numeric, 2, true)]
            public string COD_CONS{set { _COD_CONS = value; }  get { return _COD_CONS; }}


            /* 10 - Número do documento fiscal */
            string _NUM_DOC;
            [RAttribute(FieldType.Numeric, 9, false)]
            public string NUM_DOC{ set { _NUM_DOC = value; }  get { return _NUM_DOC; }}


            /* 11 -Data da emissão do documento fiscal */
            DateTime _DT_DOC;
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime DT_DOC { set { _DT_DOC = value; }  get { return _DT_DOC; }}


            /* 12 - Data de entrada ou da saída */
            DateTime? _DT_E_S;
            /// <summary>
            /// DT_E_S is nullable although it is marked required. Whoever fills this record must
            /// supply it.
            /// </summary>
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime? DT_E_S { set { _DT_E_S = value; }  get { return _DT_E_S; }}

            /// <summary>
            /// The fields from here on are only backing fields. Their properties and the LINHA for
            /// this record are declared in another part of the partial struct.
            /// </summary>
            decimal _VL_DOC;
            decimal? _VL_DESC;
            decimal? _VL_FORN;
            decimal? _VL_SERV_NT;
            decimal? _VL_TERC;
            decimal? _VL_DA;
            decimal? _VL_BC_ICMS;
            decimal? _VL_ICMS;
            decimal? _VL_BC_ICMS_ST;
            decimal? _VL_ICMS_ST;
            string _COD_INF;
            decimal? _VL_PIS;
            decimal? _VL_COFINS;
            string _TP_LIGACAO;
            string _COD_GRUPO_TENSAO;
            string _CHV_DOCe;
            string _FIN_DOCe;
            string _CHV_DOCe_REF;
            string _IND_DEST;
            string _COD_MUN_DEST;
            string _COD_CTA;
        }
    }


}
