/*
 * Two status kinds for scripting events: CurrentProgress (0) and Error (1).
 */
namespace ValnoRo.Scripting.Events
{
	public enum ScriptingStatus
	{
		CurrentProgress,
		Error
	}
}
