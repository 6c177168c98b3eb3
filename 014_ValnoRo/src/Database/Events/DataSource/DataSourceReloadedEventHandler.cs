/*
 * Event signature taking the sender and a DataSourceReloadedEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void DataSourceReloadedEventHandler(object sender, DataSourceReloadedEventArgs e);
}
