/*
 * Filter kind: All records or a Filter; see IExportFilter.
 */
namespace ValnoRo.ExportManager.Interfaces
{
    public enum FilterType
    {
        All = 0,
        Filter = 1,
    }
}
