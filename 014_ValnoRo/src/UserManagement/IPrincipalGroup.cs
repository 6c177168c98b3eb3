using System;
using System.Collections.Generic;

namespace ValnoRo.UserManagement
{
    /// <summary>
    /// A group and its members; group admin rights come from a user attribute named after the
    /// group.
    /// </summary>
    public interface IPrincipalGroup : IPrincipal
    {
        /// <summary>
        /// Gets the users which belong to this group.
        /// </summary>
        /// <value>The users.</value>
        IEnumerable<IPrincipalUser> Users { get; }

        /// <summary>
        /// Determines whether [is group admin]. E.g. the user has a <see cref="UserAttribute"/> with <see cref="UserAttribute.Value"/> "Y"
        /// for the group asigned <see cref="UserAttributeDetail.AttributeName."/> "GroupAdmin(<i>name of group</i>)".
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns>
        /// 	<c>true</c> if the specified user [is group admin]; otherwise, <c>false</c>.
        /// </returns>
        Boolean IsGroupAdmin(IPrincipalUser user);
    }
}
