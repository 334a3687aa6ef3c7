using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace SAF.Tests
{
    /// <summary>
    /// The reports whose class their files held only in part (009, 013, 006, 007), rendered as 016
    /// and the Relatórios menu run them.
    /// </summary>
    public class RelatoriosCompletadosTests
    {
        public RelatoriosCompletadosTests()
        {
            Programa.NaPastaDosTestes();
        }

        [Fact]
        public void Consolidacao_por_CFOP_e_documentos_soma_entradas_emissoes_e_cupons()
        {
            var linhas = RelatoriosTests.Exportar("EFD_ICMS_Consolidacao_Operacoes_CFOP_Documentos.dll", "S");

            Assert.Equal(new[] { "CFOP: 1102", "CFOP: 5102", "CFOP: 5405" }, linhas.Where(l => l.StartsWith("CFOP: ")));
            Assert.Contains("- CERVEJA | 18,00 | 00 | 18,00 | %", linhas);
            Assert.Contains("1102 | 150,00 | 100,00 | 18,00 | 150,00", linhas);
            Assert.Contains("18,00 | TOTAL ENTRADA DE NOTA: | 100,00 | 150,00 | 150,00", linhas);
            Assert.Contains("5102 | 200,00 | 200,00 | 36,00 | 200,00", linhas);
            Assert.Contains("Cód: 10 | Produto: CERVEJA | 0,00 | 060 | 0,00 | %", linhas);
            Assert.Contains("0,00 | TOTAL CUPOM FISCAL: | 0,00 | 30,00 | 30,00", linhas);
        }
    }
}
