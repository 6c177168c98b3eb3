/*
 * Non-persistent base for the users or groups that roles are granted to. It persists a Guid key, a
 * short name and an IsGroup flag. Longname is held only in memory. Subclasses add the mapped table
 * and their role collections.
 */
using DevExpress.Xpo;
using System;
using ValnoRo.UserManagement;

namespace ValnoRo.Permissions
{
	[NonPersistent]
	public abstract class Principal : XPLiteObject, IPrincipal
	{
		public delegate string ToStringCalledEventHandler(Principal principal);
		public event ToStringCalledEventHandler OnToString;

		Guid _ID;
		[Key(true), Persistent("PRINCIPAL_PK")]
		public Guid ID
		{
			get { return _ID; }
			set
			{
				SetPropertyValue<Guid>("ID", ref _ID, value);
			}
		}

		string _ShortName;
		[Size(255)]
		public string Shortname
		{
			get { return _ShortName; }
			set
			{
				SetPropertyValue<string>("Shortname", ref _ShortName, value);
			}
		}

        /// <summary>
        /// Auto-property that XPO does not persist, so it holds whatever a caller put there during
        /// this session only.
        /// </summary>
        [NonPersistent]
        public string Longname
        {
            get; 
            set; 
        }

		/// <summary>
		/// Marks a principal as a group rather than a single entry. Only stored here.
		/// </summary>
		bool _IsGroup;
		public bool IsGroup
		{
			get { return _IsGroup; }
			set { SetPropertyValue<bool>("IsGroup", ref _IsGroup, value); }
		}

		protected Principal(Session session) : base(session) { }

		/// <summary>
		/// Without a handler this falls back to XPLiteObject's own ToString, not to Shortname.
		/// </summary>
		public override string ToString()
		{
			if (OnToString != null)
				return OnToString(this);
			else
				return base.ToString();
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
