/*
 * Saves, timestamps or deletes runtime settings, and reports whether the scheduler runs as an
 * application or a user control.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerRuntimeControllerSettingsController
	{
		bool InitSchedulerRuntimeControllerSettingsController();
		void Save();
		void SaveTimeStamp();
		void Delete();
		bool IsTMRunningAsApplication();
		bool IsTMRunningAsUserControll();
	}
}
