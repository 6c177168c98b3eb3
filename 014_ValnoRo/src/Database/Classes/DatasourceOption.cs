/*
 * Plain consecutive values 0 to 20, used as keys for the data source option getters and setters.
 * They are not bit flags, so several options are set together through the SetDatasourceOptions
 * array rather than by OR-ing.
 */
namespace ValnoRo.Database.Classes
{
    public enum DatasourceOption
    {
        ShowAllAdditionalDataOnMainAddress,
        ShowAllContactsOnMainAddress,
        ShowAllHierarchyDataOnSubContacts,
        ShowAllHierarchyDataOnSubAdditional,
        SilentCreate,
        UpdateChildDataSources,
        AutoCommitNewRecords,
        SetNewRecordAsCurrent,
        IgnoreCommit,
        IgnoreReloadCalculateFields,
        IgnoreInputRequiredFieldsOnCommit,
        IgnoreDoubletCheckOnCommit,
        IgnoreHierarchyCheckOnCommit,
        IgnoreFillForeignKeyValues,
        IgnoreBlacklistCheckOnCommit,
        IgnoreHandleSingleAddresses,
        IgnoreFillAsynchronousFields,
        SuppressUserInputQuestions,
        SetRecordOnForeignDataSourceID,
        OperatesOnView,
        CommitChangesOnPositionChange,
    }
}
