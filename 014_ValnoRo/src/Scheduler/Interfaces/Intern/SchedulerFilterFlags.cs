/*
 * Filter flags serialized through DataContract. Each member other than NoFilter (0) sets exactly
 * one bit, so several states and priorities can be combined with bitwise OR and tested with AND.
 */
using System.Runtime.Serialization;


namespace ValnoRo.Scheduler.Interfaces.Intern
{
    [DataContract]
    public enum SchedulerFilterFlags : int
    {
        [EnumMember]
        NoFilter = 0,
        //task status
        [EnumMember]
        TaskStatusUndefined = 1 << 0,
        [EnumMember]
        TaskStatusNotStarted = 1 << 1,
        [EnumMember]
        TaskStatusInProgress = 1 << 2,
        [EnumMember]
        TaskStatusComplete = 1 << 3,
        [EnumMember]
        TaskStatusWaiting = 1 << 4,
        [EnumMember]
        TaskStatusDeferred = 1 << 5,
        //appointment status
        [EnumMember]
        AppointmentFree = 1 << 6,
        [EnumMember]
        AppointmentTentative = 1 << 7,
        [EnumMember]
        AppointmentBusy = 1 << 8,
        [EnumMember]
        AppointmentOutOfOffice = 1 << 9,
        [EnumMember]
        AppointmentWorkingElsewhere = 1 << 10,
        //priority flags
        [EnumMember]
        PriorityVeryLow = 1 << 16,
        [EnumMember]
        PriorityLow = 1 << 17,
        [EnumMember]
        PriorityNormal = 1 << 18,
        [EnumMember]
        PriorityHigh = 1 << 19,
        [EnumMember]
        PriorityVeryHigh = 1 << 20

    }
}
