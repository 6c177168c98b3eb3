/*
 * Stores key/value settings for user management in the Settings table. Key is the primary key and
 * is not generated, so callers must set a unique key of at most 20 characters before saving.
 */
using DevExpress.Xpo;

namespace ValnoRo.UserManagement
{
	[Persistent ("Settings")]
	[GardatraDatabase (GardatraDatabaseType.User)]
	public class UserManagementSettings : XPLiteObject
	{
		#region Members
		string fKey;
		string fValue;
		#endregion

		#region Properties
		[Key]
		[Size (20)]
		public string Key
		{
			get { return fKey; }
			set { SetPropertyValue<string> (nameof(Key), ref fKey, value); }
		}

		[Size (255)]
		public string Value
		{
			get { return fValue; }
			set { SetPropertyValue<string> (nameof(Value), ref fValue, value); }
		}
		#endregion

		#region Constructors
		public UserManagementSettings (Session session) : base (session) { }
		#endregion

		public override void AfterConstruction ()
		{
			base.AfterConstruction ();
		}
	}
}
