/*
 * Joins users to groups as rows of GroupAssigns, where each row refers to one Group and one User.
 * The association names GroupLink and UserLink pair these references with Group.UserLinks and
 * User.GroupLinks, so each of those collections lists the rows that point at its object.
 */
using DevExpress.Xpo;

namespace ValnoRo.UserManagement
{
	[Persistent ("GroupAssigns")]
	[GardatraDatabase (GardatraDatabaseType.User)]
	public class UserGroupLink : XPLiteObject
	{
		#region Members
		int fId;
		Group _Group;
		User fUser;
		#endregion

		#region Properties
		[Key (true)]
		public int Id
		{
			get { return fId; }
			set { SetPropertyValue<int> ("Id", ref fId, value); }
		}

		[Association ("GroupLink"), Persistent ("GroupRecId")]
		public Group Group
		{
			get { return _Group; }
			set { SetPropertyValue (nameof(Group), ref _Group, value); }
		}

		[Persistent ("UserRecId"), Association ("UserLink")]
		public User User
		{
			get { return fUser; }
			set { SetPropertyValue<User> ("User", ref fUser, value); }
		}
		#endregion

		#region Constructors
		public UserGroupLink (Session session) : base (session) { }
		#endregion

		public override void AfterConstruction ()
		{
			base.AfterConstruction ();
		}
	}
}
