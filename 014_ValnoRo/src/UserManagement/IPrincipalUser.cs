using System;
using System.Collections.Generic;

namespace ValnoRo.UserManagement
{
    /// <summary>
    /// A user, the groups it belongs to, and its mobile flag.
    /// </summary>
    public interface IPrincipalUser : IPrincipal
    {
        /// <summary>
        /// Gets the groups the user belongs to.
        /// </summary>
        /// <value>The groups.</value>
        IEnumerable<IPrincipalGroup> Groups { get; }

        /// <summary>
        /// Determines whether the user is a member of the group given by <paramref name="groupShortName"/>. 
        /// Same as <paramref name="IsMemberOf(IPrincipalGroup)"/> but with short name.
        /// </summary>
        /// <param name="groupShortName">Short name of the group.</param>
        /// <returns>
        /// 	<c>true</c> if the user is a member of the group; otherwise, <c>false</c>.
        /// </returns>
        Boolean IsMemberOf(String groupShortName);

        /// <summary>
        /// Determines whether the user is a member of the group given by <paramref name="group"/>.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <returns>
        /// 	<c>true</c> if the user is a member of the group; otherwise, <c>false</c>.
        /// </returns>
        Boolean IsMemberOf(IPrincipalGroup group);

        /// <summary>
        /// Gets or sets a value indicating whether the user is a mobile user.
        /// </summary>
        /// <value><c>true</c> if this user is a mobile user; otherwise, <c>false</c>.</value>
        Boolean IsMobileUser { get; set; }
    }
}
