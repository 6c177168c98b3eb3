/*
 * Time-span choices for queries. Values 0 to 6 are fixed spans, while 100 and 999 stand apart.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public enum SchedulerDataTimeSpan
    {
        All = 0,
        Today = 1,
        FromNow7Days = 2,
        FromNowpm7Days = 3,
        FromNow30Days = 4,
        FromNowpm30Days = 5,
        FromNowAll = 6,
        AllOpenTasks = 100,
        UserDefined = 999
    }
}
