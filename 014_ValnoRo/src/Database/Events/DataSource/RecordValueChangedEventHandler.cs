/*
 * Event signature taking the sender and a RecordValueChangedEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void RecordValueChangedEventHandler(object sender, RecordValueChangedEventArgs e);
}
