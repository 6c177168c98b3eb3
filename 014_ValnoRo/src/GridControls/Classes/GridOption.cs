/*
 * Bit flags with None as 0. Options combine by OR; for example, 0x01 | 0x02 gives 0x03.
 */
using System;

namespace ValnoRo.GridControls.Classes
{
    [Flags]
    public enum GridOption
    {
        None = 0x00,
        ShowAllAdditionalDataOnMainAddress = 0x01,
        ShowAllContactsOnMainAddress = 0x02,
        ShowAllHierarchyDataOnSubContacts = 0x04, 
        ShowAllHierarchyDataOnSubAdditional = 0x08
    }
}
