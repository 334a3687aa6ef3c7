/*
 * Defines the C860 record. LINHA writes REG, COD_MOD, NR_SAT, DT_DOC, DT_DOC_INI and DT_DOC_FIN in
 * that order and leaves out FK and PK.
 */
using System;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public struct RC860
        {
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "C860"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Numeric, 2, true, -1)]
            public string COD_MOD { get; set; }
            [RAttribute(FieldType.Alphanumeric, 9, false, -1)]
            public string NR_SAT { get; set; }
            [RAttribute(FieldType.Numeric, 8, true, -1)]
            public DateTime? DT_DOC { get; set; }
            /// <summary>
            /// DT_DOC_INI and DT_DOC_FIN are plain ints, not dates. Unlike DT_DOC they cannot be
            /// null and default to 0.
            /// </summary>
            [RAttribute(FieldType.Numeric, 6, false, -1)]
            public int DT_DOC_INI { get; set; }
            [RAttribute(FieldType.Numeric, 6, false, -1)]
            public int DT_DOC_FIN { get; set; }

            public string LINHA
            {
                get
                {
                    // The Add calls fix the output order, and a new field must be named here to
                    // appear in the line.
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("COD_MOD");
                    linha.Add("NR_SAT");
                    linha.Add("DT_DOC");
                    linha.Add("DT_DOC_INI");
                    linha.Add("DT_DOC_FIN");
                    return linha.ToString();
                }
            }
        }
    }
}
