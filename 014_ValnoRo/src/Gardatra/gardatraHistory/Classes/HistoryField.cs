/*
 * A history field with display and logical names, a history flag and a membership number; Table
 * refers to its table.
 */
namespace Gardatra.gardatraHistory.Classes
{
    public class HistoryField
    {
        public HistoryTable Table;

        #region Members

        public string DisplayName { get; set; }
        public bool HistoryAn { get; set; }
        public string LogicalName { get; set; }
        public int Membership { get; set; }
        #endregion
    }
}
