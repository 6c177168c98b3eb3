/*
 * Three ways to close: do nothing, minimize, or close.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public enum CloseOptions
	{
		None,
		Minimize,
		Close
	}
}
