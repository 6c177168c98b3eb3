/*
 * Declares the base task contract for scheduler providers: create, read, update and delete of
 * ISchedulerEntry items, filtered listing, counting per calendar, and finding the calendars that
 * hold tasks. The proxy and recurrence providers extend it.
 */
using System;
using System.Collections.Generic;
namespace ValnoRo.Scheduler.Interfaces.Provider
{
	public interface ISchedulerTaskProvider : ISchedulerProvider, IDisposable
	{
		bool AreTasksDependsOnCalendar
		{
			get;
		}
		ISchedulerEntry CreateTask(ISchedulerEntry schedulerEntryTemplate);
		ISchedulerEntry ReadTask(object entryId);
		ISchedulerEntry UpdateTask(ISchedulerEntry schedulerEntryTemplate);
		bool DeleteTask(object entryId);
		IEnumerable<ISchedulerEntry> GetTasks(ISchedulerEntryFilter filter);
		int GetTaskCount(object calendarId, bool privateEntriesOnly, string addressGuid);
		IEnumerable<ICalendar> GetTaskCalendars();
		IEnumerable<object> GetCalendarIdsToGetTasks(IEnumerable<ISectionInfo> currentSections);
	}
}
