/*
 * Two plain values; All is 0, so a default TableScope means All.
 */
namespace ValnoRo.Database.BusinessObjects.Schema
{
    public enum TableScope
    {
        All,
        VersionDepending,
    }
}
