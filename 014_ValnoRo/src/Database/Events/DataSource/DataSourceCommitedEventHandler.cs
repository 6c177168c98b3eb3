/*
 * Event signature taking the sender and a DataSourceCommitedEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void DataSourceCommitedEventHandler(object sender, DataSourceCommitedEventArgs e);
}
