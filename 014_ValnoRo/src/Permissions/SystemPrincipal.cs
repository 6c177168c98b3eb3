/*
 * Principal of the User database in PERM_PRINCIPALS. It is linked many-to-many to SystemRole
 * through the PERM_SYSROLEPRINCIPALS intermediate table.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_PRINCIPALS")]
	[GardatraDatabase(GardatraDatabaseType.User)]
	public class SystemPrincipal : Principal
	{
		[Association("PERM_SYSROLEPRINCIPALS", UseAssociationNameAsIntermediateTableName=true)]
		public XPCollection<SystemRole> SystemRoles
		{
			get
			{
				return GetCollection<SystemRole>("SystemRoles");
			}
		}


		public SystemPrincipal(Session session) : base(session) { }
	}
}
