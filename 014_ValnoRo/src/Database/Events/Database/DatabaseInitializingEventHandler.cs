/*
 * Event signature taking the sender and a DatabaseInitializingEventArgs payload.
 */
namespace ValnoRo.Database.Events.Database
{
    public delegate void DatabaseInitializingEventHandler(object sender, DatabaseInitializingEventArgs e);
}
