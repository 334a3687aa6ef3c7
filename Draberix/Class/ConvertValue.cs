/*
 * Every column overload goes through Campo, which gives null for a missing dataset, table, row or
 * column. The value then goes through the object overload, which maps null and DBNull to "", 0,
 * false or DateTime.MinValue. Strings are parsed with the current culture first, and for decimals
 * the invariant culture is tried next. Conversion failures on non-text values are caught and give
 * 0.
 */
using System;
using System.Data;
using System.Globalization;

namespace Draberix.Class
{
    /// <summary>
    /// Reads values from query results and text without failing: a null, a missing column or
    /// text that is not a number gives the type's empty value.
    /// </summary>
    public static class ConvertValue
    {
        private static object Campo(string coluna, int linha, DataSet ds)
        {
            // Only the first table of the dataset is ever read.
            if (ds == null || ds.Tables.Count == 0) return null;
            DataTable dt = ds.Tables[0];
            // An out-of-range row or an unknown column gives null rather than an exception.
            if (linha < 0 || linha >= dt.Rows.Count || !dt.Columns.Contains(coluna)) return null;
            return dt.Rows[linha][coluna];
        }

        public static string ToString(object valor)
        {
            if (valor == null || valor is DBNull) return "";
            // Dates and numbers are formatted in the machine's current culture, so the same value
            // can give different text on different machines.
            if (valor is DateTime d) return d.ToString(CultureInfo.CurrentCulture);
            return Convert.ToString(valor, CultureInfo.CurrentCulture);
        }

        public static string ToString(string coluna, DataSet ds)
        {
            return ToString(coluna, 0, ds);
        }

        public static string ToString(string coluna, int linha, DataSet ds)
        {
            return ToString(Campo(coluna, linha, ds));
        }

        public static string ToString(string texto, int tamanho)
        {
            return ToString(texto, tamanho, ' ');
        }

        /// <summary>
        /// The text cut to the size and padded on the right with the fill character; a fill of
        /// '\0' only cuts.
        /// </summary>
        public static string ToString(string texto, int tamanho, char preenchimento)
        {
            texto = texto ?? "";
            // Text longer than the size is cut: "ABCDEF" with size 4 gives "ABCD".
            if (texto.Length > tamanho) return texto.Substring(0, tamanho);
            // Shorter text is padded on the right: "AB", size 4, fill '0' gives "AB00"; with fill
            // '\0' it stays "AB".
            return preenchimento == '\0' ? texto : texto.PadRight(tamanho, preenchimento);
        }

        public static int ToInt(object valor)
        {
            if (valor == null || valor is DBNull) return 0;
            if (valor is string s)
            {
                // A plain integer is read in the invariant culture; anything else goes through
                // ToDecimal and is cut toward zero: "-3.9" gives -3.
                if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
                return (int)Math.Truncate(ToDecimal(s));
            }
            // Non-text values go through decimal and are cut toward zero (2.9 gives 2, true gives
            // 1); a value that cannot be converted gives 0.
            try { return (int)Math.Truncate(Convert.ToDecimal(valor, CultureInfo.InvariantCulture)); }
            catch { return 0; }
        }

        public static int ToInt(string coluna, DataSet ds)
        {
            return ToInt(coluna, 0, ds);
        }

        public static int ToInt(string coluna, int linha, DataSet ds)
        {
            return ToInt(Campo(coluna, linha, ds));
        }

        public static decimal ToDecimal(object valor)
        {
            if (valor == null || valor is DBNull) return 0;
            if (valor is string s)
            {
                s = s.Trim();
                // Text valid in the current culture never reaches the invariant attempt; the
                // invariant form is the fallback, and text that fails both gives 0.
                if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d)) return d;
                if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return d;
                return 0;
            }
            try { return Convert.ToDecimal(valor, CultureInfo.InvariantCulture); }
            catch { return 0; }
        }

        public static decimal ToDecimal(string coluna, int linha, DataSet ds)
        {
            return ToDecimal(Campo(coluna, linha, ds));
        }

        /// <summary>
        /// The value rounded or truncated to the places.
        /// </summary>
        public static decimal ToDecimal(object valor, enmCalcType tipo, int casas)
        {
            decimal d = ToDecimal(valor);
            if (tipo == enmCalcType.Trunc)
            {
                // Trunc scales, cuts and scales back: 2.3456 at 2 places becomes 234.56, then 234,
                // then 2.34; -2.345 gives -2.34, because the cut is toward zero.
                decimal fator = (decimal)Math.Pow(10, casas);
                return Math.Truncate(d * fator) / fator;
            }
            // Every type other than Trunc rounds half away from zero: 2.345 gives 2.35 and -2.345
            // gives -2.35.
            return Math.Round(d, casas, MidpointRounding.AwayFromZero);
        }

        public static DateTime ToDateTime(object valor)
        {
            if (valor == null || valor is DBNull) return DateTime.MinValue;
            if (valor is DateTime d) return d;
            DateTime r;
            // Non-date values are turned into invariant text and then parsed with the current
            // culture's date order; text that fails gives DateTime.MinValue.
            if (DateTime.TryParse(Convert.ToString(valor, CultureInfo.InvariantCulture), CultureInfo.CurrentCulture, DateTimeStyles.None, out r)) return r;
            return DateTime.MinValue;
        }

        public static DateTime ToDateTime(string coluna, int linha, DataSet ds)
        {
            return ToDateTime(Campo(coluna, linha, ds));
        }

        public static bool ToBool(object valor)
        {
            if (valor == null || valor is DBNull) return false;
            if (valor is bool b) return b;
            string s = Convert.ToString(valor, CultureInfo.InvariantCulture).Trim().ToUpperInvariant();
            // Any other text, such as "N", "0" or "2", gives false; a number is compared as its
            // text, so only 1 counts as true.
            return s == "S" || s == "1" || s == "TRUE" || s == "T" || s == "Y";
        }
    }
}
