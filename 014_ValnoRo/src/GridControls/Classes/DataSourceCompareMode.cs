/*
 * Chooses whether data sources are compared by ID or by table name and filter.
 */
namespace ValnoRo.GridControls.Classes
{
    public enum DataSourceCompareMode
    {
        ID,
        TableNameAndFilter,
    }
}
