using System;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Was needed for the Syncfusion code, now too much code is based upon the Exceptions. They will be also used, when one day there
	/// will be a another code converted for recurrences.
	/// </summary>
	public interface ISchedulerRecurrenceException
	{
		/// <summary>
		/// The start time before the change locates the occurrence being replaced.
		/// </summary>
		ISchedulerEntry CreateException(DateTime startTimeBeforeCreateException, ISchedulerEntry exception);
		/// <summary>
		/// restoreOccurrence true puts the normal occurrence back in place of the exception.
		/// </summary>
		ISchedulerEntry UpdateException(DateTime startTimeBeforeUpdateException, ISchedulerEntry exception, bool restoreOccurrence);
		bool DeleteException(ISchedulerEntry exception);
	}
}
