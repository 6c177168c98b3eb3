/*
 * Enums that describe task structure: parent and child flags, the recurrence state of an
 * occurrence, how far a serial edit reaches, the serial operation mode, which tasks a status
 * covers, and the task kind.
 */
namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    using global::System;

    /// <summary>
    /// Parent | Child gives 3.
    /// </summary>
    [Flags]
    public enum GardatraTaskType
    {
        None = 0,
        Parent = 1,
        Child = 2
    }

    public enum OccurenceType
    {
        None,
        Pattern,
        Occurence,
        OccurenceEdited,
        OccurenceDeleted
    }

    public enum SerialTaskBehavior
    {
        WholeSeries = 0,
        OneOccurrence = 1,
    }

    public enum SerialTaskMode
    {
        NotDefined,
        Edit,
        Delete,
        New,
    }

    public enum StatusType
    {
        MainAndSubTask = 0,
        MainTask = 1,
        SubTask = 2
    }

    public enum TaskType
    {
        Single,
        SerialOnlyMainTask,
        SerialWithSubTask,
        SerialChildTask,
    }

}
