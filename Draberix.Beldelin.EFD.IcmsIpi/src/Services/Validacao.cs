/*
 * Checks registration records read from the shared Globals.DBSOLUS tables and queries (customers,
 * suppliers, products, carriers, card administrators and the current company) and reports each
 * record that fails a check as one row in a DataSet. ValidaCadastro picks one validator through
 * the enum. Each validator builds its result table through CriaDataSet, walks its records and runs
 * per-field checks. It then joins the failing messages into one comma-separated text and adds a
 * row only when that text is not empty. Progress goes either to optional WinForms controls or to
 * the callback given to the constructor, which the list validators call with the integer codes 3,
 * 0 and 1 before the loop and 2 after each record. The carrier and administrator validators clear
 * their moved-records queries on Globals when they finish, so that shared state changes from one
 * call to the next.
 */
using Draberix.Functions;
using Draberix.Beldelin.Entity;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Draberix.Beldelin.EFD.IcmsIpi.Services
{
    /// <summary>
    /// Holds only the optional progress callback. All data comes from the static Globals, so every
    /// instance reads and changes the same tables and queries.
    /// </summary>
    public sealed class Validacao
    {
        /// <summary>
        /// Selects the validator in ValidaCadastro. Default matches no case there, so it returns a
        /// bare DataSet with no tables rather than the table shape built by CriaDataSet.
        /// </summary>
        public enum enmCadastro { Cliente, Fornecedor, Produto, Transportadora, Administradora, Empresa, Default};

        /// <summary>
        /// Progress callback, called with a code and a value by the list validators. When it is
        /// set, ValidaCadastro also skips refreshing the Globals data.
        /// </summary>
        private Action<int, object> ExternAction = null;

        /// <summary>
        /// Passing null leaves the field null, so progress then goes only to the optional controls
        /// passed to each validator.
        /// </summary>
        public Validacao(Action<int, object> Extern = null)
        {
            if (Extern != null)
                ExternAction = Extern;
        }

        /// <summary>
        /// Dispatches to one validator and returns its DataSet. The controls and both flags are
        /// passed through unchanged, except for Empresa, whose validator takes none of them. For
        /// example, enmCadastro.Produto with somenteMovimentados true checks only the records in
        /// the moved-products query.
        /// </summary>
        public System.Data.DataSet ValidaCadastro(enmCadastro enm, ProgressBar prg = null, Label descricao = null, Label qnt = null, bool inativos = true,
            bool somenteMovimentados = true)
        {

            System.Data.DataSet retorno = new System.Data.DataSet();
            // The Globals data is refreshed here only when no callback was given. With a callback,
            // the validators read whatever the Globals tables and queries hold at the time of the
            // call.
            if (ExternAction == null)
            {
                Globals.DBSOLUS.Refresh();
                Globals.DBSOLUSQueries.Refresh();
            }
            switch (enm)
            {
                case enmCadastro.Cliente:
                    retorno = ValidaCadastroBaseCliente(prg, descricao, qnt, inativos, somenteMovimentados);
                    break;

                case enmCadastro.Fornecedor:
                    retorno = ValidaCadastroBaseFornecedor(prg, descricao, qnt, inativos, somenteMovimentados);
                    break;

                case enmCadastro.Produto:
                    retorno = ValidaCadastroBaseProduto(prg, descricao, qnt, inativos, somenteMovimentados);
                    break;

                case enmCadastro.Transportadora:
                    retorno = ValidaCadastroBaseTransportadoras(prg, descricao, qnt, inativos, somenteMovimentados);
                    break;

                case enmCadastro.Empresa:
                    retorno = ValidaCadastroEmpresa();
                    break;

                case enmCadastro.Administradora:
                    retorno = ValidaCadastroBaseAdministradoras(prg, descricao, qnt, inativos, somenteMovimentados);
                    break;
            }
            return retorno;
        }
        /// <summary>
        /// Checks customers and adds one row typed "CLIENTE" per failing customer. Each field
        /// result is a bool? where null means the check does not apply to this record and false
        /// means it failed, and only false adds a message. For example, a domestic customer with
        /// TIPOJURFIS "F" and a bad CPF leaves CNPJ and IE null, so only " CPF Inválido" is
        /// reported, plus any other field that failed.
        /// </summary>
        public System.Data.DataSet ValidaCadastroBaseCliente(ProgressBar prg = null, Label descricao = null, Label qnt = null, bool validaInativo = true,
            bool somenteMovimentados = true)
        {
            #region Cliente

            System.Data.DataSet ds;
            IQueryable<CDCLIENTES> lstClientes; string stringErros; bool? tipoPessoa, CPF, RG, CNPJ, IE, endereco, pais, municipio, suframa;
            try
            {
                ds = CriaDataSet();

                // Maximum is the count of the chosen source before the inactive filter below is
                // applied, and the same count is sent to the callback.
                if (prg != null)
                {
                    prg.Minimum = 0;
                    prg.Maximum = somenteMovimentados ? Globals.DBSOLUSQueries.CDCLIENTESMOVIMENTADOSQuery.Count() : Globals.DBSOLUS.Tables.CDCLIENTES.Count();
                    prg.Step = 1;
                }

                // Callback sequence used by every list validator: code 3 with null, then 0 with a
                // caption, then 1 with the total. After each checked record it receives code 2
                // with the value 1. What the codes mean is left to the callback.
                if (ExternAction != null)
                {
                    ExternAction(3, null);
                    ExternAction(0, "Validando Cadastro de Clientes");
                    ExternAction(1, somenteMovimentados ? Globals.DBSOLUSQueries.CDCLIENTESMOVIMENTADOSQuery.Count() : Globals.DBSOLUS.Tables.CDCLIENTES.Count());
                }

                // somenteMovimentados chooses between the shared moved-customers query and the
                // full CDCLIENTES table.
                lstClientes = somenteMovimentados ? Globals.DBSOLUSQueries.CDCLIENTESMOVIMENTADOSQuery : Globals.DBSOLUS.Tables.CDCLIENTES;

                // When validaInativo is false, the predicate keeps only records whose INATIVO
                // equals "N" exactly. Because the comparison is case-sensitive, a lowercase "n" is
                // dropped.
                if (!validaInativo)
                {
                    lstClientes = lstClientes.FindAll(cliente => cliente.INATIVO.Equals("N"));
                }

                foreach (CDCLIENTES item in lstClientes)
                {
                    if (item.CODCLI.Equals(0))
                        continue; //Pula o cliente padrão

                    // Shows the current record as its code, a hyphen and the name.
                    if (descricao != null)
                    {
                        descricao.Text = item.CODCLI.ToString() + " - " + item.RAZAOSOCIAL;
                        descricao.Refresh();
                    }

                    // Shows the 1-based position, read before the step below. For example, Value 4
                    // and Maximum 10 give "5 / 10".
                    if (qnt != null)
                    {
                        qnt.Text = (prg.Value + 1).ToString() + " / " + prg.Maximum.ToString();
                        qnt.Refresh();
                    }

                    if (prg != null)
                    {
                        prg.PerformStep();
                        prg.Refresh();
                    }

                    // Lets the window repaint the controls updated above and handle input while
                    // this loop runs.
                    System.Windows.Forms.Application.DoEvents();

                    // These are reset for every record so that no result carries over from the
                    // previous one.
                    stringErros = "";

                    tipoPessoa = null; CPF = null; RG = null; CNPJ = null; IE = null; endereco = null; pais = null; suframa = null; municipio = false;

                    #region Valida Nacional
                    // Any state other than "EX" is treated as domestic and gets the real document
                    // checks. "EX" switches to the fixed foreign values checked below.
                    if (item.ESTADO != "EX")
                    {
                        // An empty TIPOJURFIS fails and skips the document checks, which leaves
                        // CPF, CNPJ and IE null so they add no message.
                        if (string.IsNullOrEmpty(item.TIPOJURFIS))
                            tipoPessoa = false; //1 - Enviar Tipo de Pessoa Inválida
                        else
                        {
                            tipoPessoa = true;

                            // "F" selects the person check. Any other non-empty value is treated
                            // as a company and gets the CNPJ and IE checks.
                            if (item.TIPOJURFIS.Equals("F"))
                            {
                                CPF = Utils.ValidCPF(item.CPF);
                            }
                            else
                            {
                                CNPJ = Utils.ValidCNPJ(item.CNPJ);

                                // An IE of "ISENTO" in any letter case passes without calling
                                // ValidIE, while a blank or whitespace IE fails. ValidIE receives
                                // the record's state along with the number.
                                if (!string.IsNullOrWhiteSpace(item.IE))
                                    IE = item.IE.ToUpper() != "ISENTO" ? Utils.ValidIE(item.IE, item.ESTADO) : true;
                                else
                                    IE = false;
                            }
                        }

                        // Passes only when some CDMUNICIPIOS row has the same IBGE code as the
                        // customer.
                        municipio = Globals.DBSOLUS.Tables.CDMUNICIPIOS.Exists(m => m.CODIBGE.Equals(item.CODIBGE_MUNICIPIO));

                        #endregion
                    }
                    #region Valida Exterior
                    else
                    {
                        // Foreign records pass only with the exact literals compared below. CPF or
                        // CNPJ must equal the given masked string, and RG or IE must be null, so
                        // any filled RG or IE fails.
                        if (string.IsNullOrEmpty(item.TIPOJURFIS))
                            tipoPessoa = false; //1 - Enviar Tipo de Pessoa Inválida
                        else
                        {
                            tipoPessoa = true;
                            if (item.TIPOJURFIS.Equals("F"))
                            {
                                CPF = string.Equals(item.CPF, "999.999.999-99");
                                RG = item.RG == null;
                            }
                            else
                            {
                                CNPJ = string.Equals(item.CNPJ, "99.999.999/9999-99");
                                IE = item.IE == null;
                            }

                        }

                        // The municipality code must be exactly the string "9999999". A null code
                        // fails as well.
                        if (item.CODIBGE_MUNICIPIO == null)
                            municipio = false;
                        else
                        {
                            municipio = item.CODIBGE_MUNICIPIO.Equals("9999999");
                        }
                    }
                    #endregion
                    // The country check only needs CODPAIS to have some value. The value is not
                    // looked up in any table.
                    if (!item.CODPAIS.HasValue)
                        pais = false; //5 - Enviar País Inválido
                    else
                        pais = true;

                    #region Endereço
                    // Only null counts as missing here, so an empty ENDERECO passes for customers.
                    if (item.ENDERECO == null)
                        endereco = false; //6 - Enviar Endereço Inválido
                    else
                        endereco = true;

                    // SUFRAMA is optional: a null or empty value passes. Otherwise the text must
                    // be exactly 9 characters long, so an 8-character value fails.
                    if (string.IsNullOrEmpty(item.INSCRICAO_SUFRAMA) || item.INSCRICAO_SUFRAMA.Length == 9)
                    {
                        suframa = true;
                    }
                    else
                    {
                        suframa = false;
                    }
                    #endregion

                    // The order of these lines fixes the order of the messages in the output. Each
                    // failing check appends a leading space and a trailing comma.
                    stringErros += tipoPessoa != null ? tipoPessoa.Value == false ? " Tipo de Pessoa Inválido," : "" : "";
                    stringErros += CPF != null ? CPF.Value == false ? " CPF Inválido," : "" : "";
                    stringErros += RG != null ? RG.Value == false ? " RG Inválido," : "" : "";
                    stringErros += CNPJ != null ? CNPJ.Value == false ? " CNPJ Inválido," : "" : "";
                    stringErros += IE != null ? IE.Value == false ? " IE Inválido," : "" : "";
                    stringErros += municipio != null ? municipio.Value == false ? " Município Inválido," : "" : "";
                    stringErros += endereco != null ? endereco.Value == false ? " Endereço vazio," : "" : "";
                    stringErros += pais != null ? pais.Value == false ? " País Inválido," : "" : "";
                    stringErros += suframa != null ? suframa.Value == false ? " Inscrição Suframa deve ter 9 dígitos," : "" : "";

                    // Example: a failed CPF and municipality build " CPF Inválido, Município
                    // Inválido,". The trailing comma is then removed, but the leading space stays.
                    if (!string.IsNullOrEmpty(stringErros))
                    {
                        //Elimimando última vírgula
                        stringErros = stringErros.Remove(stringErros.Length - 1);

                        // The ID is passed as text into the int column created by CriaDataSet, so
                        // the table converts it when the row is added. The last column,
                        // NOMECOLUNAS, is always empty here.
                        ds.Tables[0].Rows.Add("CLIENTE", item.CODCLI.ToString(), item.RAZAOSOCIAL, stringErros, "");
                    }
                    // Sent for every checked record, whether or not it failed. The skipped record
                    // with code 0 sends nothing.
                    if (ExternAction != null)
                        ExternAction(2, 1);
                }

                lstClientes = null;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the control updates, is rethrown as an
                // ArgumentException whose message is the full text of the original exception.
                throw new ArgumentException(ex.ToString());
            }
            #endregion

            return ds;
        }
        /// <summary>
        /// Checks suppliers with the same rules as customers. Suppliers also must reference an
        /// existing ICMS fiscal document model, and treat an empty address as missing.
        /// </summary>
        public System.Data.DataSet ValidaCadastroBaseFornecedor(ProgressBar prg = null, Label descricao = null, Label qnt = null, bool validaInativo = true, bool somenteMovimentados = true)
        {
            #region IQueryable Logica

            // Uses the same bool? convention as customers, with modeloDocumento added for the
            // fiscal document model check.
            System.Data.DataSet ds; IQueryable<CDFORNECEDOR> lstFornecedor; string stringErros; bool? tipoPessoa, CPF, RG, CNPJ, IE, endereco, pais, suframa, municipio, modeloDocumento;

            try
            {
                ds = CriaDataSet();

                if (prg != null)
                {
                    prg.Minimum = 0;
                    prg.Maximum = somenteMovimentados ? Globals.DBSOLUSQueries.CDFORNECEDORESMOVIMENTADOSQuery.Count() : Globals.DBSOLUS.Tables.CDFORNECEDOR.Count();
                    prg.Step = 1;
                }

                if (ExternAction != null)
                {
                    ExternAction(3, null);
                    ExternAction(0, "Validando Cadastro de Fornecedores");
                    ExternAction(1, somenteMovimentados ? Globals.DBSOLUSQueries.CDFORNECEDORESMOVIMENTADOSQuery.Count() : Globals.DBSOLUS.Tables.CDFORNECEDOR.Count());
                }

                // somenteMovimentados chooses between the shared moved-suppliers query and the
                // full CDFORNECEDOR table.
                lstFornecedor = somenteMovimentados ? Globals.DBSOLUSQueries.CDFORNECEDORESMOVIMENTADOSQuery : Globals.DBSOLUS.Tables.CDFORNECEDOR;

                if (!validaInativo)
                {
                    lstFornecedor = lstFornecedor.FindAll(fornecedor => fornecedor.INATIVO.Equals("N"));
                }

                // Unlike the customer loop, no record code is skipped here, so every supplier in
                // the source is checked.
                foreach (var item in lstFornecedor)
                {
                    if (descricao != null)
                    {
                        descricao.Text = item.CODFORN.ToString() + " - " + item.RAZAOSOCIAL;
                        descricao.Refresh();
                    }

                    if (qnt != null)
                    {
                        qnt.Text = (prg.Value + 1).ToString() + " / " + prg.Maximum.ToString();
                        qnt.Refresh();
                    }

                    if (prg != null)
                    {
                        prg.PerformStep();
                        prg.Refresh();
                    }

                    System.Windows.Forms.Application.DoEvents();

                    stringErros = "";

                    // All flags start as null. Both branches below always set municipio, so the
                    // municipality message depends only on the check.
                    tipoPessoa = null; CPF = null; RG = null; CNPJ = null; IE = null; endereco = null; pais = null; suframa = null; municipio = null; modeloDocumento = null;

                    #region Valida Nacional
                    // The domestic and foreign split works as it does for customers, keyed on
                    // ESTADO "EX".
                    if (item.ESTADO != "EX")
                    {
                        if (string.IsNullOrEmpty(item.TIPOJURFIS))
                            tipoPessoa = false; //1 - Enviar Tipo de Pessoa Inválida
                        else
                        {
                            tipoPessoa = true;

                            if (item.TIPOJURFIS.Equals("F"))
                            {
                                CPF = Utils.ValidCPF(item.CPF);
                            }
                            else
                            {
                                CNPJ = Utils.ValidCNPJ(item.CNPJ);

                                // The same rule as for customers: "ISENTO" in any case passes, and
                                // a blank IE fails.
                                if (!string.IsNullOrWhiteSpace(item.IE))
                                    IE = item.IE.ToUpper() != "ISENTO" ? Utils.ValidIE(item.IE, item.ESTADO) : true;
                                else
                                    IE = false;
                            }
                        }

                        municipio = Globals.DBSOLUS.Tables.CDMUNICIPIOS.Exists(m => m.CODIBGE.Equals(item.CODIBGE_MUNICIPIO));

                        #endregion

                        #region Valida Exterior
                    }
                    else
                    {
                        // Foreign suppliers must match the exact CPF or CNPJ literals, and their
                        // RG or IE must be null.
                        if (string.IsNullOrEmpty(item.TIPOJURFIS))
                            tipoPessoa = false; //1 - Enviar Tipo de Pessoa Inválida
                        else
                        {
                            tipoPessoa = true;
                            if (item.TIPOJURFIS.Equals("F"))
                            {
                                CPF = string.Equals(item.CPF, "999.999.999-99");
                                RG = item.RG == null;
                            }
                            else
                            {
                                CNPJ = string.Equals(item.CNPJ, "99.999.999/9999-99");
                                IE = item.IE == null;
                            }

                        }

                        if (item.CODIBGE_MUNICIPIO == null)
                            municipio = false;
                        else
                        {
                            municipio = item.CODIBGE_MUNICIPIO.Equals("9999999");
                        }
                    }
                    #endregion

                    // Runs for every supplier, domestic or foreign. It passes only if some
                    // fis_doc_icms row has the same id_fis_doc_icms.
                    modeloDocumento = Globals.DBSOLUS.Tables.fis_doc_icms.Exists(i => i.id_fis_doc_icms.Equals(item.id_fis_doc_icms));

                    // Only presence is checked. The country code is not validated against a table.
                    if (!item.CODPAIS.HasValue)
                        pais = false; //5 - Enviar País Inválido
                    else
                        pais = true;

                    #region Endereço
                    if (string.IsNullOrEmpty(item.ENDERECO))
                        endereco = false; //6 - Enviar Endereço Inválido
                    else
                        endereco = true;

                    // The SUFRAMA check works as it does for customers: empty passes, otherwise
                    // the value must be exactly 9 characters.
                    if (string.IsNullOrEmpty(item.INSCRICAO_SUFRAMA) || item.INSCRICAO_SUFRAMA.Length == 9)
                    {
                        suframa = true;
                    }
                    else
                    {
                        suframa = false;
                    }
                    #endregion

                    // The document model message comes after the country message and before the
                    // SUFRAMA one, so output text from suppliers lists the checks in that order.
                    stringErros += tipoPessoa != null ? tipoPessoa.Value == false ? " Tipo de Pessoa Inválido," : "" : "";
                    stringErros += CPF != null ? CPF.Value == false ? " CPF Inválido," : "" : "";
                    stringErros += RG != null ? RG.Value == false ? " RG Inválido," : "" : "";
                    stringErros += CNPJ != null ? CNPJ.Value == false ? " CNPJ Inválido," : "" : "";
                    stringErros += IE != null ? IE.Value == false ? " IE Inválido," : "" : "";
                    stringErros += municipio != null ? municipio.Value == false ? " Município Inválido," : "" : "";
                    stringErros += endereco != null ? endereco.Value == false ? " Endereço vazio," : "" : "";
                    stringErros += pais != null ? pais.Value == false ? " País Inválido," : "" : "";

                    #region Verificações Específicas fornecedor
                    //12 - Documento Fiscal Relativo a Aquisições de Bens e Serviços de Usuário Autorizado a emitir Documento Fiscal Eletrônico (NF-e e CT-e)
                    stringErros += modeloDocumento != null ? modeloDocumento.Value == false ? " Modelo de Documento Fiscal ICMS Inválido," : "" : "";
                    #endregion
                    //35 - Inscrição Suframa
                    stringErros += suframa != null ? suframa.Value == false ? " Inscrição Suframa deve ter 9 dígitos," : "" : "";

                    // Removes the trailing comma of the last message. The text still starts with a
                    // space.
                    if (!string.IsNullOrEmpty(stringErros))
                    {
                        stringErros = stringErros.Remove(stringErros.Length - 1);

                        // The row is typed "FORNECEDOR", and its supplier code is converted into
                        // the int ID column.
                        ds.Tables[0].Rows.Add("FORNECEDOR", item.CODFORN.ToString(), item.RAZAOSOCIAL, stringErros, "");
                    }
                    if (ExternAction != null)
                        ExternAction(2, 1);
                }

                lstFornecedor = null;
            }
            catch (Exception ex)
            {
                // Failures are wrapped in an ArgumentException that carries the original
                // exception's full text.
                throw new ArgumentException(ex.ToString());
            }
            #endregion

            return ds;
        }
        /// <summary>
        /// Checks products against lookup tables: duplicate barcode, the existence and direction of
        /// the sale and purchase CFOP, product type, unit, tax code and, for industrial activity,
        /// the NCM. Unlike the person validators, messages are appended directly instead of through
        /// bool? flags. Each product with at least one failure becomes one "PRODUTO" row.
        /// </summary>
        public System.Data.DataSet ValidaCadastroBaseProduto(ProgressBar prg = null, Label descricao = null, Label qnt = null, bool validaInativo = true, bool somenteMovimentados = true)
        {

            #region Produto
            System.Data.DataSet ds; Draberix.Beldelin.Entity.Entities.DBSOLUS.EMPRESA empresa; IQueryable<CDTIPOPRODUTO> lstTipoItem; IQueryable<CDPRODUTOS> lstProduto; string stringErros;
            try
            {
                ds = CriaDataSet();
                empresa = Globals.DBSOLUS.Tables.EMPRESA.FirstOrDefault(e => e.CODLOJA == Globals.CodLoJa.ToString());
                // Keeps product types whose TIPO_ITEM is not empty and is not "07", "08", "09",
                // "10" or "99". Only products of these types get the NCM check below. For example,
                // a type with TIPO_ITEM "00" is kept, while one with "99" or an empty value is
                // left out.
                lstTipoItem = Globals.DBSOLUS.Tables.CDTIPOPRODUTO.FindAll(c => !string.IsNullOrEmpty(c.TIPO_ITEM) &&
                                                                                               !c.TIPO_ITEM.Equals("07") &&
                                                                                               !c.TIPO_ITEM.Equals("08") &&
                                                                                               !c.TIPO_ITEM.Equals("09") &&
                                                                                               !c.TIPO_ITEM.Equals("10") &&
                                                                                               !c.TIPO_ITEM.Equals("99"));

                if (prg != null)
                {
                    prg.Minimum = 0;
                    // The maximum comes from the moved-products query or the full table, before
                    // the inactive filter.
                    prg.Maximum = somenteMovimentados ? Globals.DBSOLUSQueries.CDPRODUTOSMOVIMENTADOSQuery.Count() : Globals.DBSOLUS.Tables.CDPRODUTOS.Count(); ;
                    prg.Step = 1;
                }

                if (ExternAction != null)
                {
                    ExternAction(3, null);
                    ExternAction(0, "Validando Cadastro de Produtos");
                    ExternAction(1, somenteMovimentados ? Globals.DBSOLUSQueries.CDPRODUTOSMOVIMENTADOSQuery.Count() : Globals.DBSOLUS.Tables.CDPRODUTOS.Count());
                }

                // somenteMovimentados chooses between the shared moved-products query and the full
                // CDPRODUTOS table.
                lstProduto = somenteMovimentados ? Globals.DBSOLUSQueries.CDPRODUTOSMOVIMENTADOSQuery : Globals.DBSOLUS.Tables.CDPRODUTOS;

                if (!validaInativo)
                {
                    lstProduto = lstProduto.FindAll(produto => produto.INATIVO.Equals("N"));
                }

                // No product code is skipped. Every product from the filtered source is checked.
                foreach (CDPRODUTOS item in lstProduto)
                {
                    if (descricao != null)
                    {
                        descricao.Text = item.CODPROD.ToString() + " - " + item.DESCRICAO;
                        descricao.Refresh();
                    }

                    if (qnt != null)
                    {
                        qnt.Text = (prg.Value + 1).ToString() + " / " + prg.Maximum.ToString();
                        qnt.Refresh();
                    }

                    if (prg != null)
                    {
                        prg.PerformStep();
                        prg.Refresh();
                    }

                    System.Windows.Forms.Application.DoEvents();

                    stringErros = "";

                    #region Validações

                    // Searches the full CDPRODUTOS table even when only moved products are
                    // validated, so a clash with any other product is flagged. The item itself is
                    // one of the matches, which is why the test is more than 1.
                    if (Globals.DBSOLUS.Tables.CDPRODUTOS.FindAll(prod => prod.CODBARRA == item.CODBARRA).Count() > 1)
                    {
                        stringErros += " Código de barras duplicado,";
                    }

                    // CFOP codes are compared as text: the product's CODCFOP is converted with
                    // ToString and must equal some CDCFOP.CODCFOP string. A missing code adds only
                    // the short message. A code that exists must also have TIPOES "S".
                    if (!Globals.DBSOLUS.Tables.CDCFOP.Exists(cfop => cfop.CODCFOP.Equals(item.CODCFOP.ToString())))
                    {
                        stringErros += " CFOP: Operação de Venda,";
                    }
                    else
                    {
                        //6102 - Se CFOP possuir TIPOES diferente de S
                        CDCFOP cfopVenda = Globals.DBSOLUS.Tables.CDCFOP.FirstOrDefault(cfop => cfop.CODCFOP.Equals(item.CODCFOP.ToString()));
                        // An empty TIPOES adds the same message as a TIPOES other than "S".
                        if (!string.IsNullOrEmpty(cfopVenda.TIPOES))
                        {
                            if (!cfopVenda.TIPOES.Equals("S"))
                            {
                                stringErros += " CFOP: Operação de Venda, não corresponde a uma CFOP de venda,";
                            }
                        }
                        else
                        {
                            stringErros += " CFOP: Operação de Venda, não corresponde a uma CFOP de venda,";
                        }
                    }

                    // The purchase side mirrors the sale side, but it uses CODCFOP_ENTRADA and
                    // requires TIPOES "E".
                    if (!Globals.DBSOLUS.Tables.CDCFOP.Exists(cfop => cfop.CODCFOP.Equals(item.CODCFOP_ENTRADA.ToString())))
                    {
                        stringErros += " CFOP: Operação de Compra,";
                    }
                    else
                    {
                        CDCFOP cfopCompra = Globals.DBSOLUS.Tables.CDCFOP.FirstOrDefault(cfop => cfop.CODCFOP.Equals(item.CODCFOP_ENTRADA.ToString()));
                        if (!string.IsNullOrEmpty(cfopCompra.TIPOES))
                        {
                            if (!cfopCompra.TIPOES.Equals("E"))
                            {
                                stringErros += " CFOP: Operação de Compra, não corresponde a uma CFOP de compra,";
                            }
                        }
                        else
                        {
                            stringErros += " CFOP: Operação de Compra, não corresponde a uma CFOP de compra,";
                        }
                    }

                    // Type, unit and tax code are plain existence checks, and each adds its own
                    // short message.
                    if (!Globals.DBSOLUS.Tables.CDTIPOPRODUTO.Exists(tp => tp.CODTIPOPRODUTO == item.CODTIPOPRODUTO))
                    {
                        stringErros += " Tipo de Produto,";
                    }

                    if (!Globals.DBSOLUS.Tables.CDUNIDADES.Exists(un => un.UNIDADE == item.UNIDADE))
                    {
                        stringErros += " Unidade,";
                    }

                    if (!Globals.DBSOLUS.Tables.CDTRIBUTACAO.Exists(t => t.CODTRIB == item.CODTRIB))
                    {
                        stringErros += " CST,";
                    }

                    //2044 - 2062 Se IND_ATIVIDADE for diferente de 1 não deverá realizar validação do NCM
                    if (Globals.IndicadorTipoAtividade.Equals(enmIndicadorTipoAtividade.Industrial) && lstTipoItem.Exists(t => t.CODTIPOPRODUTO.Equals(item.CODTIPOPRODUTO)))
                    {
                        // Reached only when Globals marks the activity as Industrial and the
                        // product type is in lstTipoItem. A missing IDNCM and an IDNCM with no
                        // CDNCM row both add " NCM,".
                        if (!item.IDNCM.HasValue)
                        {
                            stringErros += " NCM,";
                        }
                        else
                        {
                            var ncm = Globals.DBSOLUS.Tables.CDNCM.FirstOrDefault(c => c.IDNCM.Equals(item.IDNCM));

                            if (ncm == null)
                            {
                                stringErros += " NCM,";
                            }
                            else if (ncm.CODNCM.Replace(".", "").Length != 8)
                            {
                                // Dots are removed before counting. For example, "8471.30.12"
                                // becomes "84713012" and passes with 8 characters, while "8471.30"
                                // fails.
                                stringErros += " NCM deve ter 8 dígitos,";
                            }
                        }
                    }
                    #endregion

                    // Removes the trailing comma. The row is added only when at least one check
                    // above failed.
                    if (!string.IsNullOrEmpty(stringErros))
                    {
                        //Elimimando última vírgula
                        stringErros = stringErros.Remove(stringErros.Length - 1);

                        // The row is typed "PRODUTO", with the product code in ID and the
                        // description in NOME.
                        ds.Tables[0].Rows.Add("PRODUTO", item.CODPROD.ToString(), item.DESCRICAO, stringErros, "");
                    }
                    if (ExternAction != null)
                        ExternAction(2, 1);
                }

                lstProduto = null;
            }
            catch (Exception ex)
            {
                // Unlike the other list validators, this one rethrows the same exception object
                // instead of wrapping it in an ArgumentException.
                throw ex;
            }

            #endregion

            return ds;
        }
        /// <summary>
        /// Checks carriers with the same domestic and foreign document rules as customers. The
        /// state comes from UF, there is no SUFRAMA check and, as for customers, only a null
        /// ENDERECO counts as missing.
        /// </summary>
        public System.Data.DataSet ValidaCadastroBaseTransportadoras(ProgressBar prg = null, Label descricao = null, Label qnt = null, bool validaInativo = true, bool somenteMovimentados = true)
        {

            #region Transportadora
            System.Data.DataSet ds; IQueryable<CDTRANSPORTADORA> lstTransportadoras; string stringErros; bool? tipoPessoa, CPF, RG, CNPJ, IE, endereco, pais, municipio;
            try
            {
                ds = CriaDataSet();

                if (prg != null)
                {
                    prg.Minimum = 0;
                    prg.Maximum = somenteMovimentados ? Globals.DBSOLUSQueries.CDTRANSPORTADORASMOVIMENTADASQuery.Count() : Globals.DBSOLUS.Tables.CDTRANSPORTADORA.Count();
                    prg.Step = 1;
                }

                if (ExternAction != null)
                {
                    ExternAction(3, null);
                    ExternAction(0, "Validando Cadastro de Transportadoras");
                    ExternAction(1, somenteMovimentados ? Globals.DBSOLUSQueries.CDTRANSPORTADORASMOVIMENTADASQuery.Count() : Globals.DBSOLUS.Tables.CDTRANSPORTADORA.Count());
                }

                // somenteMovimentados chooses between the shared moved-carriers query and the full
                // CDTRANSPORTADORA table.
                lstTransportadoras = somenteMovimentados ? Globals.DBSOLUSQueries.CDTRANSPORTADORASMOVIMENTADASQuery : Globals.DBSOLUS.Tables.CDTRANSPORTADORA;

                if (!validaInativo)
                {
                    lstTransportadoras = lstTransportadoras.FindAll(trans => trans.INATIVO.Equals("N"));
                }

                foreach (CDTRANSPORTADORA item in lstTransportadoras)
                {
                    if (descricao != null)
                    {
                        descricao.Text = item.CODTRANS.ToString() + " - " + item.RAZAOSOCIAL;
                        descricao.Refresh();
                    }

                    if (qnt != null)
                    {
                        qnt.Text = (prg.Value + 1).ToString() + " / " + prg.Maximum.ToString();
                        qnt.Refresh();
                    }

                    if (prg != null)
                    {
                        prg.PerformStep();
                        prg.Refresh();
                    }

                    System.Windows.Forms.Application.DoEvents();

                    stringErros = "";
                    tipoPessoa = null; CPF = null; RG = null; CNPJ = null; IE = null; endereco = null; pais = null; municipio = null;

                    #region Valida Nacional
                    // UF "EX" selects the foreign rules. Any other value, including null, gets the
                    // domestic checks.
                    if (item.UF != "EX")
                    {
                        if (string.IsNullOrEmpty(item.TIPOJURFIS))
                            tipoPessoa = false; //1 - Enviar Tipo de Pessoa Inválida
                        else
                        {
                            tipoPessoa = true;

                            if (item.TIPOJURFIS.Equals("F"))
                            {
                                CPF = Utils.ValidCPF(item.CPF);
                            }
                            else
                            {
                                CNPJ = Utils.ValidCNPJ(item.CNPJ);

                                // ValidIE receives UF as the state. "ISENTO" in any case passes,
                                // and a blank IE fails.
                                if (!string.IsNullOrWhiteSpace(item.IE))
                                    IE = item.IE.ToUpper() != "ISENTO" ? Utils.ValidIE(item.IE, item.UF) : true;
                                else
                                    IE = false;
                            }
                        }

                        municipio = Globals.DBSOLUS.Tables.CDMUNICIPIOS.Exists(m => m.CODIBGE.Equals(item.CODIBGE_MUNICIPIO));
                    }
                    #endregion
                    #region Valida Exterior
                    else
                    {
                        if (string.IsNullOrEmpty(item.TIPOJURFIS))
                            tipoPessoa = false; //1 - Enviar Tipo de Pessoa Inválida
                        else
                        {
                            tipoPessoa = true;
                            if (item.TIPOJURFIS.Equals("F"))
                            {
                                CPF = string.Equals(item.CPF, "999.999.999-99");
                                RG = item.RG == null;
                            }
                            else
                            {
                                CNPJ = string.Equals(item.CNPJ, "99.999.999/9999-99");
                                IE = item.IE == null;
                            }

                        }

                        // As for customers, a foreign carrier's municipality code must be exactly
                        // "9999999", and null fails.
                        if (item.CODIBGE_MUNICIPIO == null)
                            municipio = false;
                        else
                        {
                            municipio = item.CODIBGE_MUNICIPIO.Equals("9999999");
                        }
                    }
                    #endregion
                    if (!item.CODPAIS.HasValue)
                        pais = false; //5 - Enviar País Inválido
                    else
                        pais = true;

                    #region Endereço
                    // Only null fails, so an empty address passes for carriers.
                    if (item.ENDERECO == null)
                        endereco = false; //6 - Enviar Endereço Inválido
                    else
                        endereco = true;
                    #endregion

                    #region Mensagens
                    // Message order in the output follows these lines, with a leading space and a
                    // trailing comma on each message.
                    stringErros += tipoPessoa != null ? tipoPessoa.Value == false ? " Tipo de Pessoa Inválido," : "" : "";
                    stringErros += CPF != null ? CPF.Value == false ? " CPF Inválido," : "" : "";
                    stringErros += RG != null ? RG.Value == false ? " RG Inválido," : "" : "";
                    stringErros += CNPJ != null ? CNPJ.Value == false ? " CNPJ Inválido," : "" : "";
                    stringErros += IE != null ? IE.Value == false ? " IE Inválido," : "" : "";
                    stringErros += municipio != null ? municipio.Value == false ? " Município Inválido," : "" : "";
                    stringErros += endereco != null ? endereco.Value == false ? " Endereço vazio," : "" : "";
                    stringErros += pais != null ? pais.Value == false ? " País Inválido," : "" : "";
                    #endregion

                    if (!string.IsNullOrEmpty(stringErros))
                    {
                        //Elimimando última vírgula
                        stringErros = stringErros.Remove(stringErros.Length - 1);

                        // The row is typed "TRANSPORTADORA", and the carrier code is converted
                        // into the int ID column.
                        ds.Tables[0].Rows.Add("TRANSPORTADORA", item.CODTRANS.ToString(), item.RAZAOSOCIAL, stringErros, "");
                    }
                    if (ExternAction != null)
                        ExternAction(2, 1);
                }

                // Clears the shared moved-carriers query on Globals after the loop. Any later
                // reader sees null until the query is set again, so a second moved-only carrier
                // validation needs it set first.
                Globals.DBSOLUSQueries.CDTRANSPORTADORASMOVIMENTADASQuery = null;
                lstTransportadoras = null;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.ToString());
            }

            #endregion

            return ds;
        }
        /// <summary>
        /// Checks card administrators for three required links: a supplier code, a payment method
        /// code and a non-null ESCRITURA_EFD_ICMS. Only presence is tested, and the codes are not
        /// looked up in their tables. Each failing administrator becomes one "ADMINISTRADORA" row.
        /// </summary>
        public System.Data.DataSet ValidaCadastroBaseAdministradoras(ProgressBar prg = null, Label descricao = null, Label qnt = null, bool validaInativo = true, bool somenteMovimentados = true)
        {

            #region Administradoras
            System.Data.DataSet ds; IQueryable<CDADMINISTRADORAS> lstAdmCartao; string stringErros; bool? codigoFornecedor, codigoFormaPagamento, tipoMovimentacao;
            try
            {
                ds = CriaDataSet();

                if (prg != null)
                {
                    prg.Minimum = 0;
                    prg.Maximum = somenteMovimentados ? Globals.DBSOLUSQueries.CDADMINISTRADORASMOVIMENTADASQuery.Count() : Globals.DBSOLUS.Tables.CDADMINISTRADORAS.Count();
                    prg.Step = 1;
                }

                if (ExternAction != null)
                {
                    ExternAction(3, null);
                    ExternAction(0, "Validando Cadastro de Administradoras");
                    ExternAction(1, somenteMovimentados ? Globals.DBSOLUSQueries.CDADMINISTRADORASMOVIMENTADASQuery.Count() : Globals.DBSOLUS.Tables.CDADMINISTRADORAS.Count());
                }

                // somenteMovimentados chooses between the shared moved-administrators query and
                // the full CDADMINISTRADORAS table.
                lstAdmCartao = somenteMovimentados ? Globals.DBSOLUSQueries.CDADMINISTRADORASMOVIMENTADASQuery : Globals.DBSOLUS.Tables.CDADMINISTRADORAS;

                if (!validaInativo)
                {
                    lstAdmCartao = lstAdmCartao.FindAll(trans => trans.INATIVO.Equals("N"));
                }

                foreach (CDADMINISTRADORAS item in lstAdmCartao)
                {
                    if (descricao != null)
                    {
                        descricao.Text = item.CODADMINISTRADORA.ToString() + " - " + item.NOME;
                        descricao.Refresh();
                    }

                    if (qnt != null)
                    {
                        qnt.Text = (prg.Value + 1).ToString() + " / " + prg.Maximum.ToString();
                        qnt.Refresh();
                    }

                    if (prg != null)
                    {
                        prg.PerformStep();
                        prg.Refresh();
                    }

                    System.Windows.Forms.Application.DoEvents();

                    stringErros = "";
                    // Reset for every record. All three checks below always assign a value, so
                    // each message depends only on its own field.
                    codigoFornecedor = null; codigoFormaPagamento = null; tipoMovimentacao = null;

                    #region Validações
                    if (!item.CODFORN.HasValue)
                        codigoFornecedor = false;
                    else
                        codigoFornecedor = true;

                    if (!item.CODFORMAPGTO.HasValue)
                        codigoFormaPagamento = false;
                    else
                        codigoFormaPagamento = true;

                    // Only null fails. Any value that is set counts as a determined movement type.
                    if (item.ESCRITURA_EFD_ICMS == null)
                        tipoMovimentacao = false;
                    else
                        tipoMovimentacao = true;

                    #endregion

                    #region Mensagens
                    // Example: an administrator with neither CODFORN nor CODFORMAPGTO gets "
                    // Fornecedor não determinado, Forma de Pagamento não determinada" once the
                    // comma is removed.
                    stringErros += codigoFornecedor != null ? codigoFornecedor.Value == false ? " Fornecedor não determinado," : "" : "";
                    stringErros += codigoFormaPagamento != null ? codigoFormaPagamento.Value == false ? " Forma de Pagamento não determinada," : "" : "";
                    stringErros += tipoMovimentacao != null ? tipoMovimentacao.Value == false ? " Tipo de Movimentação não determinada," : "" : "";

                    #endregion

                    if (!string.IsNullOrEmpty(stringErros))
                    {
                        //Elimimando última vírgula
                        stringErros = stringErros.Remove(stringErros.Length - 1);

                        // The row is typed "ADMINISTRADORA", with the administrator code in ID and
                        // NOME as the name.
                        ds.Tables[0].Rows.Add("ADMINISTRADORA", item.CODADMINISTRADORA.ToString(), item.NOME, stringErros, "");
                    }
                    if (ExternAction != null)
                        ExternAction(2, 1);
                }

                // Clears the shared moved-administrators query on Globals, just as the carrier
                // validator does with its own query.
                Globals.DBSOLUSQueries.CDADMINISTRADORASMOVIMENTADASQuery = null;
                lstAdmCartao = null;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.ToString());
            }
            #endregion

            return ds;
        }
        /// <summary>
        /// Checks the single EMPRESA row whose CODLOJA equals Globals.CodLoJa as text, with no
        /// progress reporting and no try/catch. It returns at most one row, typed "EMPRESA",
        /// listing each fiscal setting that is not set.
        /// </summary>
        public System.Data.DataSet ValidaCadastroEmpresa()
        {
            System.Data.DataSet ds = CriaDataSet(); string stringErros = "";

            Draberix.Beldelin.Entity.Entities.DBSOLUS.EMPRESA empresa = Globals.DBSOLUS.Tables.EMPRESA.FirstOrDefault(e => e.CODLOJA == Globals.CodLoJa.ToString());

            // Messages here have no leading space. Two failures give "Regime de Incidência não
            // selecionado,Regime Tributário não selecionado" after the last comma is removed.
            if (empresa.REGIME_INCIDENCIA == null)
            {
                stringErros += "Regime de Incidência não selecionado,";
            }

            if (!empresa.REGIME_TRIBUTACAO.HasValue)
            {
                stringErros += "Regime Tributário não selecionado,";
            }

            if (empresa.PERFIL_EFD_ICMS == null)
            {
                stringErros += "Perfil de escrituração não selecionado,";
            }

            if (empresa.CODCLASSE_ENERGIA_GAS == null)
            {
                stringErros += "Classe de consumo de energia e gás não selecionado,";
            }

            // The energy connection type and the voltage group are nullable values, so they fail
            // only when they have no value.
            if (!empresa.CODTIPO_LIG_ENERGIA.HasValue)
            {
                stringErros += "Tipo de ligação de energia não selecionado,";
            }

            if (!empresa.CODGRUPO_TENSAO_ENERGIA.HasValue)
            {
                stringErros += "Grupo de tensão de energia não selecionado,";
            }

            if (!string.IsNullOrEmpty(stringErros))
            {
                //Elimimando última vírgula
                stringErros = stringErros.Remove(stringErros.Length - 1);

                // The store code goes through ToString into the int ID column, so it must be
                // convertible to an integer for this add to succeed.
                ds.Tables[0].Rows.Add("EMPRESA", empresa.CODLOJA.ToString(), empresa.RAZAOSOCIAL, stringErros, "");
            }

            return ds;
        }
        /// <summary>
        /// Builds the result shape every validator fills: a DataSet named "DBBeldelin" holding one
        /// table, "Tabela", with the columns TIPO, ID, NOME, CAMPOSINVALIDO and NOMECOLUNAS. Rows
        /// are added by position in this column order, so reordering or inserting columns here
        /// shifts every Rows.Add call above.
        /// </summary>
        public System.Data.DataSet CriaDataSet()
        {
            System.Data.DataSet ds = new System.Data.DataSet("DBBeldelin");
            ds.Tables.Add("Tabela");

            ds.Tables[0].Columns.Add(new System.Data.DataColumn("TIPO", typeof(string)));
            // ID is the only int column. The validators pass codes as text, and the table converts
            // them to int when each row is added.
            ds.Tables[0].Columns.Add(new System.Data.DataColumn("ID", typeof(int)));
            ds.Tables[0].Columns.Add(new System.Data.DataColumn("NOME", typeof(string)));
            ds.Tables[0].Columns.Add(new System.Data.DataColumn("CAMPOSINVALIDO", typeof(string)));
            ds.Tables[0].Columns.Add(new System.Data.DataColumn("NOMECOLUNAS", typeof(string)));

            return ds;
        }
    }
}
