/*
 * Keeps a registry of ISchedulerViewControl instances. Controls are registered, unregistered and
 * listed, and one of them can be set, queried or removed as the default.
 */
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerViewControlsController
    {
        IEnumerable<ISchedulerViewControl> RegistredSchedulerViewControls { get; }
        void SetDefaultSchedulerViewControl(ISchedulerViewControl schedulerViewControl);
        void RemoveDefaultSchedulerViewControl(ISchedulerViewControl schedulerViewControl);
        ISchedulerViewControl GetDefaultSchedulerViewControl();
        void RegisterSchedulerViewControl(ISchedulerViewControl schedulerViewControl);
        void UnregisterSchedulerViewControl(ISchedulerViewControl schedulerViewControl);
    }
}
