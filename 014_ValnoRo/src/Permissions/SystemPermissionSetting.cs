/*
 * Persists one name–value pair in PERM_SYSSETTINGS of the User database. Setting selects a
 * SystemPermSetting entry and Value holds its text, up to 255 characters. It has no link to any
 * role or principal.
 */
using DevExpress.Xpo;
using System;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_SYSSETTINGS")]
	[GardatraDatabase(GardatraDatabaseType.User)]
	public class SystemPermissionSetting : XPLiteObject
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

		SystemPermSetting _Setting;
		public SystemPermSetting Setting
		{
			get { return _Setting; }
			set
			{
				SetPropertyValue<SystemPermSetting>("Setting", ref _Setting, value);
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

		public SystemPermissionSetting(Session session) : base(session) { }
	}
}
