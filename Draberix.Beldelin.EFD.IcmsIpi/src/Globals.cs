/*
 * Holds the process-wide state for generating a tax file: the period dates, the database
 * connection and context, parameters, generation flags, and running ICMS totals that callers
 * accumulate and read back. The layout version is derived from the period dates on every read, so
 * DtInicial and DtFinal must be set before Versao is used, and db must be assigned before DBSOLUS,
 * the country code lookups or the memory routine run. The totals persist across runs until
 * iniciaTotaisIcms resets them, after which the two update methods classify each amount by CFOP
 * code. A separate loop, meant to run on ThreadMemoria, watches free physical memory and briefly
 * halves the SQL Server max memory setting while memory is low. The file also defines an attribute
 * that records a property's field type, size, decimal places and whether its size is fixed.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using Draberix.Database;
using Draberix.Beldelin.Entity.Contexts;
using Draberix.Beldelin.EntityFactory.Dto;
using Draberix.Beldelin.Param;
using Draberix.Beldelin.EntityFactory.Models.Repository;
using Microsoft.VisualBasic.Devices;
using Draberix.Log_Events;
using Draberix.Beldelin.Entity.Models.Repository;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public static class Globals
    {
        #region Publicas

        public static int CodLoJa = 0;
        public static LogEvents log = new LogEvents();
        public static string dif_Totalizadores_MapaResumo = "MAPA RESUMO";
        public static string dif_Totalizadores_VdaPdvItem = "VDAPDVITEM";
        public static string dif_Totalizadores_Diferencas = "DIFERENCAS";
        /// <summary>
        /// Converted from a double literal; the resulting decimal is 0.2.
        /// </summary>
        public static decimal dif_Totalizadores_VlrDiferenca = Convert.ToDecimal(0.20);

        /// <summary>
        /// Starts as AGUARDAR until some caller assigns another action.
        /// </summary>
        public static enmTipoAcao acao = enmTipoAcao.AGUARDAR;

        #endregion

        #region Internas

        /// <summary>
        /// Every read of Versao recomputes this from the dates and stores it here, so a value
        /// assigned through the setter is replaced on the next read.
        /// </summary>
        private static VersaoLeiaute _versao;
        private static DateTime _dtInicial;
        private static DateTime _dtFinal;
        private static DBSOLUSContext _DBSOLUS;
        private static QueryObjects _DBSOLUSQueries;
        private static DatabaseConnection _db;
        private static dbUtils _dbu;
        private static Parametros _par;
        private static DateTime? _dtInventario;
        private static bool _gerarInventario;
        private static bool _gerarRelatorios;
        private static bool _gerarDipam;
        private static string _codIPM_ProdutorRural;

        public static int FinalidadeArquivo;
        public static int IndicadorTipoAtividade;
        public static int MotivoInventario;

        /// <summary>
        /// These three totals are only changed by iniciaTotaisIcms, atualizaTotaisIcms and
        /// atualizaTotalIcmsST, and outside code can only read them.
        /// </summary>
        private static decimal _VL_TOT_DEBITOS_ICMS;
        private static decimal _VL_TOT_CREDITOS_ICMS;
        private static decimal _VL_TOT_DEVOLUCAO_ICMS_ST;

        public static DataSet dsDocsSaidaRelatorio;
        public static DataSet dsDocsEntradaRelatorio;
        public static DataSet dsDocsEntradaEnergiaRelatorio;
        public static DataSet dsConsolidacaoRelatorio;

        #endregion

        /// <summary>
        /// Chooses the layout by the range the whole period falls in: DtInicial must be on or after
        /// a range's start and DtFinal before its end, and the most recent range is split at
        /// mid-year.
        /// </summary>
        public static VersaoLeiaute Versao
        {
            get
            {
                // A period that crosses any boundary, such as one starting before and ending after
                // the mid-year split, matches no branch and falls to the last version, as do unset
                // dates and periods before the first range.
                if ((DtInicial >= new DateTime(2009, 1, 1)) && (DtFinal < new DateTime(2010, 1, 1)))
                {
                    _versao = VersaoLeiaute.Versao101;
                }
                else
                    if ((DtInicial >= new DateTime(2010, 1, 1)) && (DtFinal < new DateTime(2011, 1, 1)))
                    {
                        _versao = VersaoLeiaute.Versao102;
                    }
                    else
                        if ((DtInicial >= new DateTime(2011, 1, 1)) && (DtFinal < new DateTime(2012, 1, 1)))
                        {
                            _versao = VersaoLeiaute.Versao103;
                        }
                        else
                            if ((DtInicial >= new DateTime(2012, 1, 1)) && (DtFinal < new DateTime(2012, 7, 1)))
                            {
                                _versao = VersaoLeiaute.Versao104;
                            }
                            else
                                if ((DtInicial >= new DateTime(2012, 7, 1)) && (DtFinal < new DateTime(2013, 1, 1)))
                                {
                                    _versao = VersaoLeiaute.Versao105;
                                }
                                else
                                    if ((DtInicial >= new DateTime(2013, 1, 1)) && (DtFinal < new DateTime(2014, 1, 1)))
                                    {
                                        _versao = VersaoLeiaute.Versao106;
                                    }
                                    else
                                        if ((DtInicial >= new DateTime(2014, 1, 1)) && (DtFinal < new DateTime(2015, 1, 1)))
                                        {
                                            _versao = VersaoLeiaute.Versao107;
                                        }
                                        else
                                            if ((DtInicial >= new DateTime(2015, 1, 1)) && (DtFinal < new DateTime(2016, 1, 1)))
                                            {
                                                _versao = VersaoLeiaute.Versao108;
                                            }
                                            else
                                                if ((DtInicial >= new DateTime(2016, 1, 1)) && (DtFinal < new DateTime(2017, 1, 1)))
                                                {
                                                    _versao = VersaoLeiaute.Versao109;
                                                }
                                                else
                                                    if ((DtInicial >= new DateTime(2017, 1, 1)) && (DtFinal < new DateTime(2018, 1, 1)))
                                                    {
                                                        _versao = VersaoLeiaute.Versao110;
                                                    }
                                                    else
                                                        if ((DtInicial >= new DateTime(2018, 1, 1)) && (DtFinal < new DateTime(2019, 1, 1)))
                                                        {
                                                            _versao = VersaoLeiaute.Versao111;
                                                        }
                                                        else
                                                            if ((DtInicial >= new DateTime(2019, 1, 1)) && (DtFinal < new DateTime(2020, 1, 1)))
                                                            {
                                                                _versao = VersaoLeiaute.Versao112;
                                                            }
                                                            else
                                                                if ((DtInicial >= new DateTime(2020, 1, 1)) && (DtFinal < new DateTime(2021, 1, 1)))
                                                                {
                                                                    _versao = VersaoLeiaute.Versao113;
                                                                }
                                                                else
                                                                    if ((DtInicial >= new DateTime(2021, 1, 1)) && (DtFinal < new DateTime(2022, 1, 1)))
                                                                    {
                                                                        _versao = VersaoLeiaute.Versao114;
                                                                    }
                                                                    else
                                                                        if ((DtInicial >= new DateTime(2022, 1, 1)) && (DtFinal < new DateTime(2023, 1, 1)))
                                                                        {
                                                                            _versao = VersaoLeiaute.Versao115;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Reached for any period after the last listed range
                                                                            // and for every period that matches none of the
                                                                            // ranges above.
                                                                            _versao = VersaoLeiaute.Versao116;
                                                                        }
                return _versao;
            }
            set { _versao = value; }
        }

        public static DateTime DtInicial
        {
            get
            {
                return _dtInicial;
            }
            set { _dtInicial = value; }
        }

        public static DateTime DtFinal
        {
            get
            {
                return _dtFinal;
            }
            set { _dtFinal = value; }
        }

        public static DBSOLUSContext DBSOLUS
        {
            get
            {
                // Built lazily on first read from the connection parameters of db, passed in the
                // order 0, 2, 1, 3, 4, so db must already be assigned or this throws.
                if (_DBSOLUS == null) _DBSOLUS = new Draberix.Beldelin.Entity.Contexts.DBSOLUSContext(db.ConnectionParams[0], db.ConnectionParams[2], db.ConnectionParams[1], db.ConnectionParams[3], db.ConnectionParams[4]);
                return _DBSOLUS;
            }
            // Assigning null makes the next read build a new context from db.
            set
            {
                _DBSOLUS = value;
            }
        }

        public static QueryObjects DBSOLUSQueries
        {
            get
            {
                // Created once on first read and reused by every later caller.
                if (_DBSOLUSQueries == null)
                {
                    _DBSOLUSQueries = new QueryObjects();
                }

                return _DBSOLUSQueries;
            }
        }

        /// <summary>
        /// The shared connection used by the lookups, the lazy context and the memory routine;
        /// nothing here creates it.
        /// </summary>
        public static DatabaseConnection db
        {
            get
            {
                return _db;
            }
            set
            {
                _db = value;
            }
        }

        public static dbUtils dbu
        {
            get
            {
                return _dbu;
            }
            set
            {
                _dbu = value;
            }
        }

        public static Parametros par
        {
            get
            {
                return _par;
            }
            set
            {
                _par = value;
            }
        }

        public static DateTime? DtInventario
        {
            get
            {
                return _dtInventario;
            }
            set
            {
                _dtInventario = value;
            }
        }

        public static bool GerarInventario
        {
            get
            {
                return _gerarInventario;
            }
            set
            {
                _gerarInventario = value;
            }
        }

        public static bool GerarRelatorios
        {
            get
            {
                return _gerarRelatorios;
            }
            set
            {
                _gerarRelatorios = value;
            }
        }

        public static bool GerarDipam
        {
            get
            {
                return _gerarDipam;
            }
            set
            {
                _gerarDipam = value;
            }
        }

        public static string CodIPM_ProdutorRural
        {
            get { return _codIPM_ProdutorRural; }
            set { _codIPM_ProdutorRural = value; }
        }

        public static decimal VL_TOT_DEBITOS_ICMS
        {
            get { return _VL_TOT_DEBITOS_ICMS; }
        }

        public static decimal VL_TOT_CREDITOS_ICMS
        {
            get { return _VL_TOT_CREDITOS_ICMS; }
        }

        public static decimal VL_TOT_DEVOLUCAO_ICMS_ST
        {
            get { return _VL_TOT_DEVOLUCAO_ICMS_ST; }
        }

        /// <summary>
        /// Both overloads hand the message or exception to the single shared log instance.
        /// </summary>
        public static void gravaLog(string msg)
        {
            log.Save(msg);
        }

        public static void gravaLog(Exception ex)
        {
            log.Save(ex);
        }

        /// <summary>
        /// Looks up the country by its name, quoted by dbu, and returns 0 when the query or the
        /// integer conversion throws, or when db or dbu is not set.
        /// </summary>
        public static int getCodBacen(string Pais)
        {
            try
            {
                return db.SQL(" select codbacen " +
                                          " from cdpaises " +
                                          " where pais = " + dbu.QuotedStr(Pais)).ToInt();
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// A null id returns 0 without querying; otherwise the id is sent as a quoted string and
        /// any exception also yields 0.
        /// </summary>
        public static int getCodBacen(int? codPais)
        {
            try
            {
                if (codPais.HasValue)
                {
                    return db.SQL(" select codbacen " +
                                              " from cdpaises " +
                                              " where idpaises = " + dbu.QuotedStr(codPais.Value.ToString())).ToInt();
                }
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
        }


        #region Funções para atualiza os totais do ICMS 
        /// <summary>
        /// Call before a new accumulation pass, because the totals are static and otherwise keep
        /// adding to the previous run's values.
        /// </summary>
        public static void iniciaTotaisIcms()
        {
            try
            {
                _VL_TOT_DEBITOS_ICMS = 0.0M;
                _VL_TOT_CREDITOS_ICMS = 0.0M;
                _VL_TOT_DEVOLUCAO_ICMS_ST = 0.0M;
            }
            catch { }
        }

        /// <summary>
        /// Empty codes and zero or negative amounts add nothing; codes "1605" and "5605" are
        /// checked before the first-digit rule and go the opposite way to it.
        /// </summary>
        public static void atualizaTotaisIcms(decimal vlrIcms, string codCfop)
        {
            if (string.IsNullOrEmpty(codCfop)) return;
            if (vlrIcms <= 0.0M) return;

            try
            {
                // With the first-digit rule alone "1605" would count as a credit, so it is caught
                // here and added to debits.
                if (codCfop == "1605")
                {
                    _VL_TOT_DEBITOS_ICMS += vlrIcms;
                    return;
                }

                if (codCfop == "5605")
                {
                    _VL_TOT_CREDITOS_ICMS += vlrIcms;
                    return;
                }

                // Only the first character decides the side, so the code must start with a digit
                // or Convert throws and the catch drops the amount.
                string tmp = codCfop.Substring(0, 1);
                int iCfop = Convert.ToInt32(tmp);

                // Example: 10.00 with "5102" adds 10.00 to debits, with "2102" adds it to credits,
                // and with "4102" adds nothing.
                if ((iCfop >= 5) && (iCfop <= 7))
                {
                    _VL_TOT_DEBITOS_ICMS += vlrIcms;
                }
                else
                    if ((iCfop >= 1) && (iCfop <= 3))
                    {
                        _VL_TOT_CREDITOS_ICMS += vlrIcms;
                    }
            }
            catch { }
        }

        /// <summary>
        /// Adds positive amounts to the ST total when the code's first digit is 5 or higher; a null
        /// or empty code or a non-digit first character throws inside the try and the amount is
        /// dropped.
        /// </summary>
        public static void atualizaTotalIcmsST(decimal vlrIcmsST, string codCfop)
        {
            try
            {
                if (vlrIcmsST <= 0) return;

                string tmp = codCfop.Substring(0, 1);
                int iCfop = Convert.ToInt32(tmp);

                // Example: 3.50 with "6404" adds 3.50, while the same value with "1404" adds
                // nothing.
                if (iCfop >= 5)
                {
                    _VL_TOT_DEVOLUCAO_ICMS_ST += vlrIcmsST;
                }
            }
            catch { }
        }

        #endregion Funções para atualiza os totais do ICMS  

        #region Funções da thread de memória
        /// <summary>
        /// Must hold the thread that runs TratamentoMemoria, since the loop stops as soon as this
        /// is null or not Running.
        /// </summary>
        public static System.Threading.Thread ThreadMemoria { get; set; }

        /// <summary>
        /// Repeats a check, lower, wait, restore cycle for as long as free memory stays low, and
        /// exits on the first pass where memory is sufficient, the query gives no single-value row,
        /// or the wait is interrupted.
        /// </summary>
        public static void TratamentoMemoria()
        {
            try
            {
                bool continuaTratamento;

                do
                {
                    continuaTratamento = false;


                    if (ThreadMemoria == null || ThreadMemoria.ThreadState != System.Threading.ThreadState.Running)
                    {
                        return;
                    }

                    ComputerInfo info = new ComputerInfo();

                    // Bytes are divided to kilobytes, converted to int, then divided to megabytes;
                    // e.g. 17179869184 bytes gives 16777216 KB and 16384 MB. A kilobyte count
                    // beyond the int range throws and is logged by the outer catch.
                    int memoriaFisicaDisponivelMb = Convert.ToInt32(info.AvailablePhysicalMemory / 1024) / 1024;
                    int memoriaFisicaMb = Convert.ToInt32(info.TotalPhysicalMemory / 1024) / 1024;

                    // True when less than 20% of physical memory is free; with 16384 MB total the
                    // limit is 16384 - 13107.2 = 3276.8 MB, so 3000 MB free triggers the cycle.
                    if (memoriaFisicaDisponivelMb < (memoriaFisicaMb - memoriaFisicaMb * 0.8))
                    {
                        string sql = @"SELECT value FROM sys.configurations WHERE name like '%max server memory%' ORDER BY name OPTION (RECOMPILE);";

                        // Reads the current max server memory setting, which SQL Server reports in
                        // megabytes.
                        DataSet ds = _db.AsDataset(sql);

                        // Proceeds only when the first table's first row has exactly one column;
                        // the value is then read by running the same query again.
                        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0].ItemArray.Count() == 1)
                        {
                            // A memória máxima que o SQL pode utilizar
                            var memoriaSqlMaxima = Convert.ToInt32(_db.AsDataset(sql).Tables[0].Rows[0][0]);

                            // Diminui a memória máxima do SQL para a metade para liberar processamento para o Beldelin + IcmsIpi
                            SetarMemoriaMaxSql(memoriaSqlMaxima / 2);

                            // The finally block restores the saved setting even when the wait is
                            // interrupted or the thread is aborted, so the server is not left at
                            // half its limit.
                            try
                            {
                                // Aguarda 15 segundos para que o processamento dos arquivos passe como prioridade no SQL
                                System.Threading.Thread.Sleep(15000);

                                // Loops back to measure memory again, so under lasting pressure
                                // the limit is halved and restored about every 15 seconds.
                                continuaTratamento = true;
                            }
                            catch
                            {
                                continuaTratamento = false;
                            }
                            finally
                            {
                                // Restaura a memória máxima para o SQL utilizar mais memória e melhorar o tempo das leituras
                                SetarMemoriaMaxSql(memoriaSqlMaxima);
                            }

                        }
                    }
                } while (continuaTratamento);
            }
            catch (System.Threading.ThreadAbortException)
            { }
            catch (Exception ex)
            {
                // Any other error ends the loop after logging its message; a thread abort ends it
                // silently.
                log.Save("Erro no método TratamentoMemoria. \n" + ex.Message);
            }
        }

        /// <summary>
        /// Seta a memória máxima que o SQL poderá utilizar
        /// </summary>
        /// <param name="memMax">Memória máxima permitida para o SQL utilizar</param>
        private static void SetarMemoriaMaxSql(int memMax)
        {
            // Turns on advanced options, reconfigures, sets max server memory to memMax and
            // reconfigures again; e.g. a saved 8192 is halved to 4096 here and later set back to
            // 8192. Since memMax is an int, only digits are placed into the statement.
            string sql =
                " declare @memory sql_variant; " +
                " select @memory = value from sys.configurations where name Like '%max server memory%'; " +
                " declare @query1 NVARCHAR(max) = 'sp_configure ''show advanced options'', 1;'; " +
                " declare @query2 NVARCHAR(max) = 'RECONFIGURE;'; " +
                " declare @query3 NVARCHAR(max) = 'sp_configure ''max server memory'', " + memMax.ToString() + ";'; " +
                " declare @query4 NVARCHAR(max) = 'RECONFIGURE;'; " +
                " EXECUTE sp_executesql @query1 " +
                " EXECUTE sp_executesql @query2 " +
                " EXECUTE sp_executesql @query3 " +
                " EXECUTE sp_executesql @query4 ";

            _db.SQL(sql);
        }

        #endregion

    }

    /// <summary>
    /// Several instances may be placed on one property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    internal sealed class RAttribute : Attribute
    {
        public TamanhoCampo Tamanho { get; set; }

        public QtdeCasaDecimalCampo QtdeCasaDecimal { get; set; }

        public TipoCampo Tipo { get; set; }

        public TamanhoFixoCampo IsTamanhoFixo { get; set; }

        /// <summary>
        /// A -1 size or decimal count means none was given; the size counts as fixed only when
        /// Required is true and the size is positive, so (tipo, 3, true) is fixed while (tipo, -1,
        /// true) and (tipo, 3) are not.
        /// </summary>
        public RAttribute(FieldType tipo, int tamanho = -1, bool Required = false, int decimals = -1)
        {
            Tipo = new TipoCampo(tipo);
            Tamanho = new TamanhoCampo(tamanho);
            QtdeCasaDecimal = new QtdeCasaDecimalCampo(decimals);

            IsTamanhoFixo = new TamanhoFixoCampo(Required && tamanho > 0);
        }

        /// <summary>
        /// Each of these nested classes wraps one value set by its constructor and exposes it
        /// read-only through Valor.
        /// </summary>
        public class TamanhoCampo
        {
            private int _valor;

            public int Valor { get { return _valor; } }

            public TamanhoCampo(int valor)
            {
                _valor = valor;
            }
        }

        public class QtdeCasaDecimalCampo
        {
            private int _valor;

            public int Valor { get { return _valor; } }

            public QtdeCasaDecimalCampo(int valor)
            {
                _valor = valor;
            }
        }

        public class TipoCampo
        {
            private FieldType _valor;

            public FieldType Valor { get { return _valor; } }

            public TipoCampo(FieldType valor)
            {
                _valor = valor;
            }
        }

        public class TamanhoFixoCampo
        {
            private bool _valor;

            public bool Valor { get { return _valor; } }

            public TamanhoFixoCampo(bool valor)
            {
                _valor = valor;
            }
        }

    }

}
