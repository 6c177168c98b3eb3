/*
 * Persists one command identifier per row of PERM_ADMINCOMMANDS in the User database, keyed by a
 * Guid that Key(true) lets XPO generate. ToString calls the attached OnToString handler when one
 * exists, so callers can supply display text; otherwise it returns CommandID.
 */
using DevExpress.Xpo;
using System;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_ADMINCOMMANDS")]
	[GardatraDatabase(GardatraDatabaseType.User)]
	public class AdminCommandDefinition : XPLiteObject
	{
		public delegate string ToStringCalledEventHandler(AdminCommandDefinition commandDef);


		Guid _ID;
		[Key(true), Persistent("COMMAND_PK")]
		public Guid ID
		{
			get { return _ID; }
			set
			{
				SetPropertyValue<Guid>("ID", ref _ID, value);
			}
		}

		string _CommandID;
		[Size(255)]
		public string CommandID
		{
			get { return _CommandID; }
			set
			{
				SetPropertyValue<string>("CommandID", ref _CommandID, value);
			}
		}

		public AdminCommandDefinition(Session session) : base(session) { }

		public event ToStringCalledEventHandler OnToString;
		public override string ToString()
		{
			if (OnToString != null)
				return OnToString(this);
			else
			{
				return CommandID.ToString();
			}
		}

		/// <summary>
		/// Caller-owned scratch value; NonPersistent, so it is never written and is gone after a
		/// reload.
		/// </summary>
		object _Tag;
		[NonPersistent]
		public object Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}
	}
}
