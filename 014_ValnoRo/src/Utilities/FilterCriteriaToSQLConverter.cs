/*
 * Turns list or grid filter criteria into MS SQL WHERE text. A visitor walks the parsed criteria
 * tree and builds a new one. It shortens dotted property names to [Table].[Field] when the schema
 * has that field, maps booleans to 1/0 and decimals to double, and expands Outlook-style date
 * interval functions into inclusive date ranges. It widens IsNull into "equals a column-type
 * placeholder OR is null" and can drop comparisons on listed columns. GetSQLSyntax parses the
 * text, runs the visitor and formats the tree with the library's MS SQL generator. It then
 * post-processes the string, removing marker text, rewriting date literals and brackets, inserting
 * the user short name and stripping double quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Services;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Db;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Utilities
{
    public class FilterCriteriaToSQLConverter : IClientCriteriaVisitor<object>
    {
        private OperandProperty lastVisitedProperty;

        /// <summary>
        /// Property names whose BinaryOperator nodes are dropped. A null list keeps every
        /// comparison; matching is exact and case-sensitive.
        /// </summary>
        public List<string> ColumnsToRemove { get; set; }

        /// <summary>
        /// Renames the incoming operand in place and returns that same instance. CutToLongNames
        /// returns "" when a dotted name does not resolve in the schema, and then the original name
        /// is kept.
        /// </summary>
        public object Visit(OperandProperty theOperand)
        {
            this.lastVisitedProperty = theOperand;
            try
            {
                string operandShortName = this.CutToLongNames(theOperand.PropertyName);

                if (!string.IsNullOrWhiteSpace(operandShortName))
                {
                    theOperand.PropertyName = operandShortName;
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in Visit", ex);
            }

            return theOperand;
        }

        public object Visit(OperandValue theOperand)
        {
            OperandValue result = theOperand;

            // Booleans become integer 1 or 0, for example true yields OperandValue(1). Decimals
            // become double, and all other values pass through as the same object.
            if (theOperand.Value is bool)
            {
                result = Convert.ToBoolean(theOperand.Value) ? new OperandValue(1) : new OperandValue(0);
            }
            else if (theOperand.Value is decimal)
            {
                result = new OperandValue(Convert.ToDouble(theOperand.Value));
            }

            return result;
        }

        public object Visit(AggregateOperand theOperand)
        {
            // The collection property is kept as is; only the aggregated expression and the
            // condition are visited.
            return new AggregateOperand(theOperand.CollectionProperty, this.Process(theOperand.AggregatedExpression), theOperand.AggregateType, this.Process(theOperand.Condition));
        }

        /// <summary>
        /// Each Outlook interval becomes "operand &gt;= from AND operand &lt;= to" relative to
        /// today, with the end one second before the next boundary. For example,
        /// IsOutlookIntervalToday gives today 00:00:00 to 23:59:59. Operands[0] is turned into text
        /// and used as the property name. Other functions are rebuilt with their operands
        /// processed.
        /// </summary>
        public object Visit(FunctionOperator theOperator)
        {
            CriteriaOperator dateTimeBetweenOperator = null;
            DateTime fromDate;
            DateTime toDate;

            switch (theOperator.OperatorType)
            {
                // The upper bound is the largest value SQL datetime can hold, so the range runs
                // from January 1 of next year upward.
                case FunctionOperatorType.IsOutlookIntervalBeyondThisYear:
                    fromDate = new DateTime(DateTime.Today.Year + 1, 1, 1);
                    toDate = SqlDateTime.MaxValue.Value;
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalEarlierThisMonth:
                    fromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    // The end is one second before the start of the week before this one.
                    toDate = this.GetFirstDayThisWeek().Date.AddDays(-7).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalEarlierThisWeek:
                    fromDate = this.GetFirstDayThisWeek();
                    // The end is 23:59:59 two days before today.
                    toDate = DateTime.Today.AddDays(-1).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalEarlierThisYear:
                    fromDate = new DateTime(DateTime.Today.Year, 1, 1);
                    toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                // This covers the seven days before the current week's first day, ending at
                // 23:59:59 on the day before it.
                case FunctionOperatorType.IsOutlookIntervalLastWeek:
                    fromDate = this.GetFirstDayThisWeek().AddDays(-7);
                    toDate = this.GetFirstDayThisWeek().AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalLaterThisMonth:
                    // The start is two weeks after this week's first day. The end is the month's
                    // last day at 23:59:59; for March it is the 31st at 23:59:59.
                    fromDate = this.GetFirstDayThisWeek().AddDays(2 * 7);
                    int monthNo = DateTime.Today.Month;
                    int year = DateTime.Today.Year;
                    toDate = new DateTime(year, monthNo, DateTime.DaysInMonth(year, monthNo)).AddDays(1).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalLaterThisWeek:
                    // This runs from the day after tomorrow to the last second of the current
                    // week.
                    fromDate = DateTime.Today.AddDays(2);
                    toDate = this.GetFirstDayThisWeek().AddDays(7).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalLaterThisYear:
                    // This runs from the first day of next month to December 31 at 23:59:59.
                    fromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
                    toDate = (new DateTime(DateTime.Today.Year + 1, 1, 1)).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalNextWeek:
                    fromDate = this.GetFirstDayThisWeek().AddDays(7);
                    toDate = fromDate.AddDays(7).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalPriorThisYear:
                    // The lower bound is the smallest SQL datetime, so every date before this
                    // year's January 1 matches.
                    fromDate = SqlDateTime.MinValue.Value;
                    toDate = (new DateTime(DateTime.Today.Year, 1, 1)).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalToday:
                    fromDate = DateTime.Today;
                    toDate = DateTime.Today.AddDays(1).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalTomorrow:
                    fromDate = DateTime.Today.AddDays(1);
                    toDate = fromDate.AddDays(1).AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                case FunctionOperatorType.IsOutlookIntervalYesterday:
                    fromDate = DateTime.Today.AddDays(-1);
                    toDate = DateTime.Today.AddSeconds(-1);
                    dateTimeBetweenOperator = this.GetDateTimeBetweenOperator(fromDate, toDate, theOperator.Operands[0].ToString());
                    break;

                default:
                    // Each operand's text goes through CutToLongNames. A non-blank result is
                    // reparsed, a parse failure keeps the original operand, and the chosen operand
                    // is then visited recursively.
                    dateTimeBetweenOperator = new FunctionOperator(theOperator.OperatorType, new CriteriaOperator[] { });

                    foreach (CriteriaOperator operand in theOperator.Operands)
                    {
                        CriteriaOperator processedCriteriaOperator = operand;
                        string operandShortName = this.CutToLongNames(operand.LegacyToString());

                        if (!string.IsNullOrWhiteSpace(operandShortName))
                        {
                            try
                            {
                                processedCriteriaOperator = CriteriaOperator.Parse(operandShortName);

                            }
                            catch (Exception ex)
                            {
                                GardatraMain.Logger.Error("Error in Visit", ex);
                                processedCriteriaOperator = operand;
                            }
                        }

                        ((FunctionOperator)dateTimeBetweenOperator).Operands.Add(this.Process(processedCriteriaOperator));
                    }

                    break;
            }

            return dateTimeBetweenOperator;
        }

        /// <summary>
        /// With Monday as the culture's first day and today a Wednesday, (3 - 1 + 7) % 7 = 2, so
        /// two days are subtracted and Monday is returned.
        /// </summary>
        private DateTime GetFirstDayThisWeek()
        {
            System.DayOfWeek firstDayOfWeek = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            DateTime result = DateTime.Today;

            // The day difference is wrapped into 0..6, so when today falls before the culture's
            // first weekday in the enum order, the previous first weekday is returned.
            return
                result.AddDays(-(((int)DateTime.Today.DayOfWeek - (int)firstDayOfWeek + 7) % 7));
        }

        /// <summary>
        /// Both bounds are inclusive, and the operand string is wrapped as a property reference by
        /// the BinaryOperator constructor.
        /// </summary>
        private CriteriaOperator GetDateTimeBetweenOperator(DateTime dateTime1, DateTime dateTime2, string operand)
        {
            return
            GroupOperator.Combine(GroupOperatorType.And, new BinaryOperator(operand, dateTime1, BinaryOperatorType.GreaterOrEqual),
                    new BinaryOperator(operand, dateTime2, BinaryOperatorType.LessOrEqual));
        }

        /// <summary>
        /// A name without a dot comes back unchanged. Otherwise the outer brackets are trimmed and
        /// the last two dot segments are taken as table and field. For example,
        /// "[Contacts.Person.Name]" yields "[Person].[Name]" if Person has Name, and "" otherwise.
        /// </summary>
        private string CutToLongNames(string op)
        {
            if (!op.Contains('.'))
            {
                return op;
            }

            string result = op;
            string resultWithTable = op;

            try
            {
                result = result.TrimStart('[');
                result = result.TrimEnd(']');
                string[] splitOperand = result.Split('.');

                if (splitOperand.Length >= 2)
                {
                    // From here on a failed lookup or an exception returns "", which callers treat
                    // as "keep the original name".
                    resultWithTable = "";
                    string resultField = splitOperand[splitOperand.Length - 1];
                    string resultTable = splitOperand[splitOperand.Length - 2];

                    if (this.IsFieldInTableField(resultTable, resultField))
                    {
                        resultWithTable = string.Format("[{0}].[{1}]", resultTable, resultField);
                    }
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in CutToLongNames", ex);
            }

            return resultWithTable;
        }

        private bool IsFieldInTableField(string tableName, string fieldName)
        {
            if (string.IsNullOrWhiteSpace(tableName) || string.IsNullOrWhiteSpace(fieldName))
            {
                return false;
            }

            bool result = false;
            
            // The service is resolved from the container on every call; the name passed in has a
            // comma in front of the table name.
            TableInfo tbl = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByName("," + tableName);
                       
            // Fields are matched on LogicalName ignoring case, so "name" finds "NAME".
            if (tbl != null && tbl.FieldCollection.FirstOrDefault(f => f.LogicalName.ToUpper().Equals(fieldName.ToUpper())) != null)
            {
                return true;
            }

            return result;
        }

        /// <summary>
        /// Combine skips null operands, so comparisons removed through ColumnsToRemove vanish from
        /// the group. If every operand is removed, the result is null.
        /// </summary>
        public object Visit(GroupOperator theOperator)
        {
            CriteriaOperator result = null;

            foreach (CriteriaOperator operand in theOperator.Operands)
            {
                result = GroupOperator.Combine(theOperator.OperatorType, result, this.Process(operand));
            }

            return result;
        }

        public object Visit(InOperator theOperator)
        {
            // The left side and each listed value are visited separately and collected into a new
            // InOperator.
            InOperator result = new InOperator(this.Process(theOperator.LeftOperand), new CriteriaOperator[] { });

            foreach (CriteriaOperator operand in theOperator.Operands)
            {
                result.Operands.Add(this.Process(operand));
            }

            return result;
        }

        public object Visit(UnaryOperator theOperator)
        {
            // Only IsNull on an operand that is still a property after processing is widened;
            // everything else is rebuilt with its operand visited.
            if (theOperator.OperatorType == UnaryOperatorType.IsNull)
            {
                // Null value in MS SQL is not equal to '' and append filter, or filter logic in case Null and '' value
                if (theOperator != null && theOperator.Operand != null)
                {
                    CriteriaOperator aOperand = this.Process(theOperator.Operand);
                    CriteriaOperator isNullFilter = this.GetIsNullFilter(aOperand as OperandProperty);

                    if (isNullFilter != null)
                    {
                        return isNullFilter;
                    }
                }
            }

            return new UnaryOperator(theOperator.OperatorType, this.Process(theOperator.Operand));
        }

        public object Visit(BinaryOperator theOperator)
        {
            // added the below to remove filters for non-standard columns in grid
            if (this.ColumnsToRemove != null)
            {
                // The check uses the name before Process shortens it, so ColumnsToRemove must hold
                // names as they appear in the incoming criteria.
                if (theOperator.LeftOperand is OperandProperty leftProperty && this.ColumnsToRemove.Contains(leftProperty.PropertyName))
                {
                    return null;
                }
            }

            return new BinaryOperator(this.Process(theOperator.LeftOperand), this.Process(theOperator.RightOperand), theOperator.OperatorType);
        }

        public object Visit(BetweenOperator theOperator)
        {
            return new BetweenOperator(this.Process(theOperator.TestExpression), this.Process(theOperator.BeginExpression), this.Process(theOperator.EndExpression));
        }

        /// <summary>
        /// Accept dispatches to the matching Visit overload. The cast holds because each Visit
        /// returns a CriteriaOperator or null.
        /// </summary>
        public CriteriaOperator Process(CriteriaOperator op)
        {
            if (op == null)
            {
                return null;
            }

            return (CriteriaOperator)op.Accept(this);
        }

        private CriteriaOperator GetIsNullFilter(OperandProperty operandProperty)
        {
            if (operandProperty != null)
            {
                // Upper-casing makes the prefix tests case-insensitive. Each prefix test needs the
                // opening bracket, so "[NUMBER..." matches but "X.NUMBER" does not.
                string columnName = operandProperty.PropertyName.ToUpper();
                BinaryOperator binaryOperator = null;

                // Tests run in order, so a name containing both "[NUMBER" and "YESNO" takes the
                // numeric branch.
                if (columnName.IndexOf("[NUMBER") != -1
                        || columnName.IndexOf("[TURNOVER") != -1
                        || columnName.IndexOf("[CALCULATE") != -1)
                {
                    binaryOperator = new BinaryOperator(operandProperty.PropertyName, 1.17549435E-30, BinaryOperatorType.Equal);
                }
                else if (columnName.IndexOf("[DATE") != -1)
                {
                    binaryOperator = new BinaryOperator(operandProperty.PropertyName, new DateTime(1900, 5, 27, 0, 0, 0), BinaryOperatorType.Equal);
                }
                else if (columnName.IndexOf("YESNO") != -1)
                {
                    // YESNO columns get a plain IsNull with no placeholder comparison, and no OR
                    // group.
                    return new UnaryOperator(UnaryOperatorType.IsNull, operandProperty.PropertyName);
                }
                else
                {
                    // Any other column is treated as text, so "[Addresses].[Name]" becomes
                    // "([Addresses].[Name] = '' OR [Addresses].[Name] Is Null)".
                    binaryOperator = new BinaryOperator(operandProperty.PropertyName, string.Empty, BinaryOperatorType.Equal);
                }

                GroupOperator groupOperator = new GroupOperator(GroupOperatorType.Or, new CriteriaOperator[] { });
                UnaryOperator unaryOperator = new UnaryOperator(UnaryOperatorType.IsNull, operandProperty.PropertyName);
                groupOperator.Operands.Add(binaryOperator);
                groupOperator.Operands.Add(unaryOperator);
                return groupOperator;
            }

            return null;
        }

        /// <summary>
        /// AdditionalReplace deletes these markers together with the quote, N' or "=" text next to
        /// them in the generated SQL.
        /// </summary>
        private const string ReplaceApostrophe = "$$COBRAREPLACE1$$";
        private const string ReplaceLeftOperator = "$$COBRAREPLACE2$$";
        /// <summary>
        /// The "&lt;=" pass must run first. Once the second pass rewrites a literal, the "&lt;=
        /// #...#" pattern no longer matches and the end-of-day time would be lost.
        /// </summary>
        private static string ReplaceDateTimeStrings(string sqlStatement)
        {
            Regex regex = new Regex(
                @"<=\s[#](\d{4})[-](\d{1,2})[-](\d{1,2})[#]",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);

            string result = regex.Replace(sqlStatement, LessThanReplaceDateTimeRegexMatch);

            regex = new Regex(
                    @"[#](\d{4})[-](\d{1,2})[-](\d{1,2})[#]",
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);

            result = regex.Replace(result, ReplaceDateTimeRegexMatch);

            return result;
        }

        /// <summary>
        /// The captured groups are the year, month and day digits.
        /// </summary>
        private static string LessThanReplaceDateTimeRegexMatch(Match theMatch)
        {
            string year = theMatch.Groups[1].Value;
            string month = theMatch.Groups[2].Value;
            string day = theMatch.Groups[3].Value;

            // Style 120 is applied to digits joined with no separators; months and days are padded
            // to two digits. For example, "2024-3-5" yields '20240305'.
            return string.Format("<= convert(datetime,'{0}{1}{2} 23:59:59',120)", year, month.PadLeft(2, '0'), day.PadLeft(2, '0'));
        }

        private static string ReplaceDateTimeRegexMatch(Match theMatch)
        {
            string year = theMatch.Groups[1].Value;
            string month = theMatch.Groups[2].Value;
            string day = theMatch.Groups[3].Value;

            // For example, "#2023-12-1#" becomes "convert(datetime,'20231201',120)".
            return string.Format("convert(datetime,'{0}{1}{2}',120)", year, month.PadLeft(2, '0'), day.PadLeft(2, '0'));
        }

        /// <summary>
        /// The steps run in order: markers are removed, date literals are rewritten, doubled or
        /// escaped brackets are collapsed, and empty "[] =" prefixes are dropped. For example,
        /// "[[Name]]" becomes "[Name]".
        /// </summary>
        private static string AdditionalReplace(string source)
        {
            source = source.Replace("= N'" + ReplaceApostrophe, "");
            source = source.Replace(ReplaceApostrophe + "'", "");
            source = source.Replace("=N'" + ReplaceApostrophe, "");
            source = source.Replace(ReplaceApostrophe + "'", "");
            source = source.Replace("'" + ReplaceApostrophe, "");
            source = source.Replace(ReplaceApostrophe + "'", "");
            source = source.Replace("'" + ReplaceLeftOperator + "' =", " ");
            source = ReplaceDateTimeStrings(source);

            source = source.Replace("[[", "[");

            source = source.Replace("\\]]", "]");
            source = source.Replace("\\]", "]");
            source = source.Replace("]]", "]");
            source = source.Replace("[] =", "");
            source = source.Replace("[]=", "");

            return source;
        }

        private static string UserShortNameReplace(string source)
        {
            string userShortName = string.Empty;

            // A present unit of work wins even when its UserShortName is empty, in which case the
            // status-info name is not tried and nothing is replaced.
            if (GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork != null)
            {
                userShortName = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.UserShortName;
            }
            else if (!string.IsNullOrWhiteSpace(GardatraMain.GardatraStatusInfo.CurrentUserShortName))
            {
                userShortName = GardatraMain.GardatraStatusInfo.CurrentUserShortName;
            }

            if (!string.IsNullOrEmpty(userShortName))
            {
                userShortName = userShortName.ToUpper();
                // The match is case-sensitive on "<USERSHORTNAME>", and the value is inserted in
                // upper case. With no name found, the placeholder stays in the SQL.
                source = source.Replace("<USERSHORTNAME>", userShortName);
            }

            return source;
        }

        /// <summary>
        /// Only property formatting differs from the base MS SQL generator, so names come out fully
        /// bracketed per dot segment.
        /// </summary>
        private class CustomSqlWhereGenerator : MsSqlWhereGenerator
        {
            public CustomSqlWhereGenerator(MsSqlFormatterHelper.MSSqlServerVersion sqlServerVersion) : base(sqlServerVersion)
            {
            }

            protected override string FormatOperandProperty(OperandProperty operand)
            {
                // All brackets are removed and then re-added around each segment, so
                // "Addresses.Name" and "[Addresses].[Name]" both become "[Addresses].[Name]".
                var  searchedFieldName = "[" + operand.PropertyName.Replace("[", "").Replace("]", "") + "]";

                if (searchedFieldName.Contains('.'))
                {
                    searchedFieldName = searchedFieldName.Replace(".", "].[");
                }
              
                return searchedFieldName;
            }
        } 

        public static string GetSQLSyntax(CriteriaOperator criteria, bool fieldNamesWithBrackets = false)
        {
            if (criteria != null)
            {
                // The criteria is turned back into text and reparsed by the string overload, so
                // keyword extraction also applies to it.
                return GetSQLSyntax(criteria.LegacyToString(), fieldNamesWithBrackets);
            }

            return string.Empty;
        }

        public static string GetSQLSyntax(string filtercriteria, bool fieldNamesWithBrackets = false)
        {
            var kwString = string.Empty;

            // CRM-87 xpo grid filtering!
            if (filtercriteria.Contains("KeywordLinks"))
            {
                // This matches an optional leading "And", whitespace and one
                // "[KeywordLinks][[Key.Keyword.ID] = n]" clause; only the first such clause is
                // taken.
                Regex criteriaRegex = new Regex(@"(And)?\s*\[KeywordLinks\]\[\[Key\.Keyword\.ID\] = \d+]");
                var keywordCriteria = criteriaRegex.Match(filtercriteria).Value;

                Regex numbersRegex = new Regex(@"\d+");
                var keywordId = numbersRegex.Match(keywordCriteria);

                int kwId = 0;
                // If no clause matched, the match value is empty, TryParse fails and the criteria
                // text is left untouched.
                if (int.TryParse(keywordId.Value, out kwId))
                {
                    kwString = "ADDRESSES.ID IN (SELECT SUPERID FROM KEYWORDS WHERE KEYWORDID = " + kwId.ToString() + ")";

                    // remove existing KeywordLinks criteria because we're going to add our own new ADDRESSES.ID search
                    filtercriteria = filtercriteria.Replace(keywordCriteria, "");
                    // This strips a dangling leading "And" left when the keyword clause came
                    // first. For example, "[KeywordLinks][[Key.Keyword.ID] = 12] And [Name] = 'x'"
                    // leaves "[Name] = 'x'".
                    filtercriteria = Regex.Replace(filtercriteria, @"^\s*And\b\s*", "");
                }
            }

            var op = CriteriaOperator.Parse(filtercriteria);
            FilterCriteriaToSQLConverter converter = new FilterCriteriaToSQLConverter();
            CriteriaOperator processedCriteriaOperator = converter.Process(op);
            string result;

            // The default path uses the library's MS SQL helper; the bracket path uses
            // CustomSqlWhereGenerator.
            if (!fieldNamesWithBrackets)
            {
                result = processedCriteriaOperator == null ? "" : CriteriaToWhereClauseHelper.GetMsSqlWhere(processedCriteriaOperator);
            }
            else
            {
                result = processedCriteriaOperator == null ? "" :
                    new CustomSqlWhereGenerator(new MsSqlFormatterHelper.MSSqlServerVersion(true, false, null))
                        .Process(processedCriteriaOperator);
            }
            
            if (!string.IsNullOrEmpty(kwString))
            {
                // When the visitor yields nothing, for example when only the keyword clause was
                // given, the subquery alone is the WHERE text.
                if (string.IsNullOrWhiteSpace(result))
                {
                    result = kwString;
                }
                else
                {
                    result += " AND " + kwString;
                }
            }

            // append more conditions to bypass errors from DevExpress xpo
            result = AdditionalReplace(result);
            result = UserShortNameReplace(result);

            // remove double quotes (Note this operation would agaisnt the non-essential assumption that there is no quote paires in the condition to be surrounded by whitespaces.)
            result = result.Replace("\"", "");

            return result;
        }

        /// <summary>
        /// Same pipeline, but it drops the comparisons on the given columns, skips keyword
        /// extraction and always uses the default formatter.
        /// </summary>
        public static string GetSQLSyntax(string filtercriteria, List<string> columnsToRemove)
        {
            var op = CriteriaOperator.Parse(filtercriteria);
            FilterCriteriaToSQLConverter converter = new FilterCriteriaToSQLConverter() { ColumnsToRemove = columnsToRemove };
            CriteriaOperator processedCriteriaOperator = converter.Process(op);

            string result = processedCriteriaOperator == null ? "" : CriteriaToWhereClauseHelper.GetMsSqlWhere(processedCriteriaOperator);
            result = AdditionalReplace(result);
            result = UserShortNameReplace(result);

            result = result.Replace("\"", "");
            return result;
        }

        public object Visit(JoinOperand theOperand)
        {
            // Join operands pass through unvisited, so names and values inside them are not
            // converted.
            return theOperand;
        }

        public static string GetRoleFilterSql(TableInfo tableInfo)
        {
            // Delegates to the primary database permission controller, keyed by the table's
            // logical name.
            return GardatraMain.Container.ResolveType<IPermissionController>().GetPrimaryDatabasePermissionController().GetTableFilterWhereSql(tableInfo.LogicalName, false);
        }
    }
}
