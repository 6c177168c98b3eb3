/*
 * Table-handle kinds; View is 0 and hence the default value.
 */
namespace APDatabaseManagerModuleLib
{
    public enum APTableHandleType
    {
        eTableHandleTypeAnyType = 2,
        eTableHandleTypeUser = 1,
        eTableHandleTypeView = 0
    }
}
