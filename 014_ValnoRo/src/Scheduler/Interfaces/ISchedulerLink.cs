using System;

using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces
{
	/// <summary>
	/// Represents the link of an AppointmentEntry or an TaskEntry to an external resource in GardatraTM.
	/// Could be Databases, ScreenCapture, Emails, ScreenMetafile.
	/// </summary>
	public interface ISchedulerLink
	{
		/// <summary>
		/// LinkedDataID, LinkedDataMainID and LinkedDataGUID identify the linked record in
		/// different ways, and the number used depends on TableId.
		/// </summary>
		int ID { get; set; }
		int TableId { get; set; }
		int LinkedDataID { get; set; }
		int LinkedDataMainID { get; set; }
		Guid LinkedDataGUID { get; set; }
		string TMProviderName { get; set; }
		/// <summary>
		/// A string here, while ISchedulerEntry.EntryId is object, so keys must be converted when
		/// matching.
		/// </summary>
		string SchedulerEntryID { get; set; }
		SchedulerEntryType SchedulerEntryType { get; set; }
		EntryType EntryType { get; set; }
		DateTime StartTime { get; set; }
		DateTime EndTime { get; set; }
		string Subject { get; set; }
		string Category { get; set; }
		BusyStatus BusyStatus { get; set; }
		AppointmentPriority Priority { get; set; }
		SchedulerEntryStatus Status { get; set; }
		bool HasLinks { get; set; }
		bool Private { get; set; }
		string CalendarId { get; set; }
		string Owner { get; set; }
		DateTime DateCreate { get; set; }
		DateTime DateModified { get; set; }
		string CreatedBy { get; set; }
		string ModifiedBy { get; set; }

		/// <summary>
		/// Called once after the object is created, before properties are read.
		/// </summary>
		void AfterConstruction();
	}
}
