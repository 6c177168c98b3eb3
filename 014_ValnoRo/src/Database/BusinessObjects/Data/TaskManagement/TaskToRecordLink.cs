/*
 * Persists a link between a task and a record, where the record is identified by a table number
 * and a string record ID. The links are stored in their own table and owned by the task's
 * aggregated collection. The audit fields are kept by hooks rather than by callers: OnChanged
 * stamps the modifier on each change made outside loading, and OnSaving fills the creator fields
 * once. Both hooks write the backing fields directly.
 */
using System;
using DevExpress.Xpo;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    [Persistent("COBRATASK_TASK_TO_RECORD_LINK")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class TaskToRecordLink : XPLiteObject
    {
        private string _recordID;

        private string _createdBy;

        private DateTime? _dateCreate;

        private DateTime? _dateModified;

        private int _id;

        private string _modifiedBy;

        private GardatraTask _gardatraTask;

        private int _tableId;

        [Key(true)]
        public int ID
        {
            get { return _id; }
            set { SetPropertyValue("ID", ref _id, value); }
        }

        [Persistent("RECORDID")]
        public string RecordID
        {
            get { return _recordID; }
            set { SetPropertyValue("RecordID", ref _recordID, value); }
        }

        [Persistent("CREATEDBY")]
        public string CreatedBy
        {
            get { return _createdBy; }
            set { SetPropertyValue("CreatedBy", ref _createdBy, value); }
        }

        [Persistent("DATECREATE")]
        public DateTime? DateCreate
        {
            get { return _dateCreate; }
            set { SetPropertyValue("DateCreate", ref _dateCreate, value); }
        }

        [Persistent("DATEMODIFIED")]
        public DateTime? DateModified
        {
            get { return _dateModified; }
            set { SetPropertyValue("DateModified", ref _dateModified, value); }
        }

        [Persistent("TABLEID")]
        public int TableId
        {
            get { return _tableId; }
            set { SetPropertyValue("TableId", ref _tableId, value); }
        }

        [Persistent("MODIFIEDBY")]
        [Size(50)]
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { SetPropertyValue("ModifiedBy", ref _modifiedBy, value); }
        }

        /// <summary>
        /// This end of the association matches the task's aggregated TaskToRecordLink collection,
        /// and the COBRATASK column holds the task's key.
        /// </summary>
        [Persistent("COBRATASK")]
        [Association("GardatraTask-TaskToRecordLink")]
        public GardatraTask GardatraTasks
        {
            get { return _gardatraTask; }
            set { SetPropertyValue("GardatraTasks", ref _gardatraTask, value); }
        }
        public TaskToRecordLink(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Every property change stamps the current user and time, including changes made while the
        /// object is new, but not while it loads. The stamp is written to the fields directly, since
        /// going through the setters would call OnChanged again.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            // Resolved on every change, even while loading. If it yields null, the user stamp
            // becomes null.
            var pc = GardatraMain.Container.ResolveType<IPermissionController>();
            if (!IsLoading)
            {
                _modifiedBy = pc?.CurrentUserName;
                _dateModified = DateTime.Now;
            }
            base.OnChanged(propertyName, oldValue, newValue);
        }

        protected override void OnSaving()
        {
            var pc = GardatraMain.Container.ResolveType<IPermissionController>();
            // Runs on each save but stamps only when either creation field is missing, so a row
            // that already has both stored is never stamped here. On the first save the modified
            // pair is set equal to the created pair, replacing any stamp OnChanged made earlier,
            // so a new link shows identical creation and modification values.
            if (_createdBy == null || _dateCreate == null)
            {
                _createdBy = pc?.CurrentUserName;
                _dateCreate = DateTime.Now;

                _modifiedBy = _createdBy;
                _dateModified = _dateCreate;
            }
            base.OnSaving();
        }
    }
}
