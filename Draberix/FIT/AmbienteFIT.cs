namespace Draberix.FIT
{
    /// <summary>
    /// The NF-e environment, with the code (tpAmb) the file gives it.
    /// </summary>
    public enum AmbienteFIT
    {
        Producao = 1,
        Homologacao = 2
    }
}
