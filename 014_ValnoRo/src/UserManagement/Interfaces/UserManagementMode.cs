/*
 * Selects how users are managed; None is 0, the enum's default value.
 */
namespace ValnoRo.UserManagement.Interfaces
{
    public enum UserManagementMode
    {
        None = 0,
        gardatra = 1,
        Windows = 2,
        ActiveDirectory = 3,
        OAuth2 = 4
    }
}
