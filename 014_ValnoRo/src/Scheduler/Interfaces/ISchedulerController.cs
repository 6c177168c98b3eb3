/*
 * Controls the active scheduler provider from inside the application. It reports which provider
 * and scheduler type are in use, creates appointments and tasks linked to items, reads entries and
 * folders through filters, and navigates to entries. Initialize and the two settings readers all
 * take an IGardatraInfo.
 */
namespace ValnoRo.Scheduler.Interfaces
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using ValnoRo.ProtocolParser.Classes;
	using ValnoRo.Scheduler.Classes;
	using ValnoRo.Scheduler.Interfaces.Intern;
	using ValnoRo.Utilities.Interfaces;


	public interface ISchedulerController
	{
		/// <summary>
		/// The provider is typed object, so it must be cast before any provider members can be
		/// used.
		/// </summary>
		object CurrentSchedulerProvider { get; }
		SchedulerType CurrentSchedulerType { get; }
		bool IsRunning { get; }
		string SelectedProviderName { get; }
		void AddAppointment(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems);
		void AddAppointment(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder);
		/// <summary>
		/// The AddAppointment overloads grow one parameter at a time: folder, minutes to add, then
		/// initial field values.
		/// </summary>
		void AddAppointment(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, Int32 addMinutes);
		void AddAppointment(String subject, String notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, Int32 addMinutes, Dictionary<string, object> initialValue);
		/// <summary>
		/// The Silent variants share the longest parameter list but return a Boolean instead of
		/// void.
		/// </summary>
		Boolean AddAppointmentSilent(String subject, String notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, Int32 addMinutes, Dictionary<string, object> initialValues);
		void AddAppointmentsForQueriedAddresses();
		void AddEntry(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems);
		void AddTask(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems);	
		void AddTask(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder);
		void AddTask(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, Int32 addMinutes);
		void AddTask(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, Int32 addMinutes, Dictionary<string, object> initialValues);
		Boolean AddTaskSilent(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, SchedulerFolder folder, Int32 addMinutes, Dictionary<string, object> initialValues);
		/// <summary>
		/// Converts object-typed calendar ids to strings; ConvertToCalendarId covers the reverse
		/// direction.
		/// </summary>
		string ConvertCalendarIdToString(object id);
		object ConvertToCalendarId(string id);
		IEnumerable<ISecurity> GetCalendarAccessRights(object calendarId);
		IEnumerable<SchedulerData> GetEntries(SchedulerDataFilter filter);
		IEnumerable<SchedulerData> GetEntries(SchedulerDataFilter filter, int maxCount);
		/// <summary>
		/// GetEntryCount takes the same SchedulerDataFilter, so a count and a fetch can use one
		/// filter.
		/// </summary>
		IEnumerable<SchedulerData> GetEntries(SchedulerDataFilter filter, int maxCount, bool reload);
		SchedulerData GetEntry(SchedulerDataType dataType, object id);
		int GetEntryCount(SchedulerDataFilter filter);
		IEnumerable<SchedulerFolder> GetFolders(SchedulerDataType dataType);
		IEnumerable<SchedulerFolder> GetFolders(SchedulerDataType dataType, bool reload);
		IEnumerable<SchedulerFolder> GetFolders(SchedulerDataType dataType, bool reload, bool onlyWriteable);
		SchedulerType GetSchedulerTypeFromSettings(IGardatraInfo gardatraInfo);
		string GetSelectedProviderNameFromSettings(IGardatraInfo gardatraInfo);
		void PrepareController();
		SchedulerFolder GetUserDefaultFolder(SchedulerDataType dataType);
		void GotoEntry(SchedulerData data);
		void GotoEntry(SchedulerDataType dataType, object id);
		void GotoEntry(SchedulerDataType dataType, object id, object calendarId);
		void Initialize(IGardatraInfo gardatraInfo);
		/// <summary>
		/// SchedulerProviderSupports is not a Flags enum, so each call asks about exactly one
		/// feature.
		/// </summary>
		bool IsSupported(SchedulerProviderSupports feature);
		/// <summary>
		/// This has the same signature as the ISchedulerService operation of this name.
		/// </summary>
		void SendCreatedContactIdToParents(IEnumerable<GardatraUrlItem> linkedContactItems, IEnumerable<object> parentIds);
		void Show();
		void ShutDown();
	}
}
