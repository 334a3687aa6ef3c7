/*
 * Builds a DataSet that lists only the failing records for one chosen area: issued notes, PDV
 * sales, entry notes, the company and accountant records, reduction-Z totalizers, or the
 * inventory. Each record's messages are gathered in an Erros object, which drops repeated messages
 * and adds a single row only when something failed. Data come from the Globals.DBSOLUS tables and
 * Globals.DBSOLUSQueries, and only the entry-note check filters by the period given to the
 * constructor. Progress goes through the optional callback: Inicia resets it and sets the step's
 * name and maximum, then Passo advances it per record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Draberix.Functions;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;

namespace Draberix.Beldelin.EFD.IcmsIpi.Services
{
    /// <summary>
    /// Checks the period's rows before the file is written; each check gives the invalid rows
    /// as TIPO, ID, NOME, CAMPOSINVALIDO, NOMECOLUNAS (the totalizers as PDV, DATA, TOTALIZADOR,
    /// MAPARESUMO, VENDAS, DIFERENCA).
    /// </summary>
    public class ValidaInfo
    {
        /// <summary>
        /// Selects the check Validar runs; any value other than the first four, Totalizadores
        /// included, goes to ValidaTotalizadores.
        /// </summary>
        public enum enmInfo
        {
            EmissaoDeNota,
            Vendas,
            EntradaDeNota,
            Cadastros,
            Totalizadores
        }

        /// <summary>
        /// The period bounds, read only by ValidaEntradaDeNota.
        /// </summary>
        private readonly DateTime dtInicial, dtFinal;
        private readonly Action<int, object> progresso;

        /// <summary>
        /// Leaves progresso null, so Inicia and Passo do nothing, and both dates at
        /// DateTime.MinValue, which limits ValidaEntradaDeNota to entries on that first day.
        /// </summary>
        public ValidaInfo()
        {
        }

        public ValidaInfo(DateTime dtInicial, DateTime dtFinal, Action<int, object> progresso)
        {
            this.dtInicial = dtInicial;
            this.dtFinal = dtFinal;
            this.progresso = progresso;
        }

        /// <summary>
        /// Erros.Registra fills these five columns in this order, so changing them means changing
        /// Registra too.
        /// </summary>
        public DataSet CriaDataSet()
        {
            var ds = new DataSet("DBBeldelin");
            DataTable dt = ds.Tables.Add("DBBeldelin");
            dt.Columns.Add("TIPO", typeof(string));
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("NOME", typeof(string));
            dt.Columns.Add("CAMPOSINVALIDO", typeof(string));
            dt.Columns.Add("NOMECOLUNAS", typeof(string));
            return ds;
        }

        /// <summary>
        /// Each call builds a new DataSet; the inventory check is not selected here but is run
        /// through ValidarInventario.
        /// </summary>
        public DataSet Validar(enmInfo info)
        {
            switch (info)
            {
                case enmInfo.EmissaoDeNota:
                    return ValidaEmissaoDeNota();
                case enmInfo.Vendas:
                    return ValidaVendas();
                case enmInfo.EntradaDeNota:
                    return ValidaEntradaDeNota();
                case enmInfo.Cadastros:
                    return ValidaCadastros();
                default:
                    return ValidaTotalizadores();
            }
        }

        #region Emissão de notas (C100/C170/C190)
        /// <summary>
        /// One row per issued note with any failure; its items' failures are merged into the note's
        /// own row.
        /// </summary>
        private DataSet ValidaEmissaoDeNota()
        {
            DataSet ds = CriaDataSet();
            var notas = Globals.DBSOLUSQueries.NFFATQuery.ToList();
            Inicia("Validando Emissão de Notas", notas.Count);

            foreach (NFFAT nota in notas)
            {
                var erros = new Erros();
                if (!Globals.DBSOLUS.Tables.CDCLIENTES.Exists(c => c.CODCLI == nota.CODCLI))
                    erros.Add(" Cliente não cadastrado", "CODCLI");
                if (!nota.DTEMISSAO.HasValue)
                    erros.Add(" Data de Emissão", "DTEMISSAO");
                // The NF-e key (C100 CHV_NFE) is required of the authorised or denied model 55 notes.
                if (nota.COD_DOC_ICMS == "55" && (nota.CODSTATUSNFE == (int)Draberix.Class.SefazResultType.Autorizado ||
                    nota.CODSTATUSNFE == (int)Draberix.Class.SefazResultType.DenegadaUso) && !ChaveValida(nota.CHAVEACESSO))
                    erros.Add(" Chave de Acesso Inválida", "CHAVEACESSO");

                // Items are matched by IDNFFAT; since Erros keeps each message once, three items
                // with a bad CFOP still add " CFOP do item" only once.
                foreach (NFFATITEM item in Globals.DBSOLUSQueries.NFFATITEMQuery.FindAll(i => i.IDNFFAT == nota.IDNFFAT))
                {
                    erros.Item(item.CODPROD, item.CODCFOP, "CODCFOP", item.SITTRIB, "SITTRIB");
                    if (!item.VL_OPR.HasValue)
                        erros.Add(" Valor da operação do item", "VL_OPR");
                }
                // ID is IDNFFAT and NOME the number and series, e.g. "Nota 123 série 1".
                erros.Registra(ds, "EMISSÃO DE NOTA", nota.IDNFFAT, "Nota " + nota.CODNOTA + " série " + nota.SERIE);
                Passo();
            }
            return ds;
        }
        #endregion

        #region Vendas (C400/C460/C800)
        /// <summary>
        /// Each sale is checked by its document model: 2D needs the ECF model and a registered
        /// serial, 59 and 65 need a 44-digit key, and any other model is itself an error.
        /// </summary>
        private DataSet ValidaVendas()
        {
            DataSet ds = CriaDataSet();
            var vendas = Globals.DBSOLUSQueries.VDAPDVQuery.ToList();
            Inicia("Validando Vendas", vendas.Count);

            foreach (VDAPDV venda in vendas)
            {
                var erros = new Erros();
                if (venda.MODELO_DOC == "2D")
                {
                    // C400 carries the model and serial of the ECF, found among the registered ones.
                    if (string.IsNullOrEmpty(venda.MODELOECF))
                        erros.Add(" Modelo do ECF", "MODELOECF");
                    // The serial is looked up in CDECFS only when it is filled, so an empty serial
                    // gives one message, not two.
                    if (string.IsNullOrEmpty(venda.NUMSERIEECF))
                        erros.Add(" Número de série do ECF", "NUMSERIEECF");
                    else if (!Globals.DBSOLUS.Tables.CDECFS.Exists(e => e.NUMSERIE == venda.NUMSERIEECF))
                        erros.Add(" ECF não cadastrado", "NUMSERIEECF");
                }
                else if (venda.MODELO_DOC == "59" || venda.MODELO_DOC == "65")
                {
                    if (!ChaveValida(venda.CHAVE_ACESSO))
                        erros.Add(" Chave de Acesso Inválida", "CHAVE_ACESSO");
                }
                else
                {
                    erros.Add(" Modelo do Documento Inválido", "MODELO_DOC");
                }

                // Sale items carry CSTICMS instead of SITTRIB, so the CST message names that
                // column.
                foreach (VDAPDVITEMICMS item in Globals.DBSOLUSQueries.VDAPDVITEMQuery.FindAll(i => i.IDVDAPDV == venda.IDVDAPDV))
                    erros.Item(item.CODPROD, item.CODCFOP, "CODCFOP", item.CSTICMS, "CSTICMS");
                erros.Registra(ds, "VENDA", venda.IDVDAPDV, "PDV " + venda.CODPDV + " COO " + venda.COO);
                Passo();
            }
            return ds;
        }
        #endregion

        #region Entrada de notas (C100/C170 de entrada)
        private DataSet ValidaEntradaDeNota()
        {
            // Other stores and cancelled notes (STATUS_NF "CA") are left out; the end bound is the
            // day after dtFinal, exclusive, so any time on the last day counts, e.g. dtFinal 31/03
            // 14:00 keeps entries before 01/04 00:00.
            DataSet ds = CriaDataSet();
            // From the table itself: the period's query leaves out the notes without a document type.
            var notas = Globals.DBSOLUS.Tables.NFENTRADA.FindAll(n => n.CODLOJA == Globals.CodLoJa && n.STATUS_NF != "CA" &&
                n.DTENTRADA >= dtInicial.Date && n.DTENTRADA < dtFinal.Date.AddDays(1)).ToList();
            Inicia("Validando Entrada de Notas", notas.Count);

            foreach (NFENTRADA nota in notas)
            {
                var erros = new Erros();
                // The model is resolved through id_fis_doc_icms; a note with no matching model row
                // is flagged and its key goes unchecked, since the key rule depends on model 55.
                fis_doc_icms doc = Globals.DBSOLUS.Tables.fis_doc_icms.FirstOrDefault(d => d.id_fis_doc_icms == nota.id_fis_doc_icms);
                if (doc == null)
                    erros.Add(" Modelo de Documento Fiscal ICMS Inválido", "ID_FIS_DOC_ICMS");
                else if (doc.cod_doc_icms == "55" && !ChaveValida(nota.CHAVEACESSO))
                    erros.Add(" Chave de Acesso Inválida", "CHAVEACESSO");
                if (!Globals.DBSOLUS.Tables.CDFORNECEDOR.Exists(f => f.CODFORN == nota.CODFORN))
                    erros.Add(" Fornecedor não cadastrado", "CODFORN");

                // A null CFOP_ENTRADA or SITTRIB becomes a null string, which fails the four-digit
                // CFOP check and the CST check.
                foreach (NFENTRADAITEM item in Globals.DBSOLUSQueries.NFENTRADAITEMQuery.FindAll(i => i.IDENF == nota.IDENF))
                    erros.Item(item.CODPROD, item.CFOP_ENTRADA?.ToString(), "CFOP_ENTRADA", item.SITTRIB?.ToString(), "SITTRIB");
                erros.Registra(ds, "ENTRADA DE NOTA", nota.IDENF, "Nota " + nota.CODNOTA + " série " + nota.SERIE);
                Passo();
            }
            return ds;
        }
        #endregion

        #region Cadastros (0000/0005/0100)
        /// <summary>
        /// Two records are checked, the store's company and one accountant, hence the progress
        /// maximum of 2.
        /// </summary>
        private DataSet ValidaCadastros()
        {
            DataSet ds = CriaDataSet();
            Inicia("Validando Cadastros", 2);

            // EMPRESA.CODLOJA is text, so the store code is compared as a string.
            EMPRESA empresa = Globals.DBSOLUS.Tables.EMPRESA.FirstOrDefault(e => e.CODLOJA == Globals.CodLoJa.ToString());
            var erros = new Erros();
            if (empresa == null)
            {
                erros.Add(" Empresa não cadastrada", "CODLOJA");
            }
            else
            {
                if (!Utils.ValidCNPJ(empresa.CNPJ))
                    erros.Add(" CNPJ Inválido", "CNPJ");
                // The IE is validated against the company's ESTADO; an empty IE fails without
                // calling ValidIE.
                if (string.IsNullOrWhiteSpace(empresa.IE) || !Utils.ValidIE(empresa.IE, empresa.ESTADO))
                    erros.Add(" IE Inválido", "IE");
                // The municipality code must keep 7 digits once other characters are removed, e.g.
                // "35.503-08" gives 3550308 and passes.
                if (ArquivoDigital.Digitos(empresa.CODIBGE_MUNICIPIO).Length != 7)
                    erros.Add(" Município Inválido", "CODIBGE_MUNICIPIO");
                if (string.IsNullOrEmpty(empresa.ESTADO))
                    erros.Add(" UF", "ESTADO");
            }
            // The company row uses the store code as ID even when no EMPRESA row exists, with a
            // null NOME then.
            erros.Registra(ds, "EMPRESA", Globals.CodLoJa, empresa?.RAZAOSOCIAL);
            Passo();

            // Only the first accountant with INATIVO "N" is checked; any others are ignored.
            CDCONTABILISTAS contador = Globals.DBSOLUS.Tables.CDCONTABILISTAS.FirstOrDefault(c => c.INATIVO == "N");
            erros = new Erros();
            if (contador == null)
            {
                erros.Add(" Contabilista não cadastrado", "CODCONTABILISTA");
            }
            else
            {
                if (!Utils.ValidCPF(contador.CPF))
                    erros.Add(" CPF Inválido", "CPF");
                if (string.IsNullOrWhiteSpace(contador.CRC))
                    erros.Add(" CRC", "CRC");
                if (ArquivoDigital.Digitos(contador.CODIBGE_MUNICIPIO).Length != 7)
                    erros.Add(" Município Inválido", "CODIBGE_MUNICIPIO");
            }
            // A missing accountant is reported with ID 0.
            erros.Registra(ds, "CONTABILISTA", contador?.CODCONTABILISTA ?? 0, contador?.DESCRICAO);
            Passo();
            return ds;
        }
        #endregion

        #region Totalizadores (mapa resumo x vendas)
        /// <summary>
        /// One row per totalizer of a reduction Z that differs from the day's sales by more than
        /// the tolerance, and one per day with sales but no reduction Z.
        /// </summary>
        private DataSet ValidaTotalizadores()
        {
            // This check has its own table shape, so neither CriaDataSet nor Erros is used.
            var ds = new DataSet("DBBeldelin");
            DataTable dt = ds.Tables.Add("DBBeldelin");
            dt.Columns.Add("PDV", typeof(int));
            dt.Columns.Add("DATA", typeof(string));
            dt.Columns.Add("TOTALIZADOR", typeof(string));
            dt.Columns.Add("MAPARESUMO", typeof(decimal));
            dt.Columns.Add("VENDAS", typeof(decimal));
            dt.Columns.Add("DIFERENCA", typeof(decimal));

            // The rows are grouped by PDV, date and ECF number and told apart by ORIGEM_CONSULTA:
            // reduction-Z values, item sales, and their differences.
            var difs = Globals.DBSOLUSQueries.DIF_TOTALIZADORESQuery.ToList();
            // A day with sales but no reduction Z is a row whose IDMAPA is null.
            var faltantes = Globals.DBSOLUSQueries.MAPARESUMOFALTANTEQuery.FindAll(m => m.IDMAPA == null).ToList();
            // The maximum counts every row of all origins plus each missing day, which is why each
            // difference row later advances by 3.
            Inicia("Validando Totalizadores", difs.Count + faltantes.Count);

            // The totalizers the query compares; TOTBRUTO and TOTLIQ are not among them.
            string[] totalizadores = { "TOTTA", "TOTTB", "TOTTC", "TOTTD", "TOTTE", "TOTTF", "TOTTG", "TOTTH", "TOTTI", "TOTTJ", "TOTTK",
                "TOTTL", "TOTTM", "TOTTN", "TOTTO", "TOTTP", "TOTISENTO", "TOTNTRIB", "TOTSUBSTRIB", "TOTCANCEL", "TOTDESC", "TOTACRES" };
            // Only difference rows drive the loop; First throws InvalidOperationException when the
            // matching map or sales row is absent.
            foreach (DIF_TOTALIZADORES dif in difs.Where(d => d.ORIGEM_CONSULTA == Globals.dif_Totalizadores_Diferencas))
            {
                var mapa = difs.First(d => d.CODPDV == dif.CODPDV && d.DATA == dif.DATA && d.NUMECF == dif.NUMECF && d.ORIGEM_CONSULTA == Globals.dif_Totalizadores_MapaResumo);
                var vendas = difs.First(d => d.CODPDV == dif.CODPDV && d.DATA == dif.DATA && d.NUMECF == dif.NUMECF && d.ORIGEM_CONSULTA == Globals.dif_Totalizadores_VdaPdvItem);
                foreach (string tot in totalizadores)
                {
                    decimal diferenca = Valor(dif, tot);
                    // A totalizer is listed only when its absolute difference exceeds
                    // Globals.dif_Totalizadores_VlrDiferenca, e.g. with 0.05, a difference of
                    // -0.10 is listed and one of 0.05 is not.
                    if (Math.Abs(diferenca) > Globals.dif_Totalizadores_VlrDiferenca)
                        dt.Rows.Add(dif.CODPDV, Data(dif.DATA), tot, Valor(mapa, tot), Valor(vendas, tot), diferenca);
                }
                Passo(3);
            }

            foreach (MAPARESUMO_FALTANTE falta in faltantes)
            {
                // With no map, the PDV's non-cancelled sales total for that day is shown both as
                // sales and as the difference, with 0 for the map.
                decimal vendas = Globals.DBSOLUSQueries.VDAPDVQuery.FindAll(v => v.CODPDV == falta.PDV && v.DTMOVTO == falta.DTMAPA && v.CANCELADO != "S")
                    .Sum(v => v.VLRTOTAL ?? 0);
                dt.Rows.Add(falta.PDV ?? 0, Data(falta.DTMAPA), "MAPA RESUMO FALTANTE", 0m, vendas, vendas);
                Passo();
            }
            return ds;
        }

        /// <summary>
        /// Reads the named decimal property by reflection, with null as 0; every name in
        /// totalizadores must match a property of DIF_TOTALIZADORES, or GetProperty gives null and
        /// the call throws.
        /// </summary>
        private static decimal Valor(DIF_TOTALIZADORES linha, string totalizador)
        {
            return (decimal?)typeof(DIF_TOTALIZADORES).GetProperty(totalizador).GetValue(linha, null) ?? 0m;
        }

        /// <summary>
        /// The "/" in the format is the current culture's date separator; a null date gives an
        /// empty string.
        /// </summary>
        private static string Data(DateTime? data)
        {
            return data.HasValue ? data.Value.ToString("dd/MM/yyyy") : "";
        }
        #endregion

        #region Inventário (H010/H020)
        /// <summary>
        /// The inventory items the H block writes: product, its type and that type's account must
        /// be registered, and the unit and CST filled.
        /// </summary>
        public DataSet ValidarInventario()
        {
            DataSet ds = CriaDataSet();
            // A null INVENTARIOQuery is treated as empty; only items with ESTOQUE above zero are
            // checked.
            var itens = (Globals.DBSOLUSQueries.INVENTARIOQuery ?? Enumerable.Empty<INVENTARIO>().AsQueryable()).FindAll(i => i.ESTOQUE > 0).ToList();
            Inicia("Validando Inventário", itens.Count);

            foreach (INVENTARIO item in itens)
            {
                var erros = new Erros();
                CDPRODUTOS produto = Globals.DBSOLUS.Tables.CDPRODUTOS.FirstOrDefault(p => p.CODPROD == item.CODPROD);
                // Product, type and account are checked as a chain, so only the first missing link
                // is reported.
                CDTIPOPRODUTO tipo = produto == null ? null : Globals.DBSOLUS.Tables.CDTIPOPRODUTO.FirstOrDefault(t => t.CODTIPOPRODUTO == produto.CODTIPOPRODUTO);
                if (produto == null)
                    erros.Add(" Produto não cadastrado", "CODPROD");
                else if (tipo == null)
                    erros.Add(" Tipo de Produto", "CODTIPOPRODUTO");
                else if (!Globals.DBSOLUS.Tables.PLANO_CTA_CONTABIL.Exists(p => p.IDPLANO_CTA_CONTABIL == tipo.ID_PLANO_CTA_CONTABIL))
                    erros.Add(" Conta contábil do tipo de produto", "ID_PLANO_CTA_CONTABIL");
                if (string.IsNullOrEmpty(item.UNIDADE))
                    erros.Add(" Unidade", "UNIDADE");
                if (string.IsNullOrEmpty(item.CSTICMS))
                    erros.Add(" CST", "CSTICMS");
                // ID_INVENTARIO is cast to int; without a product, NOME falls back to "Produto"
                // and its code.
                erros.Registra(ds, "INVENTÁRIO", (int)item.ID_INVENTARIO, produto != null ? produto.DESCRICAO : "Produto " + item.CODPROD);
                Passo();
            }
            return ds;
        }
        #endregion

        #region Auxiliares
        /// <summary>
        /// The messages and columns of one record; a record with any is added to the result.
        /// </summary>
        private sealed class Erros
        {
            /// <summary>
            /// campos and colunas grow together, so the same index in each belongs to the same
            /// failure.
            /// </summary>
            private readonly List<string> campos = new List<string>();
            private readonly List<string> colunas = new List<string>();

            public void Add(string campo, string coluna)
            {
                // A repeated message is dropped together with its column, so a message shared by
                // several items or checks appears once.
                if (campos.Contains(campo)) return;
                campos.Add(campo);
                colunas.Add(coluna);
            }

            /// <summary>
            /// An item's product, CFOP (4 digits) and CST, which its C170/C190 lines carry.
            /// </summary>
            public void Item(int? codProd, string cfop, string colunaCfop, string cst, string colunaCst)
            {
                // A null, zero or negative product code fails.
                if (!codProd.HasValue || codProd <= 0)
                    Add(" Produto do item", "CODPROD");
                // The CFOP must have exactly four digits after other characters are removed, e.g.
                // "5.102" passes and "51020" fails.
                if (ArquivoDigital.Digitos(cfop).Length != 4)
                    Add(" CFOP do item", colunaCfop);
                if (string.IsNullOrEmpty(cst))
                    Add(" CST do item", colunaCst);
            }

            /// <summary>
            /// Messages are joined with "," and columns with ", "; each message starts with a
            /// space, so the result reads " Cliente não cadastrado, Data de Emissão".
            /// </summary>
            public void Registra(DataSet ds, string tipo, int id, string nome)
            {
                if (campos.Count > 0)
                    ds.Tables[0].Rows.Add(tipo, id, nome, string.Join(",", campos), string.Join(", ", colunas));
            }
        }

        /// <summary>
        /// Only the count of digits is checked; other characters between them are ignored.
        /// </summary>
        private static bool ChaveValida(string chave)
        {
            return ArquivoDigital.Digitos(chave).Length == 44;
        }

        /// <summary>
        /// Reset, status text and maximum are sent in that order; the maximum is at least 1, so an
        /// empty step never sets 0.
        /// </summary>
        private void Inicia(string etapa, int total)
        {
            if (progresso == null) return;
            progresso((int)FuncoesProgressBar.Reset, null);
            progresso((int)FuncoesProgressBar.StatusSet, etapa);
            progresso((int)FuncoesProgressBar.MaxSet, Math.Max(total, 1));
        }

        /// <summary>
        /// Passes the step size with ValueSet: 1 per record, or 3 per totalizer difference row.
        /// </summary>
        private void Passo(int valor = 1)
        {
            if (progresso != null)
                progresso((int)FuncoesProgressBar.ValueSet, valor);
        }
        #endregion
    }
}
