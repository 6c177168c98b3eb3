/*
 * Event signature taking the sender and a QueryStateChangedEventArgs payload.
 */
namespace ValnoRo.Database.Events
{
    public delegate void QueryStateChangedEventHandler(object sender, QueryStateChangedEventArgs e);
}
