/*
 * Handler signature for the event raised before a command executes.
 */
namespace ValnoRo.Commands.Events
{
    public delegate void BeforeCommandExecuteEventHandler(object sender, BeforeCommandExecuteEventArgs e);
}
