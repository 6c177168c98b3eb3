/*
 * Rewrites date literals of the form #yyyy-m-d# in an SQL string into T-SQL convert(datetime, ...,
 * 120) calls and leaves all other text as it is.
 */
using System;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using ValnoRo.Utilities.Classes;


namespace ValnoRo.Utilities
{
    public static class DevExpressToSQLConverter
    {
        public static string ReplaceDateTimeStrings(string sqlStatement)
        {
            // Pattern um das Datum zu erkennen
            Regex theExpression = new Regex(@"[#](\d{4})[-](\d{1,2})[-](\d{1,2})[#]", RegexOptions.Singleline | RegexOptions.IgnoreCase);

            return theExpression.Replace(sqlStatement, ReplaceDateTimeRegexMatch);
        }

        private static string ReplaceDateTimeRegexMatch(Match theMatch)
        {
            string year = theMatch.Groups[1].Value;
            string month = theMatch.Groups[2].Value;
            string day = theMatch.Groups[3].Value;

            // The year, month and day digits are joined without separators, exactly as captured;
            // for example #YYYY-MM-DD# becomes convert(datetime,'YYYYMMDD',120).
            return $"convert(datetime,'{year}{month}{day}',120)";
        }
    }
}
