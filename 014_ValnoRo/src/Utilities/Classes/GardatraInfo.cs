/*
 * Collects a snapshot of all users, all groups, the current user with its groups and the system
 * path, taken when Initialize is called. The version type and version number are not stored; they
 * are read from GardatraMain on every access.
 */
using ValnoRo.Types;
using ValnoRo.UserManagement;
using ValnoRo.Utilities.Interfaces;
using System;
using System.Collections.Generic;

namespace ValnoRo.Utilities.Classes
{
    public class GardatraInfo : IGardatraInfo
    {
        public IEnumerable<IPrincipal> AllGroups { get; private set; }
        public IPrincipal CurrentUser { get; private set; }
        public IEnumerable<IPrincipal> AllUsers { get; private set; }
        public IEnumerable<IPrincipal> GroupsOfCurrentUser { get; private set; }
        public string SystemDirectory { get; private set; }
        public GardatraApplicationType Version { get => GardatraMain.ApplicationType; }
        public string VersionNumber { get => GardatraMain.Version; }

        public void Initialize()
        {
            // Everything comes from the user management service in the container. An exception is
            // only logged, so properties assigned before the failure keep their new values and the
            // rest keep their old ones, which is null on a first call.
            try
            {
                var manager = GardatraMain.Container.ResolveType<IUserManagement>();
                AllGroups = manager.Groups;
                AllUsers = manager.Users;
                CurrentUser = manager.CurrentUser;
                AllGroups = manager.Groups;
                // Throws if CurrentUser is null; the catch then logs it, and SystemDirectory is
                // not set.
                GroupsOfCurrentUser = manager.CurrentUser.Groups;
                SystemDirectory = GardatraMain.SystemPath;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error reading users", ex);
            }
        }
    }
}
