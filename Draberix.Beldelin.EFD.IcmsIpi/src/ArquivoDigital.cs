using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

// The PIS/COFINS module writes its registers with this RAttribute and ArquivoDigital.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Draberix.Beldelin.EFD.PisCofins")]

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    /// <summary>
    /// Writes one register as a line of the file, |REG|field|...|, from the properties added in
    /// order and their RAttribute; with no register it saves the EFD file and the inventory file
    /// (ISO-8859-1, CRLF) in the program's Arquivos\EFD folder.
    /// </summary>
    public class ArquivoDigital
    {
        private readonly object registro;
        private readonly List<string> campos = new List<string>();
        internal static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        public ArquivoDigital(object registro)
        {
            this.registro = registro;
        }

        public string DiretorioArquivo => Path.Combine(Application.StartupPath, "Arquivos", "EFD");

        public string CaminhoCompletoArquivo => Path.Combine(DiretorioArquivo, NomeArquivo("EFD_ICMS_IPI_" + Globals.DtInicial.ToString("yyMMdd") + "_" + Globals.DtFinal.ToString("yyMMdd")));

        /// <summary>
        /// Named by the inventory's date: the Inventário tab sets no period.
        /// </summary>
        public string CaminhoCompletoArquivoInventario => Path.Combine(DiretorioArquivo, NomeArquivo("EFD_ICMS_IPI_INVENTARIO_" + Globals.DtInventario?.ToString("yyMMdd")));

        /// <summary>
        /// The name and the company's CNPJ (digits only), e.g. EFD_ICMS_IPI_220301_220331_12345678000190.txt.
        /// </summary>
        private static string NomeArquivo(string nome)
        {
            string cnpj = BLOCO_0._R0000.Count > 0 ? BLOCO_0._R0000[0].CNPJ : BLOCO_0.EMPRESA.FirstOrDefault()?.CNPJ;
            return nome + "_" + Digitos(cnpj) + ".txt";
        }

        internal static string Digitos(string texto)
        {
            return new string((texto ?? "").Where(char.IsDigit).ToArray());
        }

        public ArquivoDigital Add(string propriedade)
        {
            PropertyInfo p = registro.GetType().GetProperty(propriedade);
            if (p == null)
                throw new ArgumentException("O registro " + registro.GetType().Name + " não tem o campo " + propriedade + ".");
            campos.Add(Formatar(p.GetValue(registro, null), p.GetCustomAttributes(typeof(RAttribute), true).OfType<RAttribute>().FirstOrDefault()));
            return this;
        }

        public override string ToString()
        {
            return "|" + string.Join("|", campos) + "|";
        }

        /// <summary>
        /// Numbers with a decimal comma, no thousands separator and the attribute's places; dates
        /// as ddMMyyyy; an empty value as an empty field; fixed-size numbers (and integers in a
        /// fixed-size field) padded with zeros on the left; text without the separator, cut to its size.
        /// </summary>
        private static string Formatar(object valor, RAttribute r)
        {
            if (valor == null || (valor is DateTime d0 && d0 == DateTime.MinValue)) return "";
            int tamanho = r != null ? r.Tamanho.Valor : -1;
            int casas = r != null ? r.QtdeCasaDecimal.Valor : -1;
            bool numerico = r != null && r.Tipo.Valor == FieldType.Numeric;
            string texto;
            if (numerico && valor is string s && s.Trim().Length > 0)
            {
                // Numbers kept as text: with places they are read as numbers, otherwise only
                // their digits are written (a CNPJ "12.345.678/0001-95" as 12345678000195).
                if (casas >= 0) valor = Draberix.Class.ConvertValue.ToDecimal(s);
                else valor = Digitos(s);
            }
            if (valor is DateTime d)
                texto = d.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
            else if (valor is decimal || valor is double || valor is float)
            {
                decimal n = Convert.ToDecimal(valor, CultureInfo.InvariantCulture);
                texto = (casas >= 0 ? n.ToString("F" + casas, CultureInfo.InvariantCulture) : n.ToString("0.##########", CultureInfo.InvariantCulture)).Replace('.', ',');
            }
            else if (valor is Enum)
                texto = Convert.ToInt32(valor).ToString(CultureInfo.InvariantCulture);
            else
                texto = Convert.ToString(valor, CultureInfo.InvariantCulture).Replace("|", "").Replace("\r", " ").Replace("\n", " ").Trim();
            if (texto.Length == 0) return "";
            if (r != null && r.IsTamanhoFixo.Valor && (numerico && !(valor is DateTime) || valor is int || valor is long))
                texto = texto.PadLeft(tamanho, '0');
            if (!numerico && tamanho > 0 && texto.Length > tamanho)
                texto = texto.Substring(0, tamanho);
            return texto;
        }

        public bool SalvarArquivo(string conteudo)
        {
            return Salvar(CaminhoCompletoArquivo, conteudo);
        }

        public bool SalvarArquivoInventario(string conteudo)
        {
            return Salvar(CaminhoCompletoArquivoInventario, conteudo);
        }

        internal bool Salvar(string caminho, string conteudo)
        {
            try
            {
                Directory.CreateDirectory(DiretorioArquivo);
                File.WriteAllText(caminho, (conteudo ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n"), Latin1);
                return true;
            }
            catch (Exception ex)
            {
                Globals.log.Save("Erro ao gravar " + caminho, ex);
                return false;
            }
        }
    }
}
