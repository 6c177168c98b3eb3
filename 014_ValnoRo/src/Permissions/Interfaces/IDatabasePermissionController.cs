using System;
using System.Collections.Generic;

namespace ValnoRo.Permissions.Interfaces
{
    /// <summary>
    /// Database-level permissions for the current user. A controller has to be initialized by one
    /// of the InitDatabasePermissions overloads before its other members are used, and it is
    /// identified by GUID when registered with IPermissionController. Table rights depend on the
    /// foreign group flag, so the same table can give the user different rights for its own group's
    /// records and for a foreign group's records. The Begin, Commit and Rollback transaction
    /// methods are meant to be used as a bracket around a batch of create calls, with each Begin
    /// matched by a single Commit or Rollback. ShutDown releases the controller's resources. After
    /// it, the controller should not be used again unless it is initialized anew.
    /// </summary>
    public interface IDatabasePermissionController
    {
        /// <summary>
        /// If database permission management is being used this value is true, otherwise false.
        /// </summary>
        bool DBPermissionsActive { get; }

        /// <summary>
        /// If function permissions are being used this value is true, otherwise false.
        /// </summary>
        bool DBFunctionPermissionsActive { get; }

        /// <summary>
        /// If table permissions are being used this value is true, otherwise false.
        /// </summary>
        bool DBTablePermissionsActive { get; }

        /// <summary>
        /// If foreign group permissions are being used this value is true, otherwise false.
        /// </summary>
        bool DBForeignGroupPermissionsActive { get; }

        /// <summary>
        /// This value means database permissions are enabled for the current user and are properly initialized.
        /// </summary>
        bool DataBasePermissionsInitialized { get; }

        /// <summary>
        /// The short name of the current user.
        /// This name is eaqual to the displayname of the current user in the database.
        /// </summary>
        string CurrentUserName { get; }

        /// <summary>
        /// Returns all short names of au user groups the current user belongs to.
        /// </summary>
        List<string> CurrentUserGroupNames { get; }

        /// <summary>
        /// This GUID is used to identify the instances of this controller.
        /// </summary>
        Guid GUID { get; }

        /// <summary>
        /// Value is set on <see cref="InitDatabasePermissions(IPermissionController, string)"/>method and can be checked if desired.
        /// </summary>
        string CurrentADLFileName { get; }

        /// <summary>
        /// Initializes the database permission controller for all other methods that will be used. In case of any error an eventually opened
        /// unit of work has to be  closed again.
        /// </summary>
        /// <param name="adlFileName">
        ///     The .adl file is the XML description of the database. The default is
        ///     provided in the [Gardatra]/Config/auditreg.xml file.
        /// </param>
        bool InitDatabasePermissions(IPermissionController permissionController, string adlFileName);

        /// <summary>
        /// Initializes the database permission controller for all other methods that will be used. In case of any error an eventually opened
        /// unit of work has to be  closed again.
        /// </summary>
        /// <param name="permissionController">The sysPermission Controller.</param>
        /// <param name="serverName">The server where the database resides.</param>
        /// <param name="databaseName">The name of the database in SQL Server.</param>
        /// <param name="login">The login name used for all future work with this database.</param>
        /// <param name="password">The password used for login.</param>
        bool InitDatabasePermissions(IPermissionController permissionController, string serverName, string databaseName, string login, string password);

        /// <summary>
        /// Same as the overload above, with initMode deciding whether the default unit of work is
        /// set up.
        /// </summary>
        bool InitDatabasePermissions(IPermissionController permissionController, string adlFileName, InitializationFlags initMode);

        /// <summary>
        /// Same as the server login overload, with initMode deciding whether the default unit of
        /// work is set up.
        /// </summary>
        bool InitDatabasePermissions(IPermissionController permissionController, string serverName, string databaseName, string login, string password, InitializationFlags initMode);


        /// <summary>
        /// Creates a DatabaseRole group.
        /// At least one record has to exist in the DbRole table as a foreign key for this new records.
        /// </summary>
        DatabaseRole CreateDatabaseRole(string caption);

        /// <summary>
        /// Creates a DatabasePrincipal.
        /// At least one record has to exist in the DbPrincipal table as a foreign key for this new records.
        /// </summary>
        DatabasePrincipal CreateDBPrincipal(string shortname, bool isGroup);

        /// <summary>
        /// Creates a TablePermission.
        /// At least one record has to exist in the DbTablePermission table as a foreign key for this new records.
        /// </summary>
        TablePermission CreateTablePermission(string tableLogicalName, DatabaseRole role, TableRight right, TableRight rightForeignGroup);

        /// <summary>
        /// Creates an ColumnPermission.
        /// At least one record has to exist in the DbTableColumnPermission table as a foreign key for this new records.
        /// </summary>
        ColumnPermission CreateColumnPermission(int columnID, TablePermission tablePerm, ColumnRight right, GroupType groupType);

        /// <summary>
        /// Creates a DatabasePermission.
        /// At least one record has to exist in the DbSysPermission table as a foreign key for this new records.
        /// </summary>
        DatabasePermission CreateDBPermission(Guid permissionID, DatabaseRole role);


        /// <summary>
        /// Returns a list of all <see cref="DatabasePrincipal"/> items currently found in the database.
        /// </summary>
        List<DatabasePrincipal> GetDatabasePrincipals();

        /// <summary>
        /// Returns a list of all <see cref="DatabaseRole"/> roles currently found in the database.
        /// </summary>
        List<DatabaseRole> GetDatabaseRoles();

        /// <summary>
        /// Returns the role record for the given id. If no role was found <value>null</value> or in VB <value>Nothing</value>
        /// is returned.
        /// </summary>
        DatabaseRole GetDatabaseRoleByID(Guid id);

        /// <summary>
        /// Returns the value of the given setting.
        /// </summary>
        DatabasePermissionSetting GetDatabaseSetting(DBPermissionSetting setting);


        /// <summary>
        /// Returns the list of defined database permissions. The permissions are taken from Database SysPermission table
        /// and if the permission for a command was not found in the database, it is taken from the permission XML definition.
        /// </summary>
        List<IPermissionDefinition> GetDatabasePermissionDefinitions();

        /// <summary>
        /// Returns the permission definition for the given id. If the permission does not exist, null is returned.
        /// </summary>
        IPermissionDefinition GetPermissionDefByID(Guid id);

        /// <summary>
        /// Returns the permission definition for the given name string. If the permission does not exist, null is returned.
        /// </summary>
        IPermissionDefinition GetPermissionDefByName(string permissionName);

        /// <summary>
        /// Returns true, if the permission definition exists and the given level is present.
        /// </summary>
        bool HasPermission(IPermissionDefinition permitionDef, int permissionLevelValue);

        /// <summary>
        /// Returns true, if the permission exists and at least on level is present. 
        /// </summary>
        bool HasPermission(DBPermission permission, int permissionLevelValue);


        /// <summary>
        /// Returns true if the given permission should be visible. Otherwise false is returned to omit the permission in the
        /// permissions tree and not show it in permissions lists.
        /// </summary>
        bool PermissionSupported(ValnoRo.Types.GardatraApplicationType appType, IPermissionDefinition permDef);


        /// <summary>
        /// Returns the table right the logged in user has for the given table.
        /// The types <see cref="TableRight">TableRight</see> and <see cref="ColumnRight">ColumnRight</see> are defined in the permission asm.
        /// </summary>
        TableRight GetTableRight(string tableLogicalName, bool isForeignGroup);

        /// <summary>
        /// Returns the column right the logged in user has for the given column. If the given tables are groups-tables, the right for
        /// the forgeign groups _ADR_ table must be provided to calculate the appropriate column rights.
        /// The types <see cref="TableRight">TableRight</see> and <see cref="ColumnRight">ColumnRight</see> are defined in the permission asm.
        /// </summary>
        ColumnRight GetColumnRight(int columnID, string tableLogicalName, bool isForeignGroup);

        /// <summary>
        /// Returns ture if the table supports filter function. In this case the required table right is always only READ.
        /// </summary>
        bool TableSupportsPermission(string tableLogicalName);

        /// <summary>
        /// Returns true if the current user may open the database.
        /// </summary>
        bool CurrentUserCanOpenDatabase();


        /// <summary>
        /// Returns a criteria operator that can be used to apply the records filter for the logged in user and the given table.
        /// Table permisions information is taken from the DB tables.
        /// </summary>
        DevExpress.Data.Filtering.CriteriaOperator GetTableFilterWhereCriteria(string tableLogicalName, bool isForeignGroup = false);

        /// <summary>
        /// Return a ready to use sql where fragment that can be used to apply the records filter, if any exists.
        /// The criteria operator is converted using DevExpress facilities.
        /// </summary>
        string GetTableFilterWhereSql(string tableLogicalName, bool isForeignGroup);

        /// <summary>
        /// Returns true if the table supports filter clauses.
        /// </summary>
        bool TableSupportsFilter(string tableLogicalName);


        /// <summary>
        /// Returns a list of all effective rights as the follow of all role memberships <see cref="IEffectivePermission">permissions</see> to the current user.
        /// </summary>
        List<IEffectivePermission> GetEffectiveDatabasePermissions(DatabasePrincipal principal, List<DatabaseRole> principalGroupRoles, List<string> principalGroupShortNames);

        /// <summary>
        /// Returns a list of all effective table rights as the result of all role memberships to the current user.
        /// </summary>
        List<IEffectiveTableRight> GetEffectiveTableRights(DatabasePrincipal principal, List<DatabaseRole> principalGroupRoles, bool foreignGroupRights, List<string> principalGroupShortNames);

        /// <summary>
        /// Returns a list of all effective column rights as the result of all  all role memberships to te current user.
        /// </summary>
        List<IEffecticeColumnRight> GetEffectiveColumnRights(DatabasePrincipal principal, List<DatabaseRole> principalGroupRoles, bool foreignGroupRights, List<string> principalGroupShortNames);


        /// <summary>
        /// Guarantees that all open transactions are commited and changes are send to the database.
        /// </summary>
        bool CommitDatabaseChanges();

        /// <summary>
        /// Begins a transaction to ensure database coherence for a bunch of save operations.
        /// </summary>
        void BeginDatabaseTransaction();

        /// <summary>
        /// Actualize the changes made in all transaction operations since the last BeginTransaction call. 
        /// </summary>
        void CommitDatabaseTransaction();

        /// <summary>
        /// Restores the state of the database to the last BeginTransaction if some errors accured while runing transaction operations.
        /// </summary>
        void RollbackDatabaseTransaction();

        /// <summary>
        /// Release all resources used by DatabasePermissionController.
        /// </summary>
        void ShutDown(); 


        /// <summary>
        /// Name of the default view.
        /// </summary>
        string GetDefaultViewName();
        /// <summary>
        /// Sets the address filter criteria used for the grid view.
        /// </summary>
        void SetGridViewAddressFilter(DevExpress.Data.Filtering.CriteriaOperator gridViewAddressFilterCriteria);


        /// <summary>
        /// Plugins that add their own record filters on top of the table permissions.
        /// </summary>
        System.Collections.Generic.IEnumerable<IFilterPlugin> FilterPlugins { get;}
    }
}
