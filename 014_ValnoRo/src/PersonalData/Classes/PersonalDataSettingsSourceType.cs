/*
 * Source settings as flags; setting both questions gives 1 + 2 = 3.
 */
using System;

namespace ValnoRo.PersonalData.Classes
{
    [Serializable]
    [Flags]
    public enum PersonalDataSettingsSourceType
    {
        NotDefined = 0,
        AskForImportPermission = 1,
        AskForChangeSource = 2
    }
}
