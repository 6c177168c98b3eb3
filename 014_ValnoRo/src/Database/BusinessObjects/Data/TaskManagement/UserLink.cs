/*
 * Persists the assignment of a user, by short name, to a task with a role, along with two observer
 * fields. The links are stored in a table owned by the task's aggregated UserLinks collection. The
 * audit stamps are kept by the XPO hooks: OnSaving sets the creator pair on the first save, and
 * OnChanged sets the modifier pair, but only for links that already carry a creation stamp.
 */
using System;
using DevExpress.Xpo;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    /// <summary>
    /// Mapped to COBRATASK_USERLINK and, like TaskToRecordLink, derived from XPLiteObject.
    /// </summary>
    [Persistent("COBRATASK_USERLINK")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class UserLink : XPLiteObject
    {
        private string _createdBy;

        private DateTime? _dateCreate;

        private DateTime? _dateModified;

        private int _id;

        private string _modifiedBy;

        private GardatraTask _gardatraTask;

        private TaskRole _taskRole;

        private string _userShortName;

        private bool _volatileObserver;

        private string _deleteVolatileObserverWith;

        [Key(true)]
        public int ID
        {
            get { return _id; }
            set { SetPropertyValue("ID", ref _id, value); }
        }

        [Persistent("CREATEDBY")]
        public string CreatedBy
        {
            get => _createdBy;
            set => SetPropertyValue("CreatedBy", ref _createdBy, value);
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

        [Persistent("MODIFIEDBY")]
        [Size(50)]
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { SetPropertyValue("ModifiedBy", ref _modifiedBy, value); }
        }

        [Persistent("TASKROLE")]
        public TaskRole TaskRole {
            get => _taskRole;
            set => SetPropertyValue("Taskrole", ref _taskRole, value);
        }
   
        [Persistent("COBRATASK")]
        [Association("GardatraTask-UserLink")]
        public GardatraTask GardatraTask
        {
            get { return _gardatraTask; }
            set { SetPropertyValue("GardatraTask", ref _gardatraTask, value); }
        }

        /// <summary>
        /// This column is sized for 50 characters, as are ModifiedBy and
        /// DeleteVolatileObserverWith.
        /// </summary>
        [Persistent("USERSHORTNAME")]
        [Size(50)]
        public string UserShortName
        {
            get => _userShortName;
            set => SetPropertyValue("UserShortName", ref _userShortName, value);
        }

        [Persistent("VOLATILEOBSERVER")]
        public bool VolatileObserver
        {
            get => _volatileObserver;
            set => SetPropertyValue("VolatileObserver", ref _volatileObserver, value);
        }

        [Persistent("DELETEVOLATILEOBSERVERWITH")]
        [Size(50)]
        public string DeleteVolatileObserverWith {
            get => _deleteVolatileObserverWith;
            set => SetPropertyValue("DeleteVolatileObserverWith", ref _deleteVolatileObserverWith, value);
        }
        public UserLink(Session session)
            : base(session)
        {            
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            var pc = GardatraMain.Container.ResolveType<IPermissionController>();
            // Stamps only once a creation value exists, that is after the first save or on a row
            // loaded with one; changes to a new, unsaved link leave the modified fields null.
            // Either creation field being set is enough. Writing the fields directly avoids
            // calling OnChanged again from inside itself.
            if (!IsLoading && (_createdBy != null || _dateCreate != null))
            {
                _modifiedBy = pc?.CurrentUserName;
                _dateModified = DateTime.Now;
            }
            base.OnChanged(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// Sets creator and creation time on first save only. The modified fields are left as they
        /// are, and base.OnSaving is called afterwards.
        /// </summary>
        protected override void OnSaving()
        {
            var pc = GardatraMain.Container.ResolveType<IPermissionController>();
            // For example, a new link gets UserShortName and TaskRole with no stamp, the first
            // save fills CreatedBy and DateCreate, and a later TaskRole change then stamps
            // ModifiedBy and DateModified. If only one creation field is missing, both are
            // overwritten.
            if (_createdBy == null || _dateCreate == null)
            {
                _createdBy = pc?.CurrentUserName;
                _dateCreate = DateTime.Now;
            }
            base.OnSaving();
        }
    }
}
