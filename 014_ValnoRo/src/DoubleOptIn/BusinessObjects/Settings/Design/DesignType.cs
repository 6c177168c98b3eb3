/*
 * Numbered design choices, zero-based, so Design1 is the default value.
 */
namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Design
{
    public enum DesignType
    {
        Design1 = 0,
        Design2 = 1,
        Design3 = 2
    }
}
