/*
 * Three ways to handle a filter on restore: restore it, deactivate it, or ask.
 */
namespace ValnoRo.GridControls.Classes
{
    public enum FilterRestoreMode
    {
        Restore,
        Deactivate,
        Ask
    }
}
