/*
 * Outcome of a view conversion; None is zero, the default value.
 */
namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.ViewConversion
{
    public enum ConversionState
    {
        None = 0,
        Success = 1,
        AlreadyConverted = 2,
        Error = 3
    }
}
