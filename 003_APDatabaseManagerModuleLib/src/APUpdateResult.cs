/*
 * Creatable COM interface; CoClass maps `new APUpdateResult()` to APUpdateResultClass, the
 * interface IAPDataSource.Update returns.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.InteropServices;

    [CoClass(typeof(APUpdateResultClass)), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("BC7DC00C-FB15-4BEA-BDA5-C000E1274CB4")]
    public interface APUpdateResult : IAPUpdateResult
    {
    }
}
