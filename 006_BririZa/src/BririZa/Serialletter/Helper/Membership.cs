/*
 * Builds the ordered list of choices for a selection: a fixed system entry first, then users, then
 * groups, each block sorted by caption. Whether every user and group is offered, or only the
 * current user and the groups that contain them, depends on the current user's admin rights.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ValnoRo;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.UserManagement;

namespace BririZa.Serialletter.Helper
{
  public class Membership
  {
    /// <summary>
    /// Used as the Name of the first entry that GetMemberships always adds.
    /// </summary>
    public const string SystemArea = @"SYSTEM";

    public string Caption { get; set; }

    public bool IsGroup { get; set; }

    public string Name { get; set; }

    public override string ToString()
    {
      // Groups are shown in brackets, so a group captioned "Sales" prints as "[Sales]", while a
      // user prints as the bare caption.
      return !IsGroup ? Caption : string.Format("[{0}]", Caption);
    }

    public static IEnumerable<Membership> GetMemberships()
    {
      List<Membership> result = new List<Membership>();

      IPermissionController permissionController = GardatraMain.Container.ResolveType<IPermissionController>();
      IUserManagement userManagement = GardatraMain.Container.ResolveType<IUserManagement>();
      // Starts as true, so when system permissions are not active every caller is treated as a sys
      // admin and sees all users and groups.
      bool isSysAdmin = true;
      if (permissionController.SysPermissionsActive)
      {
        isSysAdmin = permissionController.CurrentUserIsSysAdmin;
      }
      bool isAppAdmin = permissionController.HasPermission(SysPermission.SystemManager, 1);

      Membership areaSystem = new Membership();
      areaSystem.Name = SystemArea;
      areaSystem.IsGroup = false;
      areaSystem.Caption = Properties.Resources.SSystemArea;
      result.Add(areaSystem);

      Membership areaUser = new Membership();
      areaUser.Name = userManagement.CurrentUser.Shortname;
      areaUser.IsGroup = false;
      areaUser.Caption = userManagement.CurrentUser.Longname;
      List<Membership> areaUsers = new List<Membership>();
      areaUsers.Add(areaUser);
      if (isSysAdmin || isAppAdmin)
      {
        userManagement.Users.ToList().ForEach(u =>
        {
          // The comparison is by reference, so only the very object held in CurrentUser is
          // skipped. That object was already added above.
          if (!ReferenceEquals(u, userManagement.CurrentUser))
          {
            areaUser = new Membership();
            areaUser.Name = u.Shortname;
            areaUser.IsGroup = false;
            areaUser.Caption = u.Longname;
            areaUsers.Add(areaUser);
          }
        });
      }
      // An ordinal sort is case-sensitive, so "Zoe" sorts before "anna". The current user is
      // sorted in among the other users, not kept first.
      areaUsers.Sort((x, y) => string.CompareOrdinal(x.Caption, y.Caption));
      result.AddRange(areaUsers);

      // Non-admins get only the groups whose Users collection contains the current user object.
      List<IPrincipalGroup> groups = isSysAdmin || isAppAdmin
        ? userManagement.Groups.ToList()
        : userManagement.Groups.Where(g => g.Users.Contains(userManagement.CurrentUser)).ToList();
      List<Membership> areaGroups = new List<Membership>();
      groups.ForEach(g =>
      {
        Membership m = new Membership();
        m.Name = g.Shortname;
        m.IsGroup = true;
        m.Caption = g.Longname;
        areaGroups.Add(m);
      });
      areaGroups.Sort((x, y) => string.CompareOrdinal(x.Caption, y.Caption));
      result.AddRange(areaGroups);

      return result;
    }
  }
}
