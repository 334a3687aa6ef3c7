/*
 * Declares the C590 record as a partial struct. It holds private backing fields for its codes and
 * amounts, plus the constant REG code and the FK and PK keys.
 */
namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public partial struct RC590
        {
            private string _CST_ICMS;
            private string _CFOP;
            private decimal? _ALIQ_ICMS;
            private decimal? _VL_OPR;
            private decimal? _VL_BC_ICMS;
            private decimal? _VL_ICMS;
            private decimal? _VL_BC_ICMS_ST;
            private decimal? _VL_ICMS_ST;
            private decimal? _VL_RED_BC;
            private string _COD_OBS;

            /// <summary>
            /// REG is read-only and constant, so every C590 instance reports the same code.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "C590"; } }
            public int FK { get; set; }
            public int PK { get; set; }
        }
    }
}
