/*
 * Which mask a delete targets: the current one, a draft, or another.
 */
namespace ValnoRo.ViewManager
{
    public enum GardatraMaskDeleteType
    {
        CurrentMask,
        DraftMask,
        AnotherMask
    }
}
