// Stand-in for DevExpress.Data (not served): small data types the parts use.
using System;
using System.Collections;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public class DataColumnInfo
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public Type Type { get; set; }
    }
    /// <summary>
    /// Unlike DevExpress, where IListServer adds server-mode members to IList, this stub declares
    /// nothing beyond IList.
    /// </summary>
    public interface IListServer : IList
    {
    }
}

namespace DevExpress.Data.Helpers { internal static class HelpersNamespace { } }
namespace DevExpress.Data.Utils { internal static class UtilsNamespace { } }
namespace DevExpress.Data.Extensions { internal static class ExtensionsNamespace { } }
namespace DevExpress.Data.Db { internal static class DbNamespace { } }
namespace DevExpress.Data.Linq.Helpers { internal static class LinqHelpersNamespace { } }

namespace DevExpress.Data.Mask.Internal
{
    public class MaskSettings<T>
    {
        public class DateTime
        {
            public string MaskExpression { get; set; }
        }
    }
}
