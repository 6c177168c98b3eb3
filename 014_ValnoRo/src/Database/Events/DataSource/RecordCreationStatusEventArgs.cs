/*
 * Event data that pairs a data source with a RecordCreationStatus. Both are assigned only in the
 * constructor, although the status field is not marked readonly.
 */
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Classes;

namespace ValnoRo.Database.Events.DataSource
{
    public class RecordCreationStatusEventArgs
    {
        private readonly IGardatraDataSource _dataSource;
        RecordCreationStatus _status;

        public RecordCreationStatusEventArgs(IGardatraDataSource dataSource, RecordCreationStatus status)
        {
            _dataSource = dataSource;
            _status = status;
        }

        public IGardatraDataSource DataSource => _dataSource;

        public RecordCreationStatus Status => _status;
    }
}
