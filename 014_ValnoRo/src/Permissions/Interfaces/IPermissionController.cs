using System;
using System.Collections.Generic;
using ValnoRo.UserManagement;
using IPrincipal=ValnoRo.UserManagement.IPrincipal;

namespace ValnoRo.Permissions.Interfaces
{
	/// <summary>
	/// System permissions of the current user. Either Init overload has to run before any other
	/// member is used. Database permission controllers are registered here by GUID, and the primary
	/// controller is the one used when no particular controller is asked for, so unregistering the
	/// primary one leaves lookups without that default. All changes to roles, principals and
	/// permissions belong inside BeginSystemTransaction and then Commit or Rollback. The second
	/// Init overload replaces the current user and that user's groups without a new login, which is
	/// why callers switching users should use it and not the simpler form. The members that grant
	/// temporary administrator rights check a password together with a key. While those rights are
	/// held, CurrentUserIsTempSysAdmin reports true until RemoveTemporarySysAdminRights is called.
	/// </summary>
	public interface IPermissionController
	{
		/// <summary>
		/// If system permission management is being used this value is true, otherwise false.
		/// </summary>
		bool SysPermissionsActive { get; }

		/// <summary>
		/// If system permissions on commands are being used this value is true, otherwise false.
		/// </summary>
		bool SysPermissionsOnCommandsActive { get; }

		/// <summary>
		/// If system permissions on functions are being used this value is true, otherwise false.
		/// </summary>
		bool SysPermissionsOnFunctionsActive { get; }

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
		/// Returns true if the currently logged in user has Gardatra administration rights
		/// aor a member of the group. Otherwise false.
		/// </summary>
		bool CurrentUserIsSysAdmin { get; }

        /// <summary>
        /// Returns true if the currently logged in user has Gardatra temporary administration rights
        /// or a member of the group. Otherwise false.
        /// </summary>
        bool CurrentUserIsTempSysAdmin { get; }

	    /// <summary>
	    /// Initializes the permission service with the propper data.
	    /// </summary>
	    void Init(string serverName, string permissionDBName, string login, string password);

        /// <summary>
        /// Actualizes the permission service with the propper data of current user
	    /// </summary>
	    void Init( string serverName, string permissionDBName, string login, string password, string currentUserShortName, List< string > currentUserGroupShortnames );

		/// <summary>
		/// Initializes the permission service with the propper data.
		/// </summary>
		void Init(string systemdirectory);


		/// <summary>
		/// Creates a system role.
		/// </summary>
		SystemRole CreateSystemRole(string caption);

		/// <summary>
		/// Creates a SystemPrincipal.
		/// At least one record has to exist in the SystemRole table as a foreign key for this new records.
		/// </summary>
		SystemPrincipal CreateSystemPrincipal(string shortname, bool isGroup);

		/// <summary>
		/// Creates a SystemPermission.
		/// At least one record has to exist in the SystemRole table as a foreign key for this new records.
		/// </summary>
		SystemPermission CreateSystemPermission(Guid permissionID, SystemRole role);

		/// <summary>
		/// Creates a CommandDefinition.
		/// At least one record has to exist in the SysRole table as a foreign key for this new records.
		/// </summary>
        CommandDefinition CreateCommandDefinition(string commandID, SystemRole role);

        /// <summary>
        /// Creates a CommandDefinition.
        /// At least one record has to exist in the SysRole table as a foreign key for this new records.
        /// </summary>
        AdminCommandDefinition CreateAdminCommand(string commandID);

		/// <summary>
		/// Returns a list of all <see cref="SystemRole"/> roles currently found in the database.
		/// </summary>
		List<SystemRole> GetSystemRoles();

		/// <summary>
		/// Returns the role record for the given id. If no role was found <value>null</value> or in VB <value>Nothing</value>
		/// is returned.
		/// </summary>
		SystemRole GetSystemRoleByID(Guid id);

		/// <summary>
		/// Returns a list of all <see cref="SystemPrincipal"/> items currently found in the database.
		/// </summary>
		List<SystemPrincipal> GetSystemPrincipals();

		/// <summary>
		/// Returns the value of the given setting.
		/// </summary>
		SystemPermissionSetting GetSystemSetting(SystemPermSetting setting);


		/// <summary>
		/// Returns a list of all access rights to the gardatra system (not database permissions).
		/// </summary>
		List<IPermissionDefinition> GetSystemPermissionDefinitions();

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
		bool HasPermission(SysPermission permission, int permissionLevelValue);


        /// <summary>
        /// Returns true if the given <see cref="SystemRole">role</see> is a role that is defined by the system and
        /// is not customized (added) by an administrator.
        /// </summary>
        bool IsSystemRole(SystemRole role);


		/// <summary>
		/// Decides administrator status from the principal and the names of its group roles.
		/// </summary>
		bool IsSysAdmin(IPrincipal principal, List<string> principalGroupRoles);
		


		/// <summary>
		/// Returns true if the given permission should be visible. Otherwise false is returned to omit the permission in the
		/// permissions tree and not show it in permissions lists.
		/// </summary>
        bool PermissionSupported(ValnoRo.Types.GardatraApplicationType appType, IPermissionDefinition permDef);


        /// <summary>
        /// Returns true if the given command is visible. Means that is not disabled for the current user.
        /// </summary>
        bool IsCommandVisible(string commandID);

        /// <summary>
        /// Returns true of the command is an system administratin command. _Administration commands
        /// represents the static backstage commands as the most visual commands.
        /// </summary>
        bool IsAdminCommand(string commandID);

        /// <summary>
        /// Returns the list of all administratin commands. _Administration commands
        /// represents the static backstage commands as the most visual commands.
        /// </summary>
        List<string> GetAdminCommandIDs();

        /// <summary>
        /// Returns the list of all available adminstration commands.
        /// </summary>
        List<AdminCommandDefinition> GetAdminCommands();


        /// <summary>
        /// Returns a list of all effective rights as the follow of all role memberships <see cref="IEffectivePermission">permissions</see> to the current user.
        /// </summary>
        List<IEffectivePermission> GetEffectiveSystemPermissions(SystemPrincipal principal, List<SystemRole> principalGroupRoles);


        /// <summary>
        /// Returns all commands short ids this user is not allowd to use.
        /// </summary>
        List<string> GetDisabledCommands(SystemPrincipal principal, List<SystemRole> principalGroupRoles, List<AdminCommandDefinition> adminCommands);


        /// <summary>
        /// Guarantees that all open transactions are commited and changes are send to the database.
        /// </summary>
		bool CommitSystemChanges();

		/// <summary>
		/// Begins a transaction to ensure database coherence for a bunch of save operations.
		/// </summary>
		void BeginSystemTransaction();

		/// <summary>
		/// Actualize the changes made in all transaction operations since the last BeginTransaction call. 
		/// </summary>
		void CommitSystemTransaction();

		/// <summary>
		/// Restores the state of the database to the last BeginTransaction if some errors accured while runing transaction operations.
		/// </summary>
		void RollbackSystemTransaction();

		/// <summary>
		/// Release all resources used by PermissionController.
		/// </summary>
        void ShutDown();


        /// <summary>
        /// Reloads the system permissions so they pick up changes.
        /// </summary>
        void RefreshSystemPermissions();



		/// <summary>
		/// Registers a database permission controller in the system. If no controller is registers, database permissions are ignored.
		/// </summary>
		void RegisterDatabasePermissionController(IDatabasePermissionController dbPermissionController);

		/// <summary>
		/// Removes the controller with the given guid from list.
		/// </summary>
		void UnRegisterDatabasePermissionController(IDatabasePermissionController dbPermissionController);

		/// <summary>
		/// Returns the database permission controller with the given guid. If the controller was not found, null is returned.
		/// </summary>
		IDatabasePermissionController GetDatabasePermissionController(Guid controllerGuid);

		/// <summary>
		/// Returns the primary database permission controller object. The controller is used if no specific controller is reqested throughout the system.
		/// </summary>
		IDatabasePermissionController GetPrimaryDatabasePermissionController();

		/// <summary>
		/// Sets the database permission controller with the given guid as primary controller. Means, the default behaviour.
		/// </summary>
		void SetPrimaryDatabasePermissionController(Guid controllerGUID);

		/// <summary>
		/// Sets the database permission controller with the given guid as primary controller. Means, the default behaviour.
		/// </summary>
		void SetPrimaryDatabasePermissionController(Guid controllerGUID, bool createUserView);

        /// <summary>
        /// Converts all given commands into administration commands.
        /// </summary>
        bool ConvertAdminCommands(List<string> adminCommands);

		#region Securing the system administrator entity

		/// <summary>
		/// If the administrator(s) already exists, the methods returns true, otherwise false.
		/// </summary>
		bool SysAdminExists();

        /// <summary>
        /// Grants temporary system administration rights
        /// </summary>
        bool GrantTemporarySysAdminRights(string password, Guid key);

        /// <summary>
        /// Removes the temporary system administration rights from current user.
        /// </summary>
	    void RemoveTemporarySysAdminRights();

        /// <summary>
        /// If a system password does not exist, the methods returns false, otherwise true.
        /// </summary>
	    bool SystemPasswordExists();

	    /// <summary>
	    /// Returns true if the current user already holds temporary administrator rights, so they
	    /// need not be granted twice.
	    /// </summary>
	    bool CurrentUserIsAlreadyTempSysAdmin();

        /// <summary>
        /// Changes the system password; the old password and the key are both required.
        /// </summary>
        bool ChangePassword(string oldPassword, string newPassword, Guid key);

        /// <summary>
        /// Note that this check takes the key as a string, while the grant and change methods take
        /// a Guid.
        /// </summary>
        bool CheckPwdIsSystemAdminPwd(string password, string key);


		#endregion
	}
}
