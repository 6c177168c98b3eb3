/*
 * Event signature taking the sender and a RecordDeletedEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void RecordDeletedEventHandler(object sender, RecordDeletedEventArgs e);
}
