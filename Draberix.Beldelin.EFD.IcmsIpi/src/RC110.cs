namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        /// <summary>
        /// C110: Informações Complementares da Nota Fiscal (Códigos 01, 1B e 55)
        /// </summary>
        public struct RC110
        {
            /// <summary>
            /// Texto fixo.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C110"; } }

            /// <summary>
            /// IDENF caso esteja relacionada a nota de entrada ou IDNFSAIDA caso esteja relacionada a nota de saida.
            /// </summary>
            public int FK { get; set; }

            /// <summary>
            /// Position of this record within its list. It is not written to the file.
            /// </summary>
            public int PK { get; set; }
            
            /// <summary>
            /// Must match a complementary-information code listed in record 0450. It is written in
            /// up to 6 positions.
            /// </summary>
            int _COD_INF;
            /// <summary>
            /// Código da informação complementar do documento fiscal (campo 02 do registro 0450).
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 6)]
            public int COD_INF
            {
                get { return _COD_INF; }
                set { _COD_INF = value; }
            }

            /// <summary>
            /// Free text of up to 255 characters.
            /// </summary>
            string _TXT_COMPL;
            /// <summary>
            /// Descrição complementar do código de referência.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 255)]
            public string TXT_COMPL
            {
                get { return _TXT_COMPL; }
                set { _TXT_COMPL = value; }
            }
            
            /// <summary>
            /// Linha do arquivo digital.
            /// </summary>
            public string LINHA
            {
                get
                {
                    // ArquivoDigital reads each field through its property name.
                    ArquivoDigital ad = new ArquivoDigital(this);

                    // Only these three fields are written, in this order. FK and PK stay out of
                    // the file.
                    ad.Add("REG");
                    ad.Add("COD_INF");
                    ad.Add("TXT_COMPL");

                    return ad.ToString();
                }
            }
        }
    }
}
