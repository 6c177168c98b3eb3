/*
 * Pairs a display name with a logical name and compares instances by display name, ignoring case,
 * so a sorted list orders tables by display name regardless of case.
 */
using System;


namespace ValnoRo.NotificationService
{
    public class TableInformation : IComparable<TableInformation>
    {
        public TableInformation(string displayName, string logicalName)
        {
            DisplayName = displayName;
            LogicalName = logicalName;
        }

        public string DisplayName { get; private set; }
        public string LogicalName { get; private set; }
        public int CompareTo(TableInformation other)
        {
            return string.Compare(DisplayName, other.DisplayName, true);

        }
    }
}
