/*
 * Event signature taking the sender and a DataSourceUnregisteredEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void DataSourceUnregisteredEventHandler(object sender, DataSourceUnregisteredEventArgs e);
}
