/*
 * Four read-only role flags and one initialisation method that returns bool.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerPermissionsController
	{
		bool IsSystemAdmin { get; }
		bool IsGroupManager { get; }
		bool IsResourcesManager { get; }
		bool IsSystemSettingsManager { get; }
		bool InitSchedulerPermissionsController();
	}
}
