using System;
using Draberix.Class;
using NfpMod1;
using Xunit;

namespace SAF.Tests
{
    public class NfpMod1Tests
    {
        [Fact]
        public void Registros_saem_separados_por_barra_no_layout_do_modelo_1()
        {
            var m = new Modelo1(enmNfp.Inclusao);
            var icms = new DecimalType(enmCalcType.Percent, 2) { Percent = 18 };
            var ipi = new DecimalType(enmCalcType.Percent, 2) { Percent = 10 };
            ipi.CalcValue(200);
            var r30 = new stR30 { CodProduto = "789", Descricao = "CANETA", NCM = "96081000", Unidade = "UN", Qtde = 2, VlrUnitario = 100, StTrib = "0", ICMS = icms, IPI = ipi };
            var r20 = new stR20
            {
                JustCancel = "", DescrCfop = "", Serie = "1", NrNota = 55, DtEmissao = new DateTime(2024, 3, 5, 10, 0, 0), DtSaida = new DateTime(2024, 3, 5),
                TipoNota = enmTipoNp.Saida, CodCfop = "", IEST = "", IM = "",
                Destinatario = new stR20Destinatario { CPF_CNPJ = "12345678901", Nome = "ANA", Logradouro = "", Numero = "1", Complemento = "", Bairro = "B", Cidade = "C", UF = "", CEP = "01001-000", Pais = "Brasil", Telefone = "(11) 9999-0000", IE = "" }
            };

            Assert.Equal("10|1,00|12345678000190|01/03/2024|31/03/2024",
                m.Rg10(new stR10 { Cnpj = "12.345.678/0001-90", DtInicio = new DateTime(2024, 3, 1), DtFim = new DateTime(2024, 3, 31) }));
            Assert.Equal("20|I||Venda Merc. Adiq/Rec. Terceiros|1|55|05/03/2024 10:00:00|05/03/2024 00:00:00|1|5102|||12345678901|ANA|.|1||B|C|SP|01001000|Brasil|1199990000|",
                m.Rg20(r20));
            Assert.Equal("30|789|CANETA|96081000|UN|2,0000|100,0000|200,00|000|18,00|10,00|20,00", m.Rg30(r30));
            Assert.Equal("90|00001|00002|00001|00001|00001",
                m.Rg90(new stR90 { QtdeR20 = 1, QtdeR30 = 2, QtdeR40 = 1, QtdeR50 = 1, QtdeR60 = 1 }));
        }
    }
}
