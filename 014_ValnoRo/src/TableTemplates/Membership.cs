using System;
using System.Collections.Generic;
using System.Linq;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Settings.Interfaces;
using ValnoRo.UserManagement;
using ValnoRo.Properties;

namespace ValnoRo.TableTemplates
{
    public class Membership
    {
        #region Const
        /// <summary>
        /// The system area
        /// </summary>
        public const string SYSTEM_AREA = "SYSTEM";
        #endregion

        #region Static Members
        /// <summary>
        /// The empty
        /// </summary>
        public static Membership Empty = new Membership();
        /// <summary>
        /// Gets the memberships.
        /// </summary>
        public static IEnumerable<Membership> GetMemberships()
        {
            // The list is always ordered: the system area first, then user areas sorted by long
            // name, then group areas sorted by long name.
            List<Membership> list = new List<Membership>();

            ISettings settings = GardatraMain.Container.ResolveType<ISettings>();
            IPermissionController permissionController = GardatraMain.Container.ResolveType<IPermissionController>();

            IUserManagement userManagement = GardatraMain.Container.ResolveType<IUserManagement>();

            // Without active system permissions every user counts as system administrator, so all
            // areas become visible and writable.
            bool isSysAdmin = true;

            if (permissionController.SysPermissionsActive)
            {
                isSysAdmin = permissionController.CurrentUserIsSysAdmin;
            }

            // FormatManager levels used here: 1 writes system formats, 2 edits group formats, 4
            // edits all formats.
            bool canEditAllFormats = permissionController.HasPermission(SysPermission.FormatManager, (int)PermLevelFormatManager.Administrator);

            bool canWriteSystemFormats = permissionController.HasPermission(SysPermission.FormatManager, (int)PermLevelFormatManager.SystemFormats);

            bool canEditGroupFormats = permissionController.HasPermission(SysPermission.FormatManager, (int)PermLevelFormatManager.GroupFormats);


            //add system area
            Membership membership = new Membership() { Shortname = SYSTEM_AREA, Longname = Resources.SystemArea, CanWrite = (canWriteSystemFormats | canEditAllFormats | isSysAdmin) };
            list.Add(membership);


            #region users

            //add all user avalible
            Membership area = new Membership() { Shortname = userManagement.CurrentUser.Shortname, Longname = userManagement.CurrentUser.Longname, CanWrite = true };
            List<Membership> areaUsers = new List<Membership>();
            areaUsers.Add(area);

            if (isSysAdmin || canEditAllFormats)
            {
                userManagement.Users
                .ToList()
                .ForEach(u => {

                    // Reference comparison, so the current user is not listed twice; an equal but
                    // distinct instance would still be added again.
                    if (u != userManagement.CurrentUser)
                    {
                        area = new Membership() { Shortname = u.Shortname, Longname = u.Longname, CanWrite = true };
                        areaUsers.Add(area);
                    }
                });
            }

            // Ordinal comparison sorts by character code, so case and umlauts do not follow the
            // culture's order.
            areaUsers.Sort((x, y) => string.CompareOrdinal(x.Longname, y.Longname));

            list.AddRange(areaUsers);

            #endregion

            #region Groups

            // Groups with a null user list are skipped instead of throwing.
            List<IPrincipalGroup> currentUserGroups = userManagement.Groups
                .Where(g => g.Users != null && g.Users.Contains(userManagement.CurrentUser))
                .ToList();

            // Administrators and users with full format rights see every group; others see only
            // the groups they belong to.
            List<IPrincipalGroup> useableGroups = isSysAdmin || canEditAllFormats ? userManagement.Groups.ToList() : currentUserGroups;

            List<Membership> areaGroups = new List<Membership>();

            useableGroups.ForEach(g =>
            {
                // Every group row gets the same write flag, as it does not depend on the group.
                Membership membershipGroup = new Membership() { Shortname = g.Shortname, IsGroup = true, Longname = g.Longname, CanWrite = (canEditGroupFormats | canEditAllFormats | isSysAdmin) };
                areaGroups.Add(membershipGroup);
            });

            areaGroups.Sort((x, y) => string.CompareOrdinal(x.Longname, y.Longname));

            list.AddRange(areaGroups);

            #endregion

            return list;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the name of the area.
        /// </summary>
        /// <value>
        /// The name of the area.
        /// </value>
        public string Shortname { get; set; }

        /// <summary>
        /// Gets or sets the name of the area.
        /// </summary>
        /// <value>
        /// The name of the area.
        /// </value>
        public string Longname { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Membership"/> is writeable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if readonly; otherwise, <c>false</c>.
        /// </value>
        public bool CanWrite { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is group.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is group; otherwise, <c>false</c>.
        /// </value>
        public bool IsGroup { get; set; }
        #endregion

        #region overrides
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Groups are shown in square brackets so they stand apart from users in the same list.
            return IsGroup ? "[" + Longname + "]" : Longname;
        }
        #endregion
    }
}
