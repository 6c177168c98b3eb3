/*
 * Central registry of the scheduler's controllers. Read-only properties expose the settings,
 * extender, reminder, section, proxy, permission and data access controllers, and
 * GardatraLoginControllerInstance can also be set. The Init methods bring these up piece by piece:
 * logging, sections, provider, settings, data access controllers and finally entry data. Most of
 * them return bool.
 */
using ValnoRo.Scheduler.Classes;
using ValnoRo.Utilities.Interfaces;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerRuntimeController
	{
		/// <summary>
		/// Dont Load DataAccessController for tasks -> for same cases, where only appointment are needed
		/// </summary>
		bool DontLoadTasks { set; }
		ISchedulerStorageController SchedulerStorageController { get; }
		ISchedulerUserSettingsController SchedulerUserSettingsControllerInstance { get; }
		ISchedulerSystemSettingsController SchedulerSystemSettingsControllerInstance { get; }
		ISchedulerExtenderController SchedulerExtenderControllerInstance { get; }
		ISchedulerReminderController SchedulerReminderControllerInstance { get; }
		IGardatraLoginController GardatraLoginControllerInstance { get; set; }
		ISectionController SectionControllerInstance { get; }
		ISchedulerGroupProxyController SchedulerGroupProxyControllerInstance { get; }
		ISchedulerPermissionsController SchedulerPermissionsControllerInstance { get; }

		ISchedulerAppointmentController SchedulerAppointmentController { get; }
		ISchedulerTaskController SchedulerTaskController { get; }
		ISchedulerCalendarController SchedulerCalendarControllerInstance { get; }
		ISchedulerCategoryController SchedulerCategoryControllerInstance { get; }
		ISchedulerSecurityController SchedulerSecurityControllerInstance { get; }
		ISchedulerImportantDaysController SchedulerImportantDaysControllerInstance { get; }

		bool InitSchedulerLogController();
		/// <summary>
		/// Takes the login controller as an argument, while GardatraLoginControllerInstance lets it
		/// also be assigned directly.
		/// </summary>
		bool InitSectionController(IGardatraLoginController gardatraLoginController);
		/// <summary>
		/// The parameters mirror ISchedulerExtenderController: providersPath as in
		/// InitExtenderController and IGardatraInfo as in InitSelectedProvider.
		/// </summary>
		bool InitSchedulerProvider(IGardatraInfo gardatraInfo, string providersPath);
		/// <summary>
		/// The ICallBackToForm given here has a single member, ShowMessage.
		/// </summary>
		void InitFrontEndForm(ICallBackToForm myForm);
		bool InitSettingsControllers();
		bool ReloadCalendarAndAppointments();
		bool ReloadCalendarAndAppointments(bool changeSelectedCalendar);
		/// <summary>
		/// SchedulerStartType also appears in IGardatraLoginController.Close and
		/// ISchedulerBasicController.InitTMBasicController.
		/// </summary>
		bool InitDataAccessControllers(SchedulerStartType startType, bool isInViewManager);
		/// <summary>
		/// Initiations the locale scheduler for usage by another Gardatra application.
		/// </summary>
		/// <param name="gardatraInfo"></param>
		/// <param name="moduleManager"></param>
		/// <returns></returns>
		ISchedulerRuntimeController InitSchedulerRuntimeControllerForLocalUse(IGardatraInfo gardatraInfo, object moduleManager);
		/// <summary>
		/// Takes an ISchedulerRuntimeController, the same type that
		/// InitSchedulerRuntimeControllerForLocalUse returns.
		/// </summary>
		bool InitSchedulerForConverter(ISchedulerRuntimeController schedulerRuntimeController);
		bool InitSchedulerEntryData(bool isInViewManager, bool readOnlyLoggedInUserEntrys);
	}
}
