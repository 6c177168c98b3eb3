/*
 * Event data for a link change: the LinkToSave concerned and the SchedulerOperation performed,
 * both set only in the constructor.
 */
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces;
using ValnoRo.Scheduler.Interfaces.Intern;
using DevExpress.XtraScheduler;

namespace ValnoRo.Scheduler.Events
{
    public class LinksChangedEventArgs
    {
        public LinksChangedEventArgs(LinkToSave link, SchedulerOperation operation)
        {
            Link = link;
            LinkOperation = operation;
        }

        public LinkToSave Link { get; private set; }
        public SchedulerOperation LinkOperation { get; private set; }
    }
}
