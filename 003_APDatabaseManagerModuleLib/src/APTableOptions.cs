/*
 * Table options are distinct single bits from 1 to 0x400, so they combine with OR; for example,
 * AllowEditIndexes | CopyTable is 3. HasOption takes one such value.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("006BC00C-C928-4FAA-BC53-CA17B53F2E32")]
    public enum APTableOptions
    {
        eOptionAdditionalRecordsOnlyOnSubAdresses = 0x200,
        eOptionAllowEditIndexes = 1,
        eOptionCopyTable = 2,
        eOptionDisableFormat = 0x20,
        eOptionDisableImportExport = 0x40,
        eOptionDisableReplicationHistory = 0x10,
        eOptionHideInAdressPLUS = 0x80,
        eOptionIsOldDocumentsTable = 0x400,
        eOptionIsSubRecordOfAddresses = 8,
        eOptionNewRecordOnlyOnMainAddress = 0x100,
        eOptionVisibleInViewEditor = 4
    }
}
