namespace APDatabaseUI.SelectionListManager
{
    /// <summary>
    /// Snapshot of a field and the selection list it is connected with.
    /// </summary>
    public class ShortFieldInfo
    {
        public ShortFieldInfo(string displayName, string logicalName, string selectionList, bool isAssigned)
        {
            DisplayName = displayName;
            LogicalName = logicalName;
            SelectionList = selectionList;
            IsAssigned = isAssigned;
        }

        public string DisplayName { get; }
        public string LogicalName { get; }
        public string SelectionList { get; }
        public bool IsAssigned { get; }
    }
}
