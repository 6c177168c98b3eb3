using System;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Handles all log messages for the scheduler.
	/// </summary>
	public interface ISchedulerLogController
	{
		/// <summary>
		/// Only Info takes no exception, so pass the caught exception to Error and Debug.
		/// </summary>
		void Error(string message, Exception e);
		void Debug(string message, Exception e);
		void Info(string message);
	}
}
