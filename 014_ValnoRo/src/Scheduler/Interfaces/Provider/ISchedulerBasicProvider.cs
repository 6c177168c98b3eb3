using ValnoRo.ProtocolParser.Classes;
using ValnoRo.Scheduler.Interfaces.Intern;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Utilities.Interfaces;
using System;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// Surface of a provider seen by the host application.
    /// </summary>
    public interface ISchedulerBasicProvider : IDisposable
    {
        bool IsRunning { get; }

        bool IsInitialized { get; }

        string SelectedProviderName { get; }

        bool SupportsSharedCalendars { get; }

        /// <summary>
        /// Initializes the scheduler basic provider.
        /// Sets SchedulerController.CurrentGridControl to the appropriated gridcontrol.
        /// </summary>
        /// <param name="gardatraInfo">The gardatra info must be type of IGardatraInfo_Scheduler interface.</param>
        /// <param name="startWithGardatra">if set to <c>true</c> [start with gardatra].</param>
        /// <param name="endWithGardatra">if set to <c>true</c> [end with gardatra].</param>
        void Initialize(IGardatraInfo gardatraInfo, bool startWithGardatra, bool endWithGardatra);

        /// <summary>
        /// Passes newly created contact ids to the parent entries given by id.
        /// </summary>
        void SendCreatedContactIdToParents(IEnumerable<GardatraUrlItem> linkedContactItems, IEnumerable<object> parentIds);

        /// <summary>
        /// The overloads add target folder, time offset and initial values in turn.
        /// </summary>
        void AddAppointment(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems);
        void AddAppointment(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder);
        void AddAppointment(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, int addMinutes);
        void AddAppointment(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, int addMinutes, Dictionary<string, object> initialValues);

        /// <summary>
        /// Silent variants create the entry without showing it and report success.
        /// </summary>
        bool AddAppointmentSilent(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, int addMinutes, Dictionary<string, object> initialValues);

        void AddTask(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems);
        void AddTask(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder);
        void AddTask(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, int addMinutes);
        void AddTask(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, int addMinutes, Dictionary<string, object> initialValues);

        bool AddTaskSilent(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, int addMinutes, Dictionary<string, object> initialValues);

        /// <summary>
        /// Adds an entry with the same subject, notes and links.
        /// </summary>
        void AddEntry(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems);

        /// <summary>
        /// Used only by outlook provider to add extra AAppointments for overcome the queried eventtime
        /// </summary>
        void AddAppointmentsForQueriedAddresses();

        /// <summary>
        /// Gets the entry count.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        int GetEntryCount(SchedulerDataFilter filter);

        /// <summary>
        /// Folderss the named stack.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <returns></returns>
        SchedulerFolder GetUserDefaultFolder(SchedulerDataType dataType);

        /// <summary>
        /// Folders the named stack.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <returns></returns>
        IEnumerable<SchedulerFolder> GetFolders(SchedulerDataType dataType);

        /// <summary>
        /// Folders the named stack.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="reload">if set to <c>true</c> [reload]. parameter isn't used but it has to be in interface</param>
        /// <returns></returns>
        IEnumerable<SchedulerFolder> GetFolders(SchedulerDataType dataType, bool reload);

        /// <summary>
        /// Folders the named stack.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="reload">if set to <c>true</c> [reload].</param>
        /// <param name="onlyWritable">if set to <c>true</c> [only writable].</param>
        /// <returns></returns>
        IEnumerable<SchedulerFolder> GetFolders(SchedulerDataType dataType, bool reload, bool onlyWritable);

        /// <summary>
        /// Gets the entries matching the filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        IEnumerable<SchedulerData> GetEntries(SchedulerDataFilter filter, int maxCount, bool reload);

        /// <summary>
        /// Gets the appointment using its datatype and unique unid uri.
        /// </summary>
        /// <param name="id">The unid.</param>
        /// <returns>Appointment or null if the object id is wrong. second exception if e.g. appointment is not found.</returns>
        /// <exception cref="ArgumentException">if e.g. appointment is not found</exception>
        SchedulerData GetEntry(SchedulerDataType dataType, object id);

        /// <summary>
        /// Gotoes the ene appointment.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <remarks>saveEntry should be called before</remarks>
        void GotoEntry(SchedulerData data);

        /// <summary>
        /// Overloads identify the entry by type and id, plus a calendar where needed.
        /// </summary>
        void GotoEntry(SchedulerDataType dataType, object id);
        void GotoEntry(SchedulerDataType dataType, object id, object calendarId);

        /// <summary>
        /// Converts between the provider's calendar id and a string; the two must round-trip.
        /// </summary>
        object ConvertToCalendarId(string id);

        string ConvertCalendarIdToString(object id);

        /// <summary>
        /// if scheduler process is running, restart is done. other process starts the scheduler
        /// </summary>
        /// <remarks>
        /// restart of scheduler outlook after show in gardatra
        /// http://stackoverflow.com/questions/18436233/access-denied-for-running-outlook-2007-macro-vsto-multiple-times
        /// </remarks>
        void Show();

        /// <summary>
        /// Clears the cache
        /// </summary>
        /// <param name="dataType"></param>
        bool ClearCache(SchedulerDataType dataType);

        /// <summary>
        /// Clears the cache of the specified app folder
        /// </summary>
        /// <param name="folder">The source folder</param>
        bool ClearCache(SchedulerFolder folder);

        

        /// <summary>
        /// Gets the calendar access rights.
        /// </summary>
        /// <param name="calendarId">The calendar identifier.</param>
        /// <returns></returns>
        IEnumerable<ISecurity> GetCalendarAccessRights(object calendarId);

        /// <summary>
        /// Call before using optional features.
        /// </summary>
        bool IsSupported(SchedulerProviderSupports feature);

        /// <summary>
        /// Resolves a recipient name to a shared calendar name.
        /// </summary>
        string ResolveSharedCalendar(string recipientName);

        /// <summary>
        /// handle is the parent window of the calendar picker.
        /// </summary>
        string GetCalenderNameToAdd(IntPtr handle);

        /// <summary>
        /// Looks up a shared calendar by name as a folder of the given data type.
        /// </summary>
        SchedulerFolder GetSharedSchedulerFolder(string calendarName, SchedulerDataType dataType);

    }
}
