/*
 * Data kinds, numbered in sequence; People follows Statistic implicitly as 7.
 */
using System;

namespace ValnoRo.ExportManager.Interfaces
{
    [Flags]
    public enum DataType
    {
        None = 0,
        CSV = 1,
        Doc = 2,
        Html = 3,
        Xls = 4,
        Xlsx = 5,
        Statistic = 6,
        People
    }
}
