using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Draberix.Class;

namespace Draberix
{
    /// <summary>
    /// Extension methods the parts call without a using of their own: queries over entity sets,
    /// SQL text of values and lenient conversions.
    /// </summary>
    public static class Extensions
    {
        public static IQueryable<T> FindAll<T>(this IQueryable<T> query, Expression<Func<T, bool>> predicado)
        {
            return query.Where(predicado);
        }

        public static bool Exists<T>(this IQueryable<T> query, Expression<Func<T, bool>> predicado)
        {
            return query.Any(predicado);
        }

        public static void ForEach<T>(this IQueryable<T> query, Action<T> acao)
        {
            foreach (T item in query.ToList())
                acao(item);
        }

        /// <summary>
        /// The items in order, leaving out each one that equals an earlier one by the comparison.
        /// </summary>
        public static IEnumerable<T> Distinct<T>(this IEnumerable<T> itens, Func<T, T, bool> iguais)
        {
            var unicos = new List<T>();
            foreach (T item in itens)
                if (!unicos.Any(u => iguais(u, item)))
                    unicos.Add(item);
            return unicos;
        }

        public static string Join(this IEnumerable<string> itens, string separador)
        {
            return string.Join(separador, itens);
        }

        /// <summary>
        /// The date as SQL text (yyyyMMdd, which the server reads whatever its date style).
        /// </summary>
        public static string ToDateString(this DateTime data)
        {
            return data.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text as an SQL string literal, its quotes doubled.
        /// </summary>
        public static string AsQuoted(this string texto)
        {
            return "'" + (texto ?? "").Replace("'", "''") + "'";
        }

        public static string GetValueOrDefault(this string texto)
        {
            return texto ?? "";
        }

        public static int ToInt32(this string texto)
        {
            return ConvertValue.ToInt(texto);
        }

        public static int ToInt(this object valor)
        {
            return ConvertValue.ToInt(valor);
        }

        public static decimal ToDecimal(this object valor)
        {
            return ConvertValue.ToDecimal(valor);
        }

        public static decimal ToDecimal(this object valor, enmCalcType tipo, int casas)
        {
            return ConvertValue.ToDecimal(valor, tipo, casas);
        }

        public static DateTime ToDateTime(this object valor)
        {
            return ConvertValue.ToDateTime(valor);
        }

        public static decimal Trunc(this decimal valor, int casas)
        {
            return ConvertValue.ToDecimal(valor, enmCalcType.Trunc, casas);
        }

        /// <summary>
        /// The text without accents and without characters other than letters, digits and spaces.
        /// </summary>
        public static string RemoveSpecialChars(this string texto)
        {
            var sb = new StringBuilder();
            foreach (char c in (texto ?? "").Normalize(NormalizationForm.FormD))
                if (char.IsLetterOrDigit(c) || c == ' ')
                    sb.Append(c);
            return sb.ToString();
        }
    }

    public static class Generic
    {
        public static IEnumerable<T> Distinct<T>(IEnumerable<T> itens, Func<T, T, bool> iguais)
        {
            return itens.Distinct(iguais);
        }
    }
}
