using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Initiales basic infos
	/// </summary>
	public interface ISchedulerBasicController
	{
		/// <summary>
		/// Must run before the data controllers, since it sets up basic state for the start type.
		/// </summary>
		bool InitTMBasicController(SchedulerStartType startType, bool IsInScheduler);
	}
}
