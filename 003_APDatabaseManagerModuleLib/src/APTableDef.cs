/*
 * Creatable COM interface; CoClass makes `new APTableDef()` instantiate APTableDefClass through
 * its CLSID.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.InteropServices;

    [CoClass(typeof(APTableDefClass)), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0DF5C00C-D66F-430C-8BE4-F4FC53F30714")]
    public interface APTableDef : IAPTableDef
    {
    }
}
