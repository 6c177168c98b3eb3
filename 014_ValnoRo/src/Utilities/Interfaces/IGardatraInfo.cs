using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ValnoRo.UserManagement;
using ValnoRo.Types;

namespace ValnoRo.Utilities.Interfaces
{
    /// <summary>
    /// Implementation of methods for getting informations about Gardatra system
    /// </summary>
    public interface IGardatraInfo
    {
        /// <summary>
        /// Gets the version string. E.g. "MedienGardatra Online 4.2.0.1"
        /// </summary>
        /// <value>The version string.</value>
        String VersionNumber { get; }

        /// <summary>
        /// Gets the gardatra application type.
        /// Which Version of Gardatra are we running on?
        /// </summary>
        /// <value>The version.</value>
        GardatraApplicationType Version { get; }


        /// <summary>
        /// Gets the current user object. The user object contains all informations from the database. Additional there is a Sid
        /// assigned to handle Active Directory support.
        /// </summary>
        /// <value>The current user.</value>
        IPrincipal CurrentUser { get; }


        /// <summary>
        /// Gets the groups which the current user belongs to.
        /// </summary>
        /// <value>The groups of current user.</value>
        IEnumerable<IPrincipal> GroupsOfCurrentUser { get; }


        /// <summary>
        /// Gets all available Gardatra groups.
        /// </summary>
        /// <value>All groups.</value>
        IEnumerable<IPrincipal> AllGroups { get; }

        
        /// <summary>
        /// Gets all available Gardatra users.
        /// </summary>
        /// <value>All users.</value>
        IEnumerable<IPrincipal> AllUsers { get; }


        /// <summary>
        /// Gets the system directory of dll's. e.g. 
        /// C:\inetpub\wwwroot\GardatraZentral\Bin
        /// </summary>
        string SystemDirectory { get; }


        /// <summary>
        /// Initializes this instance.
        /// </summary>
        void Initialize();
    }
}
