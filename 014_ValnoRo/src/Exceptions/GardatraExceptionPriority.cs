/*
 * Exception priorities ascending from VeryLow, 0, to Critical, 5, so comparable numerically.
 */
namespace ValnoRo.Exceptions
{
    public enum GardatraExceptionPriority
    {
        VeryLow = 0,
        Low = 1,
        Normal = 2,
        High = 3,
        VeryHigh = 4,
        Critical = 5,
    }
}
