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
                // Only y's ID decides the mode. If y.ID is 0 or less, the names and templates are
                // compared case-insensitively while ID equality is ignored, yet the hash still
                // uses ID.
                if (y.ID > 0)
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
                key = obj.ID.ToString();
            }
            else if (_CompareMode == DataSourceCompareMode.TableNameAndFilter)
            {
                // Case-sensitive, while Equals ignores case. For example, "ADDRESSES" +
                // "SUPERID=?" and the same names in other casing compare equal but can hash
                // differently.
                key = obj.TableLogicalName + obj.FilterCriteriaTemplate;
            }

            return key.GetHashCode();
        }
    }
}
