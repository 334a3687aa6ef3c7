/*
 * Month names numbered from 1, so each value equals its calendar month number.
 */
namespace Draberix.Arquivos
{
    public enum enmMeses
    {
        Janeiro = 1,
        Fevereiro,
        Março,
        Abril,
        Maio,
        Junho,
        Julho,
        Agosto,
        Setembro,
        Outubro,
        Novembro,
        Dezembro
    }
}
