/*
 * Declares the calls that can be made on the scheduler side: shutting down, starting, showing and
 * checking the application, jumping to an entry, and creating appointments or tasks prefilled with
 * GardatraUrlItem links. It also covers refreshing the control and reloading the reminder option.
 * SchedulerStartupSettings is a plain enum, not a flags enum, so its three values are alternatives
 * rather than bits to combine.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ValnoRo.ProtocolParser.Classes;
using ValnoRo.Scheduler.Classes;

namespace ValnoRo.ProcessCommunication.Interfaces
{
    public interface ISchedulerClient
    {
        void ShutDown();
        /// <summary>
        /// Lists OutlookEntryIdentifier as a type the object-typed id may carry when serialized.
        /// The same attribute marks the next two members.
        /// </summary>
        [ServiceKnownType(typeof(OutlookEntryIdentifier))]
        void GotoEntry(object id, EntryType type);

        [ServiceKnownType(typeof(OutlookEntryIdentifier))]
        void GotoEntry(object id, object calendarId, EntryType entryType);

        [ServiceKnownType(typeof(OutlookEntryIdentifier))]
        void SendCreatedContactIdToParents(IEnumerable<GardatraUrlItem> linkedContactItems, IEnumerable<object> parentIds);

        void AddAppointmentWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, int addMinutes);
        /// <summary>
        /// The initialValues overloads add a string-keyed dictionary of values. The shorter forms
        /// take only subject, notes, links and addMinutes.
        /// </summary>
        void AddAppointmentWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, int addMinutes, Dictionary<string, object> initialValues);
        void AddTaskWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, int addMinutes);
        void AddTaskWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, int addMinutes, Dictionary<string, object> initialValues);
        void AddAppointmentsForQueriedAddresses();
        bool IsApplicationActive(SchedulerStartupSettings settings);
        void StartApplication();
        void StartApplication(bool waitUntilLoad, bool hideTmToTray);
        void ShowApplication();
        void RefreshSchedulerControl();

        void ReloadReminderOption();
    }

    public enum SchedulerStartupSettings
    {
        [EnumMember]
        UserControl = 0,
        [EnumMember]
        Application = 1,
        [EnumMember]
        ViewLoaded = 2
    }

}
