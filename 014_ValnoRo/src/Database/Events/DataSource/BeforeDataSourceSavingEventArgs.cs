/*
 * Cancelable event data raised before a data source is saved, carrying that data source as a
 * read-only property.
 */
using System.ComponentModel;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.DataSource
{
    public class BeforeDataSourceSavingEventArgs : CancelEventArgs
    {
        readonly IGardatraDataSource _dataSource;

        public IGardatraDataSource DataSource => _dataSource;

        public BeforeDataSourceSavingEventArgs(IGardatraDataSource dataSource) { _dataSource = dataSource; }
    }
}
