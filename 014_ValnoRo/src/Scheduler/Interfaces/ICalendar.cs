/*
 * Describes a calendar's metadata, creator and display color.
 */
using System;
using System.Drawing;
using ValnoRo.Scheduler.Classes;
namespace ValnoRo.Scheduler.Interfaces;

public interface ICalendar {
	string CreatedBy { get; set; }
	DateTime DateCreate { get; set; }
	DateTime DateModified { get; set; }
	string Description { get; set; }
	/// <summary>
	/// The id is typed object, so callers must not assume a particular id type; ICategory uses the
	/// same type.
	/// </summary>
	object CalendarId { get; set; }
	bool IsGroup { get; set; }
	string UniqueCalendarName { get; set; }
	bool Shared { get; set; }
	Color DisplayColor { get; set; }
	SchedulerCalendarType CalendarType { get; set; }
}
