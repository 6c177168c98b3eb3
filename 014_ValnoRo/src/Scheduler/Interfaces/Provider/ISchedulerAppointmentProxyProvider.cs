/*
 * Extends both the proxy and appointment provider contracts with lookups of proxy appointments for
 * a user or group. Lookups go either by short name, entry type and time range, or by a calendar's
 * unique name.
 */
using ValnoRo.Scheduler.Classes;
using System;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Provider
{
    public interface ISchedulerAppointmentProxyProvider : ISchedulerProxyProvider, ISchedulerAppointmentProvider
    {
        IEnumerable<ISchedulerEntry> GetUserProxyAppointments(string userShortName, SchedulerEntryType schedulerEntryType, DateTime start, DateTime end);
        IEnumerable<ISchedulerEntry> GetGroupProxyAppointments(string groupShortName, SchedulerEntryType schedulerEntryType, DateTime start, DateTime end);
        IEnumerable<ISchedulerEntry> GetUserProxyAppointment(string calendarUniqueName);
        IEnumerable<ISchedulerEntry> GetGroupProxyAppointments(string calendarUniqueName);
    }

}
