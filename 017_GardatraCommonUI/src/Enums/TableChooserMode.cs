/*
 * Two table chooser modes with explicit values: Default 0, Query 1.
 */
namespace Gardatra.CommonUI.Enums
{
    public enum TableChooserMode
    {
        Default=0,
        Query=1
    }
}
