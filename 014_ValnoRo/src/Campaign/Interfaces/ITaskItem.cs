namespace ValnoRo.Campaign.Interfaces
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Interface for all campaign manangement task items (tasks).
    /// </summary>
    public interface ITaskItem
    {
        /// <summary>
        /// Gets the nice caption.
        /// </summary>
        /// <value>The nice caption.</value>
        string Caption { get; }

        /// <summary>
        /// Gets the unique name of this task.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }

        /// <summary>
        /// Shows the configuration dialog (parameters and so on).
        /// </summary>
        /// <returns>Return true if user interacted with this dialog.</returns>
        bool ShowConfigDialog(TaskDataItem data, IEnumerable<VariableLink> variables, IWin32Window callerWindow);

    }
}
