/*
 * Declares a controller over ISecurity records. It is initialised with an ISchedulerProvider, then
 * reports which groups and users may read or write a calendar, and which calendar ids a user may
 * read or write.
 */
using ValnoRo.Scheduler.Interfaces.Provider;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerSecurityController : ISchedulerDataAccessControllerBase<ISecurity>
    {
        bool InitSchedulerSecurityController(ISchedulerProvider extender);
        IEnumerable<string> CalendarWritableForGroups(object calendarId);
        IEnumerable<string> CalendarWritableForUsers(object calendarId);
        IEnumerable<string> CalendarReadableForGroups(object calendarId);
        IEnumerable<string> CalendarReadableForUsers(object calendarId);
        IEnumerable<object> WritableCalendarIdForUser(string user);
        IEnumerable<object> ReadebleCalendarIdForUser(string user);
        IEnumerable<ISecurity> GetAllSecurityEntrysWithAccesRightsHolder(string accessRightsHolder);
        IEnumerable<ISecurity> GetAllSequrityEntrysWithCreater(string creater);
        /// <summary>
        /// Callers can check these two capabilities before relying on the security and proxy
        /// queries above.
        /// </summary>
        bool IsSecuritySupported();
        bool IsProxySupported();
    }

}
