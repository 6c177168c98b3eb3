/*
 * Event data naming a record of a data source by an untyped id. Both values are set once in the
 * constructor.
 */
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.DataSource
{
    public class RecordResetEventArgs
    {
        readonly IGardatraDataSource _dataSource;
        readonly object _recordId;

        public IGardatraDataSource DataSource => _dataSource;
        public object RecordId => _recordId;

        public RecordResetEventArgs(IGardatraDataSource dataSource, object recordId)
        {
            _dataSource = dataSource;
            _recordId = recordId;
        }
    }
}
