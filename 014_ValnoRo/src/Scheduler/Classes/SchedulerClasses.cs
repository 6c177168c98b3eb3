namespace ValnoRo.Scheduler.Classes
{
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using ValnoRo.Scheduler.Interfaces;
	using ValnoRo.Utilities;

	/// <summary>
	/// Describes how the appointment dialog should be handled 
	/// if the users presses "Cancel".
	/// </summary>
	public enum AppointmentDialogMode
	{
		/// <summary>
		/// Don't start the appointment dialog.
		/// </summary>
		None,
		/// <summary>
		/// Shows an existing appointment.
		/// </summary>
		ShowEntry,
		/// <summary>
		/// User creates a new appointment.
		/// </summary>
		NewAppointment,
		/// <summary>
		/// User creates a new appointment series.
		/// </summary>
		NewAppointmentSerie,
		/// <summary>
		/// User creates a new task.
		/// </summary>
		NewTask,
		/// <summary>
		/// User creates a new task series.
		/// </summary>
		NewTaskSerie,
		/// <summary>
		/// User wants to edit an existing entry.
		/// </summary>
		EditEntry,
		/// <summary>
		/// User wants to edit an existing entry series.
		/// </summary>
		EditEntrySerie,
		/// <summary>
		/// An address with email address should be added to the appointment.
		/// </summary>
		AddAddressToAppointment,
		/// <summary>
		/// An address with email address should be added to the task.
		/// </summary>
		AddAddressToTask,
		/// <summary>
		/// A query with queried addresses which have email addresses should be added to the appointment/task.
		/// </summary>
		AddQuery,
		/// <summary>
		/// An additional link should be added to an appointment/task which was sent to it by the TM.
		/// </summary>
		AddAdditionalLink

	}

	/// <summary>
	/// Represents the priority of an appointment.
	/// </summary>
	public enum AppointmentPriority
	{
		/// <summary>
		/// The values are stored, so they must not be renumbered.
		/// </summary>
		VeryLow = 0,
		Low = 1,
		Normal = 2,
		High = 3,
		VeryHigh = 4,
		/// <summary>
		/// 99 keeps None clear of the ordered range 0 to 4, so it is never compared as a level.
		/// </summary>
		None = 99,
	};

	/// <summary>
	/// Represents the way of busy/free visibility in the scheduler system.
	/// </summary>
	public enum BusyStatus
	{
		/// <summary>
		/// free
		/// </summary>
		Free = 0,

		/// <summary>
		/// tentative
		/// </summary>
		Tentative = 1,

		/// <summary>
		/// busy
		/// </summary>
		Busy = 2,

		/// <summary>
		/// out of being present
		/// </summary>
		OutOfOffice = 3,

		/// <summary>
		/// is working elsewhere
		/// </summary>
		WorkingElsewhere = 4,

		/// <summary>
		/// using properties of 'Task'
		/// </summary>
		Task = 20
	}

	/// <summary>
	/// Represents the decision to be done after the user has done a special selection in the scheduler.
	/// </summary>
	public enum DoneDecision
	{
		/// <summary>
		/// Redo previous selection by master (the user) - used after a category selection to let the master redo the selection
		/// because his selection cannot be done via the category menu.
		/// </summary>
		RedoSelectionByMaster=1,
			
		/// <summary>
		/// Do alarm appointment(s).
		/// </summary>
		DoAlarmAppointment = 2,

		/// <summary>
		/// Remove the appointment(s).
		/// </summary>
		DoRemoveAppointment = 3,
	}

	/// <summary>
	/// Represents the type of entries in the scheduler system.
	/// </summary>
	public enum EntryType
	{
		/// <summary>
		/// Appointment type.
		/// </summary>
		Appointment = 1,

		/// <summary>
		/// Task type.
		/// </summary>
		Task = 2,

		/// <summary>
		/// holiday type.
		/// </summary>
		Holiday = 3
	}

	/// <summary>
	/// Describes the day type.
	/// </summary>
	public enum ImportantDayType
	{
		/// <summary>
		/// Tells a user's own holidays apart from holidays that apply to everyone.
		/// </summary>
		UserHoliday,
		GlobalHoliday
	}

	/// <summary>
	/// Represents the autoarrange move direction (used within calendar reports).
	/// </summary>
	public enum MoveDirection
	{
		/// <summary>
		/// Direction in which auto-arrange shifts entries in calendar reports.
		/// </summary>
		None,
		Forward,
		Backward
	};

	/// <summary>
	/// Represents the result of e.g. the method show(entry) to
	/// indicate if an entry is not allowed to be shown.
	/// </summary>
	public enum ResultShowNewAppointmentDialogAllowed
	{
		/// <summary>
		/// entry is allowed to show.
		/// </summary>
		Allowed = 0,

		/// <summary>
		/// entry is allowed to show without store first.
		/// </summary>
		AllowWithoutSave = 1, 

		/// <summary>
		/// entry is allowed to show but user has no right to modify.
		/// </summary>
		NoWriteRight = 2,

		/// <summary>
		/// entry is a private entry and must not displayed in the diary.
		/// </summary>
		PrivateApp = 3,

		/// <summary>
		/// entry should not shown at all.
		/// </summary>
		DontShow = 4,
		/// <summary>
		/// Entry is not shown since it is already deleted
		/// </summary>
		IsAlreadyDeleted = 5
	}
	
	/// <summary>
	/// Defines the type of calendars/categories.
	/// </summary>
	public enum SchedulerCalendarType
	{
		/// <summary>
		/// User calendars and categories.
		/// </summary>
		User=0,
		/// <summary>
		/// Group calendars and categories.
		/// </summary>
		Group=1,
		/// <summary>
		/// Resource calendars and category.
		/// </summary>
		Resource=2
	}

	/// <summary>
	/// Represents the status of a scheduler entry.
	/// </summary>
	public enum SchedulerEntryStatus
	{
		/// <summary>
		/// Not started.
		/// </summary>
		NotStarted=0,
		/// <summary>
		/// In Progress.
		/// </summary>
		InProgress,
		/// <summary>
		/// Completed.
		/// </summary>
		Complete,
		/// <summary>
		/// Waiting.
		/// </summary>
		Waiting,
		/// <summary>
		/// Deferred.
		/// </summary>
		Deferred
	}

	/// <summary>
	/// Represents the status filter (bit pattern) for a scheduler entry.
	/// </summary>
	[Flags]
	public enum SchedulerEntryStatusFilterMask
	{
		/// <summary>
		/// No filter mask.
		/// </summary>
		None = 0,
		/// <summary>
		/// Not started status.
		/// </summary>
		NotStarted = 1,
		/// <summary>
		/// InProgress status.
		/// </summary>
		InProgress = 2,
		/// <summary>
		/// Complete status.
		/// </summary>
		Complete = 4,
		/// <summary>
		/// Waiting status.
		/// </summary>
		Waiting = 8,
		/// <summary>
		/// Deferred status.
		/// </summary>
		Deferred = 16,
		/// <summary>
		/// All status filter mask.
		/// </summary>
		All = 0x0fffffff
	}

	/// <summary>
	/// Represents the type for of a scheduler entry.
	/// </summary>
	/// <remarks>Ported from scheduler interface</remarks>
	public enum SchedulerEntryType
	{
		/// <summary>
		/// Normal entry (no serie).
		/// </summary>
		Normal = 0,
		/// <summary>
		/// Pattern of series.
		/// </summary>
		Pattern,
		/// <summary>
		/// Occurence of a series.
		/// </summary>
		Occurrence,
		/// <summary>
		/// Changed occurence of a series.
		/// </summary>
		ChangedOccurrence,
		/// <summary>
		/// Deleted occurence of a series.
		/// </summary>
		DeletedOccurrence,
		/// <summary>
		/// a special entry property only valid for TM-Scheduler
		/// </summary>
		AllDayEvent,
		/// <summary>
		/// a special entry property valid for Gardatra and Exchenge scheduler provider.
		/// </summary>
		SchedulerEntryWithAdditionalLink
	}

	/// <summary>
	/// Represents a scheduler operation to indicate what operation is to be done
	/// when calling the method DoSchedulerOperation of the object provider used.
	/// </summary>
	public enum SchedulerOperation
	{
		/// <summary>
		/// Control to create an appointment/task in the scheduler databases.
		/// </summary>
		CreateEntry,
		/// <summary>
		/// Control to edit an appointment/task in the scheduler databases.
		/// </summary>
		EditEntry,
		/// <summary>
		/// Control to delete an appointment/task in the scheduler databases.
		/// </summary>
		DeleteEntry
	}

	/// <summary>
	/// Represents a scheduler feature to indicate which features can be provided by an available scheduler.
	/// </summary>
	public enum SchedulerProviderSupports
	{
		/// <summary>
		/// Members are only compared, never numbered, so new features can be added at the end.
		/// </summary>
		PriorityAvailableInAppointments,
		StatusAvailableInAppointments,
		PrioVeryLow,
		PrioLow,
		PrioHigh,
		PrioNormal,
		PrioNone,
		PrioVeryHigh,
		WorkingElsewhere

	}

	/// <summary>
	/// Describes the behaviour do replace a link
	/// </summary>
	public enum SchedulerReplaceLinkBehaviour
	{
		/// <summary>
		/// Replace the fisrt link
		/// </summary>
		Replace,
		/// <summary>
		/// Attach the link
		/// </summary>
		Attach,
		/// <summary>
		/// Copy the link in clipboard
		/// </summary>
		CopyInClipboard,
		/// <summary>
		/// Ask user
		/// </summary>
		User
	}

	/// <summary>
	/// Represents the start type to open a scheduler provider by the gardatra developers.
	/// By now the way how to open the scheduler provider is not the same and depending on the way 
	/// how the scheduler provider is opened, gardatra hosts the scheduler as OCX control (only for TM) in Gardatra 
	/// or gardatra does not host it and all scheduler styled application is opened as standard Windows application. 
	/// </summary>
	public enum SchedulerStartType
	{
		/// <summary>
		/// UserControl hosts the scheduler inside the application, Application starts it as a
		/// separate program, and NotStarted means it is not running.
		/// </summary>
		UserControl,
		Application,
		NotStarted
	}

	/// <summary>
	/// Represents the type for of a scheduler (provider).
	/// </summary>
	public enum SchedulerType
	{
		/// <summary>
		/// No scheduler (=no schefuler installed).
		/// </summary>
		None,
		/// <summary>
		/// Outlook standard scheduler provider.
		/// </summary>
		OutlookNative,
		/// <summary>
		/// TeleMagic scheduler.
		/// This is the internal gardatra scheduler.
		/// </summary>
		Gardatra,
		/// <summary>
		/// Microsoft Exchange scheduler.
		/// </summary>
		Exchange,
		/// <summary>
		/// Lotus Notes scheduler.
		/// </summary>
		Notes
	}

	/// <summary>
	/// Represents the use alarm setting of an entry.
	/// </summary>
	public enum SchedulerUseAlarm
	{
		/// <summary>
		/// Alarm not defined.
		/// </summary>
		AlarmNotDefined,
		/// <summary>
		/// Alarm is set.
		/// </summary>
		AlarmSet,
		/// <summary>
		/// Alarm is snoozed.
		/// </summary>
		AlarmSnoozed
	}

	

	/// <summary>
	/// Field names used to look up entry values; they are matched as strings, so a rename breaks
	/// the stored mappings.
	/// </summary>
	public static class SchedulerValues {
		public const String ALARM_TIMESPAN_FIELD_NAME = "AlarmTimespan";
		public const String ALL_DAY_EVENT_FIELD_NAME = "AllDayEvent";
		public const String BUSY_STATUS_FIELD_NAME = "BusyStatus";
		public const String CALENDAR_ID_FIELD_NAME = "CalendarId";
		public const String CATEGORY_FIELD_NAME = "Category";
		public const String CM_TM_TASK_CREATE_SCHEDULERENTRY_WITH_FIELDMAPPING_CONFIGURATION = "CM_TM_TASK_CREATE_SCHEDULERENTRY_WITH_FIELDMAPPING_CONFIGURATION";
		public const String LOCATION_FIELD_NAME = "Location";
		public const String NOTES_FIELD_NAME = "Notes";
		public const String PRIORITY_FIELD_NAME = "Priority";
		public const String PRIVATE_FIELD_NAME = "Private";
		public const String STATUS_FIELD_NAME = "Status";
		public const String SUBJECT_FIELD_NAME = "Subject";
		public const String TIME_BEGIN_DATE_FIELD_NAME = "TimeBeginDate";
		public const String TIME_BEGIN_TIME_FIELD_NAME = "TimeBeginTime";
		public const String TIME_END_DATE_FIELD_NAME = "TimeEndDate";
		public const String TIME_END_TIME_FIELD_NAME = "TimeEndTime";
		public const String WITH_PERSON_FIELD_NAME = "WithPerson";
        /// <summary>
        /// Stands in for a line break in values that are stored on one line.
        /// </summary>
        public const String NEWLINE_PLACEHOLDER = "[br]";
        /// <summary>
        /// The combined begin and end fields sit beside the separate date and time fields above.
        /// </summary>
        public const String TIME_BEGIN_FIELD_NAME = "TimeBegin";
		public const String TIME_END_FIELD_NAME = "TimeEnd";
	}

	/// <summary>
	/// Represents the type of section calendars
	/// </summary>
	[Flags]
	public enum SectionTypes
	{
		/// <summary>
		/// Calendar is a calendar of Type User
		/// </summary>
		User=1,
		/// <summary>
		/// Calendar is a calendar of Type Group
		/// </summary>
		Group=2,
		/// <summary>
		/// Calendar is a calendar of Type TimeControlled
		/// </summary>
		TimeControlled=4,
		/// <summary>
		/// Calendar is a calendar of Type System
		/// </summary>
		System=8,
		/// <summary>
		/// Calendar is a calendar of Any Type
		/// </summary>
		All=16
	}

	/// <summary>
	/// Represents the state of the calendar controler
	/// </summary>
	public enum SelectionState
	{
		/// <summary>
		/// There is no calendar selection available to take as calendar
		/// </summary>
		NoSelectionAvailable=1,
		
		/// <summary>
		/// The selection of the calendar is done by the user
		/// </summary>
		SelectionIsDone,
		
		/// <summary>
		/// The selection is taken as current calendar
		/// </summary>
		SelectionTaken
	}
	
}
