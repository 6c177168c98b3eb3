/*
 * All is 3, the bitwise union of Appointment (1) and Task (2).
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public enum SchedulerDataType
    {
        Appointment = 1,
        Task = 2,
        All = 3
    }
}
