/*
 * Maps a row of the Groups table and exposes it as an IPrincipalGroup. Members are reached through
 * UserGroupLink rows, which pair with User.GroupLinks, and Users projects each of those links to
 * its user.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;

namespace ValnoRo.UserManagement
{
	[Persistent ("Groups")]
	[GardatraDatabase (GardatraDatabaseType.User)]
	public class Group : XPLiteObject, IPrincipalGroup
	{
		#region Members
		int fId;
		string fShortname;
		string fLongname;
		#endregion

		#region Properties
		[Key (true)]
		public int Id
		{
			get { return fId; }
			set { SetPropertyValue<int> ("Id", ref fId, value); }
		}
		/// <summary>
		/// Aggregated makes XPO delete the link rows together with the group, while the users
		/// themselves stay in place.
		/// </summary>
		[Association ("GroupLink"), Aggregated]
		public XPCollection<UserGroupLink> UserLinks { get { return GetCollection<UserGroupLink> ("UserLinks"); } }

		/// <summary>
		/// Stored in column Sign with a unique index, so two groups cannot share a short name.
		/// </summary>
		[Size (50)]
		[Persistent ("Sign"), Indexed (Unique = true)]
		public string Shortname
		{
			get { return fShortname; }
			set { SetPropertyValue<string> ("ShortName", ref fShortname, value); }
		}

		[Size (50)]
		[Persistent ("Name")]
		public string Longname
		{
			get { return fLongname; }
			set { SetPropertyValue<string> ("LongName", ref fLongname, value); }
		}
		#endregion

		#region Constructors
		public Group (Session session) : base (session) { }
		#endregion

		public override void AfterConstruction ()
		{
			base.AfterConstruction ();
		}
		#region IPrincipalGroup Members

		public IEnumerable<IPrincipalUser> Users
		{
			get { return UserLinks.Select (u => u.User); }
		}

		#endregion

		public override string ToString ()
		{
			return $"<{Longname}>";
		}

		/// <summary>
		/// Returns false for every user.
		/// </summary>
		public bool IsGroupAdmin (IPrincipalUser user)
		{
			return false;
		}

		#region IPrincipal Members

		public bool IsGroup
		{
			get { return true; }
		}

		#endregion
	}
}
