/*
 * Takes SortOrderChangeEventArgs; IGardatraDataSource uses this type for two separate events.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void SortOrderChangedEventHandler(object sender, SortOrderChangeEventArgs e);
}
