/*
 * Maps a row of the Users table and serves as the IPrincipalUser, with identity, password fields,
 * soft-delete data, login flags and links to groups and attributes. When an
 * IDynamicUserLongNameHelper is registered in the container, Longname is resolved through it and
 * the result is cached in _currentLongName along with two flags the helper reports. LoggedIn also
 * serves as a bit field, and its bit 32768 marks a mobile user through IsMobileUser. UserId, an
 * upper-case Guid string in braces, is filled in on construction and again before saving if it is
 * still empty.
 */
using System;
using System.Linq;
using DevExpress.Xpo;

namespace ValnoRo.UserManagement
{
	[Persistent ("Users")]
	[GardatraDatabase (GardatraDatabaseType.User)]
	public class User : XPLiteObject, IPrincipalUser
	{
        /// <summary>
        /// Both flags are set by the helper's GetLongName: whether the last resolution was parsed
        /// and whether dynamic name settings exist. Together they decide when the getter asks the
        /// helper again.
        /// </summary>
        bool _dynamicUserLongNameParsed = false;
        bool _dynamicUserLongNameSettingsExists = false;

		#region Members
		int fId;
		string fShortname;
		string _currentLongName;
		string fLongname;
		string fPassword;
		string fPasswordHash;
		bool fDeleted;
		DateTime deleteDate;
		string deletedFromUserShortName;

		public const int VALUE_APPCODE_EXTERNUSER = 32768;
		int fLoggedIn;
		bool fActiveDirectoryUser;
		#endregion

		#region Properties
		[Key (true)]
		public int Id
		{
			get { return fId; }
			set { SetPropertyValue<int> ("Id", ref fId, value); }

		}

		[Size (20)]
		[Persistent ("Sign"), Indexed (Unique = true)]
		public string Shortname
		{
			get { return fShortname; }
			set { SetPropertyValue<string>(nameof(Shortname), ref fShortname, value); }
		}

		[Association ("UserLink"), Aggregated]
		public XPCollection<UserGroupLink> GroupLinks { get { return GetCollection<UserGroupLink> ("GroupLinks"); } }

		[Association ("User-UserAttributeLinks"), Aggregated]
		public XPCollection<UserAttributeLink> Attributes { get { return GetCollection<UserAttributeLink> ("Attributes"); } }

		[Size (40)]
		[Persistent ("Name")]
		public string Longname
		{
			get {

                IDynamicUserLongNameHelper dynamicUserLongnameHelper = GardatraMain.Container.ResolveType<IDynamicUserLongNameHelper> ();
                if (dynamicUserLongnameHelper != null)
                {
                    // Resolves the name again when nothing is cached yet, or when settings exist
                    // but the last attempt was not parsed; in every other case the cached name is
                    // reused.
                    if (String.IsNullOrWhiteSpace(_currentLongName) || (!_dynamicUserLongNameParsed && _dynamicUserLongNameSettingsExists))
                        _currentLongName = dynamicUserLongnameHelper.GetLongName(this, this.fLongname, out _dynamicUserLongNameParsed, out _dynamicUserLongNameSettingsExists);
                }
                else
                {
                    _currentLongName = fLongname;
                }

                // Even after a dynamic name was resolved, deactivated settings make the getter
                // return the stored name, though the cache was still updated above.
                if (dynamicUserLongnameHelper != null && dynamicUserLongnameHelper.ReadDynamicUserLongnameSettingsDeaktivated())
                    return fLongname;

                return _currentLongName;
            }
			// Writing sets the stored field and clears the cached dynamic name, so the next read
			// resolves it again.
			set { SetPropertyValue<string> ("Longname", ref fLongname, value); _currentLongName = null; }
		}

		[Size (64)]
		[Persistent ("Password")]
		public string PasswordOldStyle
		{
			get { return fPassword; }
			set { SetPropertyValue<string> ("PasswordOldStyle", ref fPassword, value); }
		}

		[Size (1024)]
		[Persistent ("PasswordHash")]
		public string PasswordHash
		{
			get { return fPasswordHash; }
			set { SetPropertyValue<string> ("PasswordHash", ref fPasswordHash, value); }
		}

		[Persistent ("Deleted")]
		public bool Deleted
		{
			get { return fDeleted; }
			set
			{
				SetPropertyValue<bool> ("Deleted", ref fDeleted, value);
			}
		}

		[Persistent ("DeleteDate")]
		public DateTime DeleteDate
		{
			get { return deleteDate;
			}
			set {
				SetPropertyValue ("DeleteDate", ref deleteDate, value);
			}
		}


		[Size (20)]
		[Persistent ("DeletedFromUser")]
		public string DeletedFromUserShortName
		{
			get { return deletedFromUserShortName; }
			set {
				SetPropertyValue ("DeletedFromUser", ref deletedFromUserShortName, value);
			}
		}

		[NonPersistent]
		public bool IsMobileUser
		{
			get
			{
				// Tests bit 15 (value 32768) of LoggedIn; for example, 32769 gives true and 1
				// gives false.
				return (this.LoggedIn & User.VALUE_APPCODE_EXTERNUSER) == User.VALUE_APPCODE_EXTERNUSER;
			}
			set
			{
				// Setting true adds the flag bit and keeps all other bits. Setting false clears
				// only the flag bit. Example: LoggedIn 1 set true becomes 32769, and 32769 set
				// false becomes 1.
				this.LoggedIn = value ? this.LoggedIn | User.VALUE_APPCODE_EXTERNUSER : this.LoggedIn & ~User.VALUE_APPCODE_EXTERNUSER;
			}
		}

		/// <summary>
		/// NonPersistent means the tokens live only in memory on this object and are never written
		/// to the table.
		/// </summary>
		[NonPersistent]
		public string OAuth2Token { get; set; }

		[NonPersistent]
		public string OAuth2RefreshToken { get; set; }

		[Persistent ("LoggedIn")]
		public int LoggedIn
		{
			get { return fLoggedIn; }
			set { SetPropertyValue<int> ("LoggedIn", ref fLoggedIn, value); }
		}

		[Persistent ("ActiveDirectoryUser")]
		public bool ActiveDirectoryUser
		{
			get { return fActiveDirectoryUser; }
			set { SetPropertyValue<bool> ("ActiveDirectoryUser", ref fActiveDirectoryUser, value); }
		}

		string _UserId;
		public String UserId
		{
			get { return _UserId; }
			set
			{
				SetPropertyValue<String> ("UserId", ref _UserId, value);
			}
		}
		#endregion

		#region Constructors
		public User (Session session) : base (session) { }
		#endregion

		public override void AfterConstruction ()
		{
			base.AfterConstruction ();
			ActiveDirectoryUser = false;
			// A new user gets a fresh UserId in braced, upper-case Guid form, and
			// ActiveDirectoryUser starts as false.
			if (String.IsNullOrEmpty(UserId)) UserId = Guid.NewGuid().ToString ("B").ToUpper ();
		}
		protected override void OnSaving()
		{
			// Covers rows loaded with an empty UserId, which get one before they are written.
			if (String.IsNullOrEmpty(UserId)) UserId = Guid.NewGuid().ToString ("B").ToUpper ();
			base.OnSaving();
		}

		#region IPrincipalUser Members
		public System.Collections.Generic.IEnumerable<IPrincipalGroup> Groups
		{
			get { return GroupLinks.Select (g => g.Group); }
		}

		public bool IsMemberOf (string groupShortName)
		{
			// Compares short names ignoring case, so admins matches a group whose short name is
			// ADMINS.
			return GroupLinks.Where (g => String.Compare (g.Group.Shortname, groupShortName, true) == 0).FirstOrDefault () != null;
		}

		public bool IsGroup
		{
			get { return false; }
		}

		public bool IsMemberOf (IPrincipalGroup groupP)
		{
			// Compares by reference, so groupP must be the same instance that the links load in
			// this session.
			return GroupLinks.Where (g => g.Group == groupP).FirstOrDefault () != null;
		}

		#endregion

		public override string ToString ()
		{
			// Goes through the Longname getter, so the name shown may be the dynamic one.
			return Longname;
		}
	}

}
