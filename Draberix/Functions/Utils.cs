using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace Draberix.Functions
{
    public static class Utils
    {
        /// <summary>
        /// Under Mono every program's process is the runtime itself, so there a process runs this
        /// program when it has the program's file mapped (/proc/id/maps).
        /// </summary>
        private static bool Executa(Process p, string programa)
        {
            string mapa = "/proc/" + p.Id + "/maps";
            return !System.IO.File.Exists(mapa) || System.IO.File.ReadAllText(mapa).Contains(programa);
        }

        /// <summary>
        /// True when another process of the same program is already running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool RunningInstance()
        {
            Process atual = Process.GetCurrentProcess();
            string modulo = atual.MainModule.FileName;
            string programa = System.Reflection.Assembly.GetCallingAssembly().Location;
            return Process.GetProcesses()
                .Where(p => p.Id != atual.Id)
                .Any(p => { try { return p.MainModule.FileName == modulo && Executa(p, programa); } catch { return false; } });
        }

        internal static string Digitos(string texto)
        {
            return Regex.Replace(texto ?? "", "[^0-9]", "");
        }

        /// <summary>
        /// Check digit of modulus 11 over the digits, with weights cycling from 2 up to the limit.
        /// </summary>
        internal static int Modulo11(string digitos, int pesoMaximo)
        {
            int soma = 0, peso = 2;
            for (int i = digitos.Length - 1; i >= 0; i--)
            {
                soma += (digitos[i] - '0') * peso;
                peso = peso == pesoMaximo ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        public static bool ValidCPF(string cpf)
        {
            string d = Digitos(cpf);
            if (d.Length != 11 || d.Distinct().Count() == 1) return false;
            return Modulo11(d.Substring(0, 9), 11) == d[9] - '0' && Modulo11(d.Substring(0, 10), 11) == d[10] - '0';
        }

        public static bool ValidCNPJ(string cnpj)
        {
            string d = Digitos(cnpj);
            if (d.Length != 14 || d.Distinct().Count() == 1) return false;
            return Modulo11(d.Substring(0, 12), 9) == d[12] - '0' && Modulo11(d.Substring(0, 13), 9) == d[13] - '0';
        }

        /// <summary>
        /// State registration: for SP both check digits of the commercial form (12 digits) are
        /// verified; for the other states only that it holds 8 to 14 digits and nothing else.
        /// </summary>
        public static bool ValidIE(string ie, string uf)
        {
            string texto = (ie ?? "").Trim();
            string d = Digitos(texto);
            if (Regex.IsMatch(texto, "[^0-9./ -]") || d.Length < 8 || d.Length > 14) return false;
            if (!string.Equals(uf, "SP", System.StringComparison.OrdinalIgnoreCase)) return true;
            if (d.Length != 12) return false;
            int[] p1 = { 1, 3, 4, 5, 6, 7, 8, 10 };
            int s1 = 0;
            for (int i = 0; i < 8; i++) s1 += (d[i] - '0') * p1[i];
            if (s1 % 11 % 10 != d[8] - '0') return false;
            int[] p2 = { 3, 2, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            int s2 = 0;
            for (int i = 0; i < 11; i++) s2 += (d[i] - '0') * p2[i];
            return s2 % 11 % 10 == d[11] - '0';
        }
    }
}
