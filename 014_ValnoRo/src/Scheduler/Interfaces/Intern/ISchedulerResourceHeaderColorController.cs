/*
 * Assigns calendar header colors. Storage and color schema are untyped objects, and
 * GetColorFromCalendarOrIndex takes both a calendar and its index.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Maps the caledar color.
	/// </summary>
	public interface ISchedulerResourceHeaderColorController
	{
		bool Init(object schedulerColorSchemaCollection, object schedulerStorage);
		void SetColorToCalendar(List<ICalendar> calendars, object schedulerStorage, bool init);
		Color GetColorFromCalendarOrIndex(ICalendar calendar, int calendarIndex);
		int GetColorIndexFromCalendarIndex(int calendarIndex);
	}
}
