/*
 * Defines one kind of user attribute in the UserAttrib table, while each user's value for it lives
 * in a UserAttributeLink reached through Users. Column names differ from property names: ID is
 * stored as AttribID, LogicalName as Logical and Caption as Userlevel.
 */
using DevExpress.Xpo;

namespace ValnoRo.UserManagement
{
	[Persistent ("UserAttrib")]
	[GardatraDatabase (GardatraDatabaseType.User)]
	public class UserAttribute : XPLiteObject
	{
		#region Members
		int fID;
		#endregion

		#region Properties
		/// <summary>
		/// Key(true) lets XPO generate the int key on save.
		/// </summary>
		[Key (true), Persistent ("AttribID")]
		public int ID
		{
			get { return fID; }
			set { SetPropertyValue<int> ("ID", ref fID, value); }

		}

		string _LogicalName;
		[Persistent ("Logical"), Size (100)]
		public string LogicalName
		{
			get { return _LogicalName; }
			set { SetPropertyValue<string> ("LogicalName", ref _LogicalName, value); }
		}

		/// <summary>
		/// Aggregated, so deleting a definition also deletes every user's value for it.
		/// </summary>
		[Association ("UserAttribute-UserAttributeLinks"), Aggregated]
		public XPCollection<UserAttributeLink> Users { get { return GetCollection<UserAttributeLink> ("Users"); } }

		string _Caption;
		[Persistent ("Userlevel"), Size (100)]
		public string Caption
		{
			get { return _Caption; }
			set { SetPropertyValue<string> ("Caption", ref _Caption, value); }
		}

		string _ConfigurationName;
		[Persistent ("ConfigurationName"), Size (100)]
		public string ConfigurationName
		{
			get { return _ConfigurationName; }
			set { SetPropertyValue<string> ("ConfigurationName", ref _ConfigurationName, value); }
		}
		#endregion

		#region Constructors
		public UserAttribute (Session session) : base (session) { }
		#endregion

		public override void AfterConstruction ()
		{
			base.AfterConstruction ();
		}
	}
}
