/*
 * Event signature taking the sender and a BeforeRecordDeletingEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void BeforeRecordDeletingEventHandler(object sender, BeforeRecordDeletingEventArgs e);
}
