/*
 * Defines a role of the Addresses database that owns its database permissions and table
 * permissions and is linked many-to-many to DatabasePrincipal. Rows share the Role table through
 * MapInheritance.ParentTable. Three boolean switches turn on table, field and group checks in
 * addition to the function switch inherited from Role.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_DATABASEROLES")]
	[MapInheritance(MapInheritanceType.ParentTable)]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class DatabaseRole : Role
	{
		/// <summary>
		/// Aggregated: XPO deletes these permissions together with the role. The DBRole-Permissions
		/// name pairs with DatabasePermission.Role.
		/// </summary>
		[Association("DBRole-Permissions"), Aggregated]
		public XPCollection<DatabasePermission> Permissions
		{
			get
			{
				return GetCollection<DatabasePermission>("Permissions");
			}
		}

		/// <summary>
		/// Also aggregated. It pairs with TablePermission.DatabaseRole, stored there as ROLE_FK.
		/// </summary>
		[Association("DatabaseRole-Tablepermission"), Aggregated]
		public XPCollection<TablePermission> TablePermissions
		{
			get
			{
				return GetCollection<TablePermission>("TablePermissions");
			}
		}

		/// <summary>
		/// Other side of DatabasePrincipal.DatabaseRoles. It is not aggregated, so deleting a role
		/// leaves the principals in place.
		/// </summary>
		[Association("PERM_DBROLEPRINCIPALS", UseAssociationNameAsIntermediateTableName=true)]
		public XPCollection<DatabasePrincipal> Principals
		{
			get
			{
				return GetCollection<DatabasePrincipal>("Principals");
			}
		}


		/// <summary>
		/// Only stored here; whatever reads these switches decides what they enable.
		/// </summary>
		bool _TablePermissionsEnabled;
		public bool TablePermissionsEnabled
		{
			get { return _TablePermissionsEnabled; }
			set { SetPropertyValue<bool>("TablePermissionsEnabled", ref _TablePermissionsEnabled, value); }
		}

		bool _FieldPermissionsEnabled;
		public bool FieldPermissionsEnabled
		{
			get { return _FieldPermissionsEnabled; }
			set { SetPropertyValue<bool>("FieldPermissionsEnabled", ref _FieldPermissionsEnabled, value); }
		}

		bool _GroupPermissionsEnabled;
		public bool GroupPermissionsEnabled
		{
			get { return _GroupPermissionsEnabled; }
			set { SetPropertyValue<bool>("GroupPermissionsEnabled", ref _GroupPermissionsEnabled, value); }
		}

		public DatabaseRole(Session session) : base(session) { }
	}
}
