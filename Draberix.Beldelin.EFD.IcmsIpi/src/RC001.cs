namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        /// <summary>
        /// C001
        /// </summary>
        public struct RC001
        {
            /// <summary>
            /// Texto fixo.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "C001"; } }
            
            /// <summary>
            /// Link to the parent record. It is not written to the file because LINHA never adds
            /// it.
            /// </summary>
            public int FK { get; set; }

            /// <summary>
            /// Position of this record within its list. It is not written to the file.
            /// </summary>
            public int PK { get; set; }
        
            int _IND_MOV;
            /// <summary>
            /// Indicador de movimento
            /// 0- Bloco com dados informados;
            /// 1- Bloco sem dados informados.
            /// </summary>
            [RAttribute(FieldType.Numeric, 1, true)]
            public int IND_MOV
            {
                // Only 0 (block has data) or 1 (block has no data) is expected here, in a single
                // digit.
                get { return _IND_MOV; }
                set { _IND_MOV = value; }
            }
            
            /// <summary>
            /// Linha do arquivo digital.
            /// </summary>
            public string LINHA
            {
                get
                {
                    ArquivoDigital ad = new ArquivoDigital(this);

                    // The order of the Add calls sets the order of the fields in the output line,
                    // so REG must stay first.
                    ad.Add("REG");
                    ad.Add("IND_MOV");

                    // The line is built again on every read, so changes to the properties show up
                    // the next time LINHA is read.
                    return ad.ToString();
                }
            }
        }
    }
}
