/*
 * Holiday and work day data. Init gets directories and controllers, and GetCopyOfAllImportantDays
 * returns an untyped object for a date range.
 */
using System;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Controller for holidays and work days.
	/// </summary>
	public interface ISchedulerImportantDaysController
	{
		bool DoInsertImportantDays { get; set; }
		bool Init(string currentSystemDirectory, string currentUserDirectory, ISchedulerCalendarController calendarController, ISchedulerRuntimeController schedulerRuntimeController);
		object GetCopyOfAllImportantDays(DateTime start, DateTime end);
	}
}
