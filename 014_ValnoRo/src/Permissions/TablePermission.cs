/*
 * Stores a role's rights on one named table, plus separate rights for foreign groups, an optional
 * filter string and per-column permissions. Both right properties are ints that are stored as
 * TableRight names by a nested converter. Their setters add implied rights. On every load and
 * every save, the default rights are ORed back into TableRight: Hidden always, and Read as well
 * for KEYWORDLIST. Each row belongs to one DatabaseRole and owns its ColumnPermission rows.
 */
using DevExpress.Xpo;
using System;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_TABLEPERMISSIONS")]
	public class TablePermission : XPLiteObject
	{
		public delegate string ToStringCalledEventHandler(TablePermission tablePermission);

		public event ToStringCalledEventHandler OnToString;

		Guid _ID;
		[Key(true), Persistent("TABLEPERMISSION_PK")]
		public Guid ID
		{
			get { return _ID; }
			set
			{
				SetPropertyValue<Guid>("ID", ref _ID, value);
			}
		}

		string _TableName;
		[Size(255)]
		public string TableName
		{
			get { return _TableName; }
			set
			{
				SetPropertyValue<string>("TableName", ref _TableName, value);
			}
		}

		bool _ColumnPermissionsActive;
		public bool ColumnPermissionsActive
		{
			get { return _ColumnPermissionsActive; }
			set { SetPropertyValue<bool>("ColumnPermissionsActive", ref _ColumnPermissionsActive, value); }
		}

		/// <summary>
		/// Same pattern as in ColumnPermission, but for TableRight. Unknown stored names become 0,
		/// and the setters then add implied rights to that 0.
		/// </summary>
		class EnumValueConverter : ValueConverter
		{
			public override object ConvertFromStorageType(object value)
			{
				try
				{
					return Enum.Parse(typeof(TableRight), value.ToString(), true);
				}
				catch (ArgumentException)
				{
					return 0;
				}
			}
			public override object ConvertToStorageType(object value)
			{
				return ((TableRight)value).ToString();
			}
			public override Type StorageType
			{
				get { return typeof(string); }
			}
		}

		/// <summary>
		/// Main right set for the table. Besides the setter's rules, OnLoaded and OnSaving OR in
		/// the defaults from GetDefaultTableRight.
		/// </summary>
		int _TableRight;
		[ValueConverter(typeof(EnumValueConverter))]
		public int TableRight
		{
			get { return _TableRight; }
			set
			{
				// Both checks test the value as passed in, not the value after Read is added.
				// Update or Delete adds Read.
				TableRight aktuelleTabellenecht = (TableRight)value;
				if (((aktuelleTabellenecht & ValnoRo.Permissions.TableRight.Update) == ValnoRo.Permissions.TableRight.Update) 
					||((aktuelleTabellenecht & ValnoRo.Permissions.TableRight.Delete) == ValnoRo.Permissions.TableRight.Delete))
				{
					value |= (int)ValnoRo.Permissions.TableRight.Read;
				}

				// Create adds both Read and Update. So Create alone is stored as Create | Read |
				// Update, and Delete alone as Delete | Read.
				if ((aktuelleTabellenecht & ValnoRo.Permissions.TableRight.Create) == ValnoRo.Permissions.TableRight.Create)
				{
					value |= (int)ValnoRo.Permissions.TableRight.Read;
					value |= (int)ValnoRo.Permissions.TableRight.Update;
				}

				SetPropertyValue<int>("TableRight", ref _TableRight, value);
			}
		}

		[Association("Table-ColumnPermissions"), Aggregated]
		public XPCollection<ColumnPermission> ColumnPermissions
		{
			get { return GetCollection<ColumnPermission>("ColumnPermissions"); }
		}

		/// <summary>
		/// Each access builds a new XPCollection over ColumnPermissions that keeps only rows whose
		/// GroupType equals ForeignGroupAddress. Changes made through it are not reflected in the
		/// owning collection's filter.
		/// </summary>
		public XPCollection<ColumnPermission> ColumPermissionsForeignGroups
		{
			get
			{
				CriteriaOperator crit = new OperandProperty("GroupType") == new OperandValue(GroupType.ForeignGroupAddress);

				return new XPCollection<ColumnPermission>(ColumnPermissions, crit);
			}
		}

		DatabaseRole _DatabaseRole;
		[Association("DatabaseRole-Tablepermission"), Persistent("ROLE_FK")]
		public DatabaseRole DatabaseRole
		{
			get { return _DatabaseRole; }
			set
			{
				SetPropertyValue<DatabaseRole>("DatabaseRole", ref _DatabaseRole, value);
			}
		}

		/// <summary>
		/// Rights for foreign groups, stored with the same converter. It is not touched by OnLoaded
		/// or OnSaving.
		/// </summary>
		int _TableRightForeignGroup;
		[ValueConverter(typeof(EnumValueConverter))]
		public int TableRightForeignGroup
		{
			get { return _TableRightForeignGroup; }
			set
			{
				TableRight neueTabelleRecht = (TableRight)value;
				// Unlike the TableRight setter, this uses else-if. Create with Update or Delete
				// only gains Read. For example, Create | Delete becomes Create | Delete | Read
				// with no Update, while Create alone becomes Create | Read | Update.
				if (((neueTabelleRecht & ValnoRo.Permissions.TableRight.Update) == ValnoRo.Permissions.TableRight.Update)
					|| ((neueTabelleRecht & ValnoRo.Permissions.TableRight.Delete) == ValnoRo.Permissions.TableRight.Delete))
				{
					value |= (int)ValnoRo.Permissions.TableRight.Read;
				}
				else if ((neueTabelleRecht & ValnoRo.Permissions.TableRight.Create) == ValnoRo.Permissions.TableRight.Create)
				{
					value |= (int)ValnoRo.Permissions.TableRight.Read;
					value |= (int)ValnoRo.Permissions.TableRight.Update;
				}

				SetPropertyValue<int>("TableRightForeignGroup", ref _TableRightForeignGroup, value);
			}
		}

		/// <summary>
		/// Unlimited size maps to the provider's large text type. The text is only stored here.
		/// </summary>
		string _filter;
		[Size(SizeAttribute.Unlimited)]
		public string Filter
		{
			get { return _filter; }
			set { SetPropertyValue<string>("Filter", ref _filter, value); }
		}


		public TablePermission(Session session) : base(session) { }

		public override string ToString()
		{
			if (OnToString != null)
				return OnToString(this);
			else
			{
				return TableName;
			}
		}

		object _Tag;
		[NonPersistent]
		public object Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}

		/// <summary>
		/// Assigning through the property runs the setter's implication rules on the loaded value
		/// too.
		/// </summary>
		protected override void OnLoaded()
		{
			TableRight |= (int)GetDefaultTableRight();
			base.OnLoaded();
		}

		/// <summary>
		/// Re-applies the defaults just before writing, so a caller cannot save a TableRight
		/// without Hidden, or KEYWORDLIST without Read.
		/// </summary>
		protected override void OnSaving()
		{
			TableRight |= (int)GetDefaultTableRight();
			base.OnSaving();
		}

		/// <summary>
		/// Builds the default rights from the raw _TableName field. Every table gets Hidden. The
		/// exact, case-sensitive name KEYWORDLIST also gets Read, so saving a KEYWORDLIST row with
		/// Update also adds Read and Hidden.
		/// </summary>
		private TableRight GetDefaultTableRight()
		{

			TableRight retVal = ValnoRo.Permissions.TableRight.Hidden;
			if (_TableName == "KEYWORDLIST")
			{
				retVal |= ValnoRo.Permissions.TableRight.Read;
			}

			return retVal;
		}
	}
}
