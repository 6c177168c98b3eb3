/*
 * Holds one user's value for one attribute definition as a row of UserAttribItem, joining a
 * UserAttribute to a User and exposing the result as IUserAttribute. Name and Caption are read
 * from the definition, and both are null when no definition is set.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.UserManagement
{
	[Persistent ("UserAttribItem")]
	[GardatraDatabase (GardatraDatabaseType.User)]
	public class UserAttributeLink : XPLiteObject, IUserAttribute
	{
		Guid fID;
		UserAttribute _Defintion;
		User _User;
		String fVal;

		[Key (true)]
		public Guid ID
		{
			get
			{ return fID;
			}
			set { SetPropertyValue<Guid> ("ID", ref fID, value); }
		}

		[Association ("UserAttribute-UserAttributeLinks"), Persistent ("AttribID")]
		public UserAttribute Defintion
		{
			get { return _Defintion; }
			set { SetPropertyValue<UserAttribute> ("Defintion", ref _Defintion, value); }
		}

		[Association ("User-UserAttributeLinks"), Persistent ("FK_USER")]
		public User User
		{
			get { return _User; }
			set { SetPropertyValue <User>("_User", ref _User, value); }
		}
		/// <summary>
		/// Derived from the linked User's UserId string, which must parse as a Guid, as the braced
		/// form that User generates does; with no user it is Guid.Empty. The setter discards its
		/// value, so the result always comes from User.
		/// </summary>
		public Guid UserId
		{
			get
			{
				if (User != null)
					return new Guid (User.UserId);
				else
					return Guid.Empty;
			}
			set {  }
		}

		[Size (255)]
		[Persistent ("Val")]
		public string Value
		{
			get
			{ return fVal;
			}
			set
			{ SetPropertyValue<string> ("Value", ref fVal, value); }
		}

		public UserAttributeLink (Session session) : base (session) { }

		public override void AfterConstruction ()
		{
			base.AfterConstruction ();
		}

		#region IUserAttribute members
		public string Name
		{
			get
			{ return Defintion?.LogicalName;
			}
		}

		public string Caption
		{
			get { return Defintion?.Caption; }
		}
		#endregion
	}

}
