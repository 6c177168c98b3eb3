/*
 * Status codes grouped by hundreds: 100 to 104 are task progress states, 200 to 204 are
 * availability states, and 0 is undefined.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public enum SchedulerDataStatus
    {
        Undefined = 0,
        NotStarted = 100,
        InProgress = 101,
        Complete = 102,
        Waiting = 103,
        Deferred = 104,
        Free = 200,
        Tentative = 201,
        Busy = 202,
        OutOfOffice = 203,
        WorkingElsewhere = 204
    }
}
