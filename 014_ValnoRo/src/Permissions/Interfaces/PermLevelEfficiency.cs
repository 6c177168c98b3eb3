/*
 * Bit flags from 1 to 16; all five together sum to 31.
 */
using System;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Permissions.Interfaces
{
    [Flags]
    public enum PermLevelEfficiency
    {
        Configuration = 1,
        ToggleActiveAllAddresses = 2,
        ShowStatisticsUser = 4,
        ShowStatisticsAll = 8,
        ShowAllAddresses = 16
    }
}
