/*
 * Extends the appointment provider with recurrence handling. It reads patterns and their
 * exceptions by id, by calendar and within an optional time window, and it creates, updates or
 * restores exceptions.
 */
using ValnoRo.Scheduler.Classes;
using System;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Provider
{
    public interface ISchedulerAppointmentRecurrenceProvider : ISchedulerAppointmentProvider
    {
        ISchedulerEntry GetAppointmentRecurrence(object recurrenceId);
        /// <summary>
        /// addressGuid is a nullable Guid, so null can be passed where no address applies.
        /// </summary>
        IEnumerable<ISchedulerEntry> GetAppointmentRecurrencesFromCalendar(SchedulerEntryType entryType, object calendarId, DateTime start, DateTime end, int top, Guid? addressGuid);
        IEnumerable<ISchedulerEntry> GetAppointmentExceptionsForRecurrence(object recurrenceId, object calendarId);
        IEnumerable<ISchedulerEntry> GetAppointmentExceptionsForRecurrence(object recurrenceId, object calendarId, DateTime start, DateTime end);
        /// <summary>
        /// UpdateAppointmentException and CreateAppointmentException both take originStart
        /// alongside the exception entry.
        /// </summary>
        ISchedulerEntry UpdateAppointmentException(ISchedulerEntry exception, DateTime originStart);
        bool RestoreAppointmentException(ISchedulerEntry exception);
        ISchedulerEntry CreateAppointmentException(ISchedulerEntry exception, DateTime originStart);
        bool SupportsRecurringAppointmentCreation { get; }
    }
}
