/*
 * Two bit-flag enums describe per-field properties. Each named member takes its own bit, so one
 * int holds a whole set, which is tested with bitwise AND or HasFlag. The two enums are separate
 * value spaces whose bit positions overlap, so the same number means different things in each.
 */
namespace ValnoRo.Database.BusinessObjects.Schema
{
    using global::System;

    [Flags]
    public enum FieldMemberShip
    {
        /// <summary>
        /// Zero means no flag is set. HasFlag(None) is true for every value, so test for None with
        /// equality instead.
        /// </summary>
        None = 0,
        System = 1,
        Import = 2,
        Export = 4,
        ListAndLabel = 8,
        SortOrder = 16,
        AccessRights = 32,
        ChangeDef = 64,
        General = 128,
        Phone = 256,
        Fax = 512,
        EMail = 1024,
        URL = 2048,
        GEList = 4096,
        PostCodeList = 8192,
        SymbolLinked = 16384,
        VirtualField = 32768,
        Hierarchy = 65536, // 0x00010000
        Symbol = 131072, // 0x00020000
        Birthdaysort = 262144, // 0x00040000
        InputRequired = 524288, // 0x00080000
        DropList = 1048576, // 0x00100000
        EditDropList = 2097152, // 0x00200000
        ExternPermission = 4194304, // 0x00400000
        UIVisible = 8388608, // 0x00800000
        NoDelete = 16777216, // 0x01000000
        HierarchyMainOnly = 33554432, // 0x02000000
        ShowContextHelpButton = 67108864, // 0x04000000
        HierachySubOnly = 134217728, // 0x08000000
        Warnfield = 268435456, // 0x10000000
        PersonalField = 536870912, // 0x20000000
        /// <summary>
        /// Bit 30 is the highest bit used. Adding bit 31 would make the value negative in the int
        /// backing type.
        /// </summary>
        IfThenElseField = 1073741824, // 0x40000000
    }

    [Flags]
    public enum FieldMemberShipExt
    {
        None = 0,
        BlockingMail = 1,
        BlockingLetter = 2,
        BlockingPhone = 4,
        BlockingInactiveRecord = 8,
        SetNullOnDelete = 16, // 0x00000010
        SetCurrentRecord = 32, // 0x00000020
        AllowCreateRecord = 64, // 0x00000040
        InputRequiredMainRecord = 128, // 0x00000080
        InputRequiredSubRecord = 256, // 0x00000100
        InputRequiredSingleRecord = 512, // 0x00000200
        CalculatedColumn = 1024, // 0x00000400
        ForeignKeyFieldFixedFilter = 2048, // 0x00000800
        DelayedLoading = 4096, // 0x00001000
        CalculatedVirtualField = 8192, // 0x00002000
        PersonalDataField = 16384, // 0x00004000
        PersonalDataFieldWithSourceRequirement = 32768, // 0x00008000
        BlackListField = 65536, // 0x00010000
        BlockingPbdEdit = 131072, // 0x00020000
        SourceForPbd = 262144, // 0x00040000
        PbdProcessingReason = 524288, // 0x00080000
        PbdCategory = 1048576, // 0x00100000
        SRClobDataField = 2097152, // 0x00200000
        SDClobField = 4194304, // 0x00400000
        MultiSelectDropList = 8388608, // 0x00800000
        WebProField = 16777216, // 0x01000000
        SpellChecker = 33554432, // 0x02000000
        UseFieldnameAsPrefix = 67108864, // 0x04000000
        AiExpand = 134217728, // 0x08000000
        AiSummarize = 268435456, // 0x10000000
        /// <summary>
        /// Bit 29 is the highest bit used here, which leaves bits 30 and 31 of the int free.
        /// </summary>
        ReturnSourceDataOnCopy = 536870912,
    }
}
