using System;
using System.Collections.Generic;

namespace ValnoRo.UserManagement
{
    /// <summary>
    /// Main entry point for users, groups and attributes; how Refresh loads users depends on
    /// UserManagementMode.
    /// </summary>
    public interface IUserManagement
    {
        /// <summary>
        /// Gets the current logged in user
        /// </summary>
        /// <value>The current user.</value>
        IPrincipalUser CurrentUser { get; }

        /// <summary>
        /// Gets all users.
        /// </summary>
        /// <value>The users.</value>
        IEnumerable<IPrincipalUser> Users { get; }

        /// <summary>
        /// Gets all groups.
        /// </summary>
        /// <value>The groups.</value>
        IEnumerable<IPrincipalGroup> Groups { get; }

        /// <summary>
        /// Gets all detailed user attributes. 
        /// </summary>
        /// <value>The user attributes.</value>
        IEnumerable<IUserAttribute> UserAttributes { get; }

        /// <summary>
        /// Gets detailed user attributes for the user given by <paramref name="shortname"/>.
        /// </summary>
        /// <param name="shortname">The shortname.</param>
        /// <returns></returns>
        IEnumerable<IUserAttribute> GetUserAttributes(String shortname);

        /// <summary>
        /// Gets all available user attribute instance refering to <see cref="UserManagement"/> with all <see cref="User"/>s, <see cref="UserGroup"/>s and <see cref="UserAttributeDetail"/>s.
        /// </summary>
        /// <returns></returns>
        IEnumerable<IUserAttribute> GetAllUserAttributes();

        /// <summary>
        /// Gets all available user attribute instances refering to <see cref="UserManagement.CurrentUser"/> with all user given attributes and <see cref="UserAttribute"/> values.
        /// </summary>
        IEnumerable<IUserAttribute> AllUserAttributes { get; }

        /// <summary>
        /// Gets all pre defined user attribute definitions.
        /// </summary>
        /// <returns></returns>
        IEnumerable<UserAttribute> GetUserAttributeDefinitions();

        /// <summary>
        /// Updates or creates new user attribute value for user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <param name="value">The value.</param>
        void UpdateUserAttribute(User user, String attributeName, String value);

        /// <summary>
        /// Error text from the last Active Directory access.
        /// </summary>
        String ADErrorMessage { get; }

        /// <summary>
        /// Refreshes this instance.
        /// Refreshes the users based on the definition of <see cref="UserManagementConfig.UserManagementMode"/>
        /// </summary>
        void Refresh();

        /// <summary>
        /// The option selects the key name is matched against: short name, long name, either one,
        /// or user id.
        /// </summary>
        IPrincipalUser FindUser(String name, PrincipalFindOptions option);
        IPrincipalGroup FindGroup(String name, PrincipalFindOptions option);
        /// <summary>
        /// Gives the count used alongside IsMobileUser and IPrincipalUser.IsMobileUser.
        /// </summary>
        int GetMobileUserCount();
        /// <summary>
        /// Takes a string and returns a string, so it is not the object.GetHashCode override.
        /// </summary>
        string GetHashCode(string value);
        bool IsMobileUser(IPrincipalUser user);

        /// <summary>
        /// Determines whether GardatraTenant name is existing or not. Result can be null if no connection to share database could be established. 
        /// </summary>
        /// <param name="tenantName"></param>
        /// <returns>
        /// TRUE, the tenant name is existing.
        /// FALSE, the tenant name is not existing.
        /// NULL is an error, if no connection to the share database could established. 
        /// </returns>
        Nullable<bool> IsGardatraTenantNameExisting(string tenantName);

        /// <summary>
        /// Fully qualified so it is not taken for a member of this namespace.
        /// </summary>
        ValnoRo.UserManagement.Interfaces.UserManagementMode UserManagementMode { get; }

        ValnoRo.UserManagement.UserAttribute CreateUserAttribute();

        /// <summary>
        /// Validates a user against an Active Directory.
        /// </summary>
        /// <param name="user">The user to be validated</param>
        /// <param name="password">The password of the user</param>
        /// <returns>True if the user can be validated in the active directory</returns>
        bool ValidateActiveDirectoryUser(IPrincipal user, string password);
    }
}
