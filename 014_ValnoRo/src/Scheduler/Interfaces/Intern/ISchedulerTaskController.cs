/*
 * Declares the task controller. It combines the generic data-access contract over ISchedulerEntry
 * with recurrence-exception handling. InitTaskController connects it to an ISchedulerProvider and
 * an ISchedulerRuntimeController. Tasks are then queried by entry type, calendar, address, time
 * range, count and status, loaded in batches, and tied to their recurrence patterns and
 * exceptions. CleanOnClose ends its use.
 */
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces.Provider;
using System;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerTaskController : ISchedulerDataAccessControllerBase<ISchedulerEntry>, ISchedulerRecurrenceException
    {
        IEnumerable<ISchedulerEntry> AllTasksToConvert { get; }

        bool DoInitTaskcontroller { get; }

        bool InitTaskController(ISchedulerProvider extender, ISchedulerRuntimeController schedulerRuntimeController);


        /// <summary>
        /// The GetTasks overloads narrow step by step: one adds a top count, the next adds a status
        /// mask, the calendar-only form leaves out the address, and the filter form takes every
        /// criterion as one object.
        /// </summary>
        IEnumerable<ISchedulerEntry> GetTasks(SchedulerEntryType entryType, object calendarId, Guid addressGuid, DateTime start, DateTime end);

        IEnumerable<ISchedulerEntry> GetTasks(SchedulerEntryType entryType, object calendarId, Guid addressGuid, DateTime start, DateTime end, int top);

        IEnumerable<ISchedulerEntry> GetTasks(SchedulerEntryType entryType, object calendarId, Guid addressGuid, DateTime start, DateTime end, int top, SchedulerEntryStatusFilterMask state);

        IEnumerable<ISchedulerEntry> GetTasks(SchedulerEntryType entryType, object calendarId, DateTime start, DateTime end);

        IEnumerable<ISchedulerEntry> GetTasks(ISchedulerEntryFilter filter);

        IEnumerable<ISchedulerEntry> GetTasksOlderThanDate(SchedulerEntryType entryType, DateTime olderThan);

        IEnumerable<ISchedulerEntry> GetTasksWithAlarmFor(string calendarUniqueName);

        IEnumerable<ISchedulerEntry> GetTasksWhere_AsProxy(string calendarUniqueName);
        
        IEnumerable<ISchedulerEntry> GetTasksWhere_AsGroupProxy(string calendarUniqueName);

        void LoadNextTasksEntrysToShow(DateTime fromTime, bool forward);

        /// <summary>
        /// Three flags shape the load: whether patterns are taken, whether only the logged-in
        /// user's entries are read, and whether a reload is forced.
        /// </summary>
        void LoadTasks(bool takePattern, bool readOnlyLoggedInUserEntrys, bool doReload);
        
        bool IsTaskExceptionSupported();
        
        void CreateTaskExceptionsToRecurrences();
        
        ISchedulerEntry GetTaskRecurrence(object recurrenceId);
        
        IEnumerable<ISchedulerEntry> GetTaskRecurrencesFromCalendar(SchedulerEntryType entryType, object calendarId, DateTime start, DateTime end);
        
        IEnumerable<ISchedulerEntry> GetTaskExceptionsForRecurrence(object recurrenceId, object calendarId);
        
        IEnumerable<ISchedulerEntry> GetTaskExceptionsForRecurrence(object recurrenceId, object calendarId, DateTime start, DateTime end);
        
        void CleanOnClose();
    }
}
