using ValnoRo.Commands.Interfaces;

namespace ValnoRo.Commands.Events
{
    /// <summary>
    /// Class to supply event argument data for event BeforeCommandExecuteHandler
    /// </summary>
    public class BeforeCommandExecuteEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Cancel is inherited from CancelEventArgs, so a handler can stop the command before it
        /// runs.
        /// </summary>
        private readonly IGardatraCommand _command;

        /// <summary>
        /// Constructor to create BeforeCommandExecuteHandler argument class
        /// </summary>
        /// <param name="command">the current command</param>
        public BeforeCommandExecuteEventArgs(IGardatraCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// the current command
        /// </summary>
        public IGardatraCommand Command
        {
            get
            {
                return _command;
            }
        }
    }
}
