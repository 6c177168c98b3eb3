/*
 * Helper queries and conversions for scheduler entries. Each query takes the ISchedulerProvider to
 * read through as an argument. The Show and Number methods share one shape, a calendar plus a date
 * window, which can be narrowed by a top count, a status mask or a SchedulerEntryFilter. The link
 * members move GardatraUrlItem lists between entries and URL strings.
 */
using System;
using System.Collections.Generic;

using ValnoRo.Database.Data;
using ValnoRo.ProtocolParser.Classes;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces.Provider;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerEntryHelperController
	{

		bool Init();
		List<ISchedulerEntry> GetAppointmentsToShow(ISchedulerProvider provider, object calendarId, DateTime startTimeToGetFromDb, DateTime endTimeToGetFromDb, int top);
		List<ISchedulerEntry> GetAppointmentsToShow(ISchedulerProvider provider, object calendarId, DateTime startTimeToGetFromDb, DateTime endTimeToGetFromDb);
		List<ISchedulerEntry> GetAppointmentsToShow(ISchedulerProvider provider, SchedulerEntryFilter filter);

		List<ISchedulerEntry> GetTasksToShow(ISchedulerProvider provider, object calendarId, DateTime startTimeToGetFromDb, DateTime endTimeToGetFromDb, int top);
		/// <summary>
		/// In this interface only this task overload takes a SchedulerEntryStatusFilterMask, the
		/// same type as ISchedulerEntryFilter.State.
		/// </summary>
		List<ISchedulerEntry> GetTasksToShow(ISchedulerProvider provider, object calendarId, DateTime startTimeToGetFromDb, DateTime endTimeToGetFromDb, int top, SchedulerEntryStatusFilterMask states);
		List<ISchedulerEntry> GetTasksToShow(ISchedulerProvider provider, object calendarId, DateTime startTimeToGetFromDb, DateTime endTimeToGetFromDb);
		List<ISchedulerEntry> GetTasksToShow(ISchedulerProvider provider, SchedulerEntryFilter filter);

		int GetNumberAppointments(ISchedulerProvider provider, object calendarId, DateTime startTimeToGetFromDb, DateTime endTimeToGetFromDb);
		int GetNumberTasks(ISchedulerProvider provider, object calendarId, DateTime startTimeToGetFromDb, DateTime endTimeToGetFromDb);

		/// <summary>
		/// The signatures are inverse: here an untyped recurrence object becomes a string, and
		/// RestoreSavedValues turns a string back into an object.
		/// </summary>
		string GetValuesToSaveFromAppointment(object recurrenceInfo);
		object RestoreSavedValues(string valuesToRestore);
		List<GardatraUrlItem> GetLinks(ISchedulerEntry schedulerEntry);
		ISchedulerEntry AppendLinks(ISchedulerEntry schedulerEntry, List<GardatraUrlItem> linkedUrls);
		GardatraUrlItem CreateGardatraURLItem(ReadOnlyDynamicClass dynamicClass);
		/// <summary>
		/// Splits a URL into a table name, a numeric id and a GUID through out parameters.
		/// </summary>
		void GetGardatraUrl(string url, out string tableName, out int id, out Guid guid);
	}
}
