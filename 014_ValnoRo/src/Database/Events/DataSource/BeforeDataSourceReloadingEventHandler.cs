/*
 * Event signature taking the sender and a BeforeDataSourceReloadingEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void BeforeDataSourceReloadingEventHandler(object sender, BeforeDataSourceReloadingEventArgs e);
}
