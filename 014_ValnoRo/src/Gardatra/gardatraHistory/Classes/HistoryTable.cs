/*
 * Describes a history table by ID, names, field list, ParentID and a nested Table reference;
 * ToString returns DisplayName for display in lists.
 */
using System;
using System.Collections.Generic;

namespace Gardatra.gardatraHistory.Classes
{
    public class HistoryTable
    {
        #region Members
        public int ID { get; set; }
        public string DisplayName { get; set; }
        public string LogicalName { get; set; }
        public List<HistoryField> FieldCollection { get; set; }
        public HistoryTable Table { get; set; }
        public Object HistoryState { get; set; }
        public int ParentID { get; set; }
        #endregion

        public HistoryTable()
        {
            // HistoryState is typed as object but starts as a boxed false; FieldCollection stays
            // null until assigned.
            HistoryState = false;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
