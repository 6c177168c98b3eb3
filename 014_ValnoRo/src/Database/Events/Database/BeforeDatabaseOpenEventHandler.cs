/*
 * Event signature taking the sender and a BeforeDatabaseOpenEventArgs payload.
 */
namespace ValnoRo.Database.Events.Database
{
    public delegate void BeforeDatabaseOpenEventHandler(object sender, BeforeDatabaseOpenEventArgs e);
}
