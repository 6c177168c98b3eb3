/*
 * Cancelable event data for one record of a data source. Handlers can fill DoubletIds, which stays
 * null until someone sets it, and set Handled, which the constructor starts at false, to report
 * that they dealt with the record.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.DataSource
{
    public class DataSourceDoubletEventArgs : CancelEventArgs
    {
        public DataSourceDoubletEventArgs(IGardatraDataSource dataSource, ReadOnlyDynamicClass record)
        {
            DataSource = dataSource;
            Record = record;
            Handled = false;
        }

        public ReadOnlyDynamicClass Record { get; }

        public IEnumerable<object> DoubletIds { get; set; }

        public bool Handled { get; set; }

        public IGardatraDataSource DataSource { get; }
    }
}
