using ValnoRo.Utilities;
using DevExpress.Data.Filtering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Class for storing the calculation settings
    /// </summary>
    public class CalculationInfo : Serializer<CalculationInfo>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationInfo"/> class.
        /// </summary>
        public CalculationInfo()
        {
            // Filters starts as an empty list so GetSQLFilter can search it without a null check;
            // assigning null to the property later would make GetSQLFilter throw.
            Filters = new List<CalculationFilterInfo>();
        }

        #region Properties

        /// <summary>
        /// The Expression
        /// </summary>
        /// <value>The expression.</value>
        public string Expression { get; set; }

        /// <summary>
        /// The filters
        /// </summary>
        /// <value>The filters.</value>
        public List<CalculationFilterInfo> Filters { get; set; }

        /// <summary>
        /// The rtf display format of expressions
        /// </summary>
        /// <value>The RTF.</value>
        public string Rtf { get; set; }

        /// <summary>
        /// The type
        /// </summary>
        /// <value>The type.</value>
        public CalculationType Type { get; set; }

        #endregion

        /// <summary>
        /// Return the Calculation filter for the certain table
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <returns>System.String.</returns>
        public string GetSQLFilter(string tableName)
        {
            // The table name is matched without regard to case, and only the first matching filter
            // is used if there are duplicates.
            CalculationFilterInfo filter = Filters.FirstOrDefault(f => string.Compare(f.TableName, tableName, StringComparison.OrdinalIgnoreCase) == 0);
            if (filter != null && !string.IsNullOrEmpty(filter.CriteriaOperator))
            {
                // Parse runs outside the try block, so a malformed stored criteria string throws
                // to the caller instead of being logged.
                CriteriaOperator critOp = CriteriaOperator.Parse(filter.CriteriaOperator);
                try
                {
                    // Matches each bracketed property name, e.g. "[Name]", so it can be qualified
                    // as "[Customers].[Name]".
                    Regex propertyMath = new Regex("[[].[^]]*[]]");
                    string pattern = critOp.LegacyToString();
                    Match m = propertyMath.Match(pattern);

                    string result = pattern;
                    string prefix = string.Format("[{0}].", filter.TableName);
                    int offset = 0;
                    while (m.Success)
                    {
                        // Each pass inserts the table prefix into result before the match, shifted by
                        // the prefixes already inserted, so every match ends up qualified.
                        result = result.Insert(m.Index + offset, prefix);
                        offset += prefix.Length;
                        m = m.NextMatch();
                    }
                    return FilterCriteriaToSQLConverter.GetSQLSyntax(result, true);
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Error(this, ex);
                }
            }

            // Null is returned when no filter matches this table, when its criteria are empty, or
            // when conversion failed and was logged.
            return null;
        }

    }

    /// <summary>
    /// Storage class used to save the XPO filter with its originally table
    /// </summary>
    [Serializable]
    public class CalculationFilterInfo
    {
        /// <summary>
        /// The XPO filter to storge base on the FilterCriteriaToSQLConverter class
        /// </summary>
        /// <value>The criteria operator.</value>
        public string CriteriaOperator { get; set; }

        /// <summary>
        /// The table name the filter belongs to
        /// </summary>
        /// <value>The name of the table.</value>
        public string TableName { get; set; }
    }
}
