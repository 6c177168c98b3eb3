/*
 * Converts a column format mask into a .NET format string.
 */
using System;

namespace ValnoRo.Utilities.Interfaces
{
    public interface IColumnFormatter
    {
        String GetDotNetFormat(String formatMask);
    }
}
