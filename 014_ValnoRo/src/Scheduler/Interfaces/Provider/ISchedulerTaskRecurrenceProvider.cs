/*
 * Extends the task provider with recurring tasks: reading one recurrence, listing the recurrences
 * of a calendar in a time range, and reading, creating, updating and restoring the exceptions of a
 * recurrence.
 */
using ValnoRo.Scheduler.Classes;
using System;
using System.Collections.Generic;
namespace ValnoRo.Scheduler.Interfaces.Provider
{
	public interface ISchedulerTaskRecurrenceProvider : ISchedulerTaskProvider, ISchedulerProvider, IDisposable
	{
		bool SupportsRecurringTaskCreation
		{
			get;
		}
		ISchedulerEntry GetTaskRecurrence(object recurrenceId);
		/// <summary>
		/// addressGuid is a nullable Guid, so callers may pass null for it.
		/// </summary>
		IEnumerable<ISchedulerEntry> GetTaskRecurrencesFromCalendar(SchedulerEntryType entryType, object calendarId, DateTime start, DateTime end, int top, Guid? addressGuid);
		IEnumerable<ISchedulerEntry> GetTaskExceptionsForRecurrence(object recurrenceId, object calendarId);
		IEnumerable<ISchedulerEntry> GetTaskExceptionsForRecurrence(object recurrenceId, object calendarId, DateTime start, DateTime end);
		/// <summary>
		/// Creating and updating an exception both take originStart alongside the entry.
		/// </summary>
		ISchedulerEntry UpdateTaskException(ISchedulerEntry exception, DateTime originStart);
		bool RestoreTaskException(ISchedulerEntry exception);
		ISchedulerEntry CreateTaskException(ISchedulerEntry exception, DateTime originStart);
	}
}
