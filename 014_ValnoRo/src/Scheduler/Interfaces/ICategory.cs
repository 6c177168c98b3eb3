/*
 * Describes category metadata; CalendarId and UniqueCalendarName match ICalendar's members by name
 * and type.
 */
using System;
namespace ValnoRo.Scheduler.Interfaces;

public interface ICategory {
	object CalendarId { get; set; }
	string CreatedBy { get; set; }
	DateTime DateCreate { get; set; }
	DateTime DateModified { get; set; }
	string Description { get; set; }
	object CategoryId { get; set; }
	string UniqueCalendarName { get; set; }
}
