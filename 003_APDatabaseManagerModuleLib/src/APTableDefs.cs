/*
 * Creatable COM interface; CoClass makes `new APTableDefs()` create an APTableDefsClass via its
 * GUID.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.InteropServices;

    [CoClass(typeof(APTableDefsClass)), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6D76C00C-F605-4CF7-AB89-1B14CE249244")]
    public interface APTableDefs : IAPTableDefs
    {
    }
}
