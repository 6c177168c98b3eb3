/*
 * Values are not in declaration order: Cancelled is 0 and Error is -1.
 */
namespace ValnoRo.Commands.Classes
{
    public enum ReturnValue
    {
        Success = 1,
        Cancelled = 0,
        Error = -1,
        No = 2
    }
}
