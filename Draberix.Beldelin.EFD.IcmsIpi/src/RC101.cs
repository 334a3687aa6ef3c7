/*
 * Defines the C101 record. Its LINHA writes REG followed by VL_FCP_UF_DEST, VL_ICMS_UF_DEST and
 * VL_ICMS_UF_REM, in that order.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public struct RC101
        {
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "C101"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_FCP_UF_DEST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS_UF_DEST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS_UF_REM { get; set; }

            /// <summary>
            /// COD_CLI and IND_OPER, like FK and PK, have no RAttribute and are not added to LINHA,
            /// so they never reach the output line.
            /// </summary>
            public int? COD_CLI { get; set; }
            public int IND_OPER { get; set; }

            public string LINHA
            {
                get
                {
                    // The order of the Add calls sets the field order in the output.
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("VL_FCP_UF_DEST");
                    linha.Add("VL_ICMS_UF_DEST");
                    linha.Add("VL_ICMS_UF_REM");
                    return linha.ToString();
                }
            }
        }
    }
}
