namespace Draberix.Class
{
    /// <summary>
    /// SEFAZ status codes (cStat) of an NF-e.
    /// </summary>
    public enum SefazResultType
    {
        Autorizado = 100,
        DenegadaUso = 110
    }
}
