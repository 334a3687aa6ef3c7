/*
 * Defines the C850 record. LINHA writes REG and then CST_ICMS, CFOP, ALIQ_ICMS, VL_OPR,
 * VL_BC_ICMS, VL_ICMS and COD_OBS, in that order.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public struct RC850
        {
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "C850"; } }
            /// <summary>
            /// FK and PK have no RAttribute and are not added to LINHA, so they exist only in
            /// memory.
            /// </summary>
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Numeric, 3, true, -1)]
            public string CST_ICMS { get; set; }
            [RAttribute(FieldType.Numeric, 4, true, -1)]
            public string CFOP { get; set; }
            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public decimal? ALIQ_ICMS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OPR { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_BC_ICMS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS { get; set; }
            [RAttribute(FieldType.Alphanumeric, 6, false, -1)]
            public string COD_OBS { get; set; }

            public string LINHA
            {
                get
                {
                    // The Add order sets the field order of the output line. RC890 has the same
                    // fields in the same order.
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("CST_ICMS");
                    linha.Add("CFOP");
                    linha.Add("ALIQ_ICMS");
                    linha.Add("VL_OPR");
                    linha.Add("VL_BC_ICMS");
                    linha.Add("VL_ICMS");
                    linha.Add("COD_OBS");
                    return linha.ToString();
                }
            }
        }
    }
}
