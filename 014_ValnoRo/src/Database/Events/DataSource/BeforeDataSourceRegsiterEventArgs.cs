/*
 * Cancelable event data raised before a data source is registered, carrying its DataSourceInfo
 * instead of the data source, with Cancel inherited.
 */
using System.ComponentModel;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.Database.Events.DataSource
{
    public class BeforeDataSourceRegsiterEventArgs : CancelEventArgs
    {
        readonly DataSourceInfo _dataSourceInfo;

        public DataSourceInfo DataSourceInfo => _dataSourceInfo;

        public BeforeDataSourceRegsiterEventArgs(DataSourceInfo dataSourceInfo) { _dataSourceInfo = dataSourceInfo; }
    }
}
