/*
 * Defines the data shapes for records E311 and E312 and turns each record into one text line. Each
 * LINHA getter hands the record to ArquivoDigital, adds property names in output order and returns
 * ToString. REG is a constant, and FK and PK are never added, so they stay out of the line. RE311
 * is nested in the sealed BLOCO_E class, while RE312 sits directly in the namespace, so code
 * refers to them as BLOCO_E.RE311 and RE312.
 */
using Draberix.Beldelin.Entity.BeldelinEntities;
using Draberix.Functions;

namespace Draberix.Beldelin.EFD.IcmsIpi.DO.BLOCO_E 
{
    #region " REGISTROS "

    sealed class BLOCO_E
    {
        /* Registros do BLOCO E*/
        #region "Registro RE311: Ajustes do Serviço (5)"

        public struct RE311
        {
            public int FK { get; set; }
            public int PK { get; set; }

            [R(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E311"; } }

            [R(FieldType.Alphanumeric, 8, true)]
            public string COD_AJ_APUR { get { return _COD_AJ_APUR; } set { _COD_AJ_APUR = value; } }
            private string _COD_AJ_APUR;

            [R(FieldType.Alphanumeric, 40, true)]
            public string DESCR_COMPL_AJ { get { return _DESCR_COMPL_AJ; } set { _DESCR_COMPL_AJ = value; } }
            private string _DESCR_COMPL_AJ;

            /// <summary>
            /// Nullable, so a record can carry no value here; how a null is written out is left to
            /// ArquivoDigital.
            /// </summary>
            [R(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_AJ_APUR { get { return _VL_AJ_APUR; } set { _VL_AJ_APUR = value; } }
            private decimal? _VL_AJ_APUR;

            public string LINHA
            {
                get
                {
                    // The strings passed to Add are property names, so renaming a property without
                    // changing its string here breaks the line. The order of the Add calls is the
                    // field order in the output.
                    ArquivoDigital ANT = new ArquivoDigital(this);

                    ANT.Add("REG");
                    ANT.Add("COD_AJ_APUR");
                    ANT.Add("DESCR_COMPL_AJ");
                    ANT.Add("VL_AJ_APUR");

                    return ANT.ToString();
                }
            }
        }//Fim Struct RE311

        #endregion

    }//Fim Classe BLOCO_E

    #region "Registro RE312: Processo relacionado a ajuste de Recolhimento do Serviço (5)"

    public struct RE312
    {
        public int FK { get; set; }
        public int PK { get; set; }

        [R(FieldType.Alphanumeric, 4, true)]
        public string REG { get { return "E312"; } }

        [R(FieldType.Alphanumeric, 15, true)]
        public string NUM_DA { get { return _NUM_DA; } set { _NUM_DA = value; } }
        private string _NUM_DA;

        [R(FieldType.Alphanumeric, 15, true)]
        public string NUM_PROC { get { return _NUM_PROC; } set { _NUM_PROC = value; } }
        private string _NUM_PROC;

        /// <summary>
        /// A non-nullable decimal, so an unset record holds 0 rather than null, unlike VL_AJ_APUR
        /// in RE311.
        /// </summary>
        [R(FieldType.Numeric, -1, false, 1)]
        public decimal IND_PROC { get { return _IND_PROC; } set { _IND_PROC = value; } }
        private decimal _IND_PROC;

        [R(FieldType.Alphanumeric, 80, true)]
        public string PROC { get { return _PROC; } set { _PROC = value; } }
        private string _PROC;

        [R(FieldType.Alphanumeric, 80, true)]
        public string TXT_COMPL { get { return _TXT_COMPL; } set { _TXT_COMPL = value; } }
        private string _TXT_COMPL;

        public string LINHA
        {
            get
            {
                // Built the same way as RE311.LINHA, but with six names and REG first.
                ArquivoDigital ANT = new ArquivoDigital(this);

                ANT.Add("REG");
                ANT.Add("NUM_DA");
                ANT.Add("NUM_PROC");
                ANT.Add("IND_PROC");
                ANT.Add("PROC");
                ANT.Add("TXT_COMPL");

                return ANT.ToString();
            }
        }
    }//Fim Struct RE312

    #endregion

    #endregion
}
