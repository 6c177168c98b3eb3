/*
 * Broad exception cause categories; Unknown is zero, the default value.
 */
namespace ValnoRo.Exceptions
{
    public enum GardatraExceptionReason
    {
        Unknown = 0,
        DataBase = 1,
        IO = 2,
        Security = 3,
    }
}
