/*
 * Cancelable event data raised before a record service saves, carrying the affected data source.
 */
using System.ComponentModel;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.RecordService
{
    public class BeforeSavingEventArgs : CancelEventArgs
    {
        public IGardatraDataSource DataSource { get; }

        public BeforeSavingEventArgs(IGardatraDataSource dataSource) { DataSource = dataSource; }
    }
}
