/*
 * Working modes numbered 0 to 4; Standard is 0, the default value.
 */
namespace APDatabaseManagerModuleLib
{
    public enum APWorkingMode
    {
        eModeAutoCreateTableDefs = 2,
        eModeNoTableDefs = 1,
        eModeRawADOWithTableDefs = 3,
        eModeStandard = 0,
        eModeSynch = 4
    }
}
