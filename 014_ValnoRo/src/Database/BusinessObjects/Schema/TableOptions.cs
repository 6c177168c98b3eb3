/*
 * Bit flags of per-table settings stored in one int. None is the attribute default, and each
 * member uses a distinct bit from 0 to 18.
 */
namespace ValnoRo.Database.BusinessObjects.Schema
{
    using global::System;
    using global::System.ComponentModel;

    [DefaultValue(TableOptions.None)]
    [Flags]
    public enum TableOptions
    {
        None = 0,
        AllowEditIndexes = 1,
        CopyTable = 2,
        VisibleInViewEditor = 4,
        IsSubRecordOfAddresses = 8,
        DisableReplicationHistory = 16, // 0x00000010
        DisableFormat = 32, // 0x00000020
        DisableImportExport = 64, // 0x00000040
        HideInAdressPLUS = 128, // 0x00000080
        AdditionalRecordsOnlyOnMainAdresses = 256, // 0x00000100
        AdditionalRecordsOnlyOnSubAdresses = 512, // 0x00000200
        IsOldDocumentsTable = 1024, // 0x00000400
        PbdTable = 2048, // 0x00000800
        ProcessingTable = 4096, // 0x00001000
        IsDoiTable = 8192, // 0x00002000
        QuickSortSearch = 16384, // 0x00004000
        UiHidden = 32768, // 0x00008000
        IsIndexedByCompany = 65536, // 0x00010000
        IsCompanyIndexed_Upper = 131072, // 0x00020000
        /// <summary>
        /// IsIndexedByCompany, IsCompanyIndexed_Upper and IsCompanyIndexed_Lower are separate bits,
        /// so a value can hold any mix of them; for example, 65536 | 131072 = 196608.
        /// </summary>
        IsCompanyIndexed_Lower = 262144, // 0x00040000
    }
}
