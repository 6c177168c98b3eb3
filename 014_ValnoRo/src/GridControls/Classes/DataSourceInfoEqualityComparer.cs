using System;
using System.Collections.Generic;

namespace ValnoRo.GridControls.Classes
{
    /// <summary>
    /// Compares data sources either by ID or by table name plus filter template.
    /// </summary>
    public class DataSourceInfoEqualityComparer:EqualityComparer<DataSourceInfo>
    {
        private DataSourceCompareMode _CompareMode;

        public DataSourceCompareMode CompareMode
        {
            get { return _CompareMode; }
        }

        public DataSourceInfoEqualityComparer()
        {
            _CompareMode = DataSourceCompareMode.ID;
        }

        public DataSourceInfoEqualityComparer(DataSourceCompareMode compareMode)
        {
            _CompareMode = compareMode;
        }
        public override bool Equals(DataSourceInfo x, DataSourceInfo y)
        {
            if (_CompareMode == DataSourceCompareMode.ID)
            {
                // If either ID is positive, IDs decide. If both are 0 or less, the names and
                // templates are compared case-insensitively, and the hash uses them as well.
                if (x.ID > 0 || y.ID > 0)
                {
                    if (x.ID == y.ID)
                    {
                        return true;
                    }
                }
                else if (String.Compare(x.TableLogicalName, y.TableLogicalName, true) == 0 &&
                        String.Compare(x.FilterCriteriaTemplate, y.FilterCriteriaTemplate, true) == 0)
                {
                    return true;
                }
                return false;
            }
            if (_CompareMode == DataSourceCompareMode.TableNameAndFilter)
            {
                if (String.Compare(x.TableLogicalName, y.TableLogicalName, true) == 0 &&
                        String.Compare(x.FilterCriteriaTemplate, y.FilterCriteriaTemplate, true) == 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public override int GetHashCode(DataSourceInfo obj)
        {
            string key="";

            if (_CompareMode == DataSourceCompareMode.ID)
            {
                key = obj.ID > 0 ? obj.ID.ToString() : obj.TableLogicalName + obj.FilterCriteriaTemplate;
            }
            else if (_CompareMode == DataSourceCompareMode.TableNameAndFilter)
            {
                // Hashed ignoring case, as Equals does. For example, "ADDRESSES" +
                // "SUPERID=?" and the same names in other casing compare equal and hash
                // the same.
                key = obj.TableLogicalName + obj.FilterCriteriaTemplate;
            }

            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(key);
        }
    }
}
