/*
 * Four assertion conditions: true, false, null, not null.
 */
namespace ValnoRo.Annotations
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }
}
