using System.Collections.Generic;
using System.IO;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi;

namespace Draberix.Beldelin.EFD.PisCofins
{
    /// <summary>
    /// The frame of the file: each block's opening (X001) and closing (X990) and block 9, which
    /// counts the lines of each register (9900) and of the file (9999).
    /// </summary>
    internal static class BLOCO_9
    {
        /// <summary>
        /// A register's line, |REG|field|...|, from the named properties in order (016's
        /// ArquivoDigital formats each by its RAttribute).
        /// </summary>
        internal static string Linha(object registro, params string[] campos)
        {
            var a = new ArquivoDigital(registro);
            foreach (string c in campos) a.Add(c);
            return a.ToString();
        }

        internal static string Reg(string linha)
        {
            return linha.Substring(1, 4);
        }

        /// <summary>
        /// The opening of a block that has no data in this file (IND_MOV 1).
        /// </summary>
        internal static IEnumerable<string> SemMovimento(string bloco)
        {
            yield return new R001 { REG = bloco + "001", IND_MOV = 1 }.LINHA;
        }

        /// <summary>
        /// Closes each block of the lines (in the order they come) with its X990, counting its
        /// lines with the closing one, and adds block 9: 9001, one 9900 for each register written
        /// (9900, 9990 and 9999 among them), 9990 and 9999.
        /// </summary>
        internal static List<string> Encerrar(IEnumerable<string> linhas)
        {
            var arquivo = new List<string>();
            foreach (IGrouping<char, string> bloco in linhas.GroupBy(l => Reg(l)[0]))
            {
                arquivo.AddRange(bloco);
                arquivo.Add(new R990 { REG = bloco.Key + "990", QTD_LIN = bloco.Count() + 1 }.LINHA);
            }
            arquivo.Add(new R001 { REG = "9001", IND_MOV = 0 }.LINHA);
            var registros = arquivo.GroupBy(Reg).Select(g => new { REG = g.Key, QTD = g.Count() }).ToList();
            int qtd9900 = registros.Count + 3;
            foreach (var r in registros)
                arquivo.Add(new IcmsIpi.BLOCO_9.R9900 { REG_BLC = r.REG, QTD_REG_BLC = r.QTD }.LINHA);
            arquivo.Add(new IcmsIpi.BLOCO_9.R9900 { REG_BLC = "9900", QTD_REG_BLC = qtd9900 }.LINHA);
            arquivo.Add(new IcmsIpi.BLOCO_9.R9900 { REG_BLC = "9990", QTD_REG_BLC = 1 }.LINHA);
            arquivo.Add(new IcmsIpi.BLOCO_9.R9900 { REG_BLC = "9999", QTD_REG_BLC = 1 }.LINHA);
            arquivo.Add(new R990 { REG = "9990", QTD_LIN = 1 + qtd9900 + 2 }.LINHA);
            arquivo.Add(new IcmsIpi.BLOCO_9.R9999 { QTD_LIN = arquivo.Count + 1 }.LINHA);
            return arquivo;
        }

        /// <summary>
        /// Closes the lines and saves them as the named file in the program's Arquivos\EFD folder;
        /// its path.
        /// </summary>
        internal static string Gravar(string nome, IEnumerable<string> linhas)
        {
            var arquivo = new ArquivoDigital(null);
            string caminho = Path.Combine(arquivo.DiretorioArquivo, nome);
            if (!arquivo.Salvar(caminho, string.Join("\r\n", Encerrar(linhas)) + "\r\n"))
                throw new IOException("Não foi possível gravar " + caminho + ".");
            return caminho;
        }

        /// <summary>
        /// X001: abertura do bloco.
        /// </summary>
        internal struct R001
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Numeric, 1, true)]
            public int IND_MOV { get; set; }
            public string LINHA => Linha(this, "REG", "IND_MOV");
        }

        /// <summary>
        /// X990: encerramento do bloco, com a quantidade de linhas do bloco.
        /// </summary>
        internal struct R990
        {
            [RAttribute(FieldType.Alphanumeric, 4, true)]
            public string REG { get; set; }
            [RAttribute(FieldType.Numeric, -1)]
            public int QTD_LIN { get; set; }
            public string LINHA => Linha(this, "REG", "QTD_LIN");
        }
    }
}
