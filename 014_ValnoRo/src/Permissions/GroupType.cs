/*
 * Own-group versus foreign-group addresses, as passed to CreateColumnPermission.
 */
namespace ValnoRo.Permissions
{
    public enum GroupType
    {
        MyGroupAddress = 0,
        ForeignGroupAddress = 1
    }
}
