using ValnoRo.Database.Classes;

namespace ValnoRo.Database.Interfaces
{
    /// <summary>
    /// Creates, edits and deletes records of one kind, opening the input mask where the options
    /// ask for it.
    /// </summary>
    public interface IRecordService
    {
        void Create(RecordCreationOptions options = null);
        void Edit(RecordEditOptions options = null);
        void Delete(RecordDeleteOptions options = null);
    }

    /// <summary>
    /// The record services of the host: addresses, contacts, and any table by its logical name or
    /// by a registered data source.
    /// </summary>
    public interface IRecordServiceProvider
    {
        IRecordService AddressService { get; }
        IRecordService ContactService { get; }

        void Edit(string tableName);
        void Delete(string tableName);
        void Delete(int dataSourceId);
    }
}
