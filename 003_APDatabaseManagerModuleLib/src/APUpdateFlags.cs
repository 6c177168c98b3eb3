/*
 * Update flags occupy nine distinct bits from 1 to 0x100; for example, IgnoreDuplettes |
 * IgnoreHierarchy gives 3.
 */
namespace APDatabaseManagerModuleLib
{
    public enum APUpdateFlags
    {
        eCheckBlacklist = 0x40,
        eCheckPbdBlockingInfo = 0x100,
        eForceTouchRecord = 4,
        eIgnoreAutoValues = 8,
        eIgnoreDuplettes = 1,
        eIgnoreHierarchy = 2,
        eIgnoreInputRequired = 0x20,
        eIgnoreModifiedValues = 0x10,
        ePbdCheckSource = 0x80
    }
}
