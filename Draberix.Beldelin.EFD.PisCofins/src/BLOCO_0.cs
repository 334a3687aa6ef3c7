/*
 * Builds block 0 of the PIS/COFINS file as a list of text lines. Gerar reads the company row and
 * other tables through the given Services.PisCofins and writes 0000 and 0001, then 0100, 0110 and
 * 0140. It then writes the 0150, 0190 and 0200 lines only for the clients, suppliers, units and
 * products held by the given BLOCO_C, so that object's sets must be filled before Gerar runs. Each
 * register is a struct whose LINHA formats its properties through BLOCO_9.Linha, in the order
 * LINHA lists them.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Beldelin.EFD.PisCofins.Services;
using static Draberix.Beldelin.EFD.IcmsIpi.ArquivoDigital;
using static Draberix.Beldelin.EFD.PisCofins.Services.PisCofins;

namespace Draberix.Beldelin.EFD.PisCofins
{
    /// <summary>
    /// Block 0: the company (0000), its accountant (0100), its regimes (0110) and the store as
    /// establishment (0140) with the participants (0150), units (0190) and items (0200) that
    /// block C names.
    /// </summary>
    internal sealed class BLOCO_0
    {
        /// <summary>
        /// e supplies the company row, the period, the escrituração parameters and the Consultar
        /// query; c supplies the items and code sets that block C used.
        /// </summary>
        private readonly Services.PisCofins e;
        private readonly BLOCO_C c;

        public BLOCO_0(Services.PisCofins e, BLOCO_C c)
        {
            this.e = e;
            this.c = c;
        }

        /// <summary>
        /// Returns the lines in file order: 0000, 0001, 0100 if an accountant exists, 0110, 0140,
        /// 0150 for clients and then suppliers, 0190 and 0200. No 0990 is added here;
        /// BLOCO_9.Encerrar adds one X990 for each block.
        /// </summary>
        public List<string> Gerar()
        {
            DataRow emp = e.Empresa;
            var linhas = new List<string>
            {
                new R0000
                {
                    // NUM_REC_ANTERIOR is filled only when TipoEscrituracao is 1 and is null
                    // otherwise. IND_SIT_ESP is never set, so it stays null.
                    TIPO_ESCRIT = e.TipoEscrituracao, NUM_REC_ANTERIOR = e.TipoEscrituracao == 1 ? e.NumeroReciboAnterior : null,
                    DT_INI = e.DtInicial, DT_FIN = e.DtFinal, NOME = Txt(emp, "RAZAOSOCIAL"), CNPJ = Txt(emp, "CNPJ"), UF = Txt(emp, "ESTADO"),
                    COD_MUN = Txt(emp, "CODIBGE_MUNICIPIO"), SUFRAMA = Txt(emp, "INSCRICAO_SUFRAMA"), IND_NAT_PJ = "00", IND_ATIV = e.IndicadorAtividade
                }.LINHA,
                new BLOCO_9.R001 { REG = "0001", IND_MOV = 0 }.LINHA
            };
            // ISNULL makes a null INATIVO count as 'N', so only rows marked 'S' are excluded. The
            // lowest CODCONTABILISTA wins, and with no row no 0100 is written.
            DataRow cont = e.Consultar("SELECT * FROM CDCONTABILISTAS WHERE ISNULL(INATIVO, 'N') <> 'S' ORDER BY CODCONTABILISTA").Rows.Cast<DataRow>().FirstOrDefault();
            if (cont != null)
                linhas.Add(new IcmsIpi.BLOCO_0.R0100
                {
                    NOME = Txt(cont, "DESCRICAO"), CPF = Txt(cont, "CPF"), CRC = Txt(cont, "CRC"), CNPJ = Txt(cont, "CNPJ"), CEP = Txt(cont, "CEP"),
                    END = Txt(cont, "ENDERECO"), NUM = Txt(cont, "NUMERO"), COMPL = Txt(cont, "COMPLEMENTO"), BAIRRO = Txt(cont, "BAIRRO"),
                    FONE = Digitos(Txt(cont, "FONE")), FAX = Digitos(Txt(cont, "FAX")), EMAIL = Txt(cont, "EMAIL"), COD_MUN = Int(cont, "CODIBGE_MUNICIPIO")
                }.LINHA);
            // With CodIncTrib 2, IND_APRO_CRED is null and IND_REG_CUM is 9. With any other value,
            // IND_APRO_CRED is 1 and IND_REG_CUM is null.
            int inc = e.CodIncTrib;
            // Only exit items count. For example, one sale item with Pis.Cst "03" makes
            // COD_TIPO_CONT 2, while entry items with CST 02 leave it at 1.
            bool especificas = c.Itens.Any(i => !i.Entrada && (i.Pis.Cst == "02" || i.Pis.Cst == "03" || i.Cofins.Cst == "02" || i.Cofins.Cst == "03"));
            linhas.Add(new R0110
            {
                COD_INC_TRIB = inc, IND_APRO_CRED = inc == 2 ? (int?)null : 1, COD_TIPO_CONT = especificas ? 2 : 1, IND_REG_CUM = inc == 2 ? 9 : (int?)null
            }.LINHA);
            // COD_EST is the store code as text, and the IE keeps only its digits.
            linhas.Add(new R0140
            {
                COD_EST = e.CodLoja.ToString(), NOME = Txt(emp, "RAZAOSOCIAL"), CNPJ = Txt(emp, "CNPJ"), UF = Txt(emp, "ESTADO"), IE = Digitos(Txt(emp, "IE")),
                COD_MUN = Txt(emp, "CODIBGE_MUNICIPIO"), IM = Txt(emp, "IM"), SUFRAMA = Txt(emp, "INSCRICAO_SUFRAMA")
            }.LINHA);
            // Clients get code prefix "C" and suppliers "F", so client 12 becomes C12. Each writes
            // only the rows whose code is in block C's set.
            Participantes(linhas, "C", "SELECT * FROM CDCLIENTES ORDER BY CODCLI", "CODCLI", c.Clientes);
            Participantes(linhas, "F", "SELECT * FROM CDFORNECEDOR ORDER BY CODFORN", "CODFORN", c.Fornecedores);
            // The query reads every product, and the filter then keeps only codes in c.Produtos.
            // The NCM is taken from CDNCM through IDNCM, falling back to the product's own CODNCM.
            List<DataRow> produtos = e.Consultar("SELECT P.CODPROD, P.DESCRICAO, P.CODBARRA, P.UNIDADE, P.EX_IPI, T.TIPO_ITEM, ISNULL(N.CODNCM, P.CODNCM) AS NCM" +
                " FROM CDPRODUTOS P LEFT JOIN CDTIPOPRODUTO T ON T.CODTIPOPRODUTO = P.CODTIPOPRODUTO LEFT JOIN CDNCM N ON N.IDNCM = P.IDNCM ORDER BY P.CODPROD")
                .Rows.Cast<DataRow>().Where(p => c.Produtos.Contains(Int(p, "CODPROD"))).ToList();
            // Block C's units plus the units of the kept products, with nulls dropped; the HashSet
            // removes duplicates.
            var unidades = new HashSet<string>(c.Unidades.Concat(produtos.Select(p => Txt(p, "UNIDADE")).Where(u => u != null)));
            // Remove returns true only for a unit still pending, so each needed unit gets one 0190
            // with its table description (or its code when the description is null), and table
            // units nobody uses are skipped.
            foreach (DataRow u in e.Consultar("SELECT UNIDADE, DESCRICAO FROM CDUNIDADES ORDER BY UNIDADE").Rows)
                if (unidades.Remove(Txt(u, "UNIDADE")))
                    linhas.Add(new IcmsIpi.BLOCO_0.R0190 { UNID = Txt(u, "UNIDADE"), DESCR = Txt(u, "DESCRICAO") ?? Txt(u, "UNIDADE") }.LINHA);
            // Units that CDUNIDADES lacks still get a 0190, sorted, with the code also as
            // description. Every unit named by block C or by a 0200 therefore has a 0190.
            foreach (string u in unidades.OrderBy(u => u))
                linhas.Add(new IcmsIpi.BLOCO_0.R0190 { UNID = u, DESCR = u }.LINHA);
            foreach (DataRow p in produtos)
            {
                // Only an NCM of exactly 8 digits fills COD_NCM and COD_GEN, which is its first
                // two digits. For example, "2203.00.00" gives 22030000 and 22, while "2203" leaves
                // both null. A null TIPO_ITEM becomes "99".
                string ncm = Digitos(Txt(p, "NCM"));
                linhas.Add(new R0200
                {
                    COD_ITEM = Txt(p, "CODPROD"), DESCR_ITEM = Txt(p, "DESCRICAO"), COD_BARRA = Txt(p, "CODBARRA"), UNID_INV = Txt(p, "UNIDADE"),
                    TIPO_ITEM = Txt(p, "TIPO_ITEM") ?? "99", COD_NCM = ncm.Length == 8 ? ncm : null, EX_IPI = Txt(p, "EX_IPI"),
                    COD_GEN = ncm.Length == 8 ? ncm.Substring(0, 2) : null
                }.LINHA);
            }
            return linhas;
        }

        /// <summary>
        /// 0150 of each client or supplier the documents name, coded as 016 codes them (C1, F1);
        /// CNPJ or CPF, IE and municipality only for Brazil.
        /// </summary>
        private void Participantes(List<string> linhas, string prefixo, string sql, string chave, HashSet<int> usados)
        {
            // Keeps only the rows whose key column is in the set block C collected.
            foreach (DataRow p in e.Consultar(sql).Rows.Cast<DataRow>().Where(p => usados.Contains(Int(p, chave))))
            {
                // A null CODBACEN counts as 1058. Only with 1058 are CNPJ or CPF, IE, municipality
                // and SUFRAMA filled; any other country leaves them null.
                int pais = p["CODBACEN"] is System.DBNull ? 1058 : Int(p, "CODBACEN");
                // Any TIPOJURFIS other than "F", null included, counts as a legal entity and fills
                // the CNPJ instead of the CPF.
                bool juridica = Txt(p, "TIPOJURFIS") != "F";
                // An IE that is null or "ISENTO" in any letter case is left empty; any other IE
                // keeps only its digits.
                string ie = Txt(p, "IE");
                linhas.Add(new IcmsIpi.BLOCO_0.R0150
                {
                    COD_PART = prefixo + Int(p, chave), NOME = Txt(p, "RAZAOSOCIAL"), COD_PAIS = pais,
                    CNPJ = pais == 1058 && juridica ? Txt(p, "CNPJ") : null, CPF = pais == 1058 && !juridica ? Txt(p, "CPF") : null,
                    IE = pais == 1058 && ie != null && ie.ToUpper() != "ISENTO" ? Digitos(ie) : null,
                    COD_MUN = pais == 1058 ? Txt(p, "CODIBGE_MUNICIPIO") : null, SUFRAMA = pais == 1058 ? Txt(p, "INSCRICAO_SUFRAMA") : null,
                    END = Txt(p, "ENDERECO"), NUM = Txt(p, "NRCASA"), COMPL = Txt(p, "COMPLEMENTO"), BAIRRO = Txt(p, "BAIRRO")
                }.LINHA);
            }
        }

        #region Registros

        /// <summary>
        /// 0000: abertura do arquivo digital e identificação da pessoa jurídica.
        /// </summary>
        internal struct R0000
        {
            /// <summary>
            /// Gerar never sets IND_SIT_ESP, so it is written as null.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG => "0000";
            [RAttribute(FieldType.Numeric, 3, true)]
            public string COD_VER => Services.PisCofins.COD_VER;
            [RAttribute(FieldType.Numeric, 1, true)]
            public int TIPO_ESCRIT { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int? IND_SIT_ESP { get; set; }
            [RAttribute(FieldType.Alphanumeric, 41)]
            public string NUM_REC_ANTERIOR { get; set; }
            [RAttribute(FieldType.Numeric, 8, true)]
            public System.DateTime DT_INI { get; set; }
            [RAttribute(FieldType.Numeric, 8, true)]
            public System.DateTime DT_FIN { get; set; }
            [RAttribute(FieldType.Alphanumeric, 100)]
            public string NOME { get; set; }
            [RAttribute(FieldType.Numeric, 14, true)]
            public string CNPJ { get; set; }
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string UF { get; set; }
            [RAttribute(FieldType.Numeric, 7, true)]
            public string COD_MUN { get; set; }
            [RAttribute(FieldType.Alphanumeric, 9)]
            public string SUFRAMA { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string IND_NAT_PJ { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int IND_ATIV { get; set; }
            /// <summary>
            /// The names here set the order of the fields in the line, so they must follow the
            /// register's layout.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "COD_VER", "TIPO_ESCRIT", "IND_SIT_ESP", "NUM_REC_ANTERIOR", "DT_INI", "DT_FIN", "NOME", "CNPJ", "UF",
                "COD_MUN", "SUFRAMA", "IND_NAT_PJ", "IND_ATIV");
        }

        /// <summary>
        /// 0110: regimes de apuração da contribuição social e de apropriação de crédito.
        /// </summary>
        internal struct R0110
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG => "0110";
            [RAttribute(FieldType.Numeric, 1, true)]
            public int COD_INC_TRIB { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int? IND_APRO_CRED { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int COD_TIPO_CONT { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int? IND_REG_CUM { get; set; }
            /// <summary>
            /// The null fields set by Gerar, depending on CodIncTrib, go through here in this
            /// order.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "COD_INC_TRIB", "IND_APRO_CRED", "COD_TIPO_CONT", "IND_REG_CUM");
        }

        /// <summary>
        /// 0140: tabela de cadastro de estabelecimento.
        /// </summary>
        internal struct R0140
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG => "0140";
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string COD_EST { get; set; }
            [RAttribute(FieldType.Alphanumeric, 100)]
            public string NOME { get; set; }
            [RAttribute(FieldType.Numeric, 14, true)]
            public string CNPJ { get; set; }
            [RAttribute(FieldType.Alphanumeric, 2, true)]
            public string UF { get; set; }
            [RAttribute(FieldType.Alphanumeric, 14)]
            public string IE { get; set; }
            [RAttribute(FieldType.Numeric, 7, true)]
            public string COD_MUN { get; set; }
            /// <summary>
            /// IM is filled from the company row, and IE keeps only digits before it reaches this
            /// struct.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, -1)]
            public string IM { get; set; }
            [RAttribute(FieldType.Alphanumeric, 9)]
            public string SUFRAMA { get; set; }
            public string LINHA => BLOCO_9.Linha(this, "REG", "COD_EST", "NOME", "CNPJ", "UF", "IE", "COD_MUN", "IM", "SUFRAMA");
        }

        /// <summary>
        /// 0200: identificação do item (na EFD-Contribuições, sem o CEST da EFD ICMS/IPI).
        /// </summary>
        internal struct R0200
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG => "0200";
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string COD_ITEM { get; set; }
            [RAttribute(FieldType.Alphanumeric, -1)]
            public string DESCR_ITEM { get; set; }
            [RAttribute(FieldType.Alphanumeric, -1)]
            public string COD_BARRA { get; set; }
            /// <summary>
            /// Gerar never sets COD_ANT_ITEM, COD_LST or ALIQ_ICMS, so they stay null.
            /// </summary>
            [RAttribute(FieldType.Alphanumeric, 60)]
            public string COD_ANT_ITEM { get; set; }
            [RAttribute(FieldType.Alphanumeric, 6)]
            public string UNID_INV { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string TIPO_ITEM { get; set; }
            [RAttribute(FieldType.Alphanumeric, 8)]
            public string COD_NCM { get; set; }
            [RAttribute(FieldType.Alphanumeric, 3)]
            public string EX_IPI { get; set; }
            [RAttribute(FieldType.Numeric, 2, true)]
            public string COD_GEN { get; set; }
            [RAttribute(FieldType.Alphanumeric, 5)]
            public string COD_LST { get; set; }
            [RAttribute(FieldType.Numeric, 6, false, 2)]
            public decimal? ALIQ_ICMS { get; set; }
            /// <summary>
            /// The order of these names sets the field order of each 0200 line.
            /// </summary>
            public string LINHA => BLOCO_9.Linha(this, "REG", "COD_ITEM", "DESCR_ITEM", "COD_BARRA", "COD_ANT_ITEM", "UNID_INV", "TIPO_ITEM", "COD_NCM", "EX_IPI",
                "COD_GEN", "COD_LST", "ALIQ_ICMS");
        }

        #endregion
    }
}
