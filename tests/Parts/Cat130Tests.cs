using System;
using System.IO;
using Draberix.Database;
using GeraCAT130;
using Xunit;

namespace SAF.Tests
{
    public class Cat130Tests
    {
        [Fact]
        public void EscreveArquivo_grava_F1_do_estabelecimento_credenciado()
        {
            Db.Clear("EMPRESA");
            Db.Run("INSERT INTO EMPRESA (CODLOJA, CNPJ, RAZAOSOCIAL, ENDERECO, BAIRRO, CIDADE, ESTADO) " +
                   "VALUES (1, '12.345.678/0001-90', 'LOJA MODELO LTDA', 'RUA A, 10', 'CENTRO', 'SAO PAULO', 'SP')");
            var db = new DatabaseConnection();
            string pasta = Ui.TempDir();
            var dados = new ArquivoCAT130.stcDados
            {
                oCodTipoInformante = 2,
                oCodLoja = 1,
                dataReferencia = new DateTime(2024, 3, 1),
                nomeResponsavel = "JOSE",
                pathArquivo = pasta
            };

            Assert.True(new ArquivoCAT130(db, new dbUtils(db), dados).escreveArquivo());

            string arquivo = Assert.Single(Directory.GetFiles(pasta, "CAT130_*.txt"));
            Assert.Matches(@"CAT130_\d{14}\.txt$", arquivo);
            string linha = Assert.Single(File.ReadAllLines(arquivo));
            Assert.Equal("F12" + "12345678000190" + "LOJA MODELO LTDA".PadRight(50) + "RUA A, 10".PadRight(50) + "SP" + "03" + "2024" + "JOSE".PadRight(50) + "2", linha);
        }
    }
}
