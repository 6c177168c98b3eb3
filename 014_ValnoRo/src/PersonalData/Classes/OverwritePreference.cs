/*
 * Answer set returned by the presenter's blocked-record and blacklist dialogs; it runs implicitly
 * from None 0 to RollBackToReference 14.
 */
namespace ValnoRo.PersonalData.Classes
{
    public enum OverwritePreference
    {
        None,
        OverwriteOnce,
        OverwriteAlways,
        DontOverwriteOnce,
        DontOverwriteAlways,
        SkipOnce,
        SkipAlways,
        Cancelled,
        AskUser,
        ForceIgnore,
        ForceWrite,
        Abort,
        Delete,
        Modify,
        RollBackToReference
    }
}
