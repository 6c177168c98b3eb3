/*
 * Configures a read-only lookup editor listing every user, then every group, from the resolved
 * user management service, storing the short name as the value and showing the long name in a
 * single headerless column. Group names are wrapped in angle brackets, so a group with short name
 * ADM is stored as <ADM> and stays distinct from a user called ADM.
 */
using ValnoRo;
using ValnoRo.UserManagement;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.Linq;

namespace Gardatra.CommonUI.GardatraTasks
{
    public class SelectGardatraTaskAssignedUserRepositoryItem : RepositoryItemLookUpEdit
    {
        public void Init()
        {
            var userManagement = GardatraMain.Container.ResolveType<IUserManagement>();
            var allUsers = userManagement.Users.ToList();
            var allGroups = userManagement.Groups.ToList();
            var userAndGroups = new List<UserAndGroups>();
            foreach (var principalUser in allUsers)
            {
                userAndGroups.Add(new UserAndGroups()
                {
                    Name = principalUser.Longname,
                    ShortName = principalUser.Shortname,
                });
            }
            foreach (var principalGroup in allGroups)
            {
                userAndGroups.Add(new UserAndGroups()
                {
                    Name = $"<{principalGroup.Longname}>",
                    ShortName = $"<{principalGroup.Shortname}>",
                });
            }
            ReadOnly = true;
            ShowHeader = false;
            // Exports write the shown long name rather than the stored short name.
            ExportMode = ExportMode.DisplayText;
            DataSource = userAndGroups;
            ValueMember = nameof(UserAndGroups.ShortName);
            DisplayMember = nameof(UserAndGroups.Name);
            Columns.AddRange(new[] { new LookUpColumnInfo(nameof(UserAndGroups.Name)) });
        }
    }
}
