using ValnoRo.Commands.Classes;

namespace ValnoRo.Commands.Interfaces
{
    /// <summary>
    /// Receives commands from the View and routes them to
    /// the proper code for execution.
    /// </summary>
    public interface ICommandRouter
    {
        /// <summary>
        /// registers a command for executing it by commandName or commandId
        /// If the command is register as it also gets the CommandUiStates.
        /// </summary>
        /// <param name="commandId">the unique command id</param>
        /// <param name="commandName">the command name as found in the command properties.</param>
        /// <param name="commandModule">Name of the module that command belongs</param>
        /// <param name="executionPolicy">The execution policy for this command</param>
        /// <param name="bgCommandFrequency">The frequency of execution of state changes for commands with execution policy RegularTimerStart</param>
        /// <param name="hasCustomHandler">Exists a handler for commands that are handled directly by the handler implementation and shouldn't be handled by the view model</param>
        bool RegisterCommand(int commandId, string commandName, string commandModule, ValnoRo.Commands.Classes.CommandStates executionPolicy, uint bgCommandFrequency, bool hasCustomHandler);
        /// <summary>
        /// Takes only the id, so a command registered under several names is removed by that id
        /// alone.
        /// </summary>
        void UnregisterCommand(int commandId);

        /// <summary>
        /// Used to execute command once 
        /// </summary>
        void OnCommand(int commandId);

        /// <summary>
        /// The states object records which fields were modified, letting the caller apply only
        /// changed values to the UI item.
        /// </summary>
        void OnCommandUI(int commandId, ICommandUiStates commandUiStates);

        /// <summary>
        /// ExecuteBackgroundProcess executes all registered commands depending on user session and show state.
        /// </summary>
        void ExecuteBackgroundCommands();

        /// <summary>
        /// Return the count of command query's 
        /// </summary>
        int GetCommandDataCount();
    }
}
