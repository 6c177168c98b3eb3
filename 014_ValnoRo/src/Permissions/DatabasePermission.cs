/*
 * Links a Permission, which holds the definition ID and level, to a DatabaseRole. Its rows share
 * the parent's table through MapInheritance.ParentTable and are owned by the role's aggregated
 * Permissions collection.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_DBPERMISSIONS")]
	[MapInheritance(MapInheritanceType.ParentTable)]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class DatabasePermission : Permission
	{
		DatabaseRole _Role;
		[Persistent("ROLE_FK"), Association("DBRole-Permissions")]
		public DatabaseRole Role
		{
			get { return _Role; }
			set
			{
				SetPropertyValue<DatabaseRole>("Role", ref _Role, value);
			}
		}

		public DatabasePermission(Session session) : base(session) { }
	}
}
