/*
 * Parses the stored date string using the exact year-month-day format; a mismatch throws
 * FormatException.
 */
using System;
namespace ValnoRo
{
    class ProductReleaseDate
    {
        static string _ProductReleaseDate = "2026-03-01";
        
        public static DateTime GetProductReleaseDate()
        {
            return DateTime.ParseExact(_ProductReleaseDate,"yyyy-MM-dd",null);
        }
    }
}
