using ValnoRo.ProtocolParser.Classes;
using ValnoRo.UserManagement;
using ValnoRo.Utilities.Interfaces;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    /// <summary>
    /// Gives the scheduler the directories, users, groups and sections of the host application.
    /// </summary>
    public interface ISectionController
    {

        #region public properties

        /// <summary>
        /// Gets the system directory.
        /// </summary>
        /// <value>The system directory.</value>
        DirectoryInfo SystemDirectory { get; }

        /// <summary>
        /// Gets the gardatra root directory.
        /// </summary>
        /// <value>The system root directory.</value>
        DirectoryInfo SystemRootDirectory { get; }

        /// <summary>
        /// Maps all group and user names for lookups by name.
        /// </summary>
        StringDictionary AllGroupAndUsersDict { get; }
        List<IPrincipalGroup> AllGroups { get; }
        List<IPrincipalUser> AllUsers { get; }
        List<IPrincipal> AllGroupsAndUsers { get; }

        /// <summary>
		/// Gets the section list of the current user.
		/// </summary>
		/// <value>The current user sections.</value>
		List<ISectionInfo> CurrentUserSections { get; set; }

        /// <summary>
        /// Gets the logged in user.
        /// </summary>
        ISchedulerUser CurrentLoggedInUser { get; }

        /// <summary>
        /// Gets the user directory of the logged in user.
        /// </summary>
        /// <value>The current user directory.</value>
        DirectoryInfo CurrentUserDirectory { get; }

        /// <summary>
        /// Gets the gardatra program directory.
        /// </summary>
        /// <value>The gardatra program directory.</value>
        DirectoryInfo GardatraProgramDirectory { get; }
        #endregion public properties

        #region public methods

        /// <summary>
        /// Resolves a user long name to its short name.
        /// </summary>
        string GetLongNameToShortName(string owner);

        /// <summary>
        /// Initializes the section controller.
        /// </summary>
        /// <param name="gardatraLoginController">The gardatra login controller.</param>
        /// <returns></returns>
        bool InitSectionController(IGardatraLoginController gardatraLoginController);

        #endregion public methods
    }
}
