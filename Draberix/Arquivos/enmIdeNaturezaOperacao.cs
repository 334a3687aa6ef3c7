namespace Draberix.Arquivos
{
    /// <summary>
    /// Which operations the file informs, with the code record 10 gives it.
    /// </summary>
    public enum enmIdeNaturezaOperacao
    {
        Interestaduais_Somente_Com_ST = 1,
        Interestaduais_Com_Ou_Sem_ST = 2,
        Totalidade_Das_Operações = 3
    }
}
