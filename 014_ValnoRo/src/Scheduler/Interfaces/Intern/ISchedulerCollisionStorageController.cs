using System;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Copies appointments into a separate storage to test overlaps without touching the view.
	/// </summary>
	public interface ISchedulerCollisionStorageController
	{
		/// <summary>
		/// The CollisionStorage from the SchedulerEngine
		/// </summary>
		object CollisionStorage { get; }
		/// <summary>
		/// Init the Reasource for CollisionStorage with the resource already
		/// existing in SchedulerModel
		/// </summary>
		void CollisionStorageInitResources();

		/// <summary>
		/// Loads the Appointments in the Collision storage
		/// </summary>
		void CollisionStorageSelectAndInsertAppointments(DateTime startTimeToGetFromDB, DateTime endTimeToGetFromDB, bool ignoreEntryId, object entryId);

		/// <summary>
		/// Checks if in a calendar appointments in the checked time intervall overlap
		/// </summary>
		/// <param name="calendarId">resource ressource to check</param>
		/// <param name="stratTime">start of ressource time intervall</param>
		/// <param name="endTime">end of ressource time intervall</param>
		/// <returns>Return true if appointments overlap</returns>
		bool CollisionStorageIsOverlappingInCallendarExists(object calendarId, DateTime stratTime, DateTime endTime);

		/// <summary>
		/// Checks if in a resource the checked time interval overlaps with an appointment
		/// in the resource time interval
		/// </summary>
		/// <param name="calendars">resource List of ressource to check</param>
		/// <param name="stratTime">start of ressource time intervall</param>
		/// <param name="endTime">end of ressource time intervall</param>
		/// <param name="calendarNames">the names of calendar whitch appointments overlap.</param>
		/// <param name="countOverlappingCalendars">the number of calendars whitch appointments overlap.</param>
		/// <returns>Return true if appointments overlap</returns>
		bool CollisionStorageIsOverlappingExists(IEnumerable<ICalendar> calendars, DateTime stratTime, DateTime endTime, out String calendarNames, out int countOverlappingCalendars);
	}
}
