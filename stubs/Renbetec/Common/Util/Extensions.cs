// Stand-in for the maker's library (Renbetec.Common.Util): the extension methods the parts call.
namespace Renbetec.Common.Util
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public static class Extensions
    {
        /// <summary>True for null or a sequence without elements.</summary>
        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        public static bool Any(this DataRowCollection rows)
        {
            return rows != null && rows.Count > 0;
        }

        public static bool Any<T>(this ICollection<T> source)
        {
            return source != null && source.Count > 0;
        }

        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            return source != null && source.IndexOf(value, comparisonType) >= 0;
        }
    }
}
