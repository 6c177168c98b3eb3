/*
 * An export filter on a table, with its type, value and count.
 */
using ValnoRo.Database.Schema;

namespace ValnoRo.ExportManager.Interfaces
{
    public interface IExportFilter
    {
        FilterType Type { get; }

        TableInfo Table { get; }

        int Value { get; }

        int Count { get; }
    }
}
