/*
 * Declares a COM-visible result holder with a settable error code, two data source ids and the
 * name of a field that requires input.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
    [ComVisible(true)]
    [Guid("A8F3BD8D-C092-4887-9808-7BDBA39AD3ED")]
    public interface IUpdateResult
    {
        Int32 ErrorCode { get; set; }
        Int32 DuplicatesDataSourceId { get; set; }
        Int32 HierarchyDataSourceId { get; set; }
        String InputRequiredFieldName { get; set; }
    }
}
