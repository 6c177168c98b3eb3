/*
 * Event data for a reloaded data source. It derives from CancelEventArgs, so it carries a Cancel
 * flag as well.
 */
using System.ComponentModel;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.DataSource
{
    public class DataSourceReloadedEventArgs : CancelEventArgs
    {
        readonly IGardatraDataSource _dataSource;

        public IGardatraDataSource DataSource => _dataSource;

        public DataSourceReloadedEventArgs(IGardatraDataSource dataSource) { _dataSource = dataSource; }
    }
}
