/*
 * Selects the key FindUser and FindGroup match a given name against.
 */
namespace ValnoRo.UserManagement
{
    public enum PrincipalFindOptions
    {
        FindByShortname = 0,
        FindByLongname = 1,
        FindByShortOrLongName = 2,
        FindByUserId = 3
    }
}
