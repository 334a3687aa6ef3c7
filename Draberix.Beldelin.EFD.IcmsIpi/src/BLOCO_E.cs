/*
 * Builds the records of block E (ICMS and ICMS-ST assessment, and per-state DIFAL/FCP) for the EFD
 * ICMS/IPI file. Each nested struct holds one record's fields and tags them with RAttribute. Its
 * LINHA property passes the struct and an ordered list of property names to ArquivoDigital to make
 * the text line. Each DAO's Retrieve clears one shared static list and refills it from Globals
 * totals and dates, BLOCO_0.EMPRESA and BLOCO_C._RC101. RE310DAO reads both lists that RE300DAO
 * fills, so it must run after it. RE990DAO counts every other list, so it runs last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin;
using Draberix.Beldelin.Param;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using System.Data.SqlClient;


namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Record structs, static lists and DAOs share this one class. The static lists are the
    /// hand-off point between a DAO's Retrieve and any code that later reads the lines.
    /// </summary>
    internal sealed class BLOCO_E
    {

        #region "RE110 - OPERACOES A DEBITO"
        /// <summary>
        /// E110 record, the ICMS assessment for the period. Only RE110DAO fills it, from the
        /// Globals debit and credit totals.
        /// </summary>
        public struct RE110
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E110"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_DEBITOS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJ_DEBITOS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_AJ_DEBITOS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_ESTORNOS_CRED { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_CREDITOS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJ_CREDITOS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_AJ_CREDITOS { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_ESTORNOS_DEB { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_SLD_CREDOR_ANT { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_SLD_APURADO { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_TOT_DED { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_ICMS_RECOLHER { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_SLD_CREDOR_TRANSPORTAR { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal DEB_ESP { get; set; }

            /// <summary>
            /// FK and PK are never among the names passed to ArquivoDigital, so they stay out of
            /// the output line. They only link records in memory.
            /// </summary>
            public String LINHA
            {
                get
                {
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("VL_TOT_DEBITOS");
                    linha.Add("VL_AJ_DEBITOS");
                    linha.Add("VL_TOT_AJ_DEBITOS");
                    linha.Add("VL_ESTORNOS_CRED");
                    linha.Add("VL_TOT_CREDITOS");
                    linha.Add("VL_AJ_CREDITOS");
                    linha.Add("VL_TOT_AJ_CREDITOS");
                    linha.Add("VL_ESTORNOS_DEB");
                    linha.Add("VL_SLD_CREDOR_ANT");
                    linha.Add("VL_SLD_APURADO");
                    linha.Add("VL_TOT_DED");
                    linha.Add("VL_ICMS_RECOLHER");
                    linha.Add("VL_SLD_CREDOR_TRANSPORTAR");
                    linha.Add("DEB_ESP");
                    return linha.ToString();
                }
            }

        }

        #endregion

        #region "RE100 - Abertura do Bloco"
        /// <summary>
        /// E100 record, the assessment period. Its two dates come straight from Globals.
        /// </summary>
        public struct RE100
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E100"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime DT_INI { get; set; }
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime DT_FIN { get; set; }

            public String LINHA
            {
                get
                {
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("DT_INI");
                    linha.Add("DT_FIN");
                    return linha.ToString();
                }
            }
        }
        #endregion

        #region "RE200 - Ajuste/Beneficios/Incentivos de ICMS-ST"

        /// <summary>
        /// E200 record, the ICMS-ST assessment period for one state (UF).
        /// </summary>
        public struct RE200
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E200"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string UF { get; set; }
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime DT_INI { get; set; }
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime DT_FIN { get; set; }

            public String LINHA
            {
                get
                {
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("UF");
                    linha.Add("DT_INI");
                    linha.Add("DT_FIN");
                    return linha.ToString();
                }
            }

        }
        #endregion

        #region "RE210 - OPERACOES A DEBITO"
        /// <summary>
        /// E210 record, the ICMS-ST assessment values. RE210DAO sets IND_MOV_ST and VL_DEVOL_ST and
        /// leaves every other value at the decimal default of zero.
        /// </summary>
        public struct RE210
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E210"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int IND_MOV_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_SLD_CRED_ANT_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_DEVOL_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_RESSARC_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_OUT_CRED_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJ_CREDITOS_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_RETENCAO_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_OUT_DEB_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_AJ_DEBITOS_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_SLD_DEV_ANT_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_DEDUCOES_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_ICMS_RECOL_ST { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal VL_SLD_CRED_ST_TRANSPORTAR { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal DEB_ESP_ST { get; set; }

            public String LINHA
            {
                get
                {
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("IND_MOV_ST");
                    linha.Add("VL_SLD_CRED_ANT_ST");
                    linha.Add("VL_DEVOL_ST");
                    linha.Add("VL_RESSARC_ST");
                    linha.Add("VL_OUT_CRED_ST");
                    linha.Add("VL_AJ_CREDITOS_ST");
                    linha.Add("VL_RETENCAO_ST");
                    linha.Add("VL_OUT_DEB_ST");
                    linha.Add("VL_AJ_DEBITOS_ST");
                    linha.Add("VL_SLD_DEV_ANT_ST");
                    linha.Add("VL_DEDUCOES_ST");
                    linha.Add("VL_ICMS_RECOL_ST");
                    linha.Add("VL_SLD_CRED_ST_TRANSPORTAR");
                    linha.Add("DEB_ESP_ST");
                    return linha.ToString();
                }
            }

        }

        #endregion

        #region "RE300 - Abertura do Bloco"
        /// <summary>
        /// E300 record, one period per state for the DIFAL/FCP assessment. The dates are nullable
        /// here, unlike RE100 and RE200.
        /// </summary>
        public struct RE300
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E300"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string UF { get; set; }
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime? DT_INI { get; set; }
            [RAttribute(FieldType.Numeric, 8, true)]
            public DateTime? DT_FIN { get; set; }

            /// <summary>
            /// SAIDA and REMETENTE are not passed to ArquivoDigital, so they never reach the
            /// output. They carry the operation direction and the sender-state flag from RE300DAO
            /// to RE310DAO.
            /// </summary>
            public bool SAIDA { get; set; }
            public bool REMETENTE { get; set; }

            public String LINHA
            {
                get
                {
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("UF");
                    linha.Add("DT_INI");
                    linha.Add("DT_FIN");
                    return linha.ToString();
                }
            }

        }
        #endregion

        #region "RE310 - Opercaoes a DEBITO/CREDITO DETALHADO DO ICMS EC 87/2015" 
        /// <summary>
        /// E310 record, the DIFAL and FCP totals for one E300 state. Every value is a nullable
        /// decimal, but RE310DAO sets each one to a number.
        /// </summary>
        public struct RE310
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E310"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Alphanumeric, 1, true)]
            public string IND_MOV_FCP_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SLD_CRED_ANT_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_TOT_DEBITOS_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OUT_DEB_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_TOT_DEB_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_TOT_CREDITOS_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_TOT_CRED_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OUT_CRED_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SLD_DEV_ANT_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DEDUCOES_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? DEB_ESP_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_RECOL_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SLD_CRED_TRANSPORTAR_DIFAL { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SLD_CRED_ANT_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OUT_DEB_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_OUT_CRED_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SLD_DEV_ANT_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_DEDUCOES_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_RECOL_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? VL_SLD_CRED_TRANSPORTAR_FCP { get; set; }
            [RAttribute(FieldType.Numeric, -1, false, 2)]
            public decimal? DEB_ESP_FCP { get; set; }

            public String LINHA
            {
                get
                {
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("IND_MOV_FCP_DIFAL");
                    linha.Add("VL_SLD_CRED_ANT_DIFAL");
                    linha.Add("VL_TOT_DEBITOS_DIFAL");
                    linha.Add("VL_OUT_DEB_DIFAL");
                    linha.Add("VL_TOT_DEB_FCP");
                    linha.Add("VL_TOT_CREDITOS_DIFAL");
                    linha.Add("VL_TOT_CRED_FCP");
                    linha.Add("VL_OUT_CRED_DIFAL");
                    linha.Add("VL_SLD_DEV_ANT_DIFAL");
                    linha.Add("VL_DEDUCOES_DIFAL");
                    linha.Add("DEB_ESP_DIFAL");
                    linha.Add("VL_RECOL_DIFAL");
                    linha.Add("VL_SLD_CRED_TRANSPORTAR_DIFAL");
                    linha.Add("VL_SLD_CRED_ANT_FCP");
                    linha.Add("VL_OUT_DEB_FCP");
                    linha.Add("VL_OUT_CRED_FCP");
                    linha.Add("VL_SLD_DEV_ANT_FCP");
                    linha.Add("VL_DEDUCOES_FCP");
                    linha.Add("VL_RECOL_FCP");
                    linha.Add("VL_SLD_CRED_TRANSPORTAR_FCP");
                    linha.Add("DEB_ESP_FCP");

                    return linha.ToString();
                }
            }

        }
        #endregion

        #region "RE990 - Nota de Encerramento do Bloco"
        /// <summary>
        /// E990 record, the block closing. It holds the line count of block E.
        /// </summary>
        public struct RE990
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E990"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Numeric, -1, false)]
            public int QTD_LIN_E { get; set; }

            public String LINHA
            {
                get
                {
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("QTD_LIN_E");
                    return linha.ToString();
                }
            }

        }
        #endregion

        #region "RE001 - Abertura do Bloco"
        /// <summary>
        /// E001 record, the block opening.
        /// </summary>
        public struct RE001
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get { return "E001"; } }
            public int FK { get; set; }
            public int PK { get; set; }
            [RAttribute(FieldType.Alphanumeric, 1, false)]
            public int IND_MOV { get; set; }

            public String LINHA
            {
                get
                {
                    ArquivoDigital linha = new ArquivoDigital(this);
                    linha.Add("REG");
                    linha.Add("IND_MOV");
                    return linha.ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared result list of RE110DAO. Its Count feeds the E990 total.
        /// </summary>
        public static List<RE110> _RE110 = new List<RE110>();
        #region "RE110 - OPERACOES A DEBITO"
        public class RE110DAO : IRegistroDAO
        {
            /// <summary>
            /// Builds exactly one E110 line. Every adjustment, reversal, deduction and
            /// prior-balance field is zero, so the balances depend only on the two Globals totals.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    _RE110.Clear();

                    RE110 linha;
                    linha = new RE110();
                    linha.PK = 1;
                    linha.FK = 1;
                    linha.DEB_ESP = decimal.Zero;
                    linha.VL_AJ_CREDITOS = decimal.Zero;
                    linha.VL_AJ_DEBITOS = decimal.Zero;
                    linha.VL_ESTORNOS_CRED = decimal.Zero;
                    linha.VL_ESTORNOS_DEB = decimal.Zero;
                    linha.VL_SLD_CREDOR_ANT = decimal.Zero;
                    linha.VL_TOT_AJ_CREDITOS = decimal.Zero;
                    linha.VL_TOT_AJ_DEBITOS = decimal.Zero;
                    linha.VL_TOT_DED = decimal.Zero;
                    linha.VL_TOT_CREDITOS = Globals.VL_TOT_CREDITOS_ICMS;
                    linha.VL_TOT_DEBITOS = Globals.VL_TOT_DEBITOS_ICMS;
                    // Only a debit surplus counts as the assessed balance. Worked example: debits
                    // 1500 and credits 1000 give 500. Debits 1000 and credits 1200 give max(-200,
                    // 0) = 0.
                    linha.VL_SLD_APURADO = Math.Max(linha.VL_TOT_DEBITOS - linha.VL_TOT_CREDITOS, decimal.Zero);
                    // VL_TOT_DED was set to zero above, so the amount to pay always equals
                    // VL_SLD_APURADO. It can never be negative.
                    linha.VL_ICMS_RECOLHER = linha.VL_SLD_APURADO - linha.VL_TOT_DED;
                    // This is the mirror of VL_SLD_APURADO: 1000 debits and 1200 credits carry 200
                    // forward. At most one of the two balances is non-zero.
                    linha.VL_SLD_CREDOR_TRANSPORTAR = Math.Max(linha.VL_TOT_CREDITOS - linha.VL_TOT_DEBITOS, decimal.Zero);

                    // Only one line is added, so _RE110.Count is 1 after a successful call.
                    _RE110.Add(linha);

                }
                catch (Exception ex)
                {
                    // The error is logged and then thrown again, so the caller still sees the
                    // failure.
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared result list of RE100DAO.
        /// </summary>
        public static List<RE100> _RE100 = new List<RE100>();
        #region "RE100 - Abertura do Bloco"
        public class RE100DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    // Clearing first means a repeated Retrieve replaces the single line instead of
                    // adding a second one.
                    _RE100.Clear();

                    RE100 linha;
                    linha = new RE100();
                    linha.PK = 1;
                    linha.FK = 1;
                    linha.DT_INI = Globals.DtInicial;
                    linha.DT_FIN = Globals.DtFinal;

                    _RE100.Add(linha);

                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared result list of RE200DAO. It stays empty when there is no ICMS-ST return value.
        /// </summary>
        public static List<RE200> _RE200 = new List<RE200>();
        #region "RE200 - Ajuste/Beneficios/Incentivos de ICMS-ST"
        public class RE200DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RE200.Clear();
                    // E200 is written only when the ICMS-ST return total is greater than zero.
                    // With zero or a negative value the list stays empty and E990 does not count
                    // it.
                    if (Globals.VL_TOT_DEVOLUCAO_ICMS_ST > decimal.Zero)
                    {
                        RE200 linha;
                        linha = new RE200();
                        linha.PK = 1;
                        linha.FK = 1;
                        linha.DT_INI = Globals.DtInicial;
                        linha.DT_FIN = Globals.DtFinal;

                        // The state comes from the first company entry that block 0 loaded. That
                        // means BLOCO_0 must be filled before this runs.
                        var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                        linha.UF = empresa.ESTADO;

                        _RE200.Add(linha);
                    }
                }
                catch (Exception ex)
                {
                    // Unlike RE110DAO, nothing is logged here before the exception is thrown
                    // again.
                    throw ex;
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared result list of RE210DAO. It uses the same condition as RE200DAO, so the two lists
        /// are either both empty or both hold one line.
        /// </summary>
        public static List<RE210> _RE210 = new List<RE210>();
        #region "RE210 - OPERACOES A DEBITO"
        public class RE210DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RE210.Clear();

                    // This is the same test as in RE200DAO, which keeps E210 paired with its E200
                    // parent.
                    if (Globals.VL_TOT_DEVOLUCAO_ICMS_ST > decimal.Zero)
                    {
                        RE210 linha;
                        linha = new RE210();
                        linha.PK = 1;
                        linha.FK = 1;
                        // This flag is hard-coded to 1, because this branch is only reached when
                        // there is an ICMS-ST return value.
                        linha.IND_MOV_ST = 1;
                        // The ICMS-ST return total is the only value carried into E210.
                        linha.VL_DEVOL_ST = Globals.VL_TOT_DEVOLUCAO_ICMS_ST;

                        _RE210.Add(linha);
                    }

                }
                catch (Exception ex)
                {
                    // The exception is thrown again without logging, as in RE200DAO.
                    throw ex;
                }
            }
        }
        #endregion

        /// <summary>
        /// Detail list for E300, with one entry per matched C101 line plus the sender entry. Its UF
        /// is not made unique. RE310DAO reads it through GetRE300 to find every C101 behind a
        /// state.
        /// </summary>
        private static List<RE300> lista = new List<RE300>();

        /// <summary>
        /// GetRE300 returns the same list object as lista, not a copy, so clearing either one
        /// empties both.
        /// </summary>
        public static List<RE300> GetRE300
        {
            get { return lista; }
        }
        /// <summary>
        /// Shared E300 output list, reduced to one entry per UF after Retrieve. RE310DAO walks this
        /// list, and E990 counts it.
        /// </summary>
        public static List<RE300> _RE300 = new List<RE300>();
        #region "RE300 - Abertura do Bloco Ajustes por UF."
        public class RE300DAO : IRegistroDAO
        {
            /// <summary>
            /// RE300DAO has no try/catch, so any exception goes straight to the caller without
            /// being logged.
            /// </summary>
            public void Retrieve()
            {
                _RE300.Clear();
                lista.Clear();
                GetRE300.Clear();

                // With no C101 lines from block C, both E300 lists stay empty, and so does E310.
                if (BLOCO_C._RC101.Any())
                {
                    int PK = 1;

                    foreach (var item in BLOCO_C._RC101)
                    {
                        // C101 lines whose client is not found among the moved clients are skipped
                        // and produce no E300 entry.
                        var cliente = Globals.DBSOLUSQueries.CDCLIENTESMOVIMENTADOSQuery.FirstOrDefault(x => x.CODCLI == item.COD_CLI);
                        if (cliente != null)
                        {

                            RE300 reg300 = new RE300();
                            // IND_OPER 1 in C101 marks the operation as an exit (SAIDA). Any other
                            // value counts as an entry.
                            reg300.SAIDA = item.IND_OPER == 1;
                            RE300 remetente;
                            // The sender-state entry is added once, for the first matched C101
                            // line. Later lines find REMETENTE already present. Its FK is 0
                            // because it is not tied to a single C101.
                            if (_RE300.FindIndex(x => x.REMETENTE) == -1)
                            {

                                // PK numbers states in the order they first appear. The sender
                                // state takes PK 1 when the first matched client is processed.
                                reg300.PK = PK++;
                                reg300.FK = 0;
                                reg300.REMETENTE = true;
                                var empresa = BLOCO_0.EMPRESA.FirstOrDefault();
                                if (empresa != null)
                                {
                                    reg300.UF = empresa.ESTADO;
                                }
                                reg300.DT_INI = Globals.DtInicial;
                                reg300.DT_FIN = Globals.DtFinal;

                                // RE300 is a struct, so Add stores a copy. Changing reg300 below
                                // does not alter the sender entry just added.
                                _RE300.Add(reg300);
                            };

                            // List.Find returns default(RE300) when no entry matches, and that
                            // default has PK 0. This is how a state never seen before is detected.
                            remetente = _RE300.Find(x => x.UF.Equals(cliente.ESTADO) && !x.REMETENTE);
                            // Entries for the same client state share one PK. Example: the sender
                            // gets PK 1, the first client in state X gets PK 2, a second client in
                            // X reuses 2, and a client in state Y gets 3.
                            reg300.PK = remetente.PK != 0 ? remetente.PK : PK++;
                            // FK holds the PK of the C101 line. RE310DAO uses it to look up that
                            // line's DIFAL and FCP values.
                            reg300.FK = item.PK;
                            reg300.REMETENTE = false;
                            reg300.UF = cliente.ESTADO;
                            reg300.DT_INI = Globals.DtInicial;
                            reg300.DT_FIN = Globals.DtFinal;

                            _RE300.Add(reg300);
                        }
                    }
                    // lista keeps every entry, one per C101 line plus the sender. _RE300 is then
                    // rebuilt with one entry per UF, as compared by the lambda. If the company
                    // state equals a client state, those entries compare equal and only one of
                    // them is kept.
                    if (_RE300.Any())
                    {
                        lista.AddRange(_RE300);
                        _RE300.Clear();
                        _RE300.AddRange(lista.Distinct((x, y) => x.UF == y.UF));
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared result list of RE310DAO. Its entries are children of the unique-UF entries in
        /// _RE300.
        /// </summary>
        public static List<RE310> _RE310 = new List<RE310>();
        #region "RE310 - Operacoes a DEBITO/CREDITO DETALHADO DO ICMS da EC 87/2015"
        public class RE310DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                _RE310.Clear();
                // Nothing is produced unless RE300DAO has already run and filled the detail list.
                if (GetRE300.Any())
                {
                    // E310 PKs run 1, 2, 3… in the order of _RE300. FK points to the parent E300
                    // PK.
                    int FK = 1;
                    foreach (var item in _RE300)
                    {
                        // This collects every detail entry of the current state, so the sums below
                        // cover all C101 lines behind that state.
                        var registros = GetRE300.FindAll(x => x.UF.Equals(item.UF));
                        if (BLOCO_C._RC101.Any())
                        {
                            RE310 reg310;
                            // Every total starts at zero, so the branches below only need to set
                            // the totals they compute.
                            RE310 reg = new RE310();
                            reg.PK = FK++;
                            reg.FK = item.PK;
                            reg.IND_MOV_FCP_DIFAL = "1";
                            reg.VL_SLD_CRED_ANT_DIFAL = decimal.Zero;
                            reg.VL_OUT_DEB_DIFAL = decimal.Zero;
                            reg.VL_OUT_CRED_DIFAL = decimal.Zero;
                            reg.VL_SLD_DEV_ANT_DIFAL = decimal.Zero;
                            reg.VL_DEDUCOES_DIFAL = decimal.Zero;
                            reg.DEB_ESP_DIFAL = decimal.Zero;
                            reg.DEB_ESP_FCP = decimal.Zero;
                            reg.VL_DEDUCOES_FCP = decimal.Zero;
                            reg.VL_OUT_CRED_FCP = decimal.Zero;
                            reg.VL_OUT_DEB_FCP = decimal.Zero;
                            reg.VL_RECOL_DIFAL = decimal.Zero;
                            reg.VL_RECOL_FCP = decimal.Zero;
                            reg.VL_SLD_CRED_ANT_FCP = decimal.Zero;
                            reg.VL_SLD_CRED_TRANSPORTAR_DIFAL = decimal.Zero;
                            reg.VL_SLD_CRED_TRANSPORTAR_FCP = decimal.Zero;
                            reg.VL_SLD_DEV_ANT_FCP = decimal.Zero;
                            reg.VL_TOT_CREDITOS_DIFAL = decimal.Zero;
                            reg.VL_TOT_CRED_FCP = decimal.Zero;
                            reg.VL_TOT_DEBITOS_DIFAL = decimal.Zero;
                            reg.VL_TOT_DEB_FCP = decimal.Zero;

                            reg310 = reg;
                            // Three cases, in order: the sender-state entry, a state with exits
                            // only, and a state that has at least one entry operation.
                            if (item.REMETENTE)
                            {
                                // The sender state sums over all C101 lines, not just this state's
                                // lines. Exits add their sender-state ICMS as debits, and lines
                                // with IND_OPER 0 add their destination-state ICMS as credits.
                                reg310.VL_TOT_DEBITOS_DIFAL = BLOCO_C._RC101.FindAll(x => x.IND_OPER == 1).Sum(s => s.VL_ICMS_UF_REM);
                                reg310.VL_TOT_CREDITOS_DIFAL = BLOCO_C._RC101.FindAll(x => x.IND_OPER == 0).Sum(s => s.VL_ICMS_UF_DEST);
                                reg310.VL_TOT_DEB_FCP = decimal.Zero;
                                reg310.VL_TOT_CRED_FCP = decimal.Zero;
                            }
                            else if (registros.TrueForAll(t => t.SAIDA))
                            {
                                // Each detail entry is matched back to its C101 line by FK. A null
                                // destination ICMS adds zero. Example: two exits with 10 and 5
                                // give debits of 15.
                                decimal totalIcmsUfDest = decimal.Zero;
                                registros.ForEach(t => totalIcmsUfDest += BLOCO_C._RC101.Find(c => c.PK == t.FK).VL_ICMS_UF_DEST ?? decimal.Zero);
                                reg310.VL_TOT_DEBITOS_DIFAL = totalIcmsUfDest;
                                reg310.VL_TOT_DEB_FCP = decimal.Zero;
                                reg310.VL_TOT_CREDITOS_DIFAL = decimal.Zero;
                                reg310.VL_TOT_CRED_FCP = decimal.Zero;
                            }
                            else
                            {
                                // Mixed state: exits add to debits, while entries add to credits
                                // and to the FCP credit. Example: exits with destination ICMS 10
                                // and 5, and one entry with sender ICMS 3 and FCP 1, give debits
                                // 15, credits 3 and FCP credit 1.
                                decimal totalIcmsUfDestSaida = decimal.Zero;
                                registros.FindAll(t => t.SAIDA).ForEach(t => totalIcmsUfDestSaida += BLOCO_C._RC101.Find(c => c.PK == t.FK).VL_ICMS_UF_DEST ?? decimal.Zero);
                                reg310.VL_TOT_DEBITOS_DIFAL = totalIcmsUfDestSaida;

                                decimal totalFcpUfDest = decimal.Zero;
                                registros.FindAll(t => !t.SAIDA).ForEach(t => totalFcpUfDest += BLOCO_C._RC101.Find(c => c.PK == t.FK).VL_FCP_UF_DEST ?? decimal.Zero);
                                // The FCP debit stays at zero in this branch. The FCP sum of the
                                // entry lines goes to VL_TOT_CRED_FCP instead.
                                reg310.VL_TOT_DEB_FCP = decimal.Zero;

                                decimal totalIcmsUfRem = decimal.Zero;
                                registros.FindAll(t => !t.SAIDA).ForEach(t => totalIcmsUfRem += BLOCO_C._RC101.Find(c => c.PK == t.FK).VL_ICMS_UF_REM ?? decimal.Zero);
                                reg310.VL_TOT_CREDITOS_DIFAL = totalIcmsUfRem;

                                reg310.VL_TOT_CRED_FCP = totalFcpUfDest;
                            }

                            // One E310 line is added for each _RE300 entry, because the C101 check
                            // above always holds once E300 is filled.
                            _RE310.Add(reg310);
                        }
                    }
                }
            }
        }
        #endregion 

        /// <summary>
        /// Shared result list of RE990DAO, holding the single closing line.
        /// </summary>
        public static List<RE990> _RE990 = new List<RE990>();
        #region "RE990 - Nota de Encerramento do Bloco"
        public class RE990DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {

                    _RE990.Clear();

                    RE990 linha;
                    linha = new RE990();
                    linha.PK = 1;
                    // The total adds up every block E list, and the trailing +1 counts the E990
                    // line itself. Example: one each of E001, E100 and E110, with no ST and no
                    // E300 lines, gives 4. _RE300 contributes its unique-UF count, not the size of
                    // lista.
                    linha.QTD_LIN_E = _RE001.Count + _RE100.Count + _RE110.Count + _RE200.Count + _RE210.Count + _RE300.Count + _RE310.Count + 1;

                    _RE990.Add(linha);

                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }
        #endregion



        /// <summary>
        /// Shared result list of RE001DAO. It is counted in E990.
        /// </summary>
        public static List<RE001> _RE001 = new List<RE001>();
        #region "RE001 - Abertura do Bloco E"
        public class RE001DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    _RE001.Clear();

                    RE001 linha;
                    linha = new RE001();
                    linha.PK = 1;
                    // IND_MOV is always 0 here, whatever the other block E lists end up holding.
                    linha.IND_MOV = 0;

                    _RE001.Add(linha);

                }
                catch (Exception ex)
                {
                    Globals.gravaLog(ex);
                    throw ex;
                }
            }
        }
        #endregion

    }
}
