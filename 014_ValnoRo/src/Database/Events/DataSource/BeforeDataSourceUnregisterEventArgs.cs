/*
 * Cancelable event data for a data source about to be unregistered, which handlers can flag
 * through the inherited Cancel property.
 */
using System.ComponentModel;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.DataSource
{
    public class BeforeDataSourceUnregisterEventArgs : CancelEventArgs
    {
        readonly IGardatraDataSource _dataSource;

        public IGardatraDataSource DataSource => _dataSource;

        public BeforeDataSourceUnregisterEventArgs(IGardatraDataSource dataSource) { _dataSource = dataSource; }
    }
}
