/*
 * Defines the C800 record and its output line. The annotated properties hold the codes, date,
 * amounts and key of one document. LINHA writes REG and then the other 16 of them, in a fixed
 * order, through ArquivoDigital. FK, PK and the public ID_TABELA field are never written.
 */
using System;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public struct RC800
        {
            /// <summary>
            /// REG is read-only and constant, so the code that fills the record cannot set it.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true, -1)]
            public string REG { get { return "C800"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Alphanumeric, 2, true, -1)]
            public string COD_MOD { get; set; }
            [RAttribute(FieldType.Numeric, 2, true, -1)]
            public string COD_SIT { get; set; }
            [RAttribute(FieldType.Numeric, 6, false, -1)]
            public string NUM_CFE { get; set; }
            [RAttribute(FieldType.Numeric, 8, true, -1)]
            public DateTime? DT_DOC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_CFE { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_PIS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_COFINS { get; set; }
            [RAttribute(FieldType.Alphanumeric, 14, false, -1)]
            public string CNPJ_CPF { get; set; }
            [RAttribute(FieldType.Alphanumeric, 9, false, -1)]
            public string NR_SAT { get; set; }
            /// <summary>
            /// CHV_CFE is a string under a numeric field type, as are COD_SIT and NUM_CFE.
            /// </summary>
            [RAttribute(FieldType.Numeric, 44, true, -1)]
            public string CHV_CFE { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DESC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_MERC { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OUT_DA { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_ICMS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_PIS_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_COFINS_ST { get; set; }

            /// <summary>
            /// ID_TABELA is a plain field rather than a property and has no RAttribute. It travels
            /// with the record but is not part of the line.
            /// </summary>
            public int ID_TABELA;

            public string LINHA
            {
                get
                {
                    // Each Add names a property of this struct, and the order of the calls is the
                    // order of the fields in the line. A new field must be named here, at its
                    // position, to be written.
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("COD_MOD");
                    linha.Add("COD_SIT");
                    linha.Add("NUM_CFE");
                    linha.Add("DT_DOC");
                    linha.Add("VL_CFE");
                    linha.Add("VL_PIS");
                    linha.Add("VL_COFINS");
                    linha.Add("CNPJ_CPF");
                    linha.Add("NR_SAT");
                    linha.Add("CHV_CFE");
                    linha.Add("VL_DESC");
                    linha.Add("VL_MERC");
                    linha.Add("VL_OUT_DA");
                    linha.Add("VL_ICMS");
                    linha.Add("VL_PIS_ST");
                    linha.Add("VL_COFINS_ST");
                    return linha.ToString();
                }
            }
        }
    }
}
