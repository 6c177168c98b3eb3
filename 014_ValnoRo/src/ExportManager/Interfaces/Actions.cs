/*
 * Action choices None, Ignore, Overwrite, Delete; None is the zero default.
 */
namespace ValnoRo.ExportManager.Interfaces
{
    public enum Actions
    {
        None = 0,
        Ignore = 1,
        Overwrite = 2,
        Delete = 3,
    }
}
