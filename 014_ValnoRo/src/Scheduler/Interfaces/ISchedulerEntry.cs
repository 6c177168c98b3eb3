using System;
using System.Collections.Generic;

using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces
{
	/// <summary>
	/// Interface for all entry types.
	/// </summary>
	public interface ISchedulerEntry
	{

		/// <summary>
		/// The primary key for the table of the entrys
		/// </summary>
		object EntryId { get; set; }

		/// <summary>
		/// The key type is object, so callers must not assume an int or a Guid; compare it with
		/// Equals, not ==.
		/// </summary>
		object CalendarId { get; set; }
		string CreatedBy { get; set; }
		string ModifiedBy { get; set; }
		string UniqueCalendarName { get; set; }
		string Subject { get; set; }
		string WithPerson { get; set; }
		string Location { get; set; }
		/// <summary>
		/// Notes are called Nodes, Label, TVText
		/// </summary>
		string Notes { get; set; }

		/// <summary>
		/// Begin of a appointment or a task. Oustlook likes to call it TimeStart.
		/// </summary>
		DateTime TimeBegin { get; set; }
		/// <summary>
		/// End of a appointment or a task. Oustlook likes to call it TimeEnd.
		/// </summary>
		DateTime TimeEnd { get; set; }
		DateTime DateCreate { get; set; }
		DateTime DateModified { get; set; }
		/// <summary>
		/// Status, Priority and BusyStatus are separate values, so changing one leaves the other
		/// two as they are.
		/// </summary>
		SchedulerEntryStatus Status { get; set; }
		string Category { get; set; }
		AppointmentPriority Priority { get; set; }
		bool Private { get; set; }
		string PROCESSOR { get; set; }
		/// <summary>
		/// The percentage is a plain int with no range enforced by the type; 0 to 100 is the
		/// expected span.
		/// </summary>
		int TaskPercentDone { get; set; }
		BusyStatus BusyStatus { get; set; }
		string EmailAddress { get; set; }
		bool WithPhone { get; set; }
		string Phone { get; set; }
		/// <summary>
		/// Images are called TVImages
		/// </summary>
		IEnumerable<ISchedulerEntryAttachment> Attachments { get; set; }

		/// <summary>
		/// Guid.Empty here means no linked address, since Guid cannot be null.
		/// </summary>
		Guid AddressGUID { get; set; }
		string LinkedAddress { get; set; }
		string LinkedAddressNew { get; set; }

		SchedulerUseAlarm UseAlarm { get; set; }
		bool AlarmAllGroupMembers { get; set; }
		/// <summary>
		/// A time is saved, but never used to show in a gui.
		/// </summary>
		DateTime TimeToAlarm { get; set; }
		/// <summary>
		/// Kept beside TimeToAlarm; the two can disagree, because the type does not tie one to the
		/// other.
		/// </summary>
		int AlarmTimespan { get; set; }
		string AlarmUsers { get; set; }

		EntryType EntryType { get; set; }

		bool AllDayEvent { get; set; }

		/// <summary>
		/// Proc = FOREIGNKEY, and original name: ExternID
		/// </summary>
		string FOREIGNKEY { get; set; }
		bool HasProxy { get; set; }
		string Proxy { get; set; }

		string GroupAsProxy { get; set; }

		DateTime ProxyTime { get; set; }
		bool SequenceEnabled { get; set; }
		/// <summary>
		/// Notation for Sequence type:
		/// , (none)
		/// tt, (tage)
		/// ww, (wochen)
		/// mm, (monat)
		/// my (monat des Jahres - was ein bisschen kompliziert ist...)
		/// </summary>
		string SEQUENCE_TYPE { get; set; }
		SchedulerEntryType SchedulerEntryType { get; set; }

		/// <summary>
		/// Holds the recurrence as a string; an entry that does not recur may carry null or an
		/// empty value.
		/// </summary>
		string RecurrenceInfo { get; set; }

		/// <summary>
		/// A string, unlike EntryId, so a recurrence exception points at its pattern through a text
		/// form of the key.
		/// </summary>
		string IdOfSequenceStart { get; set; }
		int RedialTimespan { get; set; }
		DateTime SequenceBegin { get; set; }
		DateTime SequenceEnd { get; set; }
		/// <summary>
		/// These int keys default to 0 when unset, so 0 must be read as no record.
		/// </summary>
		int APREC_ID { get; set; }
		int ENTRYEXT_ID { get; set; }
		bool Done { get; set; }
		bool LOCKED { get; set; }
	}
}
