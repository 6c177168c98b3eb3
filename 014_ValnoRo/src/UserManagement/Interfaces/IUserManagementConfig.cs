using System;
using DevExpress.Xpo;

namespace ValnoRo.UserManagement.Interfaces
{
    /// <summary>
    /// Login and directory settings; which fields matter depends on UserManagementMode.
    /// </summary>
    public interface IUserManagementConfig
    {
        UserManagementMode UserManagementMode { get; set; }
        String ActiveDirectoryRootPath { get; set; }
        String[] ActiveDirectoryBaseGroups { get; set; }
        Boolean UseWindowAttributes { get; set; }
        Boolean AutoCreateUser { get; set; }
        Boolean KeepOAuthAlive { get; set; }
        string OAuth2ClientId { get; set; }
        string TenantName { get; set; }
        /// <summary>
        /// TenantId together with TenantName and OAuth2ClientId name the OAuth2 tenant.
        /// </summary>
        Guid TenantId { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [password check].
        /// </summary>
        /// <value><c>true</c> if [password check]; otherwise, <c>false</c>.</value>
        Boolean PasswordCheck { get; set; }

        /// <summary>
        /// Template used to fill new users when AutoCreateUser is on.
        /// </summary>
        IPrincipalUser AutoCreateUserTemplate { get; set; }
        string MemberOfWindowsGroup { get; set; }

        /// <summary>
        /// Imports the active directory into Gardatra attribute system.
        /// </summary>
        /// <param name="adRootPath">The ad root path.</param>
        /// <param name="baseGroups">The base groups.</param>
        /// <param name="gardatraUserDatabase">The gardatra user database.</param>
        /// <returns></returns>
        String ImportActiveDirectoryUsers(String adRootPath, String[] baseGroups, UnitOfWork gardatraUserDatabase, AdImportFlags options);
    }
}
