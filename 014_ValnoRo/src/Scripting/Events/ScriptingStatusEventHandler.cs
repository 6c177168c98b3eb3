/*
 * Event-handler delegate that carries a sender and the scripting status arguments.
 */
namespace ValnoRo.Scripting.Events
{
	public delegate void ScriptingStatusEventHandler(object sender, ScriptingStatusEventArgs e);
}
