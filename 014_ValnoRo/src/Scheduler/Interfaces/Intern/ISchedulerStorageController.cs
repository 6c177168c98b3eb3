/*
 * Declares the controller that keeps the appointment and task storages, typed only as object, in
 * step with ISchedulerEntry records. It is set up through InitSchedulerStorageController with an
 * ISchedulerRuntimeController and can be reset with ReinitSchedulerStorage. Boolean properties act
 * as switches shared with callers for updates, exceptions, reminder dismissal and series removal.
 * The cache day counts and the shown start and end times bound the interval held in storage. The
 * remaining members convert, copy and replace entries, and build exceptions to recurrence
 * patterns.
 */
using ValnoRo.Scheduler.Interfaces.Provider;
using ValnoRo.Scheduler.Classes;
using System;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerStorageController
    {
        object AppointmentStorage { get; }
        
        object TaskStorage { get; }

        bool DoAppointmentUpdate { get; set; }
        
        /// <summary>
        /// This property is write-only, so callers can set the switch but cannot read it back
        /// through this interface.
        /// </summary>
        bool DontCreateNewAppointment { set; }
        
        bool DoCreateExceptions { get; set; }
        
        bool DoReminderDismiss { get; set; }
        
        bool IsAppointmentDeleted { get; set; }

        List<OccurrencesInPastToAlert> OccurrencesInPast { get; }

        bool RemoveSerieAllowed { get; set; }
        bool RemoveSerie { get; set; }

        int CacheDaysInFuture { get; }

        int CacheDaysInPast { get; }

        DateTime CurrentShowedEndTime { get; }
        
        DateTime CurrentShowedStartTime { get; }

        bool InitSchedulerStorageController(ISchedulerRuntimeController schedulerRuntimeController);
        
        void ReinitSchedulerStorage();
        
        void CreateCustomFields(object storage);
        
        /// <summary>
        /// Both bounds are returned through out parameters, computed from a starting time and a
        /// direction flag, with no return value.
        /// </summary>
        void CalculateStartEndTimeToGetDataFromDB(DateTime fromTime, bool forward, out DateTime start, out DateTime end);
        
        void ClearStorageOnSelectedIntervalChanged(DateTime fromTime, bool forward);


        string GetValuesToSaveFromAppointment(object recurrenceInfo);
        
        object RestoreSavedValues(string valuesToRestore);

        /// <summary>
        /// The out flag is reported alongside the returned entry, so callers have to check both.
        /// </summary>
        ISchedulerEntry ReplaceEntryInStorage(ISchedulerEntry appointmentToReplace, out bool shouldReturn);
        
        /// <summary>
        /// convertForCollision defaults to false, so a call that omits it gets the plain
        /// conversion.
        /// </summary>
        void ConvertSchedulerEntryToXtraAppointmentAndInsertIntoStorage(List<ISchedulerEntry> source, bool convertForCollision = false);
        
        void UpdateExceptionInStorage(ISchedulerEntry exceptionToUpdate);
        
        void CreateExceptionToRecurrence(ISchedulerEntry exceptionToCreate);
        
        void CreateExceptionsToRecurrence(object in_pattern, IEnumerable<ISchedulerEntry> exceptions);
        
        object GetPatternsFromSchedulerStorage(EntryType entryType);
        
        void CalculateOccurrencesUntilLastLogout();
        
        bool IsCreateAllowedForRessourceCalendar(ISchedulerEntry currentAppointment);

        void CalculateOriginStartAndEndtimeOfOccurrence(object occurrence, out DateTime originStart, out DateTime originEnd);


        ISchedulerEntry SetChangesFromAppointment(object xtraSourceApp, ISchedulerEntry targetApp);

        ISchedulerEntry CreateExceptionHelper(object xtraAppointment, ISchedulerEntry exception, SchedulerEntryType reason, string patternID);
        
        /// <summary>
        /// The two CreateException overloads differ only in whether a SchedulerEntryType reason is
        /// supplied.
        /// </summary>
        ISchedulerEntry CreateException(object xtraAppointment, SchedulerEntryType reason);
        
        ISchedulerEntry CreateException(object xtraApt);

        ISchedulerEntry CopyISchedulerEntry(ISchedulerEntry current);

        ISchedulerEntry GetDummy();
        
        ISchedulerEntry FillDummyAppointment(object current);
        
        ISchedulerEntry GetSourceEntryToXtaAppointment(object app);


        object GetTasksToShowInGrid(ICalendar calendarId);
        
        object GetAllTasks();
        
        int GetNumberEntrysFromInterval(DateTime start, DateTime end, EntryType type);
        
        void MoveObjectToIndex(int sourceIndex, int targetIndex);
        
        int GetIndexToResoureId(object resourceId);
        
        bool IsEmptyResource(object res);
        
        void BeginUpdateReminder();
        
        void EndUpdateReminder();

        object GetOccurrenceOnDateForSamePattern(DateTime start, DateTime end, object patternIdToFind);
        
        /// <summary>
        /// moveDirection is set through an out parameter alongside the boolean result.
        /// </summary>
        bool IsMoveOccurrenceAllowed(object patternIdToFind, int recurrenceIndex, DateTime currentStart, DateTime originStart, out MoveDirection moveDirection);
        
        int GetOriginIndex(ISchedulerEntry exceptionToCreate, object pattern);
        
        object GetPattern(object patternID);


        void HandleParentEntryIds(LinkToSave link, IEnumerable<object> parentIds);

        
        ISchedulerEntry GetISchedulerEntry(object entryId);

    }

}
