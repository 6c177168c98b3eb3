/*
 * Event signature taking the sender and a DataSourceRegisteredEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void DataSourceRegisteredEventHandler(object sender, DataSourceRegisteredEventArgs e);
}
