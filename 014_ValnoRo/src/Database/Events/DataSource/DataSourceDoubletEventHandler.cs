/*
 * Event signature taking the sender and a DataSourceDoubletEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void DataSourceDoubletEventHandler(object sender, DataSourceDoubletEventArgs e);
}
