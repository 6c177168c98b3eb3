/*
 * Event signature taking the sender and a RecordResetEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void RecordResetEventHandler(object sender, RecordResetEventArgs e);
}
