using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Database;

namespace Draberix.Beldelin.EFD.PisCofins.Services
{
    /// <summary>
    /// Writes one store's EFD-Contribuições file for a month: blocks 0, A, C, D, F, M, 1 and 9, in
    /// the program's Arquivos\EFD folder as EFD_PIS_COFINS_yyMMdd_yyMMdd_CNPJ.txt.
    /// </summary>
    public sealed class PisCofins
    {
        /// <summary>
        /// COD_VER of 0000: the layout in force (Tabela 3.1.1, código 006).
        /// </summary>
        public const string COD_VER = "006";

        /// <summary>
        /// The code tables the file reads; VersoesTabelas shows the version each carries.
        /// </summary>
        public static readonly string[] TabelasCodigos =
        {
            "FIS_CST_PIS", "FIS_CST_COFINS", "FIS_TIPO_CREDITO_PIS_COFINS", "FIS_DOC_ICMS", "CDNCM", "CDUNIDADES", "CDTIPOPRODUTO"
        };

        internal readonly DatabaseConnection db;
        internal readonly int CodLoja;
        internal readonly DateTime DtInicial;
        internal readonly DateTime DtFinal;

        /// <summary>
        /// TIPO_ESCRIT of 0000: 0 original, 1 retificadora (with the receipt of the file it replaces).
        /// </summary>
        public int TipoEscrituracao { get; set; }
        public string NumeroReciboAnterior { get; set; }

        /// <summary>
        /// IND_ATIV of 0000: 0 industrial, 1 serviços, 2 comércio, 3 financeira, 4 imobiliária, 9 outros.
        /// </summary>
        public int IndicadorAtividade { get; set; } = 2;

        private DataRow empresa;

        public PisCofins(DatabaseConnection db, int codLoja, DateTime dtInicial, DateTime dtFinal)
        {
            this.db = db;
            CodLoja = codLoja;
            DtInicial = dtInicial.Date;
            DtFinal = dtFinal.Date;
        }

        /// <summary>
        /// The store's EMPRESA row.
        /// </summary>
        internal DataRow Empresa
        {
            get
            {
                if (empresa == null)
                {
                    DataTable t = Consultar("SELECT * FROM EMPRESA WHERE CODLOJA = @CODLOJA");
                    if (t.Rows.Count == 0)
                        throw new InvalidOperationException("Loja " + CodLoja + " não cadastrada na tabela EMPRESA.");
                    empresa = t.Rows[0];
                }
                return empresa;
            }
        }

        /// <summary>
        /// COD_INC_TRIB of 0110 (EMPRESA.REGIME_INCIDENCIA): 1 não cumulativo, 2 cumulativo, 3 ambos.
        /// </summary>
        internal int CodIncTrib
        {
            get
            {
                int r = Int(Empresa, "REGIME_INCIDENCIA");
                return r >= 1 && r <= 3 ? r : 1;
            }
        }

        /// <summary>
        /// Runs a query with the store and the period as the parameters @CODLOJA, @DTINI and
        /// @DTFIM (the day after the last, so that times of the last day fall inside: x &lt; @DTFIM).
        /// </summary>
        internal DataTable Consultar(string sql)
        {
            using (DbCommand cmd = db.Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                Parametro(cmd, "CODLOJA", CodLoja);
                Parametro(cmd, "DTINI", DtInicial);
                Parametro(cmd, "DTFIM", DtFinal.AddDays(1));
                var t = new DataTable();
                using (DbDataReader r = cmd.ExecuteReader())
                    t.Load(r);
                return t;
            }
        }

        private static void Parametro(DbCommand cmd, string nome, object valor)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = nome;
            p.Value = valor;
            cmd.Parameters.Add(p);
        }

        internal static decimal Dec(DataRow r, string coluna)
        {
            return r[coluna] is DBNull ? 0m : Convert.ToDecimal(r[coluna], CultureInfo.InvariantCulture);
        }

        internal static int Int(DataRow r, string coluna)
        {
            return r[coluna] is DBNull ? 0 : Convert.ToInt32(r[coluna], CultureInfo.InvariantCulture);
        }

        internal static string Txt(DataRow r, string coluna)
        {
            return r[coluna] is DBNull ? null : Convert.ToString(r[coluna], CultureInfo.InvariantCulture).Trim();
        }

        /// <summary>
        /// Builds the blocks (C first: block 0 lists the participants, items and units its documents
        /// name, and M sums their contributions and credits), closes them, saves the file and
        /// returns its path. Each step is told to etapa before it runs.
        /// </summary>
        public string GerarArquivoDigital(Action<string> etapa)
        {
            etapa("Escriturando Bloco C");
            var blocoC = new BLOCO_C(this);
            List<string> c = blocoC.Gerar();
            etapa("Escriturando Bloco 0");
            List<string> zero = new BLOCO_0(this, blocoC).Gerar();
            etapa("Escriturando Bloco M");
            List<string> m = new BLOCO_M(blocoC.Itens, CodIncTrib).Gerar();
            etapa("Finalizando Escrituração");
            IEnumerable<string> linhas = zero.Concat(BLOCO_9.SemMovimento("A")).Concat(c).Concat(BLOCO_9.SemMovimento("D"))
                .Concat(BLOCO_9.SemMovimento("F")).Concat(m).Concat(BLOCO_9.SemMovimento("1"));
            return BLOCO_9.Gravar("EFD_PIS_COFINS_" + DtInicial.ToString("yyMMdd") + "_" + DtFinal.ToString("yyMMdd") + "_" + ArquivoDigital.Digitos(Txt(Empresa, "CNPJ")) + ".txt", linhas);
        }
    }

    /// <summary>
    /// One item of a document as block M reads it: its value and, for each contribution, its CST,
    /// rate and base.
    /// </summary>
    internal sealed class ItemApuracao
    {
        public bool Entrada;
        public decimal VlItem;
        public Contribuicao Pis = new Contribuicao();
        public Contribuicao Cofins = new Contribuicao();
    }

    internal sealed class Contribuicao
    {
        public string Cst;
        public decimal Aliq;
        public decimal Base;
        /// <summary>
        /// NAT_BC_CRED and COD_CRED of a purchase with credit; NAT_REC of a sale without
        /// contribution.
        /// </summary>
        public string NatBcCred;
        public string CodCred;
        public string NatRec;

        /// <summary>
        /// Base × rate, rounded to cents as the PIS/COFINS reports do.
        /// </summary>
        public decimal Valor => Math.Round(Base * Aliq / 100m, 2, MidpointRounding.AwayFromZero);
    }
}
