/*
 * Turns SQL-style filter text into a DevExpress CriteriaOperator by running a fixed sequence of
 * regex rewrites over the string and then parsing it. Relative and literal dates become #...#
 * literals, DATEDIFF and BETWEEN forms are reshaped, YESNO bits become TRUE/FALSE, FK keys gain
 * .ID, {prefix,Name} references become [Name], and N prefixes on string literals are dropped. The
 * passes share one string, so their order matters. An exception in any pass is logged and yields
 * null. A second method rewrites user-short-name conditions in an existing criteria into
 * collection conditions over UserLinks, filtered by task role.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using System.Linq;
using ValnoRo.Utilities.Classes;
using ValnoRo.Database;
using ValnoRo.Database.Schema;

namespace ValnoRo.Utilities
{
    public class GardatraFilterConverter
    {
        /// <summary>
        /// Passes the filter's SqlCommand and Table to the string overload.
        /// </summary>
        public static CriteriaOperator ConvertGardatraFilter(Filter filter)
        {
            return ConvertGardatraFilter(filter.SqlCommand, filter.Table);
        }

        /// <summary>
        /// Returns null for null or empty text and also when any rewrite or the final parse throws,
        /// so callers see both cases the same way.
        /// </summary>
        public static CriteriaOperator ConvertGardatraFilter(string sqlStatement, TableInfo table)
        {
            string theStatement = sqlStatement;

            if (theStatement == null || theStatement is null || string.IsNullOrEmpty(theStatement))
            {
                return null;
            }

            // A single pass turns each pair of spaces into one, so four spaces become two; the
            // later patterns expect single spaces around operators.
            theStatement = theStatement.Replace("  ", " ");

            CriteriaOperator theOperator;
            try
            {
                #region Änderung DateTime

                Regex myExpr = new Regex("[\\(](GETDATE|DATE)\\(\\)(.*?)[\\)]");

                foreach (Match theMatch in myExpr.Matches(theStatement))
                {
                    string matchChange = theMatch.Result("$2");
                    DateTime thedate = DateTime.Now;
                    if (!string.IsNullOrEmpty(matchChange))
                    {
                        thedate = DateTime.Now.AddDays(Convert.ToDouble(matchChange));
                    }
                    theStatement = theStatement.Replace(theMatch.Value, $"#{thedate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}#");
                }

                // Änderung von 20191110 00:00:00 nach date-Formatierung
                Regex myExprDate2 = new Regex(@"'\d{8} \d{2}:\d{2}:\d{2}'");

                foreach (Match theMatch in myExprDate2.Matches(theStatement))
                {
                    // For '20191110 00:00:00' the quotes are trimmed and dashes inserted at 4 and
                    // 7, giving "2019-11-10 00:00:00"; if TryParse fails the date stays MinValue
                    // and the text is left unchanged.
                    DateTime.TryParse(theMatch.Value.Trim('\'').Insert(4, "-").Insert(7, "-"), out DateTime thedate);

                    if (!DateTime.Equals(thedate, DateTime.MinValue))
                    {
                        theStatement = theStatement.Replace(theMatch.Value, $"#{thedate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)}#");
                    }
                }

                #endregion

                #region Änderung convert-Datumswerte nach date-Formatierung

                // Stil 120/121 (yyyy-mm-dd hh:mi:ss[.mmm]) oder yyyymmdd; ein Wert mit Uhrzeit ist oben schon nach #...# gewandelt
                Regex myExprDate = new Regex(@"convert\(datetime.*?['#](.+?)['#].*?\)");

                // Accepts ' or # as delimiters, so values already turned into #...# above still
                // match; "convert(datetime,'20160226',112)" becomes #2016-02-26 00:00:00#. A value
                // in none of the three formats makes ParseExact throw, and the method returns
                // null.
                foreach (Match theMatch in myExprDate.Matches(theStatement))
                {
                    DateTime thedate = DateTime.ParseExact(theMatch.Result("$1"), new[] { "yyyyMMdd", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.FFF" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
                    theStatement = theStatement.Replace(theMatch.Value, $"#{thedate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)}#");
                }

                #endregion
                #region Änderung von DATEDIFF(day;{COMMENT.yyyymmdd};'20160226')<0 auf EndDate < '20160226'

                // Must run before the {prefix,Name} pass, because it needs the braces.
                // "DATEDIFF(day,{T,EndDate},'20160226') < 0" gives group 1 "EndDate", group 2
                // "20160226", group 3 "<" and group 4 "0", and becomes "EndDate < '20160226'". The
                // lazy group 4 consumes exactly one character.
                Regex myExprDateDiff = new Regex(@"DATEDIFF.+?\{.+?,(.+?)\},.*?'(.+?)'\)\s(.+?)\s(.+?)");

                foreach (Match theMatch in myExprDateDiff.Matches(theStatement))
                {
                    theStatement = theStatement.Replace(theMatch.Value, $"{theMatch.Result("$1")} {theMatch.Result("$3")} '{theMatch.Result("$2")}'");
                }

                #endregion

                # region Änderung der BETWEEN Operatoren mit DateTime

                // Das DateTime Format '2012-01-08' wird in #2012-01-08# umgewandelt

                Regex myExprDateBetween = new Regex(@"BETWEEN\s(.+?)\sAND\s(.+?)\)");

                Regex myExpr2 = new Regex(@"[0-9]{4}-[0-9]{2}-[0-9]{2}");

                // "BETWEEN '2012-01-08' AND '2012-01-31')" becomes
                // "BETWEEN(#2012-01-08#,#2012-01-31#))"; the closing parenthesis consumed by the
                // match is written back.
                foreach (Match theMatch in myExprDateBetween.Matches(theStatement))
                {
                    string fromVal = theMatch.Result("$1");
                    string toVal = theMatch.Result("$2");

                    // The date test runs on the whole match, so if either bound contains a
                    // yyyy-MM-dd date, quotes in both bounds become #.
                    if (myExpr2.IsMatch(theMatch.Value))
                    {
                        fromVal = fromVal.Replace("'", "#");
                        toVal = toVal.Replace("'", "#");
                    }

                    theStatement = theStatement.Replace(theMatch.Value, $"BETWEEN({fromVal},{toVal}))");
                }

                #endregion

                #region Ändern des YES/NO-Filter
                //bit = 1 ist true; bit = 0 ist false

                Regex myExprOne = new Regex(@"(?<=YESNO\d{1,2} (?><>|=|<|>|!=) )(0)");
                // The lookbehind requires exactly one space on each side of the operator, so
                // "YESNO3 = 0" becomes "YESNO3 = FALSE" and "YESNO3 = 1" becomes "YESNO3 = TRUE".
                Regex myExprZero = new Regex(@"(?<=YESNO\d{1,2} (?><>|=|<|>|!=) )(1)");
                theStatement = myExprOne.Replace(theStatement, "FALSE");
                theStatement = myExprZero.Replace(theStatement, "TRUE");
                #endregion

                #region Ändern X-Keys

                // "FK12 = 5" becomes "FK12.ID = 5". Replacing on the whole statement also rewrites
                // every other occurrence of the same text.
                Regex myLuPExpr = new Regex(@"FK\d+ = \d+");
                foreach (Match theMatch in myLuPExpr.Matches(theStatement))
                {
                    Regex myLupIDExpr = new Regex(@"FK\d+");
                    MatchCollection matches = myLupIDExpr.Matches(theMatch.Value);
                    string idPropertyName = matches[0].Value + ".ID";
                    theStatement = theStatement.Replace(theMatch.Value, theMatch.Value.Replace(matches[0].Value, idPropertyName));
                }
                #endregion

                #region Ändern der Wurzelpräfixe

                // "{T,Name}" becomes "[Name]"; only the part after the first comma is kept.
                Regex myExprPropName = new Regex(@"\{.+?,(.+?)\}");

                foreach (Match theMatch in myExprPropName.Matches(theStatement))
                {
                    theStatement = theStatement.Replace(theMatch.Value, $"[{theMatch.Result("$1")}]");
                }
                #endregion

                #region unicodes entfernen

                // Shields the literal 'N' from the prefix-stripping pass below and restores it
                // afterwards.
                theStatement = theStatement.Replace("'N'", "xxxxx");//ignore 'N' funktion

                // Matches a quoted literal, optionally prefixed by N or n, with doubled quotes
                // allowed inside, so N'it''s' becomes 'it''s'.
                Regex myExprUnicode = new Regex(@"((N?)'([^']|[']{2})*')",
                   RegexOptions.Singleline | RegexOptions.IgnoreCase);

                theStatement = myExprUnicode.Replace(theStatement, ReplaceUnicodeRegexMatch);

                theStatement = theStatement.Replace("xxxxx", "'N'");//ignore 'N' funktion
                #endregion

                theOperator = CriteriaOperator.Parse(theStatement);
            }
            catch (Exception e)
            {
                GardatraMain.Logger.Warn("Cant parse", e);

                return null;
            }

            return theOperator;
        }

        /// <summary>
        /// Strips the leading N or n from a matched literal; literals without the prefix are
        /// returned unchanged.
        /// </summary>
        private static string ReplaceUnicodeRegexMatch(Match theMatch)
        {
            if (theMatch.Value.ToUpper().StartsWith("N"))
            {
                return theMatch.Value.TrimStart(new char[] { 'N', 'n' });
            }

            return theMatch.Value;
        }

        /// <summary>
        /// If the criteria text contains "Assigned" anywhere, the Assigned key and role 1 are used,
        /// otherwise the Odserver key and role 2. "[UserLinks.UserShortName.Assigned] = 'ABC'"
        /// becomes "([UserLinks][[UserShortName] = 'ABC'] AND [UserLinks][[TaskRole] = 1])". If the
        /// key is absent, the input criteria is returned as is.
        /// </summary>
        public static CriteriaOperator ResolveGardatraTaskCriteria(CriteriaOperator criteria)
        {
            var theCriteria = criteria;
            try
            {
                bool IsAssigned = false;
                string criteriaText = criteria.LegacyToString();

                if (criteriaText.Contains("Assigned"))
                {
                    IsAssigned = true;
                }

                string key = "UserLinks.UserShortName.Odserver";
                if (IsAssigned)
                {
                    key = "UserLinks.UserShortName.Assigned";
                }

                string taskRole = "2";
                if (IsAssigned)
                {
                    taskRole = "1";
                }

                if (criteriaText.Contains(key))
                {

                    #region Auflösen anhand des Schlüssels

                    string theReplaced = criteriaText;
                    Regex myExpr = new Regex(@"\[" + key + @"] = '(.*?)'");
                    foreach (Match theMatch in myExpr.Matches(criteriaText))
                    {
                        string theMatchValue = theMatch.Value;
                        string theRepMatchValue = theMatch.Value;
                        theRepMatchValue = theRepMatchValue.Replace("[" + key + "]", "([UserLinks][[UserShortName]");
                        theRepMatchValue = theRepMatchValue + "] AND [UserLinks][[TaskRole] = " + taskRole + "])";

                        theReplaced = theReplaced.Replace(theMatchValue, theRepMatchValue);

                    }
                    theCriteria = CriteriaOperator.Parse(theReplaced);
                    return theCriteria;

                    #endregion
                }
            }
            catch (Exception e1)
            {
                // Parse is the only step that assigns theCriteria, so on any exception the
                // original criteria is returned.
                GardatraMain.Logger.Error("Error in ResolveKeywordCriteria", e1);
                return theCriteria;
            }

            return criteria;
        }
    }
}
