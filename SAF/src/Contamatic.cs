/*
 * Exports one month's invoices from the database into text files built from fixed layout
 * templates, with one file for entry invoices and one for exit invoices. carregaNotas is the
 * public entry point: it checks that both layout files exist, then for each requested direction
 * carregaNota sets the shared tipoNota, queries that month's invoices and hands them to
 * preencheNota. For every invoice a MESTRE record is filled, with ICMS, IPI and substitution
 * totals gathered by preencheImpostos, and rendered as an R1 line. That line is followed by one R2
 * line for each item whose product has a non-zero IPI class. Lines accumulate in conteudoArquivo
 * and gravaArquivo writes them to the configured directory, while failures to render or write are
 * recorded as messages in erro and returned to the caller. carregaConfig and gravaConfig load and
 * save the settings as XML beside the executable.
 */
#region NameSpaces

using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Draberix.Class;
using Draberix.Serialization;
using TextLayout;

#endregion

namespace SAF
{
    /// <summary>
    /// An instance keeps mutable state across calls (tipoNota, conteudoArquivo, erro), so calls on
    /// the same instance must not overlap.
    /// </summary>
    public class Contamatic
    {
        // Enum
        #region Enumerações

        public enum enmTipoNota
        {
            /// <summary>
            /// Direction of the invoices being processed: ENTRADA reads the NFENTRADA tables and
            /// names the file with ".E", while SAIDA reads the NFFAT tables and uses ".S".
            /// </summary>
            ENTRADA,
            SAIDA
        }

        public enum enmTipoArquivo
        {
            ENTRADA,
            SAIDA,
            TODOS
        }

        #endregion

        #region Variáveis Internas

        // Variáveis Internas
        private enmTipoNota tipoNota = enmTipoNota.ENTRADA;

        // Variáveis Publicas
        public ConfigContamatic config = new ConfigContamatic();

        // Variáveis Privadas
        private string arquivoConfig = Application.StartupPath + @"\ConfigContamatic.xml";
        /// <summary>
        /// Buffer of rendered lines for the current direction; carregaNota clears it and
        /// gravaArquivo writes it out whole.
        /// </summary>
        private string conteudoArquivo = "";
        /// <summary>
        /// Messages collected during one carregaNotas call; verificaLayout returns false whenever
        /// this list is non-empty, so it relies on the list being cleared first.
        /// </summary>
        private List<string> erro = new List<string>();
        /// <summary>
        /// Both layout templates are looked up in the executable's folder and must exist before any
        /// export starts.
        /// </summary>
        private string layoutMestre = Application.StartupPath + @"\MESTRE.BIN";
        private string layoutDIPI = Application.StartupPath + @"\DIPI.BIN";

        /// <summary>
        /// Totals for one tax group: the grouped rate goes in Aliq, and the grouped value goes in
        /// Imposto, Isento or Outras depending on that rate.
        /// </summary>
        private class Impostos
        {
            public Impostos()
            {
            }

            /// <summary>
            /// Categories matching the rate buckets used by carregaImpostoICMS; the chosen value is
            /// passed to the constructor.
            /// </summary>
            public enum enmTipoImposto
            {
                Aliq7 = 0,
                Aliq12,
                Aliq18,
                Aliq25,
                AliqIsento,
                Outras,
                IPI,
                SUBST
            }

            public Impostos(enmTipoImposto tipoAliquota)
            {
            }

            private decimal _Base;
            public decimal Base
            {
                get { return _Base; }
                set { _Base = value; }
            }

            private int _Aliq;
            public int Aliq
            {
                get { return _Aliq; }
                set { _Aliq = value; }
            }

            private decimal _Imposto;
            public decimal Imposto
            {
                get { return _Imposto; }
                set { _Imposto = value; }
            }

            private decimal _Isento;
            public decimal Isento
            {
                get { return _Isento; }
                set { _Isento = value; }
            }

            private decimal _Outras;
            public decimal Outras
            {
                get { return _Outras; }
                set { _Outras = value; }
            }
        }

        #endregion

        // Structs

        #region Estruturas

        // Estrutura para os itens do arquivo MESTRE
        public struct MESTRE
        {
            /// <summary>
            /// Record type tag, "R1" for master lines; item lines carry "R2", so both kinds can
            /// share one file.
            /// </summary>
            public string TipoRegistro;

            public DateTime DataEmissao;
            public DateTime DataCirculacao;
            public DateTime DiaIntegracao;
            public string Especie;
            public string Serie;
            public int Numero;
            public int AteNumero;
            public string CFOP;
            public decimal ValorContabil;

            /// <summary>
            /// There are five ICMS slots filled by preencheImpostos: slot 1 holds the 7 group, slot
            /// 2 the 12, slot 3 the 18, slot 4 the 25, and slot 5 any other rate, while a zero-rate
            /// group fills only Isento5ICMS.
            /// </summary>
            public decimal Base1ICMS;
            public decimal Aliq1ICMS;
            public decimal Imposto1ICMS;
            public decimal Isento1ICMS;
            public decimal Outras1ICMS;

            public decimal Base2ICMS;
            public decimal Aliq2ICMS;
            public decimal Imposto2ICMS;
            public decimal Isento2ICMS;
            public decimal Outras2ICMS;

            public decimal Base3ICMS;
            public decimal Aliq3ICMS;
            public decimal Imposto3ICMS;
            public decimal Isento3ICMS;
            public decimal Outras3ICMS;

            public decimal Base4ICMS;
            public decimal Aliq4ICMS;
            public decimal Imposto4ICMS;
            public decimal Isento4ICMS;
            public decimal Outras4ICMS;

            public decimal Base5ICMS;
            public decimal Aliq5ICMS;
            public decimal Imposto5ICMS;
            public decimal Isento5ICMS;
            public decimal Outras5ICMS;

            /// <summary>
            /// IPI totals come from carregaImpostoIPI: base and value are summed over the non-zero
            /// rates, and the exempt value comes from the zero-rate group.
            /// </summary>
            public decimal BaseIPI;
            public decimal ImpostoIPI;
            public decimal IsentoIPI;
            public decimal OutrasIPI;
            public decimal IPINaoAproveitavel;
            public decimal ICMSFonte;
            /// <summary>
            /// Only the substitution base from carregaImpostoICMSST is stored; its tax value is not
            /// copied here.
            /// </summary>
            public decimal BaseCalculoSt;

            /// <summary>
            /// Filled only for exit invoices, from financial entries whose payment date equals
            /// (ValorVista) or differs from (ValorPrazo) the emission date.
            /// </summary>
            public decimal ValorVista;
            public decimal ValorPrazo;
            public decimal IsentoPIS;

            /// <summary>
            /// Set to 0 when config.Contribuinte is true and to 1 when it is false.
            /// </summary>
            public int Contribuinte;
            public int TipoNota;
            public int CodContabil;
            public string ObsLivre;
            /// <summary>
            /// Document numbers with '.', '/' and '-' removed, cut to 14 characters for CGC and 16
            /// for IE.
            /// </summary>
            public string CGC;
            public string IE;
            public string RazaoSocial;
            public string ContaCTBLForn;
            public string UF;
            public int NrMunicipio;
            public decimal Desconto;
            public decimal PVV;
            public string NovaEspecie;
            public string Vago;
        }

        // Estrutura para os itens do arquivo DIPI
        public struct DIPI
        {
            /// <summary>
            /// Set to "R2" for every item line; these lines follow their invoice's R1 line, one per
            /// item whose product has a non-zero IPI class.
            /// </summary>
            public string TipoRegistro;
            public string VagoCabecalho;
            public string CodNCM;
            /// <summary>
            /// Item description, cut to 25 characters.
            /// </summary>
            public string Descricao;
            public decimal BaseIPI;
            public decimal ValorIPI;
            public decimal IsentoIPI;
            public string VagoRodape;
        }

        #endregion

        #region Métodos

        // Método para carregar as notas de entrada e saída
        public bool carregaNotas(string mes, enmTipoArquivo tipoArquivo, out string[] erros)
        {
            // Messages are per call; without this clear, errors from an earlier export would be
            // returned again and would also make verificaLayout fail.
            erro.Clear();

            // Verifica se o Layout frixo está presente
            if (verificaLayout())
            {
                // Carrega as notas
                switch (tipoArquivo)
                {
                    case enmTipoArquivo.ENTRADA:
                        carregaNota(mes, enmTipoNota.ENTRADA);
                        break;
                    case enmTipoArquivo.SAIDA:
                        carregaNota(mes, enmTipoNota.SAIDA);
                        break;
                    // Both passes run even if the entry pass fails; each pass resets the buffer,
                    // so the result is two separate files and the error list gathers messages from
                    // both.
                    case enmTipoArquivo.TODOS:
                        carregaNota(mes, enmTipoNota.ENTRADA);
                        carregaNota(mes, enmTipoNota.SAIDA);
                        break;
                }
            }

            // Verifica se há algum erro a ser exibido
            erros = erro.ToArray();
            // Any collected message (a missing layout, no invoices for one direction, or a render
            // or write failure) makes the call return false, even if the other direction's file
            // was written.
            if (erros.Length > 0)
            {
                return false;
            }

            return true;
        }

        // Método para carregar as notas de um tipo
        private bool carregaNota(string mes, enmTipoNota tipo)
        {
            // Set before anything else, because every query builder and field mapper below reads
            // tipoNota to pick entry or exit tables and columns.
            tipoNota = tipo;
            // Starting with an empty buffer keeps lines from a previous direction out of this
            // file.
            conteudoArquivo = "";

            string strSQL = "";

            // Carrega Stro para Dados da nota de Entrada
            if (tipoNota == enmTipoNota.ENTRADA)
            {
                // Entry invoices are joined to their supplier; CNPJ, IE, RAZAOSOCIAL and ESTADO
                // are then read from the combined row.
                strSQL = " SELECT * FROM NFENTRADA NF INNER JOIN CDFORNECEDOR F ON F.CODFORN = NF.CODFORN ";
            }

            // Carrega Stro para Dados da nota de Saída
            else if (tipoNota == enmTipoNota.SAIDA)
            {
                // Exit invoices are joined to the store matching CODLOJASAIDA, and the same
                // columns are read from that combined row.
                strSQL = " SELECT * FROM NFFAT NF INNER JOIN EMPRESA E ON E.CODLOJA = NF.CODLOJASAIDA ";
            }

            // A month later than the current one is of the year before.
            string ano = (int.Parse(mes) > DateTime.Now.Month ? DateTime.Now.Year - 1 : DateTime.Now.Year).ToString();

            // mes must parse as an integer, or the int.Parse above throws; for example, when run
            // in February with mes "11", ano becomes last year, so November of the previous year
            // is queried.
            strSQL = strSQL + " WHERE DATEPART ( MONTH , NF.DTEMISSAO) = " + Gbl.Dados.dbu.QuotedStr(mes);
            strSQL = strSQL + " AND DATEPART ( YEAR , NF.DTEMISSAO) = " + Gbl.Dados.dbu.QuotedStr(ano);

            // A month with invoices yields one file; with none, nothing is written and an error is
            // recorded instead.
            DataSet dsNota = Gbl.Dados.db.AsDataset(strSQL);
            if (dsNota.Tables.Count > 0 && dsNota.Tables[0].Rows.Count > 0)
            {
                // Preenche o arquivo com as notas de Entrada e Saída
                if (!preencheNota(dsNota))
                {
                    // On a fill failure no file is written for this direction, and the partial
                    // buffer is reset by the next carregaNota.
                    return false;
                }

                // Grava o Arquivo Formatado com os temposº
                if (!gravaArquivo(mes))
                {
                    return false;
                }
            }
            else
            {
                // The message uses the year that was queried.
                string strTipo = (int) tipo == (int) enmTipoNota.ENTRADA ? "Entrada" : "Saída";
                string erroNaoEncontrado = "\nNenhuma nota foi encontrada: Notas de " + strTipo + " Data: " +
                                           mes + "/" + ano;
                erro.Add(erroNaoEncontrado);

                return false;
            }

            return true;
        }

        // Método para que preenche o registro de notas fiscais
        private bool preencheNota(DataSet dsNota)
        {
            // Each invoice starts from a new record, so no field keeps the previous invoice's value.
            MESTRE mestre = new MESTRE();

                // These checks repeat the caller's test; a null or empty dataset gives false.
                if (dsNota != null)
                {
                    if (dsNota.Tables.Count > 0)
                    {
                        if (dsNota.Tables[0].Rows.Count > 0)
                        {
                            // Rows are processed in query order, and the first failing row stops
                            // the loop, so later invoices get no lines.
                            for (int i = 0; i < dsNota.Tables[0].Rows.Count; i++)
                            {
                                // Key of the invoice, used both for the per-invoice tax queries
                                // and for loading its IPI items.
                                int idNota = 0;

                                mestre = new MESTRE();
                                mestre.TipoRegistro = "R1";

                                if (tipoNota == enmTipoNota.ENTRADA)
                                {
                                    // Entry rows use IDENF, DTENTRADA, TOTNOTA and VLRDESC; the
                                    // exit branch reads the matching values from IDNFFAT, DTSAIDA,
                                    // TOTVLRNOTA and TOTVLRDESC.
                                    idNota = ConvertValue.ToInt("IDENF", i, dsNota);
                                    mestre.DataEmissao = ConvertValue.ToDateTime("DTEMISSAO", i, dsNota);
                                    mestre.DataCirculacao = ConvertValue.ToDateTime("DTENTRADA", i, dsNota);
                                    mestre.Especie = "NF";
                                    mestre.Serie = ConvertValue.ToString("SERIE", i, dsNota);
                                    mestre.Numero = ConvertValue.ToInt("CODNOTA", i, dsNota);
                                    mestre.CFOP = ConvertValue.ToString("CODCFOP", i, dsNota);
                                    mestre.ValorContabil = ConvertValue.ToDecimal("TOTNOTA", i, dsNota);
                                    // Passed by ref so the ICMS, IPI and substitution totals are
                                    // written into this row's struct rather than into a copy.
                                    preencheImpostos(ref mestre, idNota);
                                    // Inverted flag: a configured taxpayer is written as 0,
                                    // otherwise as 1.
                                    mestre.Contribuinte = config.Contribuinte ? 0 : 1;
                                    mestre.ObsLivre = "";
                                    mestre.CGC = getDigitos(ConvertValue.ToString("CNPJ", i, dsNota), 14);
                                    mestre.IE = getDigitos(ConvertValue.ToString("IE", i, dsNota), 16);
                                    // A name longer than 35 characters is truncated; shorter names
                                    // are not padded here.
                                    mestre.RazaoSocial =
                                        getTextoDelimitado(ConvertValue.ToString("RAZAOSOCIAL", i, dsNota), 35);
                                    mestre.ContaCTBLForn = "";
                                    mestre.UF = ConvertValue.ToString("ESTADO", i, dsNota);
                                    mestre.Desconto = ConvertValue.ToDecimal("VLRDESC", i, dsNota);
                                    mestre.NovaEspecie = "";
                                }
                                else if (tipoNota == enmTipoNota.SAIDA)
                                {
                                    idNota = ConvertValue.ToInt("IDNFFAT", i, dsNota);
                                    mestre.DataEmissao = ConvertValue.ToDateTime("DTEMISSAO", i, dsNota);
                                    mestre.DataCirculacao = ConvertValue.ToDateTime("DTSAIDA", i, dsNota);
                                    mestre.Especie = "NF";
                                    mestre.Serie = ConvertValue.ToString("SERIE", i, dsNota);
                                    mestre.Numero = ConvertValue.ToInt("CODNOTA", i, dsNota);
                                    mestre.CFOP = ConvertValue.ToString("CODCFOP", i, dsNota);
                                    mestre.ValorContabil = ConvertValue.ToDecimal("TOTVLRNOTA", i, dsNota);
                                    preencheImpostos(ref mestre, idNota);
                                    // Cash and term amounts are loaded only for exit invoices;
                                    // entry records keep 0 in these fields.
                                    mestre.ValorVista = getValorVista(idNota);
                                    mestre.ValorPrazo = getValorPrazo(idNota);
                                    mestre.Contribuinte = config.Contribuinte ? 0 : 1;
                                    mestre.ObsLivre = "";
                                    mestre.CGC = getDigitos(ConvertValue.ToString("CNPJ", i, dsNota), 14);
                                    mestre.IE = getDigitos(ConvertValue.ToString("IE", i, dsNota), 16);
                                    mestre.RazaoSocial =
                                        getTextoDelimitado(ConvertValue.ToString("RAZAOSOCIAL", i, dsNota), 35);
                                    mestre.ContaCTBLForn = "";
                                    mestre.UF = ConvertValue.ToString("ESTADO", i, dsNota);
                                    mestre.Desconto = ConvertValue.ToDecimal("TOTVLRDESC", i, dsNota);
                                    mestre.NovaEspecie = "";
                                    mestre.Vago = "";
                                }
                                mestre.Vago = "";

                                // Preenche o arquivo mestre
                                if (gravaLinhaMestre(mestre))
                                {
                                    // Carrega os itens da nota caso haja o preenchimento
                                    if (!carregaDipi(idNota))
                                    {
                                        // An item failure stops the whole invoice list; the R1
                                        // line of this invoice is already in the buffer at that
                                        // point.
                                        return false;
                                    }
                                }
                                else
                                {
                                    // A missing or failing master layout ends the loop;
                                    // gravaLinhaMestre has already added the message.
                                    return false;
                                }
                            }

                            // Reached only when every row produced its master line and its items.
                            return true;
                        }
                    }
                }

            return false;
        }

        // Método que carrega os itens da nota com IPI
        private bool carregaDipi(int IdNota)
        {
            // Loads the invoice's items joined to their products, keeping only products with a
            // non-zero IPI class.
            string strSQL = "";

            // Carrega Stro para Dados da nota de Entrada
            if (tipoNota == enmTipoNota.ENTRADA)
            {
                strSQL =
                    " SELECT NFITEM.*, PROD.CODCLASIPI, PROD.CODNCM FROM NFENTRADAITEM NFITEM "
 +
                    " INNER JOIN CDPRODUTOS PROD ON NFITEM.CODBARRA= PROD.CODBARRA WHERE NFITEM.IDENF=" +
                    IdNota.ToString();
            }

            // Carrega Stro para Dados da nota de Saída
            else if (tipoNota == enmTipoNota.SAIDA)
            {
                strSQL =
                    " SELECT NFITEM.*, PROD.CODCLASIPI, PROD.CODNCM FROM NFFATITEM NFITEM "
 +
                    " INNER JOIN CDPRODUTOS PROD ON NFITEM.CODBARRA= PROD.CODBARRA WHERE NFITEM.IDNFFAT=" +
                    IdNota.ToString();
            }

            // Appended after either WHERE clause, so only products with an IPI class produce R2
            // lines.
            strSQL = strSQL + " AND PROD.CODCLASIPI <> 0 ";

            DataSet dsItens = Gbl.Dados.db.AsDataset(strSQL);
            // Having no qualifying items is not an error: the invoice simply has no R2 lines and
            // true is returned.
            if (dsItens.Tables.Count > 0 && dsItens.Tables[0].Rows.Count > 0)
            {
                // Preenche o arquivo com os itens da nota
                if (!preencheDipi(dsItens))
                {
                    return false;
                }
            }

            return true;
        }

        // Método que preenche o registro de itens DIPI
        private bool preencheDipi(DataSet dsItens)
        {
            // One struct is reused for all items; each iteration overwrites the fields it sets
            // before the line is rendered.
            DIPI dipi = new DIPI();

            // Items become consecutive R2 lines directly after their invoice's R1 line in the
            // buffer.
            for (int j = 0; j < dsItens.Tables[0].Rows.Count; j++)
            {
                dipi.TipoRegistro = "R2";
                dipi.VagoCabecalho = "";

                // Carrega Stro para Dados da nota de Entrada
                if (tipoNota == enmTipoNota.ENTRADA)
                {
                    dipi.CodNCM = ConvertValue.ToString("CODNCM", j, dsItens);
                    // Entry items take the description from DESCRNF and exit items from DESCRICAO;
                    // both are cut to 25 characters.
                    dipi.Descricao = getTextoDelimitado(ConvertValue.ToString("DESCRNF", j, dsItens), 25);
                    dipi.BaseIPI = ConvertValue.ToDecimal("BASEIPI", j, dsItens);
                    dipi.ValorIPI = ConvertValue.ToDecimal("VLRIPI", j, dsItens);
                }

                // Carrega Stro para Dados da nota de Saída
                else if (tipoNota == enmTipoNota.SAIDA)
                {
                    dipi.CodNCM = ConvertValue.ToString("CODNCM", j, dsItens);
                    dipi.Descricao = getTextoDelimitado(ConvertValue.ToString("DESCRICAO", j, dsItens), 25);
                    dipi.BaseIPI = ConvertValue.ToDecimal("BASEIPI", j, dsItens);
                    dipi.ValorIPI = ConvertValue.ToDecimal("VLRIPI", j, dsItens);
                }

                // Resíduo para marcar a posição do Registro
                dipi.VagoRodape = "";

                // Grava o Arquivo Formatado com os temposº
                if (!gravaLinhaDipi(dipi))
                {
                    // Stops at the first line that cannot be rendered; gravaLinhaDipi has already
                    // recorded why.
                    return false;
                }
            }

            return true;
        }

        // Método para que grava as Linhas dos registros de Entrada e Saída
        private bool gravaLinhaMestre(MESTRE mestre)
        {
            string erroGravaArquivo = "";

            try
            {
                // A new template is created and opened from the MESTRE.BIN path for each line, and
                // the file check below runs per line too.
                Template arqLinha = new Template();

                arqLinha.NomeArquivo = layoutMestre;
                if (System.IO.File.Exists(arqLinha.NomeArquivo))
                {
                    arqLinha.Open();
                    // The template renders the struct as one text line, and CRLF ends each record
                    // in the buffer.
                    conteudoArquivo = conteudoArquivo + arqLinha.getLinha(mestre) + "\r\n";
                }
                else
                {
                    // The layout can disappear after verificaLayout has passed, so this case is
                    // also recorded as an error.
                    erroGravaArquivo = "\nNão foi possível encontrar o layout Mestre.";
                    erro.Add(erroGravaArquivo);

                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                // Exceptions from opening or rendering become a message carrying the exception
                // text and a false result, not a throw.
                erroGravaArquivo = "\nErro ao gerar layout Mestre.\n<" + e.Message + ">";
                erro.Add(erroGravaArquivo);

                return false;
            }
        }

        // Método para que grava as Linhas dos registros de DIPI
        private bool gravaLinhaDipi(DIPI dipi)
        {
            string erroGravaArquivo = "";

            try
            {
                // Same flow as gravaLinhaMestre, but using DIPI.BIN and appending the item line to
                // the shared buffer.
                Template arqLinha = new Template();

                arqLinha.NomeArquivo = layoutDIPI;
                if (System.IO.File.Exists(arqLinha.NomeArquivo))
                {
                    arqLinha.Open();
                    conteudoArquivo = conteudoArquivo + arqLinha.getLinha(dipi) + "\r\n";
                }
                else
                {
                    erroGravaArquivo = "\nNão foi possível encontrar o layout DIPI.";
                    erro.Add(erroGravaArquivo);

                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                erroGravaArquivo = "\nErro ao gerar layout DIPI.\n<" + e.Message + ">";
                erro.Add(erroGravaArquivo);

                return false;
            }
        }

        // Método para Gravar o arquivo
        private bool gravaArquivo(string mes)
        {
            try
            {
                string strExe = "";

                // The extension is the direction letter plus mes as passed, so mes "03" gives
                // ".E03" while "3" gives ".E3".
                if (tipoNota == enmTipoNota.ENTRADA)
                {
                    strExe = ".E" + mes;
                }
                else if (tipoNota == enmTipoNota.SAIDA)
                {
                    strExe = ".S" + mes;
                }

                string apelidoLoja = config.Apelido;
                // With the default settings, an entry export for "03" is written to
                // C:\CONTFAT\000.E03.
                string nomeArq = config.DiretorioPadrao + "\\" + apelidoLoja + strExe;

                // Passing false overwrites an existing file of the same name; a missing directory
                // throws and lands in the catch below.
                using (StreamWriter writer = new StreamWriter(nomeArq, false))
                {
                    writer.Write(conteudoArquivo);
                }

                return true;
            }
            catch
            {
                // Any write failure, such as an invalid path, is reported only by direction,
                // without the exception text.
                string strTipo = (int) tipoNota == (int) enmTipoNota.ENTRADA ? "Entrada." : "Saída.";
                string erroGravaArquivo = "\nErro ao gravar arquivo de Notas de" + strTipo;
                erro.Add(erroGravaArquivo);

                return false;
            }
        }

        // Método para que carrrega o imposto ICMS
        private void carregaImpostoICMS(int IdNota, List<Impostos> ICMS)
        {
            // Groups the invoice's items by ICMS rate and sums base and value per rate, adding one
            // Impostos per group to the caller's list.
            string strSQL = "";

            if (tipoNota == enmTipoNota.ENTRADA)
            {
                strSQL = " SELECT I.ALIQICMS , SUM(I.BASEICMS)  AS BASEICMS, SUM (I.VLRICMS) AS VLRICMS FROM NFENTRADA F " +
                         "INNER JOIN NFENTRADAITEM I ON F.IDENF = I.IDENF  WHERE F.IDENF = " +
                         Gbl.Dados.dbu.QuotedStr(IdNota.ToString()) +
                         " GROUP BY  I.ALIQICMS";
            }
            else if (tipoNota == enmTipoNota.SAIDA)
            {
                strSQL = " SELECT I.ALIQICMS , SUM(I.BASEICMS)  AS BASEICMS, SUM (I.VLRICMS) AS VLRICMS FROM NFFAT F " +
                         "INNER JOIN NFFATITEM I ON F.IDNFFAT = I.IDNFFAT  WHERE F.IDNFFAT = " +
                         Gbl.Dados.dbu.QuotedStr(IdNota.ToString()) +
                         " GROUP BY  I.ALIQICMS";
            }

            DataSet dsNotaItens = Gbl.Dados.db.AsDataset(strSQL);

            if (dsNotaItens != null && dsNotaItens.Tables.Count > 0 && dsNotaItens.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsNotaItens.Tables[0].Rows.Count; i++)
                {
                    // The rate is read as an integer and decides which field receives the group's
                    // summed value.
                    int aux = ConvertValue.ToInt("ALIQICMS", i, dsNotaItens);

                    Impostos icms;
                    Impostos.enmTipoImposto tipoImposto = Impostos.enmTipoImposto.Aliq7;

                    switch (aux)
                    {
                        // For the rates 7, 12, 18 and 25, the summed value is stored as tax owed
                        // in Imposto.
                        case 7:
                            tipoImposto = Impostos.enmTipoImposto.Aliq7;
                            icms = new Impostos(tipoImposto);

                            icms.Aliq = aux;
                            icms.Base = ConvertValue.ToInt("BASEICMS", i, dsNotaItens);
                            icms.Imposto = ConvertValue.ToInt("VLRICMS", i, dsNotaItens);

                            break;

                        case 12:
                            tipoImposto = Impostos.enmTipoImposto.Aliq12;
                            icms = new Impostos(tipoImposto);

                            icms.Aliq = aux;
                            icms.Base = ConvertValue.ToInt("BASEICMS", i, dsNotaItens);
                            icms.Imposto = ConvertValue.ToInt("VLRICMS", i, dsNotaItens);

                            break;
                        case 18:
                            tipoImposto = Impostos.enmTipoImposto.Aliq18;
                            icms = new Impostos(tipoImposto);

                            icms.Aliq = aux;
                            icms.Base = ConvertValue.ToInt("BASEICMS", i, dsNotaItens);
                            icms.Imposto = ConvertValue.ToInt("VLRICMS", i, dsNotaItens);

                            break;
                        case 25:
                            tipoImposto = Impostos.enmTipoImposto.Aliq25;
                            icms = new Impostos(tipoImposto);

                            icms.Aliq = aux;
                            icms.Base = ConvertValue.ToInt("BASEICMS", i, dsNotaItens);
                            icms.Imposto = ConvertValue.ToInt("VLRICMS", i, dsNotaItens);

                            break;

                        // For a zero rate, the summed value is stored as exempt in Isento rather
                        // than as tax.
                        case 0:
                            tipoImposto = Impostos.enmTipoImposto.AliqIsento;
                            icms = new Impostos(tipoImposto);

                            icms.Aliq = aux;
                            icms.Base = ConvertValue.ToInt("BASEICMS", i, dsNotaItens);
                            icms.Isento = ConvertValue.ToInt("VLRICMS", i, dsNotaItens);

                            break;
                        default:
                            {
                                // Caso não se encaixe em qualquer das aliquotas o imposto será considerado como "outras"
                                tipoImposto = Impostos.enmTipoImposto.Outras;
                                icms = new Impostos(tipoImposto);

                                icms.Aliq = aux;
                                icms.Base = ConvertValue.ToInt("BASEICMS", i, dsNotaItens);
                                icms.Outras = ConvertValue.ToInt("VLRICMS", i, dsNotaItens);
                            }
                            break;
                    }

                    // Every grouped row adds exactly one entry, so the list holds one item per
                    // distinct rate returned by the query.
                    ICMS.Add(icms);
                }
            }
        }

        // Método para trabalhar com os impostos IPI
        private void carregaImpostoIPI(int IdNota, Impostos IPI)
        {
            // Groups items by IPI rate and folds all the groups into the single Impostos passed
            // in.
            string strSQL = "";

            if (tipoNota == enmTipoNota.ENTRADA)
            {
                strSQL =
                    " SELECT I.ALIQIPI, SUM (I.BASEIPI)  AS BASEIPI, SUM (I.VLRIPI) AS VLRIPI FROM NFENTRADA F " +
                    "INNER JOIN NFENTRADAITEM I ON F.IDENF = I.IDENF  WHERE F.IDENF = " +
                    Gbl.Dados.dbu.QuotedStr(IdNota.ToString()) +
                    " GROUP BY  I.ALIQIPI";
            }
            else if (tipoNota == enmTipoNota.SAIDA)
            {
                strSQL =
                    " SELECT I.ALIQIPI, SUM (I.BASEIPI)  AS BASEIPI, SUM (I.VLRIPI) AS VLRIPI FROM NFFAT F " +
                    "INNER JOIN NFFATITEM I ON F.IDNFFAT = I.IDNFFAT  WHERE F.IDNFFAT = " +
                    Gbl.Dados.dbu.QuotedStr(IdNota.ToString()) +
                    " GROUP BY  I.ALIQIPI";
            }

            DataSet dsNotaItens = Gbl.Dados.db.AsDataset(strSQL);

            if (dsNotaItens != null && dsNotaItens.Tables.Count > 0 && dsNotaItens.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsNotaItens.Tables[0].Rows.Count; i++)
                {
                    int aliq = ConvertValue.ToInt("ALIQIPI", i, dsNotaItens);
                    if (aliq == 0)
                    {
                        // The zero-rate group's value becomes the exempt amount.
                        IPI.Isento = ConvertValue.ToInt("VLRIPI", i, dsNotaItens);
                    }
                    else
                    {
                        // Non-zero groups are added together, so an invoice with 5 and 10 rate
                        // items gets one combined base and one combined tax.
                        IPI.Imposto = IPI.Imposto + ConvertValue.ToInt("VLRIPI", i, dsNotaItens);
                        IPI.Base = IPI.Base + ConvertValue.ToDecimal("BASEIPI", i, dsNotaItens);
                    }
                }
            }
        }

        // Método para trabalhar com os Impostos ICMS SUBST
        private void carregaImpostoICMSST(int IdNota, Impostos ICMSST)
        {
            // Sums the substitution base and value over all of the invoice's items into a single
            // row.
            string strSQL = "";

            if (tipoNota == enmTipoNota.ENTRADA)
            {
                strSQL =
                    " SELECT  SUM (I.BASESUBS)  AS BASESUBST, SUM (I.VLRSUBS) AS VLRSUBST  FROM NFENTRADA F " +
                    "INNER JOIN NFENTRADAITEM I ON F.IDENF = I.IDENF  WHERE F.IDENF = " +
                    Gbl.Dados.dbu.QuotedStr(IdNota.ToString());
            }
            else if (tipoNota == enmTipoNota.SAIDA)
            {
                // The exit item table uses BASESUBST and VLRSUBST, while the entry table uses
                // BASESUBS and VLRSUBS; both are aliased to the same names read below.
                strSQL =
                    " SELECT  SUM (I.BASESUBST)  AS BASESUBST, SUM (I.VLRSUBST) AS VLRSUBST  FROM NFFAT F " +
                    "INNER JOIN NFFATITEM I ON F.IDNFFAT = I.IDNFFAT  WHERE F.IDNFFAT = " +
                    Gbl.Dados.dbu.QuotedStr(IdNota.ToString());
            }

            DataSet dsNotaItens = Gbl.Dados.db.AsDataset(strSQL);
            if (dsNotaItens != null && dsNotaItens.Tables.Count > 0 && dsNotaItens.Tables[0].Rows.Count > 0)
            {
                ICMSST.Base = ConvertValue.ToInt("BASESUBST", dsNotaItens);
                ICMSST.Imposto = ConvertValue.ToInt("VLRSUBST", dsNotaItens);
            }
        }

        // Método para classificar a ordem dos impostos e guarda-los na estrutura
        private void preencheImpostos(ref MESTRE Mestre, int idNota)
        {
            // Carrega os Impostos ICMS
            List<Impostos> ICMS = new List<Impostos>();
            // The list is filled in the query's group order, and each group lands in the slot for
            // its rate.
            carregaImpostoICMS(idNota, ICMS);

            for (int i = 0; i < ICMS.Count; i++)
            {
                // Example: groups at 12 and 18 fill slots 2 and 3 and leave slots 1, 4 and 5 at 0.
                switch (ICMS[i].Aliq)
                {
                    case 7:
                        Mestre.Base1ICMS = ICMS[i].Base;
                        Mestre.Aliq1ICMS = (decimal) ICMS[i].Aliq;
                        Mestre.Imposto1ICMS = ICMS[i].Imposto;
                        Mestre.Isento1ICMS = ICMS[i].Isento;
                        Mestre.Outras1ICMS = ICMS[i].Outras;
                        break;
                    case 12:
                        Mestre.Base2ICMS = ICMS[i].Base;
                        Mestre.Aliq2ICMS = (decimal) ICMS[i].Aliq;
                        Mestre.Imposto2ICMS = ICMS[i].Imposto;
                        Mestre.Isento2ICMS = ICMS[i].Isento;
                        Mestre.Outras2ICMS = ICMS[i].Outras;
                        break;
                    case 18:
                        Mestre.Base3ICMS = ICMS[i].Base;
                        Mestre.Aliq3ICMS = (decimal) ICMS[i].Aliq;
                        Mestre.Imposto3ICMS = ICMS[i].Imposto;
                        Mestre.Isento3ICMS = ICMS[i].Isento;
                        Mestre.Outras3ICMS = ICMS[i].Outras;
                        break;
                    case 25:
                        Mestre.Base4ICMS = ICMS[i].Base;
                        Mestre.Aliq4ICMS = (decimal) ICMS[i].Aliq;
                        Mestre.Imposto4ICMS = ICMS[i].Imposto;
                        Mestre.Isento4ICMS = ICMS[i].Isento;
                        Mestre.Outras4ICMS = ICMS[i].Outras;
                        break;
                    // A zero-rate group supplies only the exempt value of slot 5; its base and
                    // rate are not stored.
                    case 0:
                        Mestre.Isento5ICMS = ICMS[i].Isento;
                        break;
                    // Any other rate uses slot 5; if an invoice has two such rates, the one read
                    // last is the one that remains.
                    default:
                        Mestre.Base5ICMS = ICMS[i].Base;
                        Mestre.Aliq5ICMS = (decimal) ICMS[i].Aliq;
                        Mestre.Imposto5ICMS = ICMS[i].Imposto;
                        Mestre.Isento5ICMS = ICMS[i].Isento;
                        Mestre.Outras5ICMS = ICMS[i].Outras;
                        break;
                }
            }

            // Carrera os impostos IPI
            Impostos IPI = new Impostos();
            // A fresh Impostos starts at 0, so an invoice without IPI items writes zeros.
            carregaImpostoIPI(idNota, IPI);

            Mestre.BaseIPI = IPI.Base;
            Mestre.ImpostoIPI = IPI.Imposto;
            Mestre.IsentoIPI = IPI.Isento;
            Mestre.OutrasIPI = IPI.Outras;

            // Carrega os impostos do ICMS SUBSTI
            Impostos ICMSST = new Impostos();
            carregaImpostoICMSST(idNota, ICMSST);

            Mestre.BaseCalculoSt = ICMSST.Base;
        }

        // Método para carregar o valor a vista
        private decimal getValorVista(int IdNota)
        {
            decimal valor = 0;
            string strSQL = "";

            // The query is built only for exit invoices, which is the only case in which
            // preencheNota calls this method.
            if (tipoNota == enmTipoNota.SAIDA)
            {
                // Sums payments linked to the invoice through IDREF whose payment date equals the
                // emission date and whose status is 'BT'.
                strSQL =
                    " SELECT SUM (VLRPAGO) FROM NFFAT NF INNER JOIN LANC_FIN L ON L.IDREF = NF.IDNFFAT " +
                    " WHERE L.DTEMISSAO = L.DTPGTO AND L.STATUS='BT' " +
                    " AND NF.IDNFFAT = " + Gbl.Dados.dbu.QuotedStr(IdNota.ToString());
            }

            valor = Gbl.Dados.db.SQL(strSQL).ToDecimal();

            return valor;
        }

        // Método para carregar o valor a prazo
        private decimal getValorPrazo(int IdNota)
        {
            decimal valor = 0;
            string strSQL = "";

            if (tipoNota == enmTipoNota.SAIDA)
            {
                // Counterpart of getValorVista: it sums entries whose payment date differs from
                // the emission date, with no status filter.
                strSQL =
                    " SELECT SUM (VLRPAGO) FROM NFFAT NF INNER JOIN LANC_FIN L ON L.IDREF = NF.IDNFFAT " +
                    " WHERE L.DTEMISSAO <> L.DTPGTO  " +
                    " AND NF.IDNFFAT = " + Gbl.Dados.dbu.QuotedStr(IdNota.ToString());
            }

            valor = Gbl.Dados.db.SQL(strSQL).ToDecimal();

            return valor;
        }

        // Método para carregar o arquivo de configuração da Contamatic
        public bool carregaConfig()
        {
            // A missing file or a deserialization error returns false and leaves the current
            // config unchanged.
            try
            {
                if (File.Exists(arquivoConfig))
                {
                    // On success the whole object is replaced, so callers holding the old config
                    // reference do not see the new values.
                    config =
                        (ConfigContamatic)
                        Srl.Deserialize(arquivoConfig, typeof (ConfigContamatic), SerializeFormats.Xml);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        // Método para gravar o arquivo de configuração da Contamatic
        public bool gravaConfig(bool gravaDefault)
        {
            try
            {
                // With gravaDefault the in-memory settings are reset first, so any edits are
                // overwritten before saving.
                if (gravaDefault)
                {
                    gravaConfigDefault();
                }

                // Serialization errors, such as an unwritable folder, produce false rather than an
                // exception.
                Srl.Serialize(arquivoConfig, config, SerializeFormats.Xml);

                return true;
            }
            catch
            {
                return false;
            }
        }

        // Método para gravar o arquivo de configuração da Contamatic Default
        private void gravaConfigDefault()
        {
            // Defaults used by gravaConfig(true); Apelido becomes the file name prefix in
            // gravaArquivo.
            config.DiretorioPadrao = @"C:\CONTFAT";
            config.Contabilidade = false;
            config.Contribuinte = false;
            config.Apelido = "000";
        }

        // Método para Retornar somente os números
        private string getDigitos(string registro, int tamanho)
        {
            string resultado = "";
            // Only '.', '/' and '-' are removed, so "12.345.678/0001-90" becomes "12345678000190",
            // while other characters such as spaces stay; a null input throws here.
            registro = registro.Replace(".", "");
            registro = registro.Replace("/", "");
            registro = registro.Replace("-", "");

            resultado = getTextoDelimitado(registro, tamanho);

            return resultado;
        }

        // Método para Retornar o tamanho delimitado de um texto
        private string getTextoDelimitado(string texto, int tamanho)
        {
            string resultado = "";

            // Cuts the text to at most tamanho characters, so "ABCDEF" with 4 gives "ABCD";
            // shorter text is returned unchanged and unpadded, and null throws on Length.
            if (texto.Length > tamanho)
            {
                resultado = texto.Substring(0, tamanho);
            }
            else
            {
                resultado = texto;
            }

            return resultado;
        }

        // Método para Verificar se existe o LAyout para a contamatic
        private bool verificaLayout()
        {
            string erroNaoEncontrado = "";

            // Verifica o Layout Mestre
            if (!File.Exists(layoutMestre))
            {
                // Both files are checked so that one call reports every missing layout at once.
                erroNaoEncontrado = "\nNão foi possível encontrar o layout Mestre.";
                erro.Add(erroNaoEncontrado);
            }

            // Verifica o Layout DIPI
            if (!File.Exists(layoutDIPI))
            {
                erroNaoEncontrado = "\nNão foi possível encontrar o layout DIPI.";
                erro.Add(erroNaoEncontrado);
            }

            // Verifica se algum layout foi Encontrado
            if (erro.Count > 0)
            {
                // Counts every message in erro, so it relies on carregaNotas having cleared the
                // list just before.
                return false;
            }

            return true;
        }

        #endregion
    }
}
