/*
 * Event signature taking the sender and a BeforeDataSourceRegsiterEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void BeforeDataSourceRegisterEventHandler(object sender, BeforeDataSourceRegsiterEventArgs e);
}
