/*
 * General PBD settings as combinable flags; PbdIsActive|PrintAllData = 3, and NotDefined is 0.
 */
using System;

namespace ValnoRo.PersonalData.Classes
{
    [Serializable]
    [Flags]
    public enum PersonalDataSettingsGeneral
    {
        NotDefined = 0,
        PbdIsActive = 1,
        PrintAllData = 2,
        PbdSymbolIsNotActive = 4,
        PbdAddFieldsAutomaticAsSourceFields = 8
    }
}
