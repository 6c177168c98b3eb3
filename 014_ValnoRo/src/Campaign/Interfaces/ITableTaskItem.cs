namespace ValnoRo.Campaign.Interfaces
{
    /// <summary>
    /// Implement this interface to allow a specific campaign managment for a type/table.
    /// </summary>
    public interface ITableTaskItem
    {
        /// <summary>
        /// When true, the task is offered for every table and IsSupported is not the only check.
        /// </summary>
        bool ForAllTables { get; }

        /// <summary>
        /// Return true if this type is supported by this task and false otherwise.
        /// May be asked several times so should not be expensive.
        /// </summary>
        /// <param name="activeType">type to check</param>
        /// <returns></returns>
        bool IsSupported(string tableLogicalName);
    }
}
