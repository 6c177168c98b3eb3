/*
 * Two values; QueryOn is 0, so the default is QueryOn, not QueryOff.
 */
namespace ValnoRo.Database.Classes
{
    public enum QueryState
    {
        QueryOn,
        QueryOff,
    }
}
