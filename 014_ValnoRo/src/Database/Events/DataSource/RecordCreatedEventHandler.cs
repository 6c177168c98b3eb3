/*
 * Event signature taking the sender and a RecordCreatedEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void RecordCreatedEventHandler(object sender, RecordCreatedEventArgs e);
}
