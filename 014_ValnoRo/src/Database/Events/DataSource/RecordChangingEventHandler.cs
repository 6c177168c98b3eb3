/*
 * Event signature taking the sender and a RecordChangingEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void RecordChangingEventHandler(object sender, RecordChangingEventArgs e);
}
