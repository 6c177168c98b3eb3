/*
 * Event signature taking the sender and a DatabaseClosedEventArgs payload.
 */
namespace ValnoRo.Database.Events.Database
{
    public delegate void DatabaseClosedEventHandler(object sender, DatabaseClosedEventArgs e);
}
