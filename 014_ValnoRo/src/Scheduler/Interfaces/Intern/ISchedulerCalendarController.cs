/*
 * Calendar data access over ICalendar. It inherits the CRUD and collection members and adds lists
 * of calendars grouped by what the current user may read or write, group calendars and proxies.
 * InitCalendarController receives the provider, the logged-in user, the sections and the runtime
 * controller, and InitCalendarKinds is given the same user and sections. Verify and Reorganize
 * return ReorganizationResult collections, and IsReorganizeSupported is their capability query.
 */
using System.Collections.Generic;

using ValnoRo.DatabaseReorganization.BusinessObjects;
using ValnoRo.Scheduler.BusinessObjects;
using ValnoRo.Scheduler.Interfaces.Provider;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerCalendarController: ISchedulerDataAccessControllerBase<ICalendar>
	{
		List<ICalendar> WriteableCalendarsForCurrentUser { get; }
		List<ICalendar> RedeableCalendarsForCurrentUser { get; }
		List<ICalendar> CalendarsThatCanEditCurrentUserCalendar { get; }
		List<ICalendar> ProxyList { get; }
		List<ICalendar> CurrentlyExistingCalendars { get; }
		List<ICalendar> AllCalendersToShow { get; }
		ICalendar CurrentSelectedCalendar { get; set; }
		List<ICalendar> AllGroupCalendersForCurrentLogedInUser { get; }
		ICalendar CurrentLogedUserCalendar { get; }
		List<object> AllCalendarIdsToGetDBEntryForTask { get; }
		List<object> IDsAllResources { get; }
		ISchedulerResourceHeaderColorController SchedulerResourceHeaderColorControllerInstance { get; }
		List<ICalendar> CurrentlySelectedCalendars { get; set; }
		List<ICalendar> CalendarsToLoadByChangeSelection { get; set; }

		bool InitCalendarController(ISchedulerProvider extender, ISchedulerUser currentLoggedInUser, List<ISectionInfo> currentSections, ISchedulerRuntimeController schedulerRuntimeController);
		bool IsThereACalendarForSection(ISectionInfo section);
		bool IsConversionNeededForCalendar(object calendarId);
		List<object> GetCalendarIdsToGetTasks(List<ISectionInfo> currentSections);
		/// <summary>
		/// Capability query paired with GetCalendarIdsToGetTasks.
		/// CanGetAllGroupCalendarsToUserCalendar pairs with GetAllGroupCalendarsToUserCalendar in
		/// the same way.
		/// </summary>
		bool CanGetCalendarIdsToGetTasks();
		bool IsResourcesCalendarSupported();
		bool CanGetAllGroupCalendarsToUserCalendar();
		List<ICalendar> GetAllGroupCalendarsToUserCalendar(ICalendar userCalendar, IEnumerable<ISectionInfo> gardatraSections);

		IEnumerable<ReorganizationResult> Verify();
		IEnumerable<ReorganizationResult> Reorganize();
		bool IsReorganizeSupported();
		void CreateCalendars(List<ISectionInfo> sections, string currentUserShortname);
		void InitCalendarKinds(ISchedulerUser currentLoggedInUser, List<ISectionInfo> currentSections);
		/// <summary>
		/// The flag matches the one in
		/// ISchedulerRuntimeController.ReloadCalendarAndAppointments(bool changeSelectedCalendar).
		/// </summary>
		void InitCalendarKinds(ISchedulerUser currentLoggedInUser, List<ISectionInfo> currentSections, bool changeSelectedCalendar);
		ICalendar GetCalendar(object id);
		ICalendar Get_Kein_Calendar(string calendarCaption);
		bool InitResources();

		/// <summary>
		/// Calendar ids are untyped objects throughout, as in ISchedulerEntry.CalendarId.
		/// </summary>
		bool IsCalendarWriteable(object id);
		void CalendarsToResources(ISchedulerStorageController schedulerStorageController, List<ICalendar> calendars);
		/// <summary>
		/// Takes the same untyped color schema collection as
		/// ISchedulerResourceHeaderColorController.Init. That controller is exposed through
		/// SchedulerResourceHeaderColorControllerInstance.
		/// </summary>
		bool InitResourcesColor(object schedulerColorSchemaCollection);
		bool IsItMyGroup(ICalendar groupCalendar);
	}
}
