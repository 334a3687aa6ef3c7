using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi;

namespace Draberix.Beldelin.EFD.PisCofins.Services
{
    /// <summary>
    /// Joins the head office's EFD-Contribuições file and its branches' files of the same month
    /// into one: the head office's block 0 with each establishment's 0140 (and the 0150, 0190 and
    /// 0200 under it), each establishment's A/C/D/F/1 registers under its own X010, block M summed
    /// by the registers' keys with the credits used again on the company's totals, and the closings
    /// and block 9 counted again.
    /// </summary>
    public static class Consolidacao
    {
        /// <summary>
        /// The fields (by position, REG being 1) that tell one M register from another of the same
        /// type; the others are summed. A child (M105, M205, M210, M410) is summed under its parent.
        /// </summary>
        private static readonly Dictionary<string, int[]> Chaves = new Dictionary<string, int[]>
        {
            { "M100", new[] { 2, 3, 5, 7 } }, { "M105", new[] { 2, 3 } }, { "M200", new int[0] }, { "M205", new[] { 2, 3 } },
            { "M210", new[] { 2, 8, 10 } }, { "M400", new[] { 2, 4 } }, { "M410", new[] { 2, 4 } }
        };

        private static string Reg(string linha) => BLOCO_9.Reg(linha);

        /// <summary>
        /// The lines of a file this program wrote, up to its 9999.
        /// </summary>
        private static List<string> Ler(string arquivo)
        {
            var linhas = new List<string>();
            foreach (string l in File.ReadAllLines(arquivo, ArquivoDigital.Latin1).Where(l => l.StartsWith("|") && l.Length > 5))
            {
                linhas.Add(l);
                if (Reg(l) == "9999") break;
            }
            if (linhas.Count == 0 || Reg(linhas[0]) != "0000")
                throw new InvalidDataException(Path.GetFileName(arquivo) + " não é um arquivo da EFD-Contribuições.");
            return linhas;
        }

        /// <summary>
        /// Writes the consolidated file beside the generated ones and returns its path. All files
        /// must be of the same period and of the head office's company (the CNPJ's first 8 digits).
        /// </summary>
        public static string Consolidar(string matriz, IEnumerable<string> filiais)
        {
            List<List<string>> arquivos = new[] { matriz }.Concat(filiais).Select(Ler).ToList();
            string[] abertura = arquivos[0][0].Split('|');
            foreach (List<string> a in arquivos.Skip(1))
            {
                string[] c = a[0].Split('|');
                if (c[6] != abertura[6] || c[7] != abertura[7] || abertura[9].Length < 8 || !c[9].StartsWith(abertura[9].Substring(0, 8)))
                    throw new InvalidDataException("Os arquivos devem ser do mesmo período e da mesma empresa da matriz.");
            }

            // Block 0 of the head office; each branch's 0140 and what stands under it before the head office's closing.
            var linhas = arquivos[0].Where(l => l[1] == '0' && Reg(l) != "0990").ToList();
            foreach (List<string> a in arquivos.Skip(1))
                linhas.AddRange(a.SkipWhile(l => Reg(l) != "0140").Where(l => l[1] == '0' && Reg(l) != "0990"));
            foreach (char bloco in "ACDFIMP1")
            {
                var corpo = arquivos.Select(a => a.Where(l => l[1] == bloco && !Reg(l).EndsWith("001") && !Reg(l).EndsWith("990")).ToList()).ToList();
                if (!arquivos.Any(a => a.Any(l => l[1] == bloco))) continue;
                linhas.Add(new BLOCO_9.R001 { REG = bloco + "001", IND_MOV = corpo.Any(c => c.Count > 0) ? 0 : 1 }.LINHA);
                linhas.AddRange(bloco == 'M' ? Descontar(Somar(corpo.SelectMany(c => c)).ToList()) : corpo.SelectMany(c => c));
            }
            return BLOCO_9.Gravar("EFD_PIS_COFINS_CONSOLIDADO_" + Data(abertura[6]) + "_" + Data(abertura[7]) + "_" + abertura[9] + ".txt", linhas);
        }

        private static string Data(string ddMMyyyy)
        {
            return DateTime.ParseExact(ddMMyyyy, "ddMMyyyy", CultureInfo.InvariantCulture).ToString("yyMMdd");
        }

        /// <summary>
        /// Block M of all files: registers of the same type and key become one, their values
        /// summed; each child stays under its parent (M105 under M100, M410 under M400, and the
        /// same for COFINS), and the registers keep the layout's order.
        /// </summary>
        private static IEnumerable<string> Somar(IEnumerable<string> linhas)
        {
            var grupos = new List<KeyValuePair<string, List<string[]>>>();
            var chaves = new Dictionary<string, int[]>();
            string pai = "";
            foreach (string l in linhas)
            {
                string[] c = l.Split('|');
                string reg = c[1], tipo = "M" + (c[1][1] >= '5' ? (char)(c[1][1] - 4) : c[1][1]) + c[1].Substring(2);
                int[] chave;
                if (!Chaves.TryGetValue(tipo, out chave)) chave = Enumerable.Range(2, c.Length - 3).ToArray();
                string k = reg + "|" + string.Join("|", chave.Select(i => c[i]));
                if (tipo == "M105" || tipo == "M410") k = pai + "#" + k;
                else pai = k;
                int g = grupos.FindIndex(x => x.Key == k);
                if (g < 0)
                {
                    grupos.Add(new KeyValuePair<string, List<string[]>>(k, new List<string[]>()));
                    chaves[k] = chave;
                    g = grupos.Count - 1;
                }
                grupos[g].Value.Add(c);
            }
            // A parent's place is its register and its first appearance; its children follow it.
            Func<string, string> ordem = k =>
            {
                string[] p = k.Split('#');
                int i = grupos.FindIndex(x => x.Key == p[0]);
                return p[0].Substring(0, 4) + i.ToString("D6") + (p.Length > 1 ? grupos.FindIndex(x => x.Key == k).ToString("D6") : "");
            };
            return grupos.OrderBy(x => ordem(x.Key), StringComparer.Ordinal).Select(x => Linha(x.Value, chaves[x.Key]));
        }

        private static decimal Valor(string campo) => decimal.Parse(campo.Replace(',', '.'), CultureInfo.InvariantCulture);

        /// <summary>
        /// The summed block M is the company's: its credits (M100/M500, in the order of their codes
        /// and rates) are used again up to the summed non-cumulative contribution of M200/M600, by
        /// the one store's rule, which also gives M200/M600 and M205/M605 again.
        /// </summary>
        private static List<string> Descontar(List<string> linhas)
        {
            foreach (string[] reg in new[] { new[] { "M100", "M200", "M205" }, new[] { "M500", "M600", "M605" } })
            {
                int m200 = linhas.FindIndex(l => Reg(l) == reg[1]);
                if (m200 < 0) continue;
                string[] total = linhas[m200].Split('|');
                var m100 = Enumerable.Range(0, linhas.Count).Where(i => Reg(linhas[i]) == reg[0]).Select(i => new { i, c = linhas[i].Split('|') })
                    .OrderBy(x => x.c[2], StringComparer.Ordinal).ThenBy(x => Valor(x.c[5])).ToList();
                var creditos = m100.Select(x => new BLOCO_M.RM100 { VL_CRED_DISP = Valor(x.c[12]) }).ToArray();
                List<string> apuracao = BLOCO_M.Descontar(creditos, Valor(total[2]), Valor(total[9]), reg[1].Substring(1, 1));
                for (int j = 0; j < m100.Count; j++)
                {
                    string[] c = m100[j].c;
                    c[13] = creditos[j].IND_DESC_CRED.ToString();
                    c[14] = creditos[j].VL_CRED_DESC.ToString("F2", CultureInfo.InvariantCulture).Replace('.', ',');
                    c[15] = creditos[j].SLD_CRED.ToString("F2", CultureInfo.InvariantCulture).Replace('.', ',');
                    linhas[m100[j].i] = string.Join("|", c);
                }
                linhas.RemoveAll(l => Reg(l) == reg[1] || Reg(l) == reg[2]);
                linhas.InsertRange(m200, apuracao);
            }
            return linhas;
        }

        /// <summary>
        /// One line from registers of one key: the decimal fields out of the key summed (with their
        /// places), the others as the first has them.
        /// </summary>
        private static string Linha(List<string[]> registros, int[] chave)
        {
            string[] r = (string[])registros[0].Clone();
            for (int i = 2; i < r.Length - 1; i++)
            {
                if (chave.Contains(i) || !registros.All(x => x[i].Contains(",") && decimal.TryParse(x[i].Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out _))) continue;
                int casas = r[i].Length - r[i].IndexOf(',') - 1;
                r[i] = registros.Sum(x => Valor(x[i])).ToString("F" + casas, CultureInfo.InvariantCulture).Replace('.', ',');
            }
            return string.Join("|", r);
        }
    }
}
