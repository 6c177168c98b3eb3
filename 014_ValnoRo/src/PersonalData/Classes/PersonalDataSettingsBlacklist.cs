/*
 * Serializable blacklist settings as flags; BlacklistActive|AddToBlacklistAutomaticaly = 3, and
 * NotDefined 0 means none is set.
 */
using System;

namespace ValnoRo.PersonalData.Classes
{
    [Serializable]
    [Flags]
    public enum PersonalDataSettingsBlacklist
    {
        NotDefined = 0,
        BlacklistActive = 1,
        AddToBlacklistAutomaticaly = 2,
        ClearBlackListOnNewField = 4,
        ImportModifyBlackListedAdresses = 8
    }
}
