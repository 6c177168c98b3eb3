/*
 * Chooses how a cache entry is matched: none, by id, or by main id.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public enum SchedulerCacheEntrySelectionType
    {
        None = 0,
        ById = 1,
        ByMainId = 2,
    }
}
