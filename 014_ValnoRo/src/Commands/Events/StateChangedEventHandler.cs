/*
 * Handler signature for a command state change event.
 */
namespace ValnoRo.Commands.Events
{
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs e);
}
