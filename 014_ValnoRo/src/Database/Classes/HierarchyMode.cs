/*
 * Bit flags whose members are not declared in bit order: SuppressTemplate = 256 comes before 32,
 * 64 and 128. Each member still uses its own bit.
 */
namespace ValnoRo.Database.Classes
{
    using System;

    [Flags]
    public enum HierarchyMode
    {
        None = 0,
        AdressProperties = 1,
        AdressHierarchy = 2,
        HierarchyTypeFixed = 4,
        FixedTypeSubAddress = 8,
        UseCurrentModuleManager = 16, // 0x00000010
        SuppressTemplate = 256, // 0x00000100
        DialogNeeded = 32,
        InfoNeeded = 64,
        Element = 128,
        ExportContact = 512
    }
}
