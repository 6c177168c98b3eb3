/*
 * Initialised with a provider, it checks whether a given scheduler entry exists.
 */
using ValnoRo.Scheduler.Interfaces.Provider;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerDataValidationController
	{
		bool InitDataValidationController(ISchedulerProvider extender);
		bool CheckSchedulerEntryExists(ISchedulerEntry entry);
	}
}
