using DevExpress.Xpo;

namespace ValnoRo.Campaign
{
    using System;

    /// <summary>
    /// Represents a task associated with a reaction in the campaign management system.
    /// </summary>
    [Persistent("AP_CM_TASKS"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Task : XPLiteObject
    {
        /// <summary>
        /// Defines the types of tasks that can be created
        /// </summary>
        private enum TaskTypes
        {
            AddKeyWord, 
            RemoveKeyword, 
            ChangeFieldValue, 
            AddContact,
            X,
        }

        private Guid fTID;
        /// <summary>
        /// Gets or sets the ID of the task
        /// </summary>
        [Key(true), Persistent("TID")]
        public Guid ID
        {
            get { return fTID; }
            set { SetPropertyValue("ID", ref fTID, value); }
        }

        private Reaction fRID;
        /// <summary>
        /// Gets or sets the ID of the reaction
        /// </summary>
        [Association("Reaktion-Tasks"), Persistent("RID")]
        public Reaction Reaction
        {
            get { return fRID; }
            set { SetPropertyValue("Reaction", ref fRID, value); }
        }

        private DateTime fDATE_CREATE;
        /// <summary>
        /// Gets or sets the creation date of the task.
        /// </summary>
        /// <value>The date when the task was created.</value>
        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get { return fDATE_CREATE; }
            set { SetPropertyValue("DateCreate", ref fDATE_CREATE, value); }
        }

        private DateTime fDATE_MODIFIED;
        /// <summary>
        /// Gets or sets the date when the task was last modified.
        /// </summary>
        /// <value>The date when the task was last modified.</value>
        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get { return fDATE_MODIFIED; }
            set { SetPropertyValue("DateModified", ref fDATE_MODIFIED, value); }
        }

        private string _TaskName;
        /// <summary>
        /// Gets or sets the name of the task type.
        /// </summary>
        [Persistent("TASK_TYPE"), Size(50)]
        public string TaskName
        {
            get
            {
                // When no name is stored, the name of the TypeOf enum member is used and the
                // object is marked changed, so the derived name is written on the next save.
                if (string.IsNullOrEmpty(_TaskName))
                {
                    // Enum.GetName returns null for a stored number that has no TaskTypes member,
                    // so TaskName stays null and the name is derived again on the next read.
                    _TaskName = Enum.GetName(typeof(TaskTypes), TypeOf);
                    if (_TaskName != null) OnChanged("TaskName");
                }

                return _TaskName;
            }
            set { SetPropertyValue("TaskName", ref _TaskName, value); }
        }

        private string _TaskData;
        /// <summary>
        /// Gets or sets the task data as an XML string.
        /// </summary>
        /// <value>The task data in XML format.</value>
        [Persistent("TASK_DATA"), DbType("nvarchar(max)")]
        public string TaskData
        {
            get
            {
                // When no TASK_DATA is stored but VALUE1 is, the old per-column values are packed
                // into XML once and marked changed, so the next save writes TASK_DATA.
                if (string.IsNullOrEmpty(_TaskData) && !string.IsNullOrEmpty(Value1))
                {
                    var taskData = new TaskDataItem();
                    taskData.SetString("Value1", Value1);
                    // Empty Value2 to Value5 are left out of the XML, so a reader of a converted
                    // task finds no key for them.
                    if(!string.IsNullOrEmpty(Value2)) taskData.SetString("Value2", Value2);
                    if(!string.IsNullOrEmpty(Value3)) taskData.SetString("Value3", Value3); 
                    if(!string.IsNullOrEmpty(Value4)) taskData.SetString("Value4", Value4); 
                    if(!string.IsNullOrEmpty(Value5)) taskData.SetString("Value5", Value5);
                    _TaskData = taskData.SaveToString(); 
                    OnChanged("TaskData");
                }

                return _TaskData;
            }
            set { SetPropertyValue("TaskData", ref _TaskData, value); }
        }

        private string fNAME;
        /// <summary>
        /// Gets or sets the description of the task.
        /// </summary>
        /// <value>The description of the task.</value>
        [Persistent("NAME"), Size(50)]
        public string Description
        {
            get { return fNAME; }
            set { SetPropertyValue("Description", ref fNAME, value); }
        }

        /// <summary>
        /// The enum is private and persisted as an int, so reordering or inserting TaskTypes
        /// members changes the meaning of every stored row.
        /// </summary>
        private TaskTypes fTYPEOF;
        /// <summary>
        /// Gets or sets the type of the task.
        /// </summary>
        [Persistent("TYPEOF"), DbType("int")]
        private TaskTypes TypeOf
        {
            get { return fTYPEOF; }
            set { SetPropertyValue("TypeOf", ref fTYPEOF, value); }
        }

        private string fVALUE1;
        /// <summary>
        /// Gets or sets the first stored value of the task.
        /// </summary>
        [Persistent("VALUE1"), Size(255)]
        private string Value1
        {
            get { return fVALUE1; }
            set { SetPropertyValue("Value1", ref fVALUE1, value); }
        }

        private string fVALUE2;
        /// <summary>
        /// Gets or sets the second stored value of the task.
        /// </summary>
        [Persistent("VALUE2"), Size(255)]
        private string Value2
        {
            get { return fVALUE2; }
            set { SetPropertyValue("Value2", ref fVALUE2, value); }
        }

        private string fVALUE3;
        /// <summary>
        /// Gets or sets the third stored value of the task.
        /// </summary>
        [Persistent("VALUE3"), Size(255)]
        private string Value3
        {
            get { return fVALUE3; }
            set { SetPropertyValue("Value3", ref fVALUE3, value); }
        }

        private string fVALUE4;
        /// <summary>
        /// Gets or sets the fourth stored value of the task.
        /// </summary>
        [Persistent("VALUE4"), Size(255)]
        private string Value4
        {
            get { return fVALUE4; }
            set { SetPropertyValue("Value4", ref fVALUE4, value); }
        }

        private string fVALUE5;
        /// <summary>
        /// Gets or sets the fifth stored value of the task.
        /// </summary>
        [Persistent("VALUE5"), Size(255)]
        private string Value5
        {
            get { return fVALUE5; }
            set { SetPropertyValue("Value5", ref fVALUE5, value); }
        }

        /// <summary>
        /// Gets or sets the ordinal position of the task.
        /// </summary>
        /// <value>The ordinal position of the task.</value>
        public int Ordinal
        {
            get { return fOrdinal; }
            set { SetPropertyValue("Ordinal", ref fOrdinal, value); }
        }
        private int fOrdinal;


        /// <summary>
        /// Gets or sets the execution criteria for the task.
        /// </summary>
        /// <value>The execution criteria for the task.</value>
        [DbType("nvarchar(max)")]
        public string ExecutionCriteria
        {
            get { return fExecutionCriteria; }
            set { SetPropertyValue("ExecutionCriteria", ref fExecutionCriteria, value); }
        }
        private string fExecutionCriteria;

        /// <summary>
        /// Initializes a new instance of the Task class with the specified session.
        /// </summary>
        /// <param name="session">The session associated with this task.</param>
        public Task(Session session) : base(session) { }

        /// <summary>
        /// Executes after the object's construction is complete.
        /// </summary>
        public override void AfterConstruction() {
            // The key is a client-side GUID set here, so a new task has its ID before it is first
            // saved.
            ID = Guid.NewGuid();
            DateCreate = DateTime.Now;
            base.AfterConstruction();
        }

        /// <summary>
        /// Executes before saving the object to ensure the DateModified is updated.
        /// </summary>
        protected override void OnSaving() {
            // Every save, including one caused only by the derived TaskName or TaskData above,
            // updates DateModified.
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        /// <summary>
        /// Retrieves the task data as a TaskDataItem object.
        /// </summary>
        /// <returns>An instance of TaskDataItem representing the task data.</returns>
        public TaskDataItem GetTaskDataObject()
        {
            var xmlString = TaskData;
            // A null or empty TaskData gives an empty item instead of a parse error.
            if(string.IsNullOrEmpty(xmlString)) 
                return new TaskDataItem();

            try
            {
                // XML that cannot be read is logged and replaced by an empty item, so callers
                // always get a non-null object.
                return Utilities.Serializer<TaskDataItem>.LoadFromString(xmlString);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(ex);
                return new TaskDataItem();
            }
        }

        /// <summary>
        /// Sets the task data using the specified TaskDataItem.
        /// </summary>
        /// <param name="data">The TaskDataItem containing the data to set.</param>
        public void SetTaskDataObject(TaskDataItem data)
        {
            // Passing null clears TaskData to an empty string; a later read can then rebuild it
            // from VALUE1 if VALUE1 is set.
            if (data == null)
            {
                TaskData = string.Empty;
                return;
            }
            TaskData = data.SaveToString();
        }
    }
}
