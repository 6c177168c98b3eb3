/*
 * Persists task priorities to the COBRATASK_PRIORITY table through XPO. Every property setter goes
 * through SetPropertyValue so that XPO tracks the change. Sorting and comparison use the name
 * alone, ordinal and case-insensitive. Two overrides keep the audit columns: OnSaving stamps the
 * creator and creation time when either is missing, and OnChanged stamps the modifier and
 * modification time on later edits. Both resolve the permission controller from
 * GardatraMain.Container and store a null user name when none is registered.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ValnoRo.Permissions.Interfaces;
using ValnoRo;

namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    /// <summary>
    /// This is the Database type for task-managent-priorities
    /// </summary>
    [Persistent("COBRATASK_PRIORITY"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class GardatraTaskPriority : XPLiteObject, IComparable<GardatraTaskPriority>, IComparable
    {
        #region Fields

        private string _createdBy;
        private DateTime? _dateCreate;
        private DateTime? _dateModified;
        private int _id;
        private string _modifiedBy;
        private string _name;
        private int _ordinal;
        private int _imageIndex;
        private string _condition;
        private bool _userDefined;

        #endregion

        #region Properties

        /// <summary>
        /// Key(true) makes XPO generate the ID value when the object is first saved.
        /// </summary>
        [Key(true)]
        public int ID
        {
            get { return _id; }
            set { SetPropertyValue("ID", ref _id, value); }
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

        [Persistent("MODIFIEDBY"), Size(50)]
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { SetPropertyValue("ModifiedBy", ref _modifiedBy, value); }
        }

        [Persistent("NAME"), DbType("nvarchar(max)")]
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue("Name", ref _name, value); }
        }

        [Persistent("ORDINAL")]
        public int Ordinal
        {
            get { return _ordinal; }
            set { SetPropertyValue("Ordinal", ref _ordinal, value); }
        }

        [Persistent("IMAGEINDEX")]
        public int ImageIndex
        {
            get { return _imageIndex; }
            set { SetPropertyValue("ImageIndex", ref _imageIndex, value); }
        }

        [Persistent("CONDITION")]
        public string Condition
        {
            get { return _condition; }
            set { SetPropertyValue("Condition", ref _condition, value); }
        }

        [Persistent("USERDEFINED")]
        public bool UserDefined
        {
            get { return _userDefined; }
            set { SetPropertyValue("UserDefined", ref _userDefined, value); }
        }

        #endregion

        #region Constructor

        public GardatraTaskPriority(Session session) : base(session) { }

        #endregion

        #region Implementation of IComparable
        /// <summary>
        /// Uses the same ordinal, case-insensitive comparison as the generic overload, so "high"
        /// against "High" gives 0 and "a" sorts before "B".
        /// </summary>
        public int CompareTo(object other)
        {
            // Throws if other is not a GardatraTaskPriority or is null.
            return String.Compare(Name, ((GardatraTaskPriority)other).Name, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Implementation of IComparable<in GardatraTaskPriority>
        /// <summary>
        /// String.Compare places a null Name before any non-null name. A null other throws when its
        /// Name is read.
        /// </summary>
        public int CompareTo(GardatraTaskPriority other)
        {
            return String.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Overrides of Object
        /// <summary>
        /// Returns Name unchanged, which is null for a priority that has not been named yet.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Writes straight to the backing fields instead of the properties, because setting a
        /// property would call OnChanged again and recurse.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            var permCon = GardatraMain.Container.ResolveType<IPermissionController>();
            // IsLoading is true while XPO fills the object from the database, so loading is not
            // recorded as an edit. An object that has no creator field set yet has never been
            // stamped, so its early edits are left for OnSaving.
            if (!IsLoading && (this._createdBy != null || this._dateCreate != null))
            {
                this._modifiedBy = permCon != null ? permCon.CurrentUserName : null;
                this._dateModified = DateTime.Now;
            }

            base.OnChanged(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// Runs before XPO writes the object. The creation stamp is set on the first save and then
        /// left alone.
        /// </summary>
        protected override void OnSaving()
        {
            var permCon = GardatraMain.Container.ResolveType<IPermissionController>();
            // If only one of the two creation fields is null, both are overwritten together, so
            // the creator and the creation time stay a matching pair.
            if (this._createdBy == null || this._dateCreate == null)
            {
                this._createdBy = permCon != null ? permCon.CurrentUserName : null;
                this._dateCreate = DateTime.Now;
            }

            base.OnSaving();
        }
        #endregion
    }
}
