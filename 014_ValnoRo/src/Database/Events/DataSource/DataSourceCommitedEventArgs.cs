/*
 * Event data for a committed data source, with a flag telling whether the commit changed the
 * number of records. Unlike most arguments here, it does not derive from EventArgs.
 */
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.DataSource
{
    public class DataSourceCommitedEventArgs
    {
        readonly IGardatraDataSource _dataSource;
        readonly bool _isRecordCountChanged;
        public DataSourceCommitedEventArgs(IGardatraDataSource dataSource, bool isRecordCountChanged)
        {
            _dataSource = dataSource;
            _isRecordCountChanged = isRecordCountChanged;
        }

        public IGardatraDataSource DataSource => _dataSource;
        public bool IsRecordCountChanged => _isRecordCountChanged;
    }
}
