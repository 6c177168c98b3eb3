/*
 * Non-persistent base for roles. It holds a Guid key, a caption up to 255 characters and a switch
 * for function permissions. Subclasses map it with MapInheritance.ParentTable and add permission
 * and principal collections. ToString shows Caption unless an OnToString handler is attached.
 */
using DevExpress.Xpo;
using System;

namespace ValnoRo.Permissions
{
	[NonPersistent]
	public abstract class Role : XPLiteObject
	{
		public delegate string ToStringCalledEventHandler(Role role);
		public event ToStringCalledEventHandler OnToString;

		Guid _ID;
		[Key(true), Persistent("ROLE_PK")]
		public Guid ID
		{
			get { return _ID; }
			set
			{
				SetPropertyValue<Guid>("ID", ref _ID, value);
			}
		}

		bool _FunctionPermissionsEnabled;
		public bool FunctionPermissionsEnabled
		{
			get { return _FunctionPermissionsEnabled; }
			set { SetPropertyValue<bool>("FunctionPermissionsEnabled", ref _FunctionPermissionsEnabled, value); }
		}

		private string fCaption;
		[Size(255)]
		public string Caption
		{
			get { return fCaption; }
			set
			{
				SetPropertyValue<string>("Caption", ref fCaption, value);
			}
		}
		
		protected Role(Session session) : base(session) { }


		/// <summary>
		/// The OnToString handler wins when attached; otherwise Caption is returned, which may be
		/// null for a role without a caption.
		/// </summary>
		public override string ToString()
		{
			if (OnToString != null)
				return OnToString(this);
			else
			{
				return Caption;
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
