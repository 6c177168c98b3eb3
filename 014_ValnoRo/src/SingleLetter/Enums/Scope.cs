/*
 * Explicit values 0 to 4; Current is 0, so an unset field of this type means Current, not
 * Undefined.
 */
namespace ValnoRo.SingleLetter.Enums
{
    public enum Scope
    {
        Current = 0,
        Queried = 1,
        FreeFilter = 2,
        TableFilter = 3,
        Undefined = 4
    }
}
