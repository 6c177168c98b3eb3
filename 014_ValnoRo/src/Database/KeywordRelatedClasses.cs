/*
 * Defines the XPO classes around keywords. Containers group keywords and keyword sets under a
 * table id. Usage rows count use per user short name. Link rows join keywords to sets, keyword
 * links use a custom key, and layout rows store settings. KeywordContainer follows the same audit
 * rule as Keyword: creator data is filled on the first save and the modifier is restamped on later
 * changes. Deleting a container through XPO deletes its keyword sets but not its keywords.
 * KeywordLayouts stores its scope enum as text through a nested converter.
 */
using System;
using DevExpress.Xpo;
using ValnoRo.Database.Interfaces;
using System.ComponentModel;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Database {
	[Persistent("KEYWORD_CONTAINERS")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class KeywordContainer : XPLiteObject, IComparable<KeywordContainer>, IComparable {
		private int _id;
		private string _name;
		private int _tableId;
		private string _fullName;
		private string _createdBy;
		private string _modifiedBy;
		private DateTime? _dateCreate;
		private DateTime? _dateModified;

		[Key(true)]
		public int ID {
			get { return _id; }
			set { SetPropertyValue("ID", ref _id, value); }
		}

		[Size(255), Persistent("NAME")]
		public string Name {
			get { return _name; }
			set { SetPropertyValue("Name", ref _name, value); }
		}

		[NonPersistent]
		public string FullName {
			// Computed on the first read and cached in _fullName: with a table display name
			// "Orders" and Name "Open" it returns "Orders: Open". Later changes to Name or TableId
			// are not reflected. If IDatabaseSchema resolves to null, or no table comes back for
			// TableId, the getter throws NullReferenceException.
			get {
				if (_fullName == null) {
					var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
					_fullName = schema.GetTableById(TableId).DisplayName + ": " + Name;
				}
				return _fullName;
			}
		}

		/// <summary>
		/// Browsable(false) hides the property from property grids and editors that use
		/// component-model browsing.
		/// </summary>
		[Persistent("TABLEID"), Browsable(false)]
		public int TableId {
			get { return _tableId; }
			set { SetPropertyValue("TableId", ref _tableId, value); }
		}

		[Persistent("CREATEDBY")]
		public string CreatedBy {
			get { return _createdBy; }
			set { SetPropertyValue("CreatedBy", ref _createdBy, value); }
		}

		[Persistent("MODIFIEDBY")]
		public string ModifiedBy {
			get { return _modifiedBy; }
			set { SetPropertyValue("ModifiedBy", ref _modifiedBy, value); }
		}

		[Persistent("DATECREATE")]
		public DateTime? DateCreate {
			get { return _dateCreate; }
			set { SetPropertyValue("DateCreate", ref _dateCreate, value); }
		}

		[Persistent("DATEMODIFIED")]
		public DateTime? DateModified {
			get { return _dateModified; }
			set { SetPropertyValue("DateModified", ref _dateModified, value); }
		}

		[Association("Container-Keyword")]
		public XPCollection<Keyword> Keywords {
			get { return GetCollection<Keyword>("Keywords"); }
		}

		/// <summary>
		/// Aggregated: deleting a container deletes its keyword sets, while Keywords above is not
		/// aggregated and its keywords remain.
		/// </summary>
		[Association("Container-KeywordSet"), Aggregated]
		public XPCollection<KeywordSet> KeywordSets {
			get { return GetCollection<KeywordSet>("KeywordSets"); }
		}

		public KeywordContainer(Session session) : base(session) { }


		public override string ToString() {
			return Name;
		}

		public int CompareTo(KeywordContainer other) {
			return string.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Casts other, so an argument that is not a KeywordContainer throws InvalidCastException.
		/// Both overloads order names ordinally and ignore case.
		/// </summary>
		public int CompareTo(object other) {
			return string.Compare(Name, ((KeywordContainer)other).Name, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Follows the same rule as Keyword: a container that has never been saved gets no
		/// modification stamp. Once creator data exists, every change outside loading writes the
		/// modifier fields directly, which raises no further OnChanged.
		/// </summary>
		protected override void OnChanged(string propertyName, object oldValue, object newValue) {
			var pc = GardatraMain.Container.ResolveType<IPermissionController>();

			if (!IsLoading && (_createdBy != null || _dateCreate != null)) {
				_modifiedBy = pc == null ? null : pc.CurrentUserName;
				_dateModified = DateTime.Now;
			}

			base.OnChanged(propertyName, oldValue, newValue);
		}

		protected override void OnSaving() {
			var pc = GardatraMain.Container.ResolveType<IPermissionController>();

			// If either value is missing, both are set. Direct field writes avoid OnChanged, so
			// the first save leaves the modifier fields empty.
			if (_createdBy == null || _dateCreate == null) {
				_createdBy = pc == null ? null : pc.CurrentUserName;
				_dateCreate = DateTime.Now;
			}

			base.OnSaving();
		}
	}

	/// <summary>
	/// Holds a user short name, a count and a table id for one keyword. These rows are deleted
	/// together with their keyword because Keyword.KeywordUsageHistory is aggregated.
	/// </summary>
	[Persistent("KEYWORD_USAGE_HISTORY")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class KeywordUsageHistory : XPLiteObject {
		private int _keywordUsageHistoryId;
		private int _usageCount;
		private int _tableId;
		private string _userShortName;
		private Keyword _keyword;

		[Key(true), Persistent("KEYWORD_USAGE_HISTORY_ID")]
		public int KeywordUsageHistoryID {
			get { return this._keywordUsageHistoryId; }
			set { this.SetPropertyValue<int>("KeywordUsageHistoryID", ref this._keywordUsageHistoryId, value); }
		}

		[Persistent("USERSHORTNAME"), Size(255)]
		public string UserShortName {
			get { return this._userShortName; }
			set { this.SetPropertyValue<string>("UserShortName", ref this._userShortName, value); }
		}

		[Persistent("KEYWORDID"), Association("Keyword-KeywordUsageHistory"), Indexed]
		public Keyword Keyword {
			get { return this._keyword; }
			set { this.SetPropertyValue<Keyword>("Keyword", ref this._keyword, value); }
		}

		[Persistent("USAGE_COUNT")]
		public int UsageCount {
			get { return this._usageCount; }
			set { this.SetPropertyValue<int>("UsageCount", ref this._usageCount, value); }
		}

		/// <summary>
		/// Stored in a column named TABLE, not TABLEID as in the other classes here.
		/// </summary>
		[Persistent("TABLE")]
		public int TableId {
			get { return this._tableId; }
			set { this.SetPropertyValue<int>("TableId", ref this._tableId, value); }
		}

		public KeywordUsageHistory(Session session) : base(session) { }
	}

	/// <summary>
	/// A join row between one KeywordSet and one Keyword. Both collections that point here are
	/// aggregated, so deleting either side also deletes the link.
	/// </summary>
	[Persistent("KEYWORD_KEYWORDSETLINK")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class KeywordSetLink : XPLiteObject {
		private int _keywordSetLinkId;
		private Keyword _keyword;
		private KeywordSet _keywordSet;

		[Key(true), Persistent("KEYWORD_KEYWORDSETLINK_ID")]
		public int KeywordSetLinkID {
			get { return this._keywordSetLinkId; }
			set { this.SetPropertyValue<int>("KeywordSetLinkID", ref this._keywordSetLinkId, value); }
		}

		[Persistent("KEYWORDSETID"), Association("KeywordSet-KeywordSetLink"), Indexed]
		public KeywordSet KeywordSet {
			get { return this._keywordSet; }
			set { this.SetPropertyValue<KeywordSet>("KeywordSet", ref this._keywordSet, value); }
		}

		[Persistent("KEYWORDID"), Association("Keyword-KeywordSetLink"), Indexed]
		public Keyword Keyword {
			get { return this._keyword; }
			set { this.SetPropertyValue<Keyword>("Keyword", ref this._keyword, value); }
		}

		public KeywordSetLink(Session session) : base(session) { }
	}

	/// <summary>
	/// Stored in KEYWORDS. The key is a KeywordKey value marked Key without auto-generation, so it
	/// must be assigned before the first save.
	/// </summary>
	[Persistent("KEYWORDS")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class KeywordLink : XPLiteObject {
		private string _createdBy;
		private DateTime _dateCreate;
		private KeywordKey _id;
		private int _tableId;

		[Persistent("CREATEDBY")]
		public string CreatedBy {
			get { return this._createdBy; }
			set { this.SetPropertyValue<string>("CreatedBy", ref this._createdBy, value); }
		}

		[Persistent("DATECREATE")]
		public DateTime DateCreate {
			get { return this._dateCreate; }
			set { this.SetPropertyValue<DateTime>("DateCreate", ref this._dateCreate, value); }
		}

		[Key, Persistent]
		public KeywordKey Key {
			get { return this._id; }
			set { this.SetPropertyValue<KeywordKey>("Key", ref this._id, value); }
		}

		[Persistent("TABLEID")]
		public int TableId {
			get { return _tableId; }
			set { SetPropertyValue("TableId", ref _tableId, value); }
		}

		public KeywordLink(Session session) : base(session) { }

		/// <summary>
		/// Stamps the creation time and user on new objects only. The fields are written directly,
		/// so no change notification is raised. Construction needs IPermissionController to resolve
		/// to an object.
		/// </summary>
		public override void AfterConstruction() {
			this._dateCreate = DateTime.Now;
			this._createdBy = GardatraMain.Container.ResolveType<IPermissionController>().CurrentUserName;

			base.AfterConstruction();
		}
	}

	/// <summary>
	/// Stores named property values as text, each with a scope and a sign. PropertyValue has no
	/// length limit.
	/// </summary>
	[Persistent("KEYWORD_LAYOUTS")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class KeywordLayouts : XPLiteObject {
		[Key(true)]
		public int ID {
			get { return _id; }
			set { SetPropertyValue("ID", ref _id, value); }
		}
		private int _id;

		[Size(255), Persistent("PROPERTY_NAME")]
		public string PropertyName {
			get { return _propertyName; }
			set { SetPropertyValue("PropertyName", ref _propertyName, value); }
		}
		private string _propertyName;

		[DbType("nvarchar(max)"), Persistent("PROPERTY_VALUE")]
		public string PropertyValue {
			get { return _propertyValue; }
			set { SetPropertyValue("PropertyValue", ref _propertyValue, value); }
		}
		private string _propertyValue;

		[Persistent("SCOPE"), ValueConverter(typeof(EnumValueConverter))]
		public SettingsScope Scope {
			get { return _scope; }
			set { SetPropertyValue("Scope", ref _scope, value); }
		}
		private SettingsScope _scope;

		[Persistent("SIGN")]
		public string Sign {
			get { return _sign; }
			set { SetPropertyValue("Sign", ref _sign, value); }
		}
		private string _sign;

		public KeywordLayouts(Session session) : base(session) { }

		/// <summary>
		/// Stores a SettingsScope as the name of its member in a string column.
		/// </summary>
		class EnumValueConverter : DevExpress.Xpo.Metadata.ValueConverter {
			public override object ConvertFromStorageType(object value) {
				// A null column reads as SettingsScope.None. Any other text is parsed ignoring
				// case, so "none" and "NONE" both give None, and text that matches no member makes
				// Enum.Parse throw ArgumentException.
				if (value == null)
					return SettingsScope.None;
				return Enum.Parse(typeof(SettingsScope), value.ToString(), ignoreCase: true);
			}

			public override object ConvertToStorageType(object value) {
				// Writes the member name: for example, SettingsScope.None becomes "None". A value
				// with no named member is written as its number.
				return ((SettingsScope)value).ToString();
			}

			public override Type StorageType {
				get { return typeof(string); }
			}
		}
	}
}
