/*
 * Event data naming the data source about to be reloaded. Unlike the other "Before" arguments, it
 * has no Cancel flag.
 */
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.DataSource
{
    public class BeforeDataSourceReloadingEventArgs : System.EventArgs
    {
        readonly IGardatraDataSource _dataSource;

        public IGardatraDataSource DataSource => _dataSource;

        public BeforeDataSourceReloadingEventArgs(IGardatraDataSource dataSource) { _dataSource = dataSource; }
    }
}
