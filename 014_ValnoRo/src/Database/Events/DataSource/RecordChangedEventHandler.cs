/*
 * Event signature taking the sender and a RecordChangedEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void RecordChangedEventHandler(object sender, RecordChangedEventArgs e);
}
