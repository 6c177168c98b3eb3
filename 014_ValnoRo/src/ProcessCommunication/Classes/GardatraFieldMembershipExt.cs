/*
 * Bit flags for extra field properties, each marked EnumMember so that data contract serialisation
 * uses the member names. Every value is its own power of two, so settings combine with | and are
 * tested with &. For example, PersonalDataField|BlackListField = 16384 + 65536 = 81920.
 */
using System;
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    [Flags]
    public enum GardatraFieldMembershipExt
    {
        [EnumMember]
        BlockingMail = 1,
        [EnumMember]
        BlockingLetter = 2,
        [EnumMember]
        BlockingPhone = 4,
        [EnumMember]
        BlockingInactiveRecord = 8,
        [EnumMember]
        SetNullOnDelete = 16,
        [EnumMember]
        SetCurrentRecord = 32,
        [EnumMember]
        AllowCreateRecord = 64,
        [EnumMember]
        InputRequiredMainRecord = 128,
        [EnumMember]
        InputRequiredSubRecord = 256,
        [EnumMember]
        InputRequiredSingleRecord = 512,
        [EnumMember]
        CalculatedColumn = 1024,
        [EnumMember]
        ForeignKeyFieldFixedFilter = 2048,
        [EnumMember]
        DelayedLoading = 4096,
        [EnumMember]
        CalculatedVirtualField = 8192,
        [EnumMember]
        PersonalDataField = 16384,
        [EnumMember]
        PersonalDataFieldWithSourceRequirement = 32768,
        [EnumMember]
        BlackListField = 65536,
        [EnumMember]
        BlockingPbdEdit = 131072,
        [EnumMember]
        PbdAdministrator = 262144,
        [EnumMember]
        SourceForPbd = 524288,
        [EnumMember]
        PbdProcessingReason = 1048576,
        /// <summary>
        /// The bits 0x200000 and 0x400000 have no member here; MultiSelectDropList is 0x800000, and
        /// WebProField is 0x1000000, which is 16777216.
        /// </summary>
        [EnumMember]
        MultiSelectDropList = 8388608,
        [EnumMember]
        WebProField = 0x1000000,
        [EnumMember]
        SpellChecker = 0x2000000,
    }
}
