using DevExpress.Xpo;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// Checks appointment overlap in a calendar on a given data layer.
    /// </summary>
    public interface ISchedulerOverlappingDetektor
    {
        /// <summary>
        /// Data layer to pass as dal below.
        /// </summary>
        IDataLayer GetCurrentDataLayer();
        /// <summary>
        /// Returns true if another appointment exists starts in the specified timespan.
        /// </summary>
        /// <param name="calendar"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="ignoreEntryId"></param>
        /// <param name="entryId"></param>
        /// <param name="dal"></param>
        /// <param name="cancelToken"></param>
        /// <returns>Collision yes or no will be returned.</returns>
        Task<bool> OverlappingInCalendarExists(ICalendar calendar, DateTime start, DateTime end, bool ignoreEntryId, object entryId, IDataLayer dal, CancellationToken cancelToken);
    }
}
