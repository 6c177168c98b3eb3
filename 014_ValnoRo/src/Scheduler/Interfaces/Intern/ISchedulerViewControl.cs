/*
 * Wraps an ISchedulerUc and reports whether this view control is the default.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerViewControl
    {
        bool IsDefault { get; }
        ISchedulerUc SchedulerUc { get; }
    }

}
