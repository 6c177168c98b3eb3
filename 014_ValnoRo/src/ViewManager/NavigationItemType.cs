/*
 * Navigation target: focus on the target, a named component, or named mask.
 */
namespace ValnoRo.ViewManager
{
    public enum NavigationItemType
    {
        SetFocusOnTarget,
        NamedComponent,
        NamedMask
    }
}
