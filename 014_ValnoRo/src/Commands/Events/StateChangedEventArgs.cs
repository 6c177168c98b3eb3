using ValnoRo.Commands.Classes;

namespace ValnoRo.Commands.Events
{
    /// <summary>
    /// Class to supply event argument data for event CommandStateChangedEventHandler
    /// </summary>
    public class StateChangedEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Cancel is inherited from CancelEventArgs, so a handler can veto the state change.
        /// </summary>
        private readonly CommandStates _states;

        /// <summary>
        /// Constructor to create CommandStateChangedEventHandler argument class
        /// </summary>
        /// <param name="states">info about command state</param>
        public StateChangedEventArgs(CommandStates states)
        {
            _states = states;
        }

        /// <summary>
        /// the new states
        /// </summary>
        public CommandStates States
        {
            get
            {
                return _states;
            }
        }

    }
}
