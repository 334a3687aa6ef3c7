using System.Data.SqlClient;

using Draberix.Sql_Assistant;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        /// <summary>
        /// Registro C120: Operações de Importação (Código 01)
        /// Nota: Se Identificador de documento de importação "1" então chamar C130 gerar a NFS e em seguida gerar C131 com os seus filhos C132 e C134.
        /// </summary>
        public struct RC120
        {
            /// <summary>
            /// Texto fixo.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C120"; } }
            
            /// <summary>
            /// IDENF caso esteja relacionada a nota de entrada ou IDNFSAIDA caso esteja relacionada a nota de saida.
            /// </summary>
            public int FK { get; set; }

            /// <summary>
            /// Position of this record within its list. It is not written to the file.
            /// </summary>
            public int PK { get; set; }
     
            /// <summary>
            /// Expected values are 0, 1 or 2, in a single character. The record summary says code 1
            /// leads to records C130, C131, C132 and C134.
            /// </summary>
            string _COD_DOC_IMP;
            /// <summary>
            /// Código identificador do documento de importação:
            /// 0- Declaração de Importação;
            /// 1- Declaração Simplificada de Importação;
            /// 2- Declaração de Admissão Temporária.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public string COD_DOC_IMP
            {
                get { return _COD_DOC_IMP; }
                set { _COD_DOC_IMP = value; }
            }

            /// <summary>
            /// Up to 10 characters, in the formats listed in the summary above.
            /// </summary>
            string _NUM_DOC_IMP;
            /// <summary>
            /// Número do Documento de Importação (DI, DSI ou DA);
            /// Formato:
            /// nnnnnnnnn (DI Geral);
            /// AANNNNNNNNN (DI do Fabricante);
            /// In9999999 (DSI);
            /// Annnnnn (DA Geral);
            /// AAmmannnnnn (DA do Fabricante).
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 10)]
            public string NUM_DOC_IMP
            {
                get { return _NUM_DOC_IMP; }
                set { _NUM_DOC_IMP = value; }
            }

            /// <summary>
            /// PIS paid on import, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _PIS_IMP;
            /// <summary>
            /// Valor do PIS pago na importação.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> PIS_IMP
            {
                get { return _PIS_IMP; }
                set { _PIS_IMP = value; }
            }

            /// <summary>
            /// COFINS paid on import, written with 2 decimals.
            /// </summary>
            System.Nullable<decimal> _COFINS_IMP;
            /// <summary>
            /// Valor do COFINS pago na importação.
            /// </summary>
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public System.Nullable<decimal> COFINS_IMP
            {
                get { return _COFINS_IMP; }
                set { _COFINS_IMP = value; }
            }

            /// <summary>
            /// Drawback concession number, up to 20 characters.
            /// </summary>
            string _NUM_ACDRAW;
            /// <summary>
            /// Número do ato concessório do Drawback.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 20)]
            public string NUM_ACDRAW
            {
                get { return _NUM_ACDRAW; }
                set { _NUM_ACDRAW = value; }
            }
            
            /// <summary>
            /// Linha do arquivo digital.
            /// </summary>
            public string LINHA
            {
                get
                {
                    // Each string passed to Add is looked up as a property name on this struct.
                    ArquivoDigital ad = new ArquivoDigital(this);

                    // The output field order follows the order of these Add calls.
                    ad.Add("REG");
                    ad.Add("COD_DOC_IMP");
                    ad.Add("NUM_DOC_IMP");
                    ad.Add("PIS_IMP");
                    ad.Add("COFINS_IMP");
                    ad.Add("NUM_ACDRAW");
                    
                    return ad.ToString();
                }
            }
        }
    }
}
