using System;

namespace ValnoRo.ViewManager
{
    /// <summary>
    /// Additional options for a datasource
    /// </summary>
    [Flags]
    public enum DataSourceOptions
    {
        /// <summary>
        /// Bit flags that describe what a data source supports.
        /// </summary>
        None = 0,
        WithImageList = 0x1,
        SupportsFind = 0x2,
        WithSvgImageCollection = 0x4,
        NoSortingSupport = 0x8,
    }
}
