/*
 * Bit flags combined by OR; all three levels together sum to 7.
 */
using System;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Permissions.Interfaces
{
    [Flags]
    public enum PermLevelAppointmentManager
    {
        SystemSettings = 1,
        GroupManager = 2,
        ResourcesManager = 4
    }
}
