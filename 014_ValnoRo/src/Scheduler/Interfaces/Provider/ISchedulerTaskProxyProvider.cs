/*
 * Adds proxy lookups of entries for a user or a group to the task provider. Each lookup is
 * overloaded to take either a short name, an entry type and a start–end range, or a calendar
 * unique name.
 */
using ValnoRo.Scheduler.Classes;
using System;
using System.Collections.Generic;
namespace ValnoRo.Scheduler.Interfaces.Provider
{
	public interface ISchedulerTaskProxyProvider : ISchedulerProxyProvider, ISchedulerProvider, IDisposable, ISchedulerTaskProvider
	{
		IEnumerable<ISchedulerEntry> GetUserProxyTasks(string userShortName, SchedulerEntryType schedulerEntryType, DateTime start, DateTime end);
		IEnumerable<ISchedulerEntry> GetGroupProxyTasks(string groupShortName, SchedulerEntryType schedulerEntryType, DateTime start, DateTime end);
		IEnumerable<ISchedulerEntry> GetUserProxyTasks(string calendarUniqueName);
		IEnumerable<ISchedulerEntry> GetGroupProxyTasks(string calendarUniqueName);
	}
}
