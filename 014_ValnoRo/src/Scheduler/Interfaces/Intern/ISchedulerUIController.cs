/*
 * Declares the controller for the scheduler's Windows Forms UI. It creates the ISchedulerUc for a
 * start type, optionally inside a view manager or the tray. It then shows, refreshes, restarts or
 * shuts down that UI, navigates to entries, and adds appointments or tasks that carry linked
 * items.
 */
using ValnoRo.Scheduler.Classes;
using ValnoRo.ProtocolParser.Classes;
using System.Collections.Generic;
using System.Windows.Forms;

using diaF = System.Windows.Forms.DialogResult;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerUIController
    {
        SchedulerStartType StartType { get; }
        bool ViewLoaded { get; }
        ISchedulerUc GetSchedulerUI(SchedulerStartType startType, bool isInViewManager);
        ISchedulerUc GetSchedulerUI(SchedulerStartType startType, bool isInViewManager, bool showInTray);
        void ShowSchedulerUI();
        void Restartscheduler();
        void ShutDown();
        void GotoEntry(object id, EntryType type);
        void GotoEntry(object id, object calendarId, EntryType entryType);
        void SendCreatedContactIdToParents(IEnumerable<GardatraUrlItem> linkedContactItems, IEnumerable<object> parentIds);
        void AddAppointmentWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, int addMinutes, Dictionary<string, object> initialValues = null);
        void AddTaskWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, int addMinutes, Dictionary<string, object> initialValues = null);
        void AddAppointmentsForQueriedAddresses();
        void RefreshSchedulerControl();
        /// <summary>
        /// Returns the dialog result and passes the chosen folders back through newValue. By
        /// default, multiple selection is allowed, all data types are offered and the default
        /// folder is left out.
        /// </summary>
        diaF BrowseCacheFolders(IEnumerable<SchedulerFolder> selectedFolders, out IEnumerable<SchedulerFolder> newValue, bool allowMultiselect = true, SchedulerDataType types = SchedulerDataType.All, bool includeDefaultFolder = false);
        void ReloadReminderOption();
    }

}
