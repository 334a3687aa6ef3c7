using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Draberix.Beldelin.EFD.IcmsIpi;
using Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules;
using Draberix.Beldelin.Entity.Contexts;
using Draberix.Beldelin.Param;
using Draberix.Database;
using Draberix.Forms;
using Xunit;

namespace SAF.Tests
{
    public class IcmsIpiTests
    {
        private static readonly string[] Tabelas =
        {
            "EMPRESA", "CDCONTABILISTAS", "CDPAISES", "CDCLIENTES", "CDFORNECEDOR", "CDTIPOPRODUTO", "CDUNIDADES", "CDNCM",
            "CDALIQUOTA", "CDPRODUTOS", "FIS_DOC_ICMS", "CDFORMULARIOS", "NFFAT", "NFFATITEM", "NFENTRADA", "NFENTRADAITEM",
            "VDAPDV", "VDAPDVITEM", "VDAFORMAPGTO", "CDADMINISTRADORAS", "CDECFS", "PARAM_PDV", "CDMAPARESUMO", "INVENTARIO",
            "PLANO_CTA_CONTABIL", "DOCREFERENCIADO", "CDDOCFISCALTRANSPORTE", "LANC_FIN", "CDALTERPARTICIPANTE", "CDINFOCOMPLEMENTAR"
        };

        /// <summary>
        /// A month of one store: a sales invoice with two items, a purchase invoice, a PDV sale with
        /// its reduction Z and card payment, and the inventory of the end of February.
        /// </summary>
        internal static void Movimento()
        {
            Db.Clear(Tabelas);
            Db.Run(
                "INSERT INTO EMPRESA (CODLOJA, RAZAOSOCIAL, FANTASIA, CNPJ, IE, ENDERECO, NRCASA, BAIRRO, CIDADE, ESTADO, CEP, FONE, CODIBGE_MUNICIPIO, PERFIL_EFD_ICMS, REGIME_TRIBUTACAO) " +
                "VALUES (1, 'LOJA MODELO LTDA', 'LOJA MODELO', '12.345.678/0001-95', '110.042.490.114', 'RUA A', '10', 'CENTRO', 'SAO PAULO', 'SP', '01001-000', '1133334444', '3550308', 'A', 3)",
                "INSERT INTO CDCONTABILISTAS (DESCRICAO, CPF, CRC, CEP, ENDERECO, NUMERO, BAIRRO, FONE, EMAIL, CODIBGE_MUNICIPIO, INATIVO) " +
                "VALUES ('JOSE CONTADOR', '111.444.777-35', 'SP123456', '01001000', 'RUA B', '20', 'CENTRO', '1122223333', 'jose@contador.br', '3550308', 'N')",
                "INSERT INTO CDPAISES (IDPAISES, PAIS, CODBACEN) VALUES (1, 'BRASIL', 1058)",
                "INSERT INTO CDCLIENTES (CODCLI, TIPOJURFIS, RAZAOSOCIAL, CNPJ, IE, ENDERECO, NRCASA, BAIRRO, CIDADE, ESTADO, INATIVO, CODIBGE_MUNICIPIO, CODPAIS, CODBACEN) " +
                "VALUES (1, 'J', 'CLIENTE COMPRADOR SA', '11.222.333/0001-81', 'ISENTO', 'RUA C', '30', 'BELA VISTA', 'SAO PAULO', 'SP', 'N', '3550308', 1, 1058)",
                "INSERT INTO CDFORNECEDOR (CODFORN, TIPOJURFIS, RAZAOSOCIAL, CNPJ, IE, ENDERECO, NRCASA, BAIRRO, ESTADO, INATIVO, CODIBGE_MUNICIPIO, CODPAIS, CODBACEN, ID_FIS_DOC_ICMS) VALUES " +
                "(1, 'J', 'FORNECEDOR DE MERCADORIAS LTDA', '33.000.167/0001-01', 'ISENTO', 'RUA D', '40', 'LAPA', 'SP', 'N', '3550308', 1, 1058, 1), " +
                "(2, 'J', 'ADMINISTRADORA DE CARTOES SA', '01.027.058/0001-91', 'ISENTO', 'RUA E', '50', 'SE', 'SP', 'N', '3550308', 1, 1058, 1)",
                "INSERT INTO CDTIPOPRODUTO (CODTIPOPRODUTO, DESCRICAO, TIPO_ITEM, ID_PLANO_CTA_CONTABIL) VALUES (1, 'MERCADORIA PARA REVENDA', '00', 1)",
                "INSERT INTO PLANO_CTA_CONTABIL (IDPLANO_CTA_CONTABIL, DESCRICAO, CODPLANOCONTAS) VALUES (1, 'ESTOQUE', '1.1.3.01')",
                "INSERT INTO CDUNIDADES (UNIDADE, DESCRICAO) VALUES ('UN', 'UNIDADE')",
                "INSERT INTO CDNCM (IDNCM, CODNCM) VALUES (1, '61091000')",
                "INSERT INTO CDALIQUOTA (CODALIQ, DESCRECF, PERCENTUAL) VALUES (1, 'TA', 18)",
                "INSERT INTO CDPRODUTOS (CODPROD, CODBARRA, DESCRICAO, UNIDADE, CODTRIB, CODTIPOPRODUTO, CODCFOP, IDNCM, CODNCM, CODALIQECF, INATIVO) VALUES " +
                "(1, '7890000000017', 'CAMISETA BRANCA', 'UN', 1, 1, 5102, 1, '61091000', 1, 'N'), " +
                "(2, '7890000000024', 'CAMISETA AZUL', 'UN', 1, 1, 5102, 1, '61091000', 1, 'N')",
                "INSERT INTO FIS_DOC_ICMS (ID_FIS_DOC_ICMS, COD_DOC_ICMS) VALUES (1, '55')",
                "INSERT INTO CDFORMULARIOS (CODFORM, ID_FIS_DOC_ICMS) VALUES (1, 1)",
                "INSERT INTO NFFAT (IDNFFAT, CODNOTA, CODFORM, SERIE, TIPOES, STATUS, GEROUNFE, CODSTATUSNFE, CODFINALIDADENFE, CODLOJASAIDA, CODCLI, CLI_CNPJ, " +
                "DTEMISSAO, DTSAIDA, CONTAFRETE, IND_CARGA, TOTVLRMERCADORIAS, TOTVLRNOTA, TOTBASEICMS, TOTVLRICMS, TOTVLRFRETE, TOTVLRSEGURO, TOTVLRDESC, TOTVLROUTRASDESP, TOTVLRSERVICOS, CHAVEACESSO) " +
                "VALUES (1, 1001, 1, '1', 'S', 'N', 'S', 100, 1, 1, 1, '11222333000181', '10/03/2022', '10/03/2022', 9, 0, 300, 300, 300, 54, 0, 0, 0, 0, 0, '35220312345678000195550010000010011000010015')",
                "INSERT INTO NFFATITEM (IDNFFATITEM, IDNFFAT, CODCLI, CODPROD, CODBARRA, DESCRICAO, UNIDADE, CODTIPOPRODUTO, CODCFOP, SITTRIB, STATUS, QTDE, PRECOVEND, VLRTOTAL, " +
                "VLRACRESUNIT, VLRDESCUNIT, VLRFRETE, VLRSEGURO, VL_OPR, IND_MOV, ALIQICMS, BASEICMS, VLRICMS, ALIQIPI, BASEIPI, VLRIPI, ALIQSUBST, BASESUBST, VLRSUBST, PERCREDUC) VALUES " +
                "(1, 1, 1, 1, '7890000000017', 'CAMISETA BRANCA', 'UN', 1, '5102', '000', 'N', 10, 20, 200, 0, 0, 0, 0, 200, '0', 18, 200, 36, 0, 0, 0, 0, 0, 0, 0), " +
                "(2, 1, 1, 2, '7890000000024', 'CAMISETA AZUL', 'UN', 1, '5102', '000', 'N', 5, 20, 100, 0, 0, 0, 0, 100, '0', 18, 100, 18, 0, 0, 0, 0, 0, 0, 0)",
                "INSERT INTO NFENTRADA (IDENF, CODNOTA, CODFORN, CNPJFORN, CODLOJA, ID_FIS_DOC_ICMS, SERIE, STATUS_NF, DTEMISSAO, DTENTRADA, TOTBASEICMS, TOTICMS, TOTBASESUBST, " +
                "TOTSUBSTRIB, TOTIPI, TOTNOTA, VLRDESC, VLRDESPACES, VLRFRETE, VLRSEGURO, CONTAFRETE, CHAVEACESSO) " +
                "VALUES (1, 5005, 1, '33000167000101', 1, 1, '1', 'N', '02/03/2022', '03/03/2022', 500, 60, 0, 0, 0, 500, 0, 0, 0, 0, 1, '35220333000167000101550010000050051000050059')",
                "INSERT INTO NFENTRADAITEM (IDENFITENS, IDENF, CODPROD, CODBARRA, DESCRNF, UNIDADE, CODTIPOPRODUTO, CFOP, CFOP_ENTRADA, SITTRIB, SITTRIBSAIDA, QTDE, QTDETOTAL, PRECOVENDA, " +
                "VLRTOTAL, VLRDESC, VLRDESPACES, VLRFRETE, VLRSEGUR, VL_OPR, ALIQICMS, BASEICMS, VLRICMS, PERCICMSCR, ALIQIPI, BASEIPI, VLRIPI, VLRTOTIPI, BASESUBS, VLRTOTSUBS) " +
                "VALUES (1, 1, 1, '7890000000017', 'CAMISETA BRANCA', 'UN', 1, 5102, 1102, 0, '000', 50, 50, 10, 500, 0, 0, 0, 0, 500, 12, 500, 60, 12, 0, 0, 0, 0, 0, 0)",
                "INSERT INTO CDECFS (IDECF, NUMECF, NUMSERIE, MARCA, MODELO) VALUES (1, 1, 'BE091010100011254011', 'BEMATECH', 'MP-4000 TH FI')",
                "INSERT INTO PARAM_PDV (PDV, PDVNF, IDECF) VALUES (1, 0, 1)",
                "INSERT INTO VDAPDV (IDVDAPDV, CODLOJA, CODPDV, CODMOVIMENTO, TIPO, COO, SERIE, DTEMISSAO, DTMOVTO, CANCELADO, VLRCOMPRA, VLRDESC, VLRACRES, VLRTOTAL, MODELOECF, NUMSERIEECF, MODELO_DOC) " +
                "VALUES (1, 1, 1, 100, 1, 501, 0, '15/03/2022', '15/03/2022', 'N', 60, 0, 0, 60, 'MP-4000 TH FI', 'BE091010100011254011', '2D')",
                "INSERT INTO VDAPDVITEM (IDVDAPDVITEM, IDVDAPDV, CODPROD, CODBARRA, DESCRICAO, UNIDADE, CODTIPOPRODUTO, DTMOVTO, CANCELADO, QTDE, PRECOVENDA, TOTALITEM, TOTALITEMLIQ, " +
                "VLRDESC, VLRACRES, CODCFOP, CSTICMS, DESCRALIQ, PERCICMS, BASEICMS, VLRICMS) VALUES (1, 1, 2, '7890000000024', 'CAMISETA AZUL', 'UN', 1, '15/03/2022', 'N', 3, 20, 60, 60, 0, 0, 5102, '000', 'TA', 18, 60, 10.8)",
                "INSERT INTO CDADMINISTRADORAS (CODADMINISTRADORA, NOME, CODFORN, INATIVO, ESCRITURA_EFD_ICMS) VALUES (1, 'CARTAO CREDITO', 2, 'N', 'C')",
                "INSERT INTO VDAFORMAPGTO (IDVDAFORMAPGTO, IDVDAPDV, VLRFORMAPGTO, CODADMINISTRADORA, ESCRITURA_EFD_ICMS) VALUES (1, 1, 60, 1, 'C')",
                "INSERT INTO CDMAPARESUMO (ID, PDV, NRECF, DTMAPA, COOINICIAL, COOFINAL, COREINICIO, NRREDUC, GTTOTAL, TOTBRUTO, TOTLIQ, TOTTA, TOTISENTO, TOTNTRIB, TOTSUBSTRIB, TOTCANCEL, TOTDESC, TOTACRES) " +
                "VALUES (1, 1, 1, '15/03/2022', 501, 501, 1, 35, 15060, 60, 60, 60, 0, 0, 0, 0, 0, 0)",
                "INSERT INTO INVENTARIO (DATA, CODPROD, UNIDADE, ESTOQUE, VLRCUSTOUNIT, CSTICMS, ALIQICMS) VALUES " +
                "('28/02/2022', 1, 'UN', 40, 10, '000', 18), ('28/02/2022', 2, 'UN', 20, 12.5, '000', 18)");
        }

        /// <summary>
        /// The globals GeradorSped's constructor, its OnLoad and ucBloco0.PreencheGlobal set.
        /// </summary>
        private static DatabaseConnection Preparar(bool inventario)
        {
            var db = new DatabaseConnection();
            Globals.CodLoJa = 1;
            Globals.db = db;
            Globals.dbu = new dbUtils(db);
            Globals.par = new Parametros(db);
            Globals.DBSOLUS = new DBSOLUSContext(db.BaseType, db.ServerName, db.Database, db.ConnectionParams[3], db.ConnectionParams[4]);
            Globals.par.Vendas.Open();
            Globals.DtInicial = new DateTime(2022, 3, 1);
            Globals.DtFinal = new DateTime(2022, 3, 31);
            Globals.DBSOLUS.Refresh();
            Globals.DBSOLUSQueries.Refresh();
            BLOCO_0.EMPRESA = null;
            Globals.FinalidadeArquivo = 0;
            Globals.IndicadorTipoAtividade = 1;
            Globals.GerarInventario = inventario;
            Globals.GerarRelatorios = false;
            Globals.GerarDipam = false;
            Globals.DtInventario = new DateTime(2022, 2, 28);
            Globals.MotivoInventario = 1;
            Globals.iniciaTotaisIcms();
            var icms = new ICMS();
            Globals.dsDocsEntradaRelatorio = icms.CriaDataSetEntradas();
            Globals.dsDocsSaidaRelatorio = icms.CriaDataSetSaidas();
            Globals.dsDocsEntradaEnergiaRelatorio = icms.CriaDataSetEntradasEnergia();
            Globals.dsConsolidacaoRelatorio = icms.CriaDataSetConsolidacao();
            return db;
        }

        private static List<ucItemList> Etapas(params string[] legendas)
        {
            return legendas.Select(l => new ucItemList(6, l, DockStyle.Top, "", null, true)).ToList();
        }

        /// <summary>
        /// Runs the job on a form's thread, as GeradorSped's worker does through Invoke, answering
        /// the closing message; the lines of the file it wrote.
        /// </summary>
        private static string[] Executar(Action<Draberix.Beldelin.EFD.IcmsIpi.Services.IcmsIpi, List<ucItemList>> job, List<ucItemList> etapas, string arquivo)
        {
            if (File.Exists(arquivo)) File.Delete(arquivo);
            using (var form = new Form())
            {
                IntPtr handle = form.Handle;
                var b = new Draberix.Beldelin.EFD.IcmsIpi.Services.IcmsIpi(Globals.db) { OutInstaceForm = form };
                using (new Ui(f => Ui.Click(f, "OK")))
                    job(b, etapas);
            }
            Assert.All(etapas, e => Assert.NotEqual(1, e.ImageIndex));
            string texto = File.ReadAllText(arquivo, Encoding.GetEncoding("ISO-8859-1"));
            File.Delete(arquivo);
            Assert.EndsWith("\r\n", texto);
            return texto.Substring(0, texto.Length - 2).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        [Fact]
        public void GerarArquivoDigital_escreve_os_blocos_do_mes()
        {
            Movimento();
            Preparar(true);
            var etapas = Etapas("Escriturando Bloco 0", "Escriturando Bloco B", "Escriturando Bloco C", "Escriturando Bloco D", "Escriturando Bloco E",
                "Escriturando Bloco G", "Escriturando Bloco H", "Escriturando Bloco K", "Escriturando Bloco 1", "Escriturando Bloco 9", "Finalizando Escrituração");
            string[] linhas = Executar((b, l) => b.GerarArquivoDigital(l, i => { }), etapas, new ArquivoDigital(null).CaminhoCompletoArquivo);

            string blocos = string.Concat(linhas.Select(l => l[1]).Distinct());
            Assert.Equal("0BCDEGHK19", blocos);
            Assert.Equal("|0000|016|0|01032022|31032022|LOJA MODELO LTDA|12345678000195||SP|110042490114|3550308|||A|1|", linhas[0]);
            Assert.Contains("|0150|C1|CLIENTE COMPRADOR SA|1058|11222333000181|||3550308||RUA C|30||BELA VISTA|", linhas);
            // One C190 per note, the two items of the sale summed.
            Assert.Equal(new[] { "|C190|000|1102|12,00|500,00|500,00|60,00|0,00|0,00|0,00|0,00||", "|C190|000|5102|18,00|300,00|300,00|54,00|0,00|0,00|0,00|0,00||" },
                linhas.Where(l => l.StartsWith("|C190|")));
            Assert.Contains("|C490|000|5102|18,00|60,00|60,00|10,80||", linhas);
            // Debits of the sales (54,00 + 10,80) and credit of the purchase.
            Assert.StartsWith("|E110|64,80|0,00|0,00|0,00|60,00|", linhas.Single(l => l.StartsWith("|E110|")));
            Assert.Contains("|1601|F2||60,00|0,00|0,00|", linhas);
            // 9900 counts each register written, 9999 all the lines.
            var contagem = linhas.GroupBy(l => l.Split('|')[1]).ToDictionary(g => g.Key, g => g.Count());
            var q9900 = linhas.Where(l => l.StartsWith("|9900|")).Select(l => l.Split('|')).ToList();
            Assert.Equal(contagem.Keys.OrderBy(k => k), q9900.Select(c => c[2]).OrderBy(k => k));
            Assert.All(q9900, c => Assert.Equal(contagem[c[2]].ToString(), c[3]));
            Assert.Equal("|9999|" + linhas.Length + "|", linhas.Last());
        }
    
        [Fact]
        public void GerarInventario_escreve_o_bloco_H()
        {
            Movimento();
            Preparar(true);
            var etapas = Etapas("Escriturando Registro H001", "Escriturando Registro H010", "Escriturando Registro H005", "Escriturando Registro H020",
                "Escriturando Registro H990", "Gerando arquivo txt");
            string[] linhas = Executar((b, l) => b.GerarInventario(l, i => { }), etapas, new ArquivoDigital(null).CaminhoCompletoArquivoInventario);
            Assert.Equal(new[]
            {
                "|H001|0|",
                "|H005|28022022|650,00|01|",
                "|H010|1|UN|40,000|10,000000|400,00|0|||1.1.3.01|400,00|",
                "|H020|000|400,00|72,00|",
                "|H010|2|UN|20,000|12,500000|250,00|0|||1.1.3.01|250,00|",
                "|H020|000|250,00|45,00|",
                "|H990|7|"
            }, linhas);
        }
    
        /// <summary>
        /// A register's own LINHA: fixed-size numbers padded, CNPJ by its digits, dates ddMMyyyy,
        /// empty values as empty fields, text without the separator and cut to its size, numbers
        /// with a decimal comma and exactly their places.
        /// </summary>
        [Fact]
        public void LINHA_formata_os_campos_pelo_RAttribute()
        {
            Globals.DtInicial = new DateTime(2021, 1, 1);
            Globals.DtFinal = new DateTime(2021, 1, 31);
            var r0000 = new BLOCO_0.R0000
            {
                COD_FIN = 1, DT_INI = Globals.DtInicial, DT_FIN = Globals.DtFinal, NOME = "LOJA | " + new string('X', 120),
                CNPJ = "12.345.678/0001-95", UF = "SP", IE = "110042490114", COD_MUN = 3550308, IND_PERFIL = "B", IND_ATIV = 0
            };
            Assert.Equal("|0000|015|1|01012021|31012021|LOJA  " + new string('X', 94) + "|12345678000195||SP|110042490114|3550308|||B|0|", r0000.LINHA);
            var c170 = new BLOCO_C.RC170 { NUM_ITEM = 3, COD_ITEM = "7", DESCR_COMPL = "A|B", QTD = 1234.5m, UNID = "KG", VL_ITEM = 123.456m, IND_MOV = "0", CST_ICMS = "60", CFOP = "5405", ALIQ_ICMS = 18m };
            Assert.StartsWith("|C170|3|7|AB|1234,50000|KG|123,46||0|060|5405|||18,00|", c170.LINHA);
        }
    }
}
