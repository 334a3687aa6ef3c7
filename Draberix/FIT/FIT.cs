/*
 * Turns one invoice into an NF-e import file. Nota loads the invoice with its CFOP nature, the
 * issuing company, the customer and the items. It checks the required fields, builds or reuses the
 * access key, and streams Layout's records into the file in ISO-8859-1 with CRLF line ends. Layout
 * yields the records in order: identification, issuer and recipient; then, per item, the product
 * and its ICMS, optional IPI, PIS and COFINS; then totals and transport. Small helpers format the
 * text, decimals and dates. Problems from missing data, a failed query or the write go into the
 * shared FIT_Erros.lstErros instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Draberix.Class;
using Draberix.Database;
using Draberix.Functions;

namespace Draberix.FIT
{
    /// <summary>
    /// Writes an issued invoice as an NF-e file (version 4.00) in the pipe-separated text layout
    /// the free NF-e emitter imports, one file NFe[access key].txt per invoice in PathArquivo. An
    /// invoice that lacks required data writes no file and adds its messages to FIT_Erros.lstErros.
    /// </summary>
    public class FIT
    {
        private readonly DatabaseConnection db;

        public string PathArquivo { get; set; } = "";

        public FIT(DatabaseConnection db)
        {
            this.db = db;
            // The list is shared, so each new FIT starts it empty, while the messages of several
            // Nota calls on one instance add up.
            FIT_Erros.lstErros.Clear();
        }

        public void Nota(int idNfFat, AmbienteFIT ambiente)
        {
            try
            {
                // The LEFT JOIN keeps the invoice even when its CFOP has no row; NATUREZA is then
                // empty, and Layout writes VENDA in its place.
                DataRow nf = Linha("SELECT N.*, F.NATUREZA FROM NFFAT N LEFT JOIN CDCFOP F ON F.CODCFOP = N.CODCFOP WHERE N.IDNFFAT = @p0", idNfFat);
                if (nf == null)
                {
                    FIT_Erros.lstErros.Add("Nota fiscal " + idNfFat + " não encontrada.");
                    return;
                }
                int loja = ConvertValue.ToInt(nf["CODLOJASAIDA"]);
                // A zero store code falls back to store 1. With no company row, Txt gives empty
                // text, and the CNPJ and IBGE checks below report it.
                DataRow emp = Linha("SELECT * FROM EMPRESA WHERE CODLOJA = @p0", loja == 0 ? 1 : loja);
                DataRow cli = Linha("SELECT * FROM CDCLIENTES WHERE CODCLI = @p0", ConvertValue.ToInt(nf["CODCLI"]));
                List<DataRow> itens = Tabela("SELECT * FROM NFFATITEM WHERE IDNFFAT = @p0 ORDER BY IDNFFATITEM", idNfFat);

                string prefixo = "NF " + Txt(nf, "CODNOTA") + ": ";
                // Every check runs before anything is reported, so one invoice can add several
                // messages at once, each prefixed with its number.
                var erros = new List<string>();
                if (Utils.Digitos(Txt(emp, "CNPJ")).Length != 14) erros.Add(prefixo + "a empresa emitente não tem CNPJ.");
                if (Utils.Digitos(Txt(emp, "CODIBGE_MUNICIPIO")).Length != 7) erros.Add(prefixo + "a empresa emitente não tem o código IBGE do município.");
                if (cli == null) erros.Add(prefixo + "o cliente " + Txt(nf, "CODCLI") + " não está cadastrado.");
                else if (Utils.Digitos(Txt(cli, "CNPJ")) == "" && Utils.Digitos(Txt(cli, "CPF")) == "")
                    erros.Add(prefixo + "o cliente " + Txt(cli, "CODCLI") + " - " + Txt(cli, "RAZAOSOCIAL") + " não tem CNPJ nem CPF.");
                if (itens.Count == 0) erros.Add(prefixo + "a nota não tem itens.");
                // Each item without an NCM gets its own message, named by its bar code.
                foreach (DataRow i in itens.Where(i => Utils.Digitos(Txt(i, "CODNCM")) == ""))
                    erros.Add(prefixo + "o item " + Txt(i, "CODBARRA") + " não tem NCM.");
                if (erros.Count > 0)
                {
                    FIT_Erros.lstErros.AddRange(erros);
                    return;
                }

                // The key is worked out before the file opens because it names the file; an
                // invoice with a stored 44-digit key keeps that name.
                string chave = Chave(nf, emp, idNfFat);
                // With append set to false, an earlier file of the same key is overwritten, and a
                // failure to open the path lands in the catch below.
                using (var sw = new StreamWriter(Path.Combine(PathArquivo, "NFe" + chave + ".txt"), false, Encoding.GetEncoding("ISO-8859-1")))
                {
                    // CRLF is set explicitly, so records end the same way on every platform.
                    sw.NewLine = "\r\n";
                    // Layout is an iterator, so records are built as they are written, and an
                    // exception inside it surfaces here, within the try.
                    foreach (string linha in Layout(nf, emp, cli, itens, chave, ambiente)) sw.WriteLine(linha);
                }
            }
            catch (Exception ex)
            {
                FIT_Erros.lstErros.Add("Nota fiscal " + idNfFat + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Yields the records in layout order. The customer row is present here, since Nota stops
        /// when it is missing.
        /// </summary>
        private IEnumerable<string> Layout(DataRow nf, DataRow emp, DataRow cli, List<DataRow> itens, string chave, AmbienteFIT ambiente)
        {
            string ufEmp = Txt(emp, "ESTADO"), ufCli = Txt(cli, "ESTADO");
            string cnpj = Utils.Digitos(Txt(cli, "CNPJ")), ie = Txt(cli, "IE");
            DateTime saida = ConvertValue.ToDateTime(nf["DTSAIDA"]);
            int finalidade = ConvertValue.ToInt(nf["CODFINALIDADENFE"]);

            // Header record with a count of 1, matching one invoice per file.
            yield return "NOTAFISCAL|1|";
            // The layout version and the Id, which is the key prefixed with NFe.
            yield return L("A", "4.00", "NFe" + chave);
            // Key digits 0–1 give cUF and 35–42 give cNF. The series loses its leading zeros
            // ("001" gives 1). Type E gives tpNF 0. idDest is 1 for the same state, 3 for state EX
            // and 2 otherwise. tpImp and tpEmis are 1, and cDV is the key's last digit. A customer
            // without CNPJ is treated as a final consumer (indFinal 1). procEmi 3 with verProc SAF
            // closes the record.
            yield return L("B", chave.Substring(0, 2), chave.Substring(35, 8), Txt(nf, "NATUREZA") == "" ? "VENDA" : Txt(nf, "NATUREZA"), "55",
                ConvertValue.ToInt(Utils.Digitos(Txt(nf, "SERIE"))).ToString(), Txt(nf, "CODNOTA"), DataHora(ConvertValue.ToDateTime(nf["DTEMISSAO"])),
                saida == DateTime.MinValue ? "" : DataHora(saida), Txt(nf, "TIPOES") == "E" ? "0" : "1",
                ufCli == ufEmp ? "1" : ufCli == "EX" ? "3" : "2", Utils.Digitos(Txt(emp, "CODIBGE_MUNICIPIO")), "1", "1", chave.Substring(43),
                ((int)ambiente).ToString(), finalidade == 0 ? "1" : finalidade.ToString(), cnpj == "" ? "1" : Txt(nf, "INDFINAL") == "" ? "0" : Txt(nf, "INDFINAL"),
                Txt(nf, "INDPRES") == "" ? "1" : Txt(nf, "INDPRES"), "3", "SAF", "", "");
            // Issuer name, trade name, IE digits and municipal registration; CRT 3 is the normal
            // tax regime.
            yield return L("C", Txt(emp, "RAZAOSOCIAL"), Txt(emp, "FANTASIA"), Utils.Digitos(Txt(emp, "IE")), "", Txt(emp, "IM"), "", "3");
            yield return L("C02", Utils.Digitos(Txt(emp, "CNPJ")));
            yield return Endereco("C05", emp);
            // Homologation requires this fixed recipient name. indIEDest is 1 when the IE has
            // digits, 2 when it reads ISENTO, and 9 otherwise.
            yield return L("E", ambiente == AmbienteFIT.Homologacao ? "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL" : Txt(cli, "RAZAOSOCIAL"),
                Utils.Digitos(ie) != "" ? "1" : ie.ToUpperInvariant() == "ISENTO" ? "2" : "9", Utils.Digitos(ie), Txt(cli, "INSCRICAO_SUFRAMA"), "", "");
            // CNPJ when present, otherwise CPF; Nota has already ensured that one of them exists.
            yield return cnpj != "" ? L("E02", cnpj) : L("E03", Utils.Digitos(Txt(cli, "CPF")));
            yield return Endereco("E05", cli);

            for (int n = 0; n < itens.Count; n++)
            {
                DataRow i = itens[n];
                decimal qtde = Val(i, "QTDE");
                string codbarra = Txt(i, "CODBARRA");
                // A GTIN must be all digits and 8, 12, 13 or 14 long. A 13-digit bar code passes,
                // while a 5-character internal code becomes SEM GTIN.
                string gtin = new[] { 8, 12, 13, 14 }.Contains(codbarra.Length) && Utils.Digitos(codbarra) == codbarra ? codbarra : "SEM GTIN";
                // Items are numbered from 1.
                yield return L("H", (n + 1).ToString(), "");
                // The commercial and taxable units, quantities and prices repeat the same values.
                // The discount is the unit discount times the quantity (0.50 × 3 = 1.50), and
                // indTot 1 counts the item into the total.
                yield return L("I", codbarra, gtin, Txt(i, "DESCRICAO"), Utils.Digitos(Txt(i, "CODNCM")), "", Txt(i, "EX_IPI"), Txt(i, "CODCFOP"),
                    Txt(i, "UNIDADE"), Dec(qtde, 4), Dec(Val(i, "PRECOVEND"), 4), Dec(Val(i, "VLRTOTAL"), 2), gtin, Txt(i, "UNIDADE"),
                    Dec(qtde, 4), Dec(Val(i, "PRECOVEND"), 4), Opc(Val(i, "VLRFRETE")), Opc(Val(i, "VLRSEGURO")),
                    Opc(Val(i, "VLRDESCUNIT") * qtde), "", "1", "", "", "");
                // CEST is written only when the item has one.
                if (Txt(i, "CODCEST") != "") yield return L("I05C", Utils.Digitos(Txt(i, "CODCEST")));
                // The item's approximate total of taxes.
                yield return L("M", Dec(Val(i, "VLRTOTIMPOSTOS"), 2));
                // Opens the ICMS group; Icms gives its subgroup.
                yield return "N|";
                yield return Icms(i);
                // IPI is written only when positive: enquadramento 999, CST 50, the value, then
                // the base and rate.
                if (Val(i, "VLRIPI") > 0)
                {
                    yield return L("O", "", "", "", "999");
                    yield return L("O07", "50", Dec(Val(i, "VLRIPI"), 2));
                    yield return L("O10", Dec(Val(i, "BASEIPI"), 2), Dec(Val(i, "ALIQIPI"), 2));
                }
                // PIS and COFINS share one routine and differ only in group letter and columns.
                foreach (string linha in PisCofins("Q", i, "CSTPIS", "BASEPIS", "PERCPIS", "VLRPIS")) yield return linha;
                foreach (string linha in PisCofins("S", i, "CSTCOFINS", "BASECOFINS", "PERCCOFINS", "VLRCOFINS")) yield return linha;
            }

            yield return "W|";
            // Totals come from the invoice's TOT columns, not summed from the items, so they must
            // already agree with the item records.
            yield return L("W02", Dec(Val(nf, "TOTBASEICMS"), 2), Dec(Val(nf, "TOTVLRICMS"), 2), Dec(Val(nf, "TOTVLRICMSDESON"), 2), "", "", "",
                "0.00", Dec(Val(nf, "TOTBASEICMSSUBST"), 2), Dec(Val(nf, "TOTVLRICMSSUBST"), 2), "0.00", "0.00",
                Dec(Val(nf, "TOTVLRMERCADORIAS"), 2), Dec(Val(nf, "TOTVLRFRETE"), 2), Dec(Val(nf, "TOTVLRSEGURO"), 2),
                Dec(Val(nf, "TOTVLRDESC"), 2), "0.00", Dec(Val(nf, "TOTVLRIPI"), 2), "0.00", Dec(Val(nf, "TOTVLRPIS"), 2),
                Dec(Val(nf, "TOTVLRCOFINS"), 2), Dec(Val(nf, "TOTVLROUTRASDESP"), 2), Dec(Val(nf, "TOTVLRNOTA"), 2),
                Dec(Val(nf, "VLRTOTIMPOSTOS"), 2));

            // Freight: 0 by the issuer, 1 by the recipient, 9 without transport.
            bool transporte = Txt(nf, "RAZAOTRANS") != "" || ConvertValue.ToInt(nf["CODTRANS"]) != 0;
            // A carrier with CONTAFRETE 2 gives 1, a carrier with any other CONTAFRETE gives 0,
            // and no carrier name or code gives 9.
            yield return L("X", !transporte ? "9" : ConvertValue.ToInt(nf["CONTAFRETE"]) == 2 ? "1" : "0");
            // Carrier details need a name; a carrier known only by CODTRANS writes none.
            if (Txt(nf, "RAZAOTRANS") != "")
            {
                yield return L("X03", Txt(nf, "RAZAOTRANS"), Utils.Digitos(Txt(nf, "IETRANS")), Txt(nf, "ENDTRANS"), Txt(nf, "CIDADETRANS"), Txt(nf, "UFTRANS"));
                if (Utils.Digitos(Txt(nf, "CNPJTRANS")) != "") yield return L("X04", Utils.Digitos(Txt(nf, "CNPJTRANS")));
            }
            // Volumes are written only when the quantity is positive; the quantity has no decimals
            // and the weights have three.
            if (Val(nf, "QTDEFRETE") > 0)
                yield return L("X26", Dec(Val(nf, "QTDEFRETE"), 0), Txt(nf, "ESPECIEFRETE"), Txt(nf, "MARCAFRETE"), Txt(nf, "NRFRETE"),
                    Dec(Val(nf, "PESOLIQFRETE"), 3), Dec(Val(nf, "PESOBRUTOFRETE"), 3));
        }

        // The ICMS group of the item's tax situation (origin and CST from SITTRIB, e.g. "060").
        private static string Icms(DataRow i)
        {
            // Padding makes short codes fit. SITTRIB 60 becomes 060, giving origin 0 and CST 60. A
            // longer code keeps its last three digits, so 1060 also gives origin 0 and CST 60.
            string st = Utils.Digitos(Txt(i, "SITTRIB")).PadLeft(3, '0');
            string orig = st.Substring(st.Length - 3, 1), cst = st.Substring(st.Length - 2);
            string bc = Dec(Val(i, "BASEICMS"), 2), aliq = Dec(Val(i, "ALIQICMS"), 2), icms = Dec(Val(i, "VLRICMS"), 2);
            string bcst = Dec(Val(i, "BASESUBST"), 2), aliqst = Dec(Val(i, "ALIQSUBST"), 2), icmsst = Dec(Val(i, "VLRSUBST"), 2);
            // modBC 3 is the operation value and modBCST 4 is the value-added margin. Any CST
            // without its own case, such as 30, 51, 70 or 90, goes to N10.
            switch (cst)
            {
                case "00": return L("N02", orig, cst, "3", bc, aliq, icms, "", "");
                case "10": return L("N03", orig, cst, "3", bc, aliq, icms, "", "", "", "4", "", "", bcst, aliqst, icmsst, "", "", "");
                case "20": return L("N04", orig, cst, "3", Dec(Val(i, "PERCREDUC"), 2), bc, aliq, icms, "", "", "", "", "");
                case "40":
                case "41":
                case "50": return L("N06", orig, cst, "", "");
                // CST 60 was charged earlier by substitution, so its fields stay empty.
                case "60": return L("N08", orig, cst, "", "", "", "", "", "", "", "", "", "", "");
                default: return L("N10", orig, cst, "3", bc, Dec(Val(i, "PERCREDUC"), 2), aliq, icms, "", "", "", "4", "", "", bcst, aliqst, icmsst, "", "", "", "", "");
            }
        }

        // PIS (Q) or COFINS (S): taxed by rate (CST 01, 02), not taxed (04 to 09) or other (49 when unset).
        private static IEnumerable<string> PisCofins(string g, DataRow i, string colCst, string colBase, string colPerc, string colValor)
        {
            int n = ConvertValue.ToInt(i[colCst]);
            // A blank CST becomes 49; other values are padded to two digits, so 1 gives 01 and 7
            // gives 07.
            string cst = (Txt(i, colCst) == "" ? 49 : n).ToString("00");
            string bc = Dec(Val(i, colBase), 2), perc = Dec(Val(i, colPerc), 2), valor = Dec(Val(i, colValor), 2);
            yield return g + "|";
            // Comparing the text means only exactly 01 or 02 are taxed by rate. For example, 6
            // gives a Q04/S04 record, while 99 falls to the last branch.
            if (cst == "01" || cst == "02") yield return L(g + "02", cst, bc, perc, valor);
            else if (n >= 4 && n <= 9) yield return L(g + "04", cst);
            else
            {
                // Any other CST writes its value record followed by a base-and-rate record.
                yield return L(g + "05", cst, valor);
                yield return L(g + "07", bc, perc);
            }
        }

        private static string Endereco(string id, DataRow r)
        {
            // A blank number becomes S/N, and the country is always written as code 1058, BRASIL.
            return L(id, Txt(r, "ENDERECO"), Txt(r, "NRCASA") == "" ? "S/N" : Txt(r, "NRCASA"), Txt(r, "COMPLEMENTO"), Txt(r, "BAIRRO"),
                Utils.Digitos(Txt(r, "CODIBGE_MUNICIPIO")), Txt(r, "CIDADE"), Txt(r, "ESTADO"), Utils.Digitos(Txt(r, "CEP")), "1058", "BRASIL",
                Utils.Digitos(Txt(r, "FONE")));
        }

        // The access key: cUF, AAMM, CNPJ, model, series, number, tpEmis, cNF and the check digit
        // (modulo 11); an invoice that already has a key keeps it.
        private static string Chave(DataRow nf, DataRow emp, int idNfFat)
        {
            string chave = Utils.Digitos(Txt(nf, "CHAVEACESSO"));
            // A stored key is reused only at exactly 44 digits.
            if (chave.Length == 44) return chave;
            // The parts are 2 + 4 + 14 + 2 + 3 + 9 + 1 + 8 = 43 digits. The first two IBGE digits
            // are the state code, and cNF is the id modulo 10^8, so 1234 gives 00001234.
            chave = Utils.Digitos(Txt(emp, "CODIBGE_MUNICIPIO")).Substring(0, 2) + ConvertValue.ToDateTime(nf["DTEMISSAO"]).ToString("yyMM")
                + Utils.Digitos(Txt(emp, "CNPJ")) + "55" + Utils.Digitos(Txt(nf, "SERIE")).PadLeft(3, '0') + Utils.Digitos(Txt(nf, "CODNOTA")).PadLeft(9, '0')
                + "1" + (idNfFat % 100000000).ToString("00000000");
            // Appending the check digit from Utils.Modulo11 makes the 44 digits.
            return chave + Utils.Modulo11(chave, 9);
        }

        private List<DataRow> Tabela(string sql, params object[] valores)
        {
            DataSet ds = db.AsDataset(sql, valores);
            // AsDataset gives an empty table on failure, so ErrorInSql tells that apart from a
            // query with no rows. The throw lands in Nota's catch.
            if (db.ErrorInSql) throw new InvalidOperationException("erro na consulta ao banco de dados.");
            return ds.Tables[0].Rows.Cast<DataRow>().ToList();
        }

        private DataRow Linha(string sql, params object[] valores)
        {
            // Null when the query returns no row.
            return Tabela(sql, valores).FirstOrDefault();
        }

        // A record: its id and fields, each followed by "|" (a "|" inside a text would split it).
        private static string L(string id, params string[] campos)
        {
            // L("C02", "123") gives C02|123|, L("X", "a|b") gives X|a b|, and a null field becomes
            // empty.
            return id + "|" + string.Concat(campos.Select(c => (c ?? "").Replace("|", " ") + "|"));
        }

        private static string Txt(DataRow r, string coluna)
        {
            // A null row or a missing column gives empty text, so optional columns can be asked of
            // any row; Val, unlike this, needs the column to exist.
            return r == null || !r.Table.Columns.Contains(coluna) ? "" : ConvertValue.ToString(r[coluna]).Trim();
        }

        private static decimal Val(DataRow r, string coluna)
        {
            return ConvertValue.ToDecimal(r[coluna]);
        }

        private static string Dec(decimal valor, int casas)
        {
            // Rounds half away from zero and writes a dot: 2.345 to 2 places gives 2.35, and 1.5
            // to 0 places gives 2.
            return Math.Round(valor, casas, MidpointRounding.AwayFromZero).ToString("F" + casas, CultureInfo.InvariantCulture);
        }

        // An optional value: empty when zero.
        private static string Opc(decimal valor)
        {
            return valor == 0 ? "" : Dec(valor, 2);
        }

        private static string DataHora(DateTime d)
        {
            // The offset is always written as -03:00, whatever the machine's time zone.
            return d.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "-03:00";
        }
    }
}
