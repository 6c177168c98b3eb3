/*
 * Query criteria for scheduler links that match fields of ISchedulerLink. LinkedDataID and
 * SchedulerEntryID are object here, while ISchedulerLink types them int and string.
 */
using System;

using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces
{
	public interface ISchedulerLinkFilter
	{

	/// <summary>
		/// Needs for joining InValue
		/// </summary>
		string TableLogicalName { get; set; }
		object LinkedDataID { get; set; }
		string TMProviderName { get; set; }
		object SchedulerEntryID { get; set; }
		EntryType EntryType { get; set; }
		DateTime? StartTime { get; set; }
		DateTime? EndTime { get; set; }
		string Subject { get; set; }
		string UniqueUserName { get; set; }
	}
}
