using ValnoRo.Scheduler.Classes;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// CRUD for appointments of a provider.
    /// </summary>
    public interface ISchedulerAppointmentProvider : ISchedulerProvider
    {
        ISchedulerEntry CreateAppointment(ISchedulerEntry schedulerEntryTemplate);
        ISchedulerEntry ReadAppointment(object entryId);
        /// <summary>
        /// Returns the stored entry; callers should use it rather than the template.
        /// </summary>
        ISchedulerEntry UpdateAppointment(ISchedulerEntry schedulerEntryTemplate);
        
        bool DeleteAppointment(object entryId);
        /// <summary>
        /// Returns the entries matching filter.
        /// </summary>
        IEnumerable<ISchedulerEntry> GetAppointments(ISchedulerEntryFilter filter);

        /// <summary>
        /// Gets the appointment count from database or memory (background maybe subscriber reminder are used)
        /// </summary>
        /// <param name="calendarId"></param>
        /// <param name="privateEntriesOnly"></param>
        /// <param name="addressGuid">(optional) if provider can supports state handling on address mode. example Outlook.</param>
        /// <returns></returns>
        int GetAppointmentCount(object calendarId, bool privateEntriesOnly, string addressGuid);

        // if data has been completely loaded from server, this property isn't needed anymore
        // because subscriber can be calculated from database.
        bool ManageOwnReminder { get; }
    }
}
