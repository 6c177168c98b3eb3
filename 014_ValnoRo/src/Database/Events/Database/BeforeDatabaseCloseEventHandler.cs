/*
 * Event signature taking the sender and a BeforeDatabaseCloseEventArgs payload.
 */
namespace ValnoRo.Database.Events.Database
{
    public delegate void BeforeDatabaseCloseEventHandler(object sender, BeforeDatabaseCloseEventArgs e);
}
