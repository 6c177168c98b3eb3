/*
 * Event signature taking the sender and a BeforeDataSourceUnregisterEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void BeforeDataSourceUnregisterEventHandler(object sender, BeforeDataSourceUnregisterEventArgs e);
}
