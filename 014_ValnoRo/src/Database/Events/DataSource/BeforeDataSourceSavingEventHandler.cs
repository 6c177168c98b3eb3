/*
 * Event signature taking the sender and a BeforeDataSourceSavingEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void BeforeDataSourceSavingEventHandler(object sender, BeforeDataSourceSavingEventArgs e);
}
