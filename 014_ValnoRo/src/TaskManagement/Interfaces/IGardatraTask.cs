/*
 * Describes a task record shared by task management code. It carries identity, recurrence data
 * (guid, info string, index), parent and child links forming a hierarchy, status, priority and
 * dates, and linked records and users. Save works on the XPO UnitOfWork the task belongs to.
 */
using System;
using System.Collections.Generic;
using ValnoRo.Database.BusinessObjects.Data.TaskManagement;
using DevExpress.Xpo;

namespace ValnoRo.TaskManagement.Interfaces
{
    public interface IGardatraTask
    {
        int ID { get; set; }
        Guid RECURRENCEGUID { get; set; }
        List<TaskToRecordLink> TaskToRecordLinkEnumerable { get; }
        List<IGardatraTask> ChildTaskEnumerable { get; set; }
        IGardatraTask Parent { get; set; }
        string CREATEDBY { get; set; }
        int STATUS { get; set; }
        int PRIORITY { get; set; }
        DateTime DATECREATE { get; set; }
        DateTime DATEMODIFIED { get; set; }
        /// <summary>
        /// REMINDDATE, EXPIRATIONDATE, STARTDATE and CONCLUDEDDATE are nullable and may be absent,
        /// unlike DATECREATE and DATEMODIFIED.
        /// </summary>
        DateTime? REMINDDATE { get; set; }
        string DESCRIPTION { get; set; }
        DateTime? EXPIRATIONDATE { get; set; }
        string MODIFIEDBY { get; set; }
        string NAME { get; set; }
        DateTime? STARTDATE { get; set; }
        List<UserLink> UserLinksEnumerable { get; }
        int PROCESSINGSTATUS { get; set; }
        DateTime? CONCLUDEDDATE { get; set; }
        string RECURRENCEINFO { get; set; }
        int RECURRENCEINDEX { get; set; }
        Guid? UsedInputMask { get; set; }
        OccurenceType OCCURENCETYPE { get; set; }
        TaskType TASKTYPE { get; set; }
        int ORDINAL { get; set; }
        int DEPTH { get; set; }
        string DOCUMENTREF { get; set; }
        void Save();
        UnitOfWork UnitOfWork { get; }
    }
}
