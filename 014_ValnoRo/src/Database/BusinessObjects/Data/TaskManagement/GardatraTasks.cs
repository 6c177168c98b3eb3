/*
 * Maps task rows and their tree structure onto XPO persistent objects. GardatraTask holds one
 * task's columns and a self-association that links each task to an optional parent and to its
 * children sorted by ordinal. It also owns aggregated collections of record links and user links,
 * and its setters go through SetPropertyValue so XPO sees each change. The setters for start,
 * reminder and expiration dates strip the time of day before storing. TreeListHierarchyHelper
 * copies a task's ID, type, recurrence and tree position into a plain serializable object, and
 * user settings keep a list of these.
 */
using System;
using DevExpress.Xpo;
using System.Collections.Generic;
using System.Linq;
using ValnoRo.Permissions.Interfaces;
using DevExpress.Xpo.DB;
using ValnoRo.TaskManagement.Interfaces;
using DynamicClass = ValnoRo.Database.Data.DynamicClass;

namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    /// <summary>
    /// A plain snapshot of where a task sits in the tree; it holds only values, with no reference
    /// back to the task object.
    /// </summary>
    [Serializable]
    public class TreeListHierarchyHelper
    {
        public int TaskID { get; set; }
        public TaskType TaskType { get; set; }
        public Guid RecurrenceGuid { get; set; }
        public int RecurrenceIndex { get; set; }
        public int Ordinal { get; set; }
        public int Depth { get; set; }

        public TreeListHierarchyHelper()
        {
        }

        /// <summary>
        /// A null task leaves every property at its default: zero for the numbers, Guid.Empty and
        /// the default TaskType.
        /// </summary>
        public TreeListHierarchyHelper(IGardatraTask gardatraTask)
        {
            if (gardatraTask != null)
            {
                var task = gardatraTask;
                TaskID = task.ID;
                RecurrenceGuid = task.RECURRENCEGUID;
                RecurrenceIndex = task.RECURRENCEINDEX;
                Ordinal = task.ORDINAL;
                Depth = task.DEPTH;
                TaskType = task.TASKTYPE;
            }
        }
    }

    /// <summary>
    /// Mapped to the COBRATASK table; Key(true) lets XPO generate ID when the object is saved.
    /// </summary>
    [Persistent("COBRATASK")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class GardatraTask : DynamicClass, IComparable<GardatraTask>, IComparable, IGardatraTask
    {
        private string _createdBy;

        private DateTime _dateCreate;

        private DateTime _dateModified;

        private string _description;

        private DateTime? _expirationDate;

        private int _statusId;

        private int _priorityId;

        private int _id;

        private string _modifiedBy;

        private string _name;

        private DateTime? _startDate;

        private DateTime? _remindDate;

        private int _processingStatus;

        private GardatraTask _parent;

        private DateTime? _concludedDate;

        private Guid? _usedInputMask;

        private string _recurrenceInfo;

        private int _recurrenceIndex;

        private OccurenceType _occurenceType;

        private TaskType _taskType;

        private Guid _recurrenceGuid;

        private int _ordinal;

        private int _depth;

        private string _cancellationReason;

        private string _documentRef;

        [Key(true)]
        public int ID
        {
            get { return _id; }
            set { SetPropertyValue("ID", ref _id, value); }
        }

        /// <summary>
        /// Aggregated makes XPO treat the linked records as parts of the task, so deleting the task
        /// deletes them as well.
        /// </summary>
        [Association("GardatraTask-TaskToRecordLink"), Aggregated]
        public XPCollection<TaskToRecordLink> TaskToRecordLink => GetCollection<TaskToRecordLink>("TaskToRecordLink");

        /// <summary>
        /// ToList returns a new list, so adding to or removing from it does not change the
        /// persistent collection.
        /// </summary>
        [NonPersistent]
        public List<TaskToRecordLink> TaskToRecordLinkEnumerable => TaskToRecordLink.ToList();

        [Association("Child-Parent")]
        public XPCollection<GardatraTask> ChildTasks
        {
            get
            {
                var childTasks = GetCollection<GardatraTask>("ChildTasks");
                // The sort is checked on every read, and anything other than a single sort on
                // ORDINAL is replaced by ORDINAL ascending. A caller that sorts by NAME sees the
                // order reset on the next access. A single ORDINAL sort in descending order is
                // kept, because only the property name is compared.
                if (childTasks.Sorting.Count != 1 || childTasks.Sorting[0].PropertyName != nameof(ORDINAL))
                {
                    childTasks.Sorting.Clear();
                    childTasks.Sorting.Add(new SortProperty(nameof(ORDINAL), SortingDirection.Ascending));
                }
                return childTasks;
            }
        }

        [NonPersistent]
        public List<IGardatraTask> ChildTaskEnumerable
        {
            // Copies the children in the ORDINAL order that ChildTasks enforces.
            get => ChildTasks.ToList<IGardatraTask>();
            set {}
        }

        /// <summary>
        /// The other end of the Child-Parent association: setting PARENT on a task makes it appear
        /// in that parent's ChildTasks, and null leaves it without a parent.
        /// </summary>
        [Persistent("PARENT")]
        [Association("Child-Parent")]
        public GardatraTask PARENT
        {
            get
            {
                return _parent;
            }
            set
            {
                SetPropertyValue("PARENT", ref _parent, value);
            }
        }

        [NonPersistent]
        public IGardatraTask Parent
        {
            get => PARENT;
            // Assigning an IGardatraTask that is not a GardatraTask sets PARENT to null.
            set => PARENT = value as GardatraTask;
        }

        [Persistent("CREATEDBY")]
        public string CREATEDBY
        {
            get { return _createdBy; }
            set { SetPropertyValue("CREATEDBY", ref _createdBy, value); }
        }

        [Persistent("STATUS")]
        public int STATUS
        {
            get { return _statusId; }
            set { SetPropertyValue("STATUS", ref _statusId, value); }
        }

        [Persistent("PRIORITY")]
        public int PRIORITY
        {
            get { return _priorityId; }
            set { SetPropertyValue("PRIORITY", ref _priorityId, value); }
        }

        [Persistent("DATECREATE")]
        public DateTime DATECREATE
        {
            get { return _dateCreate; }
            set { SetPropertyValue("DATECREATE", ref _dateCreate, value); }
        }

        [Persistent("DATEMODIFIED")]
        public DateTime DATEMODIFIED
        {
            get { return _dateModified; }
            set { SetPropertyValue("DATEMODIFIED", ref _dateModified, value); }
        }

        [Persistent("REMINDDATE")]
        public DateTime? REMINDDATE
        {
            get => _remindDate;
            set
            {
                // Only the date part is kept, so a value with the time 14:30 is stored with the
                // time 00:00 on the same day. Null passes through unchanged.
                if (value.HasValue)
                {
                    value = new DateTime?(value.Value.Date);
                }
                SetPropertyValue("REMINDDATE", ref _remindDate, value);
            }
        }

        [Persistent("DESCRIPTION")]
        [DbType("nvarchar(max)")]
        public string DESCRIPTION
        {
            get => _description;
            set => SetPropertyValue("DESCRIPTION", ref _description, value);
        }

        [Persistent("EXPIRATIONDATE")]
        public DateTime? EXPIRATIONDATE
        {
            get => _expirationDate;
            set
            {
                // Truncated to midnight in the same way as REMINDDATE.
                if (value.HasValue)
                {
                    value = new DateTime?(value.Value.Date);
                }
                SetPropertyValue("EXPIRATIONDATE", ref _expirationDate, value);
            }
        }

        /// <summary>
        /// The MODIFIEDBY column is sized for 50 characters.
        /// </summary>
        [Persistent("MODIFIEDBY")]
        [Size(50)]
        public string MODIFIEDBY
        {
            get { return _modifiedBy; }
            set { SetPropertyValue("MODIFIEDBY", ref _modifiedBy, value); }
        }

        /// <summary>
        /// The NAME column is declared as nvarchar(255), while DESCRIPTION has no length limit.
        /// </summary>
        [Persistent("NAME")]
        [DbType("nvarchar(255)")]
        public string NAME
        {
            get => _name;
            set => SetPropertyValue("NAME", ref _name, value);
        }

        [Persistent("CANCELLATIONREASON")]
        [DbType("nvarchar(255)")]
        public string CANCELLATIONREASON
        {
            get => _cancellationReason;
            set => SetPropertyValue("CANCELLATIONREASON", ref _cancellationReason, value);
        }

         [Persistent("STARTDATE")]
        public DateTime? STARTDATE
        {
            get => _startDate;
            set
            {
                if (value.HasValue)
                {
                    // Truncated to midnight in the same way as REMINDDATE.
                    value = new DateTime?(value.Value.Date);
                }
                SetPropertyValue("STARTDATE", ref _startDate, value);
            }
        }

        [Association("GardatraTask-UserLink"), Aggregated]
        public XPCollection<UserLink> UserLinks => GetCollection<UserLink>("UserLinks");


        [NonPersistent]
        public List<UserLink> UserLinksEnumerable => UserLinks.ToList();

        [Persistent("PROCESSINGSTATUS")]
        public int PROCESSINGSTATUS
        {
            get { return _processingStatus; }
            set { SetPropertyValue("PROCESSINGSTATUS", ref _processingStatus, value); }
        }

        [Persistent("CONCLUDEDDATE")]
        public DateTime? CONCLUDEDDATE
        {
            get { return _concludedDate; }
            // Unlike the start, reminder and expiration dates, the concluded date keeps its time
            // of day.
            set { SetPropertyValue("CONCLUDEDDATE", ref _concludedDate, value); }
        }

        [Persistent("RECURRENCEINFO")]
        [DbType("nvarchar(max)")]
        public string RECURRENCEINFO
        {
            get => _recurrenceInfo;
            set => SetPropertyValue("RECURRENCEINFO", ref _recurrenceInfo, value);
        }

        [Persistent("RECURRENCEINDEX")]
        public int RECURRENCEINDEX
        {
            get => _recurrenceIndex;
            set => SetPropertyValue("RECURRENCEINDEX", ref _recurrenceIndex, value);
        }

        /// <summary>
        /// SetPropertyValue reports the change under the property name UsedInputMask, while the
        /// column is USEDTEMPLATE.
        /// </summary>
        [Persistent("USEDTEMPLATE")]
        public Guid? UsedInputMask
        {
            get { return _usedInputMask; }
            set { SetPropertyValue("UsedInputMask", ref _usedInputMask, value); }
        }

        [Persistent("OCCURENCETYPE")]
        public OccurenceType OCCURENCETYPE
        {
            get => _occurenceType;
            set => SetPropertyValue("OCCURENCETYPE", ref _occurenceType, value);
        }

        /// <summary>
        /// Null when the object's session is a plain Session rather than a UnitOfWork.
        /// </summary>
        [NonPersistent]
        public UnitOfWork UnitOfWork => Session as UnitOfWork;

        [Persistent("TASKTYPE")]
        public TaskType TASKTYPE
        {
            get => _taskType;
            set => SetPropertyValue("TASKTYPE", ref _taskType, value);
        }

        /// <summary>
        /// ORDINAL drives the order of ChildTasks; this class only stores DEPTH and never derives
        /// it from PARENT.
        /// </summary>
        [Persistent("ORDINAL")]
        public int ORDINAL
        {
            get => _ordinal;
            set => SetPropertyValue("ORDINAL", ref _ordinal, value);
        }

        [Persistent("DEPTH")]
        public int DEPTH
        {
            get => _depth;
            set => SetPropertyValue("DEPTH", ref _depth, value);
        }

        /// <summary>
        /// Not nullable, so a task that never gets a value stores Guid.Empty.
        /// </summary>
        [Persistent("RECURRENCEGUID")]
        public Guid RECURRENCEGUID { 
            get => _recurrenceGuid;
            set => SetPropertyValue("RECURRENCEGUID", ref _recurrenceGuid, value);
        }

        [Persistent("DOCUMENTREF")]
        [DbType("nvarchar(270)")]
        public string DOCUMENTREF
        {
            get => _documentRef;
            set => SetPropertyValue("DOCUMENTREF", ref _documentRef, value);
        }
        /// <summary>
        /// XPO creates and loads instances through this session constructor.
        /// </summary>
        public GardatraTask(Session session)
            : base(session)
        {

        }

        /// <summary>
        /// Compares by name, ordinal and ignoring case. The argument must implement IGardatraTask,
        /// otherwise the cast throws.
        /// </summary>
        public int CompareTo(object other)
        {
            return string.Compare(NAME, ((IGardatraTask)other).NAME, StringComparison.OrdinalIgnoreCase);
        }

        public int CompareTo(GardatraTask other)
        {
            // Throws NullReferenceException when other is null. A null NAME sorts before any
            // non-null name, and two null names compare as equal.
            return string.Compare(NAME, other.NAME, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return NAME;
        }

        /// <summary>
        /// Explicit implementation: callers holding an IGardatraTask reach the persistent object's
        /// own Save through it.
        /// </summary>
        void IGardatraTask.Save()
        {
            Save();
        }
    }
}
