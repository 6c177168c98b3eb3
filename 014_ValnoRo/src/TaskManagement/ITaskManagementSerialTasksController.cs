/*
 * Declares the contract for a controller that manages recurring (serial) tasks against an XPO
 * UnitOfWork. It exposes the occurrence list, edit and subtask modes, and operations to create,
 * copy, edit and delete occurrences and to map tasks to DevExpress scheduler appointments. Init
 * takes the unit of work plus a filter controller and a task manager passed as plain objects, and
 * the UnitOfWork property can only be set, not read.
 */
using System.Collections.Generic;
using ValnoRo.Database.BusinessObjects.Data.TaskManagement;
using ValnoRo.TaskManagement.Interfaces;
using DevExpress.Xpo;
using DevExpress.XtraScheduler;

namespace ValnoRo.TaskManagement
{
    public interface ITaskManagementSerialTasksController
    {
        bool AskForSave { get; }

        List<IGardatraTask> GardatraOccurrences { get; }

        SerialTaskMode EditTaskMode { get; set; }

        SerialTaskBehavior SubTaskBehavior { get; set; }

        IGardatraTask CurrentChangedPattern { get; }

        UnitOfWork UnitOfWork { set; }

        void ChangeGardatraTask(IGardatraTask task, Appointment apt);

        Appointment CreateAppointment(IGardatraTask task);

        IGardatraTask CreateCopy(IGardatraTask source);

        /// <summary>
        /// id is passed by reference, so the call may change the caller's variable.
        /// </summary>
        List<IGardatraTask> CreateSerialTasks(IGardatraTask serialTaskParts, List<IGardatraTask> exceptionsToPattern, List<IGardatraTask> childTasksForOnlyMainTask, ref int id);

        void DeleteAllOccurrencesOnThisDay(IGardatraTask gardatraTask);

        bool EditRecurrenceDefinition(IGardatraTask task, Appointment apt);

        IGardatraTask EditSerialTask(IGardatraTask task, IGardatraTask currentSelectedGardatraTask);

        IGardatraTask GetDisplayHelperToFirstOccurrence(IGardatraTask gardatraTask);

        int GetOccurrencesCount(IGardatraTask task);

        void Init(UnitOfWork nuow, object taskManagementFilterController, object taskManager);

        void InitNewDummies(List<IGardatraTask> patterns, bool clearDummyList = false);

        void RefreshCurrentTimes();

        bool RemoveRecurrenceDefinition(IGardatraTask task);
    }
}
