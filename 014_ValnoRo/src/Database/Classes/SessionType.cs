/*
 * Four plain session kinds; Addresses is 0 and therefore the default.
 */
namespace ValnoRo.Database.Classes
{
    public enum SessionType
    {
        Addresses,
        System,
        User,
        Appoinment,
    }
}
