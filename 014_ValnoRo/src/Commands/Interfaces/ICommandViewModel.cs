using ValnoRo.Commands.Classes;
using ValnoRo.Commands.Events;

namespace ValnoRo.Commands.Interfaces
{  
    /// <summary>
    /// Represents and API to command execution.
    /// </summary>
    public interface ICommandViewModel
    {
        /// <summary>
        /// Current command states, used when deciding which commands to update.
        /// </summary>
        CommandStates States { get; }
        IGardatraCommand FindCommand(string propertyName);
        IGardatraCommand FindCommand(int commandId);
        void ExecuteCommand(IGardatraCommand command);
        bool ExecuteCommandId(int gardatraCommandId);
        /// <summary>
        /// Runs before execution and returns false to stop the command from being executed.
        /// </summary>
        bool BeforeExecuteCmd(int gardatraCommandId);
        void UpdateState(IGardatraCommand command);
        /// <summary>
        /// Re-evaluates which commands are available under the current feature set.
        /// </summary>
        void CheckFeatures();

        /// <summary>
        /// CommandExecute is raised when a command is about to be
        /// executed before the actual command is executed.
        /// </summary>
        event BeforeCommandExecuteEventHandler BeforeCommandExecute;

    }
}
