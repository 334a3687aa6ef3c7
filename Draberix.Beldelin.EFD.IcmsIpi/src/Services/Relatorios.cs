/*
 * Builds a fixed set of ICMS/IPI PDF reports for one company and date range, then packs the
 * generated files into a single zip. The constructor stores the period and company identifier,
 * puts the database connection into shared Globals state, and fills a table of report definitions.
 * GerarRelatorio walks that table in order. It checks that every report file exists for the
 * current database type, creates a scratch PDF folder, and exports each report there. It then zips
 * whichever PDFs were produced and deletes the scratch folder. DataSet-based definitions read
 * their DataSet from Globals when the constructor runs, so those fields must already be filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Draberix.Functions;
using Draberix.Report;
using Stimulsoft.Report;
using Draberix.Dialog;
using Draberix.Beldelin;

namespace Draberix.Beldelin.EFD.IcmsIpi.Services
{
    public sealed class Relatorios
    {
        private DateTime _dataInicial;

        public DateTime DataInicial
        {
            get { return _dataInicial; }
            set { _dataInicial = value; }
        }

        private DateTime _dataFinal;

        public DateTime DataFinal
        {
            get { return _dataFinal; }
            set { _dataFinal = value; }
        }

        private string cnpj = "";

        /// <summary>
        /// Scratch folder for exported PDFs. ExcluiPastaTemp deletes it recursively after each run,
        /// so nothing else should be kept in it.
        /// </summary>
        private string DiretorioArquivosPDF = Application.StartupPath + "\\Arquivos\\EFD\\RelatoriosIcms";

        /// <summary>
        /// Public and mutable, so callers can change where the zip is written. ArquivoCompactado
        /// reads it on every access.
        /// </summary>
        public string DiretorioArquivoCompactado = Application.StartupPath + "\\Arquivos\\EFD";

        public string ArquivoCompactado
        {
            // Rebuilt on every access from the current dates and CNPJ. Both dates use yyMMdd, and
            // the CNPJ loses its dots, slashes and hyphens, so "11.222.333/0001-44" becomes
            // "11222333000144" in the name.
            get { return DiretorioArquivoCompactado + "\\RELATORIOS_EFD_ICMS_IPI_" + DataInicial.ToString("yyMMdd") + "_" + DataFinal.ToString("yyMMdd") + "_" + cnpj.Replace("/", "").Replace("-", "").Replace(".", "") + ".zip"; }
        }

        /// <summary>
        /// Each entry is one report. Index 0 is the report file name and index 1 is the PDF name
        /// written to the scratch folder. The remaining items are either a single DataSet or the
        /// report's parameter names, and GerarRelatorio picks the export path from the entry
        /// length.
        /// </summary>
        private List<Object[]> lstRelatorios = new List<object[]>();

        public Relatorios(string CNPJ, DateTime dtIni, DateTime dtFim, Draberix.Database.DatabaseConnection db)
        {
            this.DataInicial = dtIni;
            this.DataFinal = dtFim;
            this.cnpj = CNPJ;
            // Stored in shared static state. ExistemRelatorios and the DataSet exports read the
            // connection from Globals, not from this instance.
            Globals.db = db;

            // Three-item entries hold the DataSet reference Globals had at this moment, and
            // four-item entries take only the period. Seven- and eight-item entries also take
            // generation flags. Pairs that share a report file differ only in the PDF name, and
            // that name decides the synthetic or analytic flag.
            this.lstRelatorios.AddRange(new Object[][]{
                new Object[]{"EFD_ICMS_Consolidacao_Operacoes_CFOP_CST.dll", "EFD ICMS - Consolidação por CST, CFOP e Alíquota - Sintético.pdf", "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarCupom", "gerarItem"},
                new Object[]{"EFD_ICMS_Consolidacao_Operacoes_CFOP_CST.dll", "EFD ICMS - Consolidação por CST, CFOP e Alíquota - Analítico.pdf", "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarCupom", "gerarItem"},
                new Object[]{"EFD_ICMS_Consolidacao_Operacoes_CFOP.dll", "EFD ICMS - Consolidação por CFOP, CST e Alíquota - Sintético.pdf", "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarCupom", "gerarItem"},
                new Object[]{"EFD_ICMS_Consolidacao_Operacoes_CFOP.dll", "EFD ICMS - Consolidação por CFOP, CST e Alíquota - Analítico.pdf", "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarCupom", "gerarItem"},
                new Object[]{"EFD_ICMS_Consolidacao_Operacoes_CFOP_Documentos.dll", "EFD ICMS - Consolidação por CFOP e Documentos - Sintético.pdf", "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarCupom", "gerarItem"},
                new Object[]{"EFD_ICMS_Consolidacao_Operacoes_CFOP_Documentos.dll", "EFD ICMS - Consolidação por CFOP e Documentos - Analítico.pdf", "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarCupom", "gerarItem"},
                new Object[]{"EFD_ICMS_Consolidacao_Operacoes_CFOP_UF_Documentos.dll", "EFD ICMS - Consolidação por CFOP, UF e Documentos - Sintético.pdf", "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarItem"},
                new Object[]{"EFD_ICMS_Consolidacao_Operacoes_CFOP_UF_Documentos.dll", "EFD ICMS - Consolidação por CFOP, UF e Documentos - Analítico.pdf", "DtInicial", "DtFinal", "gerarEntrada", "gerarSaida", "gerarItem"},
                new Object[]{"EFD_ICMS_documentos_entradas_energia.dll", "EFD ICMS - Documentos de entrada de energia.pdf", Globals.dsDocsEntradaEnergiaRelatorio},
                new Object[]{"EFD_ICMS_documentos_entradas.dll", "EFD ICMS - Documentos de entrada.pdf",  Globals.dsDocsEntradaRelatorio},
                new Object[]{"EFD_ICMS_documentos_saidas.dll", "EFD ICMS - Documentos de saída.pdf",  Globals.dsDocsSaidaRelatorio},
                new Object[]{"EFD_ICMS_operacoes_cartoes.dll", "EFD ICMS - Operações com cartões.pdf", "DtInicial", "DtFinal"}
            });
        }

        /// <summary>
        /// Returns true only when the zip was written. exibirMsg suppresses only the success
        /// message; warnings and errors are always shown.
        /// </summary>
        public bool GerarRelatorio(bool exibirMsg = true)
        {
            try
            {
                bool ret = false;
                // ExistemRelatorios has already shown and logged the missing files.
                if (!ExistemRelatorios()) { return false; }
                // If the folder cannot be created, the error is only logged and false is returned
                // without any message.
                if (CriaPastaTemp())
                {
                    List<string> lstArquivos = new List<string>();
                    foreach (Object[] obj in lstRelatorios)
                    {
                        if (obj.Length == 3)
                        {
                            // Only the DataSet-based reports call Conectar before exporting.
                            Reports.Conectar(Globals.db);
                            Reports.StimulExportDocument(obj[0].ToString(), DiretorioArquivosPDF + "\\" + obj[1].ToString(), (System.Data.DataSet)(obj[2]));
                        }
                        else
                        {
                            List<string> lst = new List<string>();
                            List<object> parametros = new List<object>();
                            if (obj.Length == 4)
                            {
                                lst = new List<string>(new string[] {
                                    obj[2].ToString(),
                                    obj[3].ToString()});

                                // Dates are passed as short-date strings in the current culture's
                                // format.
                                parametros = new List<object>(new string[] {DataInicial.ToShortDateString(),
                                DataFinal.ToShortDateString()
                            });
                            }
                            else if (obj.Length == 7)
                            {
                                // Names and values are matched by position. The period comes
                                // first, then gerarEntrada and gerarSaida set to "S". gerarItem is
                                // "N" when the PDF name contains "Sint", otherwise "S", so "... UF
                                // e Documentos - Analítico.pdf" gets "S".
                                lst = new List<string>(new string[] {
                                            obj[2].ToString(),
                                            obj[3].ToString(),
                                            obj[4].ToString(),
                                            obj[5].ToString(),
                                            obj[6].ToString()});

                                parametros = new List<object>(new string[] {
                                        DataInicial.ToShortDateString(),
                                        DataFinal.ToShortDateString(),
                                        "S","S",
                                        (obj[1].ToString().Contains("Sint")?"N":"S")
                                    });
                            }
                            else if (obj.Length == 8)
                            {
                                // Same as the seven-item case, but gerarCupom is also set to "S";
                                // the last flag again goes to gerarItem.
                                lst = new List<string>(new string[] {
                                            obj[2].ToString(),
                                            obj[3].ToString(),
                                            obj[4].ToString(),
                                            obj[5].ToString(),
                                            obj[6].ToString(),
                                            obj[7].ToString()});

                                parametros = new List<object>(new string[] {
                                        DataInicial.ToShortDateString(),
                                        DataFinal.ToShortDateString(),
                                        "S","S","S",
                                        (obj[1].ToString().Contains("Sint")?"N":"S")
                                    });
                            }

                            Reports.StimulExportDocument(obj[0].ToString(), DiretorioArquivosPDF + "\\" + obj[1].ToString(),
                                lst.ToArray(),
                            parametros.ToArray()
                            );
                        }
                        // The path is added whether or not a file was produced. Missing files are
                        // dropped before compressing.
                        lstArquivos.Add(DiretorioArquivosPDF + "\\" + obj[1].ToString());
                    }
                    //Compacta    
                    if (File.Exists(ArquivoCompactado))
                    {
                        // Because an older zip with the same name is removed here, a run that
                        // produces no PDFs leaves no zip behind.
                        File.Delete(ArquivoCompactado);
                    }
                    //só compacta quem existe na pasta temp, pq as vezes o relatorio não tem os dados.
                    for (int i = lstArquivos.Count - 1; i >= 0; i--)
                    {
                        // Walking backwards keeps each removal from shifting the indexes still to
                        // be checked.
                        if (!File.Exists(lstArquivos[i]))
                        {
                            lstArquivos.Remove(lstArquivos[i]);
                        }
                    }
                    if (lstArquivos.Count > 0)
                    {
                        if (Files.Compress(lstArquivos, ArquivoCompactado))
                        {
                            ret = true;
                            if (exibirMsg)
                            {
                                Msg.Information("Arquivo gerado com sucesso em: \n" + ArquivoCompactado);
                            }
                        }
                        else
                        {
                            // Shown even when exibirMsg is false.
                            Msg.Information("Erro ao gerar arquivo compactado com os relatórios de icms.");
                        }
                    }
                    else
                    {
                        Msg.Information("Não existem arquivos dos relatórios de icms a serem compactados.");
                    }
                    // Runs after success and after both failure messages, so afterwards the PDFs
                    // survive only inside the zip.
                    ExcluiPastaTemp();
                }

                return ret;
            }
            catch (Exception ex)
            {
                Msg.Information("Não foi possível gerar o arquivo dos relatórios de icms. Log de erro foi gerado.");
                // Cleanup also runs after an exception. Any error it hits is logged inside
                // ExcluiPastaTemp, so this path still returns false.
                ExcluiPastaTemp();
                Globals.gravaLog(ex);
                return false;
            }
        }
        /// <summary>
        /// Verifica se existem todos os arquivos dos relatórios
        /// </summary>
        private bool ExistemRelatorios()
        {
            // Report files are looked up per database type; for example, BaseType "sql" gives
            // Reports\SQL\ under the startup folder.
            string diretorio = Application.StartupPath + "\\Reports\\" + Globals.db.BaseType.ToUpper() + "\\";
            List<string> lst = new List<string>();
            foreach (Object[] obj in lstRelatorios)
            {
                if (!File.Exists(diretorio + obj[0].ToString()))
                {
                    lst.Add(obj[0].ToString());
                }
            }

            if (lst.Count > 0)
            {
                // Every missing report file is listed in a single warning and also written to the
                // log.
                string msg = "Não é possível gerar os relatórios por falta dos seguintes arquivos: \n\n - " + lst.Join("\n - ");
                Msg.Warning(msg);
                Globals.log.Save(msg);
            }
            return lst.Count == 0;
        }
        /// <summary>
        /// Cria o diretório temporário e onde será compactado o arquivo
        /// </summary>
        private bool CriaPastaTemp()
        {
            try
            {
                // An existing folder is reused, so leftovers from an interrupted run stay until
                // ExcluiPastaTemp runs.
                if (!Directory.Exists(DiretorioArquivosPDF)) { Directory.CreateDirectory(DiretorioArquivosPDF); }
                return true;
            }
            catch (Exception ex)
            {
                Globals.log.Save(ex);
                return false;
            }
        }
        /// <summary>
        /// Excluir pasta temporária
        /// </summary>
        private bool ExcluiPastaTemp()
        {
            try
            {
                // The recursive delete removes everything in the folder, including files this
                // class did not write.
                if (Directory.Exists(DiretorioArquivosPDF)) { Directory.Delete(DiretorioArquivosPDF, true); }
                return true;
            }
            catch (Exception ex)
            {
                // The failure is logged and reported only through the return value, which
                // GerarRelatorio does not check.
                Globals.log.Save(ex);
                return false;
            }
        }


    }
}
