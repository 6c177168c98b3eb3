/*
 * Plain values; NotDefined is 0, the default of an unset IndexType.
 */
namespace ValnoRo.Database.Classes
{
    public enum IndexType
    {
        NotDefined,
        Intern,
        Extern,
    }
}
