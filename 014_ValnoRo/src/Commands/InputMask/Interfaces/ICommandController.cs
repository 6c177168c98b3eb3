/*
 * Central access to input-mask commands: callers find them by key or scope, check them, run them,
 * test whether they are visible, open their configuration and turn stored strings into commands or
 * settings lists.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.Commands.Classes;
using ValnoRo.Commands.InputMask.Classes;
using ValnoRo.Settings.UserControlConfig.Interfaces;

namespace ValnoRo.Commands.InputMask.Interfaces
{
    public interface ICommandController
    {
        /// <summary>
        /// The context is optional and defaults to null, so callers without one can still ask;
        /// Execute takes the same optional context.
        /// </summary>
        bool CanExecute(IGardatraInputMaskCommand inputMaskCommand, GardatraCommandContext commandContext = null);

        ReturnValue Execute(IGardatraInputMaskCommand inputMaskCommand, GardatraCommandContext commandContext = null);

        IEnumerable<IGardatraInputMaskCommand> GetRegisteredCommands();

        IEnumerable<IGardatraInputMaskCommand> GetRegisteredCommands(GardatraCommandScope scope);

        IGardatraInputMaskCommand GetCommand(string commandKey);

        bool IsCommandVisible(IGardatraInputMaskCommand inputMaskCommand);

        /// <summary>
        /// Counterpart of IGardatraInputMaskCommand.SaveToString.
        /// </summary>
        IGardatraInputMaskCommand LoadCommandFromString(string serializedCommand);

        void ShowConfiguration(IGardatraInputMaskCommand inputMaskCommand, IWin32Window callerWindow);

        /// <summary>
        /// One overload reads settings for a named control through a user-control settings object,
        /// and the other parses a raw settings string.
        /// </summary>
        List<CommandSettings> ReadSettingsFromString(IUserControlSettings settings, string controlName);

        List<CommandSettings> ReadSettingsFromString(string commandSettings);
    }
}
