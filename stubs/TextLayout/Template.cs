// Stand-in for the outside layout library TextLayout: a Template reads a layout file (one field
// a line: name;width;alignment;format) and lays out a record's fields by name as fixed-width text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace TextLayout
{
    public class Template
    {
        private class Campo
        {
            public string Nome;
            public int Tamanho;
            public bool Direita;
            public string Formato;
        }

        private readonly List<Campo> campos = new List<Campo>();

        public string NomeArquivo { get; set; }

        /// <summary>
        /// Reads the layout file. A line is "name;width;E|D;format": E is left-aligned and padded
        /// with spaces, D right-aligned and padded with zeros; the format is a date pattern for a
        /// date, the implied decimal places for a number. Blank lines and lines starting with #
        /// are skipped.
        /// </summary>
        public void Open()
        {
            campos.Clear();
            foreach (string bruta in File.ReadAllLines(NomeArquivo))
            {
                string linha = bruta.Trim();
                if (linha.Length == 0 || linha.StartsWith("#")) continue;
                string[] p = linha.Split(';');
                if (p.Length < 3 || !int.TryParse(p[1].Trim(), out int tamanho))
                    throw new FormatException("Linha inválida no layout " + NomeArquivo + ": " + bruta);
                campos.Add(new Campo
                {
                    Nome = p[0].Trim(),
                    Tamanho = tamanho,
                    Direita = p[2].Trim().ToUpperInvariant() == "D",
                    Formato = p.Length > 3 ? p[3].Trim() : ""
                });
            }
        }

        /// <summary>
        /// The record's fields in the layout's order, each cut or padded to its width.
        /// </summary>
        public string getLinha(object record)
        {
            var sb = new StringBuilder();
            Type tipo = record.GetType();
            foreach (Campo c in campos)
            {
                object valor;
                FieldInfo f = tipo.GetField(c.Nome, BindingFlags.Public | BindingFlags.Instance);
                if (f != null) valor = f.GetValue(record);
                else
                {
                    PropertyInfo p = tipo.GetProperty(c.Nome, BindingFlags.Public | BindingFlags.Instance);
                    if (p == null) throw new MissingMemberException(tipo.Name, c.Nome);
                    valor = p.GetValue(record, null);
                }
                string texto = Texto(valor, c.Formato);
                if (texto.Length > c.Tamanho) texto = texto.Substring(0, c.Tamanho);
                sb.Append(c.Direita ? texto.PadLeft(c.Tamanho, '0') : texto.PadRight(c.Tamanho, ' '));
            }
            return sb.ToString();
        }

        private static string Texto(object valor, string formato)
        {
            switch (valor)
            {
                case null:
                    return "";
                case DateTime d:
                    return d == DateTime.MinValue ? "" : d.ToString(formato == "" ? "ddMMyyyy" : formato, CultureInfo.InvariantCulture);
                case decimal m:
                    int casas = int.TryParse(formato, out int n) ? n : 0;
                    return Math.Round(m * (decimal)Math.Pow(10, casas), 0, MidpointRounding.AwayFromZero)
                        .ToString("0", CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(valor, CultureInfo.InvariantCulture);
            }
        }
    }
}
