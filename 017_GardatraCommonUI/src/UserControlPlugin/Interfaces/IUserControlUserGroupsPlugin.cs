/*
 * Exposes selected groups as one string, a grouping flag and a group dialog for an address.
 */
namespace Gardatra.CommonUI.UserControlPlugin.Interfaces
{
    public interface IUserControlUserGroupsPlugin
    {
        bool DisableGroupingInDlg { get; }
        string SelectedGroups { get; }

        void ShowGroupDlg(string adressDisplayString,int currentAddressId, bool isNewAddress);
    }
}
