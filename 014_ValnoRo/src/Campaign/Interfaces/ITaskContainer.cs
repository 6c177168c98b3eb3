using System.Collections.Generic;
using ValnoRo.Commands.InputMask.Interfaces;

namespace ValnoRo.Campaign.Interfaces
{
    /// <summary>
    /// Interface for task item collectors.
    /// </summary>
    public interface ITaskContainer
    {
        /// <summary>
        /// Gets or sets a value indicating whether the task should display user interaction messages during run.
        /// </summary>
        /// <value><c>true</c> if messages to user during task execution are allowed; otherwise, <c>false</c>.</value>
        bool ShowMessages { get; set; }

        /// <summary>
        /// Creates a runtime task instance for the given task key.
        /// </summary>
        ITaskItemRuntime CreateTaskObject(string key);

        /// <summary>
        /// Executes all available tasks.
        /// </summary>
        /// <param name="adressActivity">The adress activity the task should refer to.</param>
        /// <param name="reactionChoose">the choosen reaction (needed for taskvariable)</param>
        void ExecuteTasks(AdressActivity adressActivity, Reaction reactionChoose);

        /// <summary>
        /// Finds all ITaskItem implementing objects.
        /// </summary>
        /// <param name="path">The path.</param>
        void FillAddIns(string path);

        /// <summary>
        /// Gets all the tasks.
        /// </summary>
        /// <returns>A list of all found tasks.</returns>
        List<ITaskItem> GetAllTasks();
        
        /// <summary>
        /// Gets all the Gardatra Commands
        /// </summary>
        /// <returns>A list of all found Gardatra Commands.</returns>
        List<IGardatraInputMaskCommand> GetAllGardatraCommands();

		/// <summary>
		/// Returns the display caption, looked up by task or by task key.
		/// </summary>
		string GetTaskCaption(Task task);
		string GetTaskCaption(string key);

        /// <summary>
        /// Determines whether this task item needs user interaction.
        /// </summary>
        /// <param name="taskKey">The task key.</param>
        /// <returns>
        /// <c>true</c> if [is user interaction task] [the specified task key]; otherwise, <c>false</c>.
        /// </returns>
        bool NeedsUserInteraction(string taskName);

		/// <summary>
		/// Replaces variable placeholders in the text with values from the address activity.
		/// </summary>
		string ReplaceVariables(string p, AdressActivity activity);
    }
}
