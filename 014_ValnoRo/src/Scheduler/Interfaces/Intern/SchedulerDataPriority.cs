/*
 * Five priority levels, with implicit values from VeryLow (0) to VeryHigh (4).
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public enum SchedulerDataPriority
    {
        VeryLow,
        Low,
        Normal,
        High,
        VeryHigh
    }
}
