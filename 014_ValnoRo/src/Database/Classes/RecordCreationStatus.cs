/*
 * Plain statuses valued 0 to 4; BeforeRecordCreation is the default.
 */
namespace ValnoRo.Database.Classes
{
    public enum RecordCreationStatus
    {
        BeforeRecordCreation,
        RecordCreated,
        RecordCreationAborted,
        RecordCreationSucceeded,
        BeforeRecordSaved,
    }
}
