using System;

namespace ValnoRo.UserManagement
{
    /// <summary>
    /// Common base of users and groups. IsGroup tells them apart, so callers need no type checks.
    /// </summary>
    public interface IPrincipal
    {
        /// <summary>
        /// Gets the short name of the user or group.
        /// </summary>
        /// <value>The short name.</value>
        String Shortname { get; }

        /// <summary>
        /// Gets the long name, also known as family name (username) of the user or group.
        /// </summary>
        /// <value>The long name.</value>
        String Longname { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is a group.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is a group; otherwise, <c>false</c>.
        /// </value>
        Boolean IsGroup { get; }


        /// <summary>
        /// if long name is not empty, display format: longname (shortname)
        /// else display shortname
        /// </summary>
        /// <returns></returns>
        new String ToString();
    }
}
