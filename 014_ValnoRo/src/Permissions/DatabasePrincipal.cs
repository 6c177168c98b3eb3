/*
 * Principal of the Addresses database in PERM_DBPRINCIPALS. It carries a default view name and a
 * many-to-many link to DatabaseRole.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace ValnoRo.Permissions
{
	[Persistent("PERM_DBPRINCIPALS")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class DatabasePrincipal : Principal
	{
		string _view;
		/// <summary>
		/// Using the association name as the intermediate table name stores the links in
		/// PERM_DBROLEPRINCIPALS. DatabaseRole.Principals must use the same name to be the other
		/// side.
		/// </summary>
		[Association("PERM_DBROLEPRINCIPALS", UseAssociationNameAsIntermediateTableName=true)]
		public XPCollection<DatabaseRole> DatabaseRoles
		{
			get { return GetCollection<DatabaseRole>("DatabaseRoles"); }
		}

		[Size(255)]
		public string DefaultView
		{
			get { return _view; }
			set { SetPropertyValue<string>("DefaultView", ref _view, value); }
		}

		public DatabasePrincipal(Session session) : base(session) { }
	}
}
