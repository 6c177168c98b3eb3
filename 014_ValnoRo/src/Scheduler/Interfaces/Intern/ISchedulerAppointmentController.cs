/*
 * Appointment data access over ISchedulerEntry. It inherits Create, Read, Update, Delete and the
 * collection queries, and adds CreateException, UpdateException and DeleteException for recurrence
 * exceptions. The GetAppointments overloads narrow results by entry type, calendar, subject,
 * address GUID, date range and a top count. The recurrence members fetch a series and its
 * exceptions by an untyped recurrence id.
 */
using System;
using System.Collections.Generic;

using ValnoRo.Scheduler.BusinessObjects;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces.Provider;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Mixed. Reuses parts of old Outlook code, because it is heavely based on exceptions.
	/// </summary>
	public interface ISchedulerAppointmentController: ISchedulerDataAccessControllerBase<ISchedulerEntry>, ISchedulerRecurrenceException
	{
		/// <summary>
		/// Delete(ISchedulerEntry, bool) makes the same choice for one call instead of through this
		/// property.
		/// </summary>
		bool SupressReloadControl { get; set; }
		bool SupportsRecurringAppointmentCreation { get; }
		bool SupportsRecurringTaskCreation { get; }
		bool DoCreateAppointments { get; }

		/// <summary>
		/// Reload the Appointments persistently when the old AbstractSchedulerControl was only changing the DateTime property instead with the app.AddInfo function
		/// </summary>
		bool RefreshIsDone { set; }
		/// <summary>
		/// Write-only, like RefreshIsDone: callers can set it but cannot read it back.
		/// </summary>
		bool DontLoadProxys { set; }

		bool CreateTask { get; }

		/// <summary>
		/// Takes its provider and runtime controller as arguments. ISchedulerRuntimeController in
		/// turn exposes this controller as SchedulerAppointmentController.
		/// </summary>
		bool InitAppointmentController(ISchedulerProvider extender, ISchedulerRuntimeController schedulerRuntimeController);
		void LoadNextAppointmentsEntrysToShow(DateTime fromTime, bool forward);
		void CleanDBOnAktivatedSettings();
		void CreateAppointments(bool readOnlyLoggedInUserEntrys, bool doReload);
		IEnumerable<ISchedulerEntry> GetAppointments(ISchedulerEntryFilter filter);
		IEnumerable<ISchedulerEntry> GetAppointments(SchedulerEntryType entryType, object calendarId, DateTime start, DateTime end);
		IEnumerable<ISchedulerEntry> GetAppointments(object calendarId, string subject, DateTime start, DateTime end);
		IEnumerable<ISchedulerEntry> GetAppointments(SchedulerEntryType entryType, object calendarId, Guid addressGuid, DateTime start, DateTime end);
		/// <summary>
		/// Adds a top count to the address-filtered query, the same int limit as Top on
		/// ISchedulerEntryFilter.
		/// </summary>
		IEnumerable<ISchedulerEntry> GetAppointments(SchedulerEntryType entryType, object calendarId, Guid addressGuid, DateTime start, DateTime end, int top);
		IEnumerable<ISchedulerEntry> GetAppointmentsOlderThanDate(SchedulerEntryType entryType, DateTime olderThan);
		/// <summary>
		/// The address GUID is a string here, unlike the Guid taken by the GetAppointments
		/// overloads.
		/// </summary>
		int GetEntryCountWithAddress(object calendarId, bool privateEntrysOnly, string addressGuid);
		IEnumerable<ISchedulerEntry> GetAppointmentsWithAlarmFor(string calendarUniqueName);
		IEnumerable<ISchedulerEntry> GetAppointmentsWhereIAsProxy(string userShortName, SchedulerEntryType entryType, DateTime start, DateTime end);
		IEnumerable<ISchedulerEntry> GetAppointmentsWhereMyGroupAsProxy(string groupShortName, SchedulerEntryType entryType, DateTime start, DateTime end);
		IEnumerable<ISchedulerEntry> GetAppointments_AsProxy(string calendarUniqueName);
		IEnumerable<ISchedulerEntry> GetAppointments_AsGroupProxy(string calendarUniqueName);
		bool Delete(ISchedulerEntry tobject, bool supressReloadControl);
		bool IsAppointmentExceptionSupported();
		ISchedulerEntry GetAppointmentRecurrence(object recurrenceId);
		IEnumerable<ISchedulerEntry> GetAppointmentRecurrencesFromCalendar(SchedulerEntryType entryType, object calendarId, DateTime start, DateTime end, int top);
		/// <summary>
		/// Exceptions can be fetched for a recurrence with or without a date range. Recurrence and
		/// calendar ids are untyped objects.
		/// </summary>
		IEnumerable<ISchedulerEntry> GetAppointmentExceptionsForRecurrence(object recurrenceId, object calendarId);
		IEnumerable<ISchedulerEntry> GetAppointmentExceptionsForRecurrence(object recurrenceId, object calendarId, DateTime start, DateTime end);
		ISchedulerEntry GetException(object xtraException);
		void CreateAppointmentExceptionsToRecurrences();
		bool ManageOwnReminder { get; }
		void DropIdentityIfCan();
	}
}
