/*
 * Event signature taking the sender and an AfterDataSourceSavingEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void AfterDataSourceSavingEventHandler(object sender, AfterDataSourceSavingEventArgs e);
}
