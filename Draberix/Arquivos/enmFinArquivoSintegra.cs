namespace Draberix.Arquivos
{
    /// <summary>
    /// The purpose of the file, with the code record 10 gives it.
    /// </summary>
    public enum enmFinArquivoSintegra
    {
        Normal = 1,
        Retificação_Total = 2,
        Retificação_Aditiva = 3,
        Desfazimento = 5
    }
}
