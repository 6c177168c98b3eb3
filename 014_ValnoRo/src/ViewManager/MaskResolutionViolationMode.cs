/*
 * What happens when a mask doesn't fit the resolution: resize, scroll, or error.
 */
namespace ValnoRo.ViewManager
{
    public enum MaskResolutionViolationMode
    {
        AutomaticResize,
        Scrollbars,
        ErrorMessage,
    }
}
