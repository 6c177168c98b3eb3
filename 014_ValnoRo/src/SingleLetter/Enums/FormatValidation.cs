/*
 * Validation flags. noError is a bit of its own (1) rather than 0, so a result of 0 carries none
 * of these flags, and noRouteToAddress | noDocField is 0x02 | 0x08 = 0x0A.
 */
using System;

namespace ValnoRo.SingleLetter.Enums
{
    [FlagsAttribute()]
    public enum FormatValidation
    {
        noError = 0x00000001,
        noRouteToAddress = 0x00000002,
        noRecordOption = 0x00000004,
        noDocField = 0x00000008,
        noRouteToRecord = 0x00000010,
        noRecordTable = 0x00000020,
        noContactTemplate = 0x00000040
    }
}
