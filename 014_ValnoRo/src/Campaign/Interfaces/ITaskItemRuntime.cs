namespace ValnoRo.Campaign.Interfaces
{
    /// <summary>
    /// Interface to implement if you want to create a runtime task.
    /// </summary>
    public interface ITaskItemRuntime : ITaskItem
    {
        /// <summary>
        /// Executes the task.
        /// </summary>
        /// <param name="activity">The campaign activity the task should refer to.</param>
        /// <param name="data">Parameters of this task.</param>
        /// <returns>Return true on success and false if any error occurs.</returns>
        bool Execute(AdressActivity activity, TaskDataItem data);

        /// <summary>
        /// Is the user interaction activ? In other words: Should the system execute the remaining task even if an user interaction has started.
        /// </summary>
        /// <param name="task">task</param>
        /// <returns>False if remaining items should not be executed (default implementation) or true if all items should be executed (e.g. notification, status change)</returns>
        bool IsUserInteractionActiv(Task task);
    }
}
