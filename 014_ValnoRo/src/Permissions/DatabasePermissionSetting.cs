/*
 * Persists one name–value pair in PERM_DBSETTINGS of the Addresses database. Setting selects a
 * DBPermissionSetting entry and Value holds its text, up to 255 characters. No role or principal
 * is referenced, so each row stands alone.
 */
using DevExpress.Xpo;
using System;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_DBSETTINGS")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class DatabasePermissionSetting : XPLiteObject
	{
		Guid _ID;
		[Key(true), Persistent("SETTING_PK")]
		public Guid ID
		{
			get { return _ID; }
			set
			{
				SetPropertyValue<Guid>("ID", ref _ID, value);
			}
		}

		DBPermissionSetting _Setting;
		public DBPermissionSetting Setting
		{
			get { return _Setting; }
			set
			{
				SetPropertyValue<DBPermissionSetting>("Setting", ref _Setting, value);
			}
		}

		string _Value;
		[Size(255)]
		public string Value
		{
			get { return _Value; }
			set
			{
				SetPropertyValue<string>("Value", ref _Value, value);
			}
		}

		public DatabasePermissionSetting(Session session) : base(session) { }
	}
}
