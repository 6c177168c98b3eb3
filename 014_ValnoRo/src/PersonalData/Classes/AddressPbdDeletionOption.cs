/*
 * Bit-flag deletion options for an address; BlockMails|BlockCalls = 2 + 8 = 10.
 */
using System;

namespace ValnoRo.PersonalData.Classes
{
    [Flags]
    [Serializable]
    public enum AddressPbdDeletionOption
    {
        None = 0,
        AddToBlacklist = 1,
        BlockMails = 2,
        BlockLetters = 4,
        BlockCalls = 8,
        BlockEdit = 16
    }
}
