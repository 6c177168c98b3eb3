/*
 * Enumerations for registry access: registry view, value type, and root key in two separate
 * numbering schemes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ValnoRo.Utilities
{
    public enum RegScope
    {
        AnyCpu,
        Bit32,
        Bit64,
        Bit6432
    }

    public enum RegDataType
    {
        String,
        DWord
    }

    public enum RegArea
    {
        ClassesRoot = 0,
        LocalMachine = 1,
        CurrentUser = 2,
        CurrentConfig = 3,
        Users = 4
    }

    /// <summary>
    /// Numbered unlike RegArea: LocalMachine is 1 there but HKEY_LOCAL_MACHINE is 4 here, so
    /// integer casts between them mismatch keys.
    /// </summary>
    public enum RegistryRootKeys
    {
        HKEY_CLASSES_ROOT = 0,
        HKEY_CURRENT_CONFIG = 1,
        HKEY_CURRENT_USER = 2,
        HKEY_DYN_DATA = 3,
        HKEY_LOCAL_MACHINE = 4,
        HKEY_PERFORMANCE_DATA = 5,
        HKEY_USERS = 6
    }
}
