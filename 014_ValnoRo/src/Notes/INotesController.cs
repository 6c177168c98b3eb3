/*
 * Scheduler contract that reads scheduler folders and entries filtered by SchedulerDataFilter,
 * counts entries and builds a URL for an entry. Initialize takes an info object, and a boolean
 * check reports whether the external client can be started. Appointments and tasks are added with
 * linked items, and each add returns a string.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using ValnoRo.Scheduler.Interfaces.Intern;

namespace ValnoRo.Notes
{
    public interface INotesController
    {
		SchedulerFolder GetSchedulerFolder();

		/// <summary>
		/// count is a Nullable&lt;int&gt;, so callers may pass null instead of a number; reload is
		/// a separate flag.
		/// </summary>
		IEnumerable<SchedulerData> GetSchedulerDataEntries(SchedulerDataFilter filter, Nullable<int> count, bool reload);

		/// <summary>
		/// Lookup needs both a string id and the data type.
		/// </summary>
		SchedulerData GetEntry(string id, SchedulerDataType dataType);

		/// <summary>
		/// Gibt die Anzahl der SchedulerData-Eintraege zurück
		/// </summary>
		/// <param name="filter"></param>
		/// <returns></returns>
		int GetEntriesCount(SchedulerDataFilter filter);

		IEnumerable<SchedulerFolder> GetFolders(SchedulerDataType schedulerDataType);
		SchedulerFolder GetUserDefaultFolder(SchedulerDataType schedulerDataType);

		/// <summary>
		/// id is untyped object here, unlike GetEntry's string id.
		/// </summary>
		string GetNotesUrl(SchedulerDataType dataType, object id);

		void Initialize(ValnoRo.Utilities.Interfaces.IGardatraInfo gardatraInfo);
		bool CanStartIbmNotes();
		/// <summary>
		/// AddAppointment and AddTask share one parameter list: address item, subject, notes,
		/// linked items, folder, a minute offset, initial values, location, a second item list and
		/// an optional display flag.
		/// </summary>
		string AddAppointment(ValnoRo.ProtocolParser.Classes.GardatraUrlItem addressItem, string subject, string notes,
			IEnumerable<ValnoRo.ProtocolParser.Classes.GardatraUrlItem> linkedItems, SchedulerFolder folder, int addMinutes,
			Dictionary<string, object> initialValues, string location, List<ValnoRo.ProtocolParser.Classes.GardatraUrlItem> items, bool? displayAppointment);
		/// <summary>
		/// displayAppointment is a nullable bool here too, giving three states: true, false or
		/// null.
		/// </summary>
		string AddTask(ValnoRo.ProtocolParser.Classes.GardatraUrlItem addressItem, string subject, string notes,
			IEnumerable<ValnoRo.ProtocolParser.Classes.GardatraUrlItem> linkedItems, SchedulerFolder folder, int addMinutes,
			Dictionary<string, object> initialValues, string location, List<ValnoRo.ProtocolParser.Classes.GardatraUrlItem> items, bool? displayAppointment);
	}
}
