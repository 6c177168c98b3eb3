/*
 * Flags set of grid table options, plus a page interface through which individual options can be
 * suppressed.
 */
using System;

namespace ValnoRo.Settings.UserControlConfig.Interfaces
{
    /// <summary>
    /// Each member is a distinct power of two, so options combine with bitwise OR: Caption | Footer
    /// is 1 + 64 = 65, and None (0) means no option is set.
    /// </summary>
    [Flags]
    public enum TableOption
    {
        None = 0,
        Caption = 1,
        AutoFilterRow = 2,
        ColumnFilters = 4,
        AllowGroup = 8,
        SearchRow = 16,
        ApplyChangesToSorting = 32,
        Footer = 64,
        GroupPanel = 128,
        ColumnBestFit = 256,
        Printing = 512,
        ExcelExport = 1024,
        ToolbarEditable = 2048,
        ToolbarVisible = 4096,
        ShowGroupFooter = 8192,
        CellPaddings = 16384,
        DisableAddNewRecord = 32768,
        DisableDeleteRecord = 65536,
        DisableDoubleClickRecord = 131072,
        DisableEditRecord = 262144,
        DisableFilterPanel = 524288
    } 

    public interface ITableOptionsConfigPage
    {
        void SuppressTableOption(TableOption option);
    }
}
