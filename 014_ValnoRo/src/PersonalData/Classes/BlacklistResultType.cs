/*
 * Tells a single blacklist result apart from multiple ones: values 0 and 1.
 */
namespace ValnoRo.PersonalData.Classes
{
    public enum BlacklistResultType
    {
        SingleResult,
        MultipleResult
    }
}
