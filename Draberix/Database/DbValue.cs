using Draberix.Class;

namespace Draberix.Database
{
    /// <summary>
    /// A single value read from the database; null when the query gave no row.
    /// </summary>
    public class DbValue
    {
        public object Value { get; }

        public DbValue(object valor)
        {
            Value = valor;
        }

        public override string ToString()
        {
            return ConvertValue.ToString(Value);
        }

        public int ToInt()
        {
            return ConvertValue.ToInt(Value);
        }

        public decimal ToDecimal()
        {
            return ConvertValue.ToDecimal(Value);
        }
    }
}
