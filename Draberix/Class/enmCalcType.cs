namespace Draberix.Class
{
    /// <summary>
    /// Round and Trunc say how a value is cut to its places; Percent (or Perc) that a DecimalType
    /// holds a rate whose value is that share of a base.
    /// </summary>
    public enum enmCalcType
    {
        Round,
        Trunc,
        Percent,
        Perc = Percent
    }
}
