using System;

namespace ValnoRo.Scheduler.Interfaces
{
	/// <summary>
	/// Security access record for a given Calendar.
	/// </summary>
	public interface ISecurity
	{
		object CalendarId { get; set; }
		string CreatedBy { get; set; }
		string Description { get; set; }
		/// <summary>
		/// True when the record grants access to a group rather than a single user.
		/// </summary>
		bool IsGroup { get; set; }
		/// <summary>
		/// False gives read access only.
		/// </summary>
		bool Writable { get; set; }
		object SecurityId { get; set; }
		DateTime DateCreate { get; set; }
		DateTime DateModified { get; set; }
		string WriteableForCalendar { get; set; }
	}
}
