namespace Draberix.Arquivos
{
    /// <summary>
    /// The record types of the Sintegra file that the user asked for.
    /// </summary>
    public struct stcRegSintegra
    {
        public bool R50;
        public bool R51;
        public bool R53;
        public bool R54;
        public bool R60M;
        public bool R60A;
        public bool R60D;
        public bool R60I;
        public bool R60R;
        public bool R61;
        public bool R61R;
    }
}
