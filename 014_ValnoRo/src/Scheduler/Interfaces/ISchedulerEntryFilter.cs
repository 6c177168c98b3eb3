using System;

using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces
{
	public interface ISchedulerEntryFilter
	{

		/// <summary>
		/// Start time of the appointment. A appointment could start in the past and stop in the future, so setting the start
		/// time filter to 13-12-2007 will show 13-12-2007 and every appointment from 14-12-2007 on.
		/// </summary>
		DateTime? Start { get; set; }
		/// <summary>
		/// End time of the appointment. A appointment could start in the past and stop in the future, so setting the end
		/// time filter to 13-12-2007 will show every appointment from 01-01-2007 - 13-12-2007
		/// </summary>
		DateTime? End { get; set; }
		/// <summary>
		/// Nullable bounds: null means that bound is not applied.
		/// </summary>
		DateTime? OlderThan { get; set; }
		DateTime? DateModifiedNewerThan { get; set; }
		string Subject { get; set; }
		object CalendarId { get; set; }
		object PatternId { get; set; }
		Guid? AddressGuid { get; set; }
		/// <summary>
		/// Caps the number of rows returned; leave 0 unless the reader treats 0 as no limit.
		/// </summary>
		int Top { get; set; }
		bool PrivateEntriesOnly { get; set; }
		/// <summary>
		/// A mask, so several states can be combined with bitwise or.
		/// </summary>
		SchedulerEntryStatusFilterMask State { get; set; }
		SchedulerEntryType EntryType { get; set; }
		string AlarmUser { get; set; }
	}
}
