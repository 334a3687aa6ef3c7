namespace Draberix.Arquivos
{
    public delegate void ProgressBarHandler(int min, int max, int value);

    /// <summary>
    /// Tells whoever listens how far a run has gone.
    /// </summary>
    public class ProgressoArquivo
    {
        public event ProgressBarHandler reportProgress;

        public void Informar(int min, int max, int value)
        {
            reportProgress?.Invoke(min, max, value);
        }
    }
}
