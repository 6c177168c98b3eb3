/*
 * Defines a role of the User database that owns its system permissions and a list of disabled
 * commands, and is linked many-to-many to SystemPrincipal. A CommandPermissionsEnabled switch is
 * stored beside the inherited function switch.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_SYSTEMROLES")]
	[MapInheritance(MapInheritanceType.ParentTable)]
	[GardatraDatabase(GardatraDatabaseType.User)]
	public class SystemRole : Role
	{
		[Association("SysRole-Permissions"), Aggregated]
		public XPCollection<SystemPermission> Permissions
		{
			get
			{
				return GetCollection<SystemPermission>("Permissions");
			}
		}

		/// <summary>
		/// Aggregated CommandDefinition rows, deleted along with the role. The collection name says
		/// these commands are disabled, not granted.
		/// </summary>
		[Association("SysRole-Commands"), Aggregated]
		public XPCollection<CommandDefinition> DisabledCommands
		{
			get { return GetCollection<CommandDefinition>("DisabledCommands"); }
		}

		/// <summary>
		/// Must match the association name on SystemPrincipal.SystemRoles so both sides share the
		/// same link table.
		/// </summary>
		[Association("PERM_SYSROLEPRINCIPALS", UseAssociationNameAsIntermediateTableName = true)]
		public XPCollection<SystemPrincipal> Principals
		{
			get
			{
				return GetCollection<SystemPrincipal>("Principals");
			}
		}

		bool _CommandPermissionsEnabled;
		public bool CommandPermissionsEnabled
		{
			get { return _CommandPermissionsEnabled; }
			set { SetPropertyValue<bool>("CommandPermissionsEnabled", ref _CommandPermissionsEnabled, value); }
		}

		public SystemRole(Session session) : base(session) { }
	}
}
