/*
 * Cancelable event data naming the record about to be deleted by its data source and id. The id is
 * an untyped object, so handlers must cast it to the key type in use.
 */
using System.ComponentModel;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.DataSource
{
    public class BeforeRecordDeletingEventArgs : CancelEventArgs
    {
        readonly IGardatraDataSource _dataSource;
        readonly object _recordId;

        public IGardatraDataSource DataSource => _dataSource;
        public object RecordId => _recordId;

        public BeforeRecordDeletingEventArgs(IGardatraDataSource dataSource, object recordId)
        {
            _dataSource = dataSource;
            _recordId = recordId;
        }
    }
}
