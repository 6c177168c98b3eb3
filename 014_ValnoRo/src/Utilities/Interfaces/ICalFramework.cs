/*
 * Writes one or several scheduler entries to an ICS calendar file at the given file name.
 */
using System.Collections.Generic;
using ValnoRo.Scheduler.Interfaces;

namespace ValnoRo.Utilities.Interfaces
{
    public interface ICalFramework
    {
        void CreateIcsFile(ISchedulerEntry entry, string fileName);
        void CreateIcsFile(IEnumerable<ISchedulerEntry> entries, string fileName);
    }
}
