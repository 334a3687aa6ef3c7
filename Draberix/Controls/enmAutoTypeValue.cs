/*
 * Kinds of value a kcmTextBox holds, deciding its key filter and typed setters.
 */
namespace Draberix.Controls
{
    public enum enmAutoTypeValue
    {
        Text,
        Integer,
        Decimal,
        Date
    }
}
