/*
 * Where a drop lands relative to a target: outside it, at its beginning, or at its end.
 */
namespace ValnoRo.ViewManager
{
    public enum DragDropPosition
    {
        Outside,
        Begin,
        End
    }
}
