/*
 * Stores one column's access right for a table permission in PERM_COLUMNPERMISSIONS of the
 * Addresses database. Each row belongs to one TablePermission through the Table-ColumnPermissions
 * association, whose aggregated side lives on TablePermission. The right is held as an int but
 * written to the database as the ColumnRight enum name by a nested converter. The setter adds Read
 * whenever Update is set.
 */
using DevExpress.Xpo;
using System;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_COLUMNPERMISSIONS")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class ColumnPermission : XPLiteObject
	{
		public delegate string ToStringCalledEventHandler(ColumnPermission columnPermission);

		Guid _ID;
		[Key(true),  Persistent("COLUMNPERMISSION_PK")]
		public Guid ID
		{
			get { return _ID; }
			set
			{
				SetPropertyValue<Guid>("ID", ref _ID, value);
			}
		}

		int __ColumnID;
		public int ColumnID
		{
			get { return __ColumnID; }
			set
			{
				SetPropertyValue<int>("ColumnID", ref __ColumnID, value);
			}
		}

		/// <summary>
		/// Maps the int right to and from its ColumnRight name. Reading parses case-insensitively,
		/// and a name that Enum.Parse rejects with ArgumentException comes back as 0 instead of
		/// failing the load.
		/// </summary>
		class EnumValueConverter : ValueConverter
		{
			public override object ConvertFromStorageType(object value)
			{
				try
				{
					return Enum.Parse(typeof(ColumnRight), value.ToString(), true);
				}
				catch (ArgumentException)
				{
					return 0;
				}
			}
			public override object ConvertToStorageType(object value)
			{
				return ((ColumnRight)value).ToString();
			}
			public override Type StorageType
			{
				get { return typeof(string); }
			}
		}

		/// <summary>
		/// Combined ColumnRight flags kept as an int. The converter attribute makes the stored
		/// column a string.
		/// </summary>
		int _ColRight;
		[ValueConverter(typeof(EnumValueConverter))]
		public int ColumnRight
		{
			get { return _ColRight; }
			set
			{
				// Update implies Read. For example, assigning Update alone stores Update | Read,
				// and assigning Read alone stays unchanged.
				if ((value & (int)ValnoRo.Permissions.ColumnRight.Update) == (int)ValnoRo.Permissions.ColumnRight.Update)
					value |= (int)ValnoRo.Permissions.ColumnRight.Read;

				SetPropertyValue<int>("ColumnRight", ref _ColRight, value);
			}
		}


		TablePermission _TablePermissionBase;
		/// <summary>
		/// The many side of Table-ColumnPermissions. Setting it through SetPropertyValue lets XPO
		/// keep TablePermission.ColumnPermissions in step.
		/// </summary>
		[Association("Table-ColumnPermissions"), Persistent("TABLE_PERM_FK")]
		public TablePermission TablePermission
		{
			get { return _TablePermissionBase; }
			set
			{
				SetPropertyValue<TablePermission>("TablePermission", ref _TablePermissionBase, value);
			}
		}

		/// <summary>
		/// TablePermission.ColumPermissionsForeignGroups filters on this value, keeping only rows
		/// equal to GroupType.ForeignGroupAddress.
		/// </summary>
		GroupType _GroupType;
		public GroupType GroupType
		{
			get { return _GroupType; }
			set { SetPropertyValue<GroupType>("GroupType", ref _GroupType, value); }
		}


		public ColumnPermission(Session session) : base(session) { }

		public event ToStringCalledEventHandler OnToString;
		public override string ToString()
		{
			if (OnToString != null)
				return OnToString(this);
			else
			{
				return ColumnID.ToString();
			}
		}

		object _Tag;
		[NonPersistent]
		public object Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}
	}
}
