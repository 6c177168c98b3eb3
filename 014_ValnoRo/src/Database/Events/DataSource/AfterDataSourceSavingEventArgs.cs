/*
 * Event data holding the data source that has just been saved, set once and exposed read-only.
 */
using ValnoRo.Database.Interfaces;
using System;

namespace ValnoRo.Database.Events.DataSource
{
    public class AfterDataSourceSavingEventArgs : EventArgs
    {
        readonly IGardatraDataSource _dataSource;

        public IGardatraDataSource DataSource => _dataSource;

        public AfterDataSourceSavingEventArgs(IGardatraDataSource dataSource) { _dataSource = dataSource; }
    }
}
