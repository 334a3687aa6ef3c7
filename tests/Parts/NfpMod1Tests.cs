using System;
using NfpMod1;
using Xunit;

namespace SAF.Tests
{
    /// <summary>
    /// The records' layout runs in the NFP test of the main window; record 20 also fills in what
    /// the invoice leaves blank (the CFOP and its description, the address, the state) and writes
    /// the recipient's document as digits.
    /// </summary>
    public class NfpMod1Tests
    {
        [Fact]
        public void Registro_20_completa_o_que_a_nota_deixa_em_branco()
        {
            var m = new Modelo1(enmNfp.Inclusao);
            var r20 = new stR20
            {
                JustCancel = "", DescrCfop = "", Serie = "1", NrNota = 55, DtEmissao = new DateTime(2024, 3, 5, 10, 0, 0), DtSaida = new DateTime(2024, 3, 5),
                TipoNota = enmTipoNp.Saida, CodCfop = "", IEST = "", IM = "",
                Destinatario = new stR20Destinatario { CPF_CNPJ = "12.345.678/0001-90", Nome = "ANA", Logradouro = "", Numero = "1", Complemento = "", Bairro = "B", Cidade = "C", UF = "", CEP = "01001-000", Pais = "Brasil", Telefone = "(11) 9999-0000", IE = "" }
            };

            Assert.Equal("20|I||Venda Merc. Adiq/Rec. Terceiros|1|55|05/03/2024 10:00:00|05/03/2024 00:00:00|1|5102|||12345678000190|ANA|.|1||B|C|SP|01001000|Brasil|1199990000|",
                m.Rg20(r20));
        }
    }
}
