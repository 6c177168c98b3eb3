/*
 * Event signature taking the sender and a DatabaseOpenedEventArgs payload.
 */
namespace ValnoRo.Database.Events.Database
{
    public delegate void DatabaseOpenedEventHandler(object sender, DatabaseOpenedEventArgs e);
}
