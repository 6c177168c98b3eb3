/*
 * Declares the contract a scheduler provider fulfils for access rights. It covers creating,
 * reading, updating and deleting ISecurity records, finding the calendars a user may read or
 * write, and the reverse lookup of which user and group names may read or write one calendar.
 * Implementers must also provide ISchedulerProvider and IDisposable.
 */
using ValnoRo.Scheduler.Interfaces.Intern;
using System;
using System.Collections.Generic;
namespace ValnoRo.Scheduler.Interfaces.Provider
{
	public interface ISchedulerSecurityProvider : ISchedulerProvider, IDisposable
	{
		bool IsSecurityWritable
		{
			get;
		}
		ISecurity CreateSecurity(ISecurity securityTemplate);
		ISecurity ReadSecurity(object securityId);
		ISecurity UpdateSecurity(ISecurity securityTemplate);
		bool DeleteSecurity(object securityId);
		IEnumerable<ISecurity> GetSecurity();
		IEnumerable<ISecurity> GetSecurity(object calendarId);
		IEnumerable<ICalendar> GetWritableCalendarsForUser(ISchedulerUser user, IEnumerable<ISectionInfo> sections, bool isGroupManager);
		IEnumerable<ICalendar> GetReadableCalendarsForUser(ISchedulerUser user, IEnumerable<ISectionInfo> sections, bool isGroupManager);
		IEnumerable<string> CalendarWritableForUsers(object calendarId);
		IEnumerable<string> CalendarWritableForGroups(object calendarId);
		IEnumerable<string> CalendarReadableForUsers(object calendarId);
		IEnumerable<string> CalendarReadableForGroups(object calendarId);
		/// <summary>
		/// isGroup is optional and defaults to null, so callers may leave it out.
		/// </summary>
		IEnumerable<object> WritableCalendarIdForUser(string user, bool? isGroup = null);
		IEnumerable<object> ReadableCalendarIdForUser(string user, bool? isGroup = null);
		IEnumerable<ISecurity> GetCalendarAccessRights(object calendarId);
	}
}
