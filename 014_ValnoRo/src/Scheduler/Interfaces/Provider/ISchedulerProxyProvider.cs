/*
 * Extends ISchedulerProvider with a lookup of proxy calendars for a calendar id.
 */
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Provider
{
    public interface ISchedulerProxyProvider : ISchedulerProvider
    {
        IEnumerable<ICalendar> GetProxys(object calendarId);
    }
}
