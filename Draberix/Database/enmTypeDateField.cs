namespace Draberix.Database
{
    /// <summary>
    /// How a date is written into SQL text: date and time, date only or time only.
    /// </summary>
    public enum enmTypeDateField
    {
        DateTime,
        dtDateTime = DateTime,
        TypeDate,
        TypeTime
    }
}
