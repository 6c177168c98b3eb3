/*
 * Links a Permission to a SystemRole, keeping its rows in the parent's table in the User database.
 * It is owned by SystemRole.Permissions, which deletes it along with the role.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_SYSPERMISSIONS")]
	[MapInheritance(MapInheritanceType.ParentTable)]
	[GardatraDatabase(GardatraDatabaseType.User)]
	public class SystemPermission : Permission
	{
		SystemRole _Role;
		[Persistent("ROLE_FK"), Association("SysRole-Permissions")]
		public SystemRole Role
		{
			get { return _Role; }
			set
			{
				SetPropertyValue<SystemRole>("Role", ref _Role, value);
			}
		}

		public SystemPermission(Session session) : base(session) { }
	}
}
