/*
 * Records one command CommandID in PERM_ROLECOMMANDS of the User database and ties it to a
 * SystemRole, where it appears in that role's DisabledCommands collection. ToString uses the
 * OnToString handler when one is attached and otherwise returns CommandID.
 */
using DevExpress.Xpo;
using System;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_ROLECOMMANDS")]
	[GardatraDatabase(GardatraDatabaseType.User)]
	public class CommandDefinition : XPLiteObject
	{
		public delegate string ToStringCalledEventHandler(CommandDefinition commandDef);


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

		/// <summary>
		/// Stored in SYSROLE_FK. The association name must match SystemRole.DisabledCommands, which
		/// is aggregated, so deleting the role also deletes these rows.
		/// </summary>
		SystemRole _SystemRoleBase;
		[Persistent("SYSROLE_FK"), Association("SysRole-Commands")]
		public SystemRole SystemRole
		{
			get { return _SystemRoleBase; }
			set
			{
				SetPropertyValue<SystemRole>("SystemRole", ref _SystemRoleBase, value);
			}
		}

		public CommandDefinition(Session session) : base(session) { }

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

		object _Tag;
		[NonPersistent]
		public object Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}
	}
}
