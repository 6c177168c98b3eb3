/*
 * Exposes the current user's names, group short names and attributes to COM clients. It reads them
 * from an IUserManagement resolved from GardatraMain.Container when the object is constructed.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Gardatra.APUtil.Interfaces;
using ValnoRo.UserManagement;
using ValnoRo;

namespace Gardatra.APUtil
{
    [Guid("1A963E2C-95F7-4C71-BCD4-721DA72670FB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("Gardatra.UserManagementBridge")]
    public class UserManagementBridge : IUserManagementBridge
    {
        private readonly IUserManagement _userManagement =
            ValnoRo.GardatraMain.Container.ResolveType<IUserManagement>();

        public UserManagementBridge()
        {
            // Overwrites the instance resolved by the field initializer; all getters use this one.
            _userManagement = ValnoRo.GardatraMain.Container.ResolveType<IUserManagement>();
        }

        public string GetCurrentUserLongname()
        {
            return _userManagement.CurrentUser.Longname;
        }

        public string GetCurrentUserShortname()
        {
            return _userManagement.CurrentUser.Shortname;
        }

        public FormatManager.IBridgeStringColl GetCurentUserGroupShortNames()
        {
            var names = new List<string>();
            foreach (var group in _userManagement.CurrentUser.Groups)
            {
                names.Add(group.Shortname);
            }
            // Short names are added in the order the Groups collection enumerates them.
            return new FormatManager.BridgeStringColl(names);
        }

        public FormatManager.IBridgeStringColl GetCurentUserAttributes()
        {
            var names = new List<string>();
            foreach (var group in _userManagement.UserAttributes)
            {
                // Each attribute becomes "Caption#Name#Value"; for example, "Dept#dep#Sales".
                names.Add(group.Caption + "#" + group.Name + "#" + group.Value);
            }
            return new FormatManager.BridgeStringColl(names);
        }
    }
}
