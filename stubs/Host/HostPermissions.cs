// Stand-in for the CRM's permission services (IPermissionController and its primary database permission
// controller, IDatabasePermissionController): in the host the system and database permissions are not
// active, so every command is visible, every permission held and every table and column fully granted.
namespace GardatraHost
{
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Data.Filtering;
    using ValnoRo.Permissions;
    using ValnoRo.Permissions.Interfaces;

    /// <summary>IPermissionController and IDatabasePermissionController of the logged-in user, permissions not active.</summary>
    public class HostPermissions
    {
        private readonly HostUsers _users;

        public HostPermissions(HostUsers users)
        {
            _users = users;
        }

        public bool SysPermissionsActive => false;

        public bool DBPermissionsActive => false;

        public bool DBForeignGroupPermissionsActive => false;

        public string CurrentUserName => _users.CurrentUser.Shortname;

        public List<string> CurrentUserGroupNames => _users.CurrentUser.Groups.Select(g => g.Shortname).ToList();

        /// <summary>Without active system permissions the logged-in user has the system administrator's rights (as 014's Membership assumes without a check).</summary>
        public bool CurrentUserIsSysAdmin => !SysPermissionsActive;

        public bool HasPermission(IPermissionDefinition permitionDef, int permissionLevelValue) => !SysPermissionsActive;

        public bool HasPermission(SysPermission permission, int permissionLevelValue) => !SysPermissionsActive;

        public bool HasPermission(DBPermission permission, int permissionLevelValue) => !DBPermissionsActive;

        public bool IsCommandVisible(string commandID) => !SysPermissionsActive;

        /// <summary>The address database's permission controller: this one, as its permissions are not active either.</summary>
        public IDatabasePermissionController GetPrimaryDatabasePermissionController() => HostService.Create<IDatabasePermissionController>(this);

        public TableRight GetTableRight(string tableLogicalName, bool isForeignGroup) =>
            DBPermissionsActive ? TableRight.Hidden : TableRight.Read | TableRight.Update | TableRight.Create | TableRight.Delete;

        public ColumnRight GetColumnRight(int columnID, string tableLogicalName, bool isForeignGroup) => DBPermissionsActive ? ColumnRight.Hidden : ColumnRight.Read | ColumnRight.Update;

        /// <summary>No role filter limits a table's records.</summary>
        public CriteriaOperator GetTableFilterWhereCriteria(string tableLogicalName, bool isForeignGroup = false) => null;

        public string GetTableFilterWhereSql(string tableLogicalName, bool isForeignGroup) => "";
    }
}
