/*
 * Whether DatabaseConnection opened its connection or caught an error doing so.
 */
namespace Draberix.Database
{
    public enum enmDatabaseStatus
    {
        Connected,
        ConnectionError
    }
}
