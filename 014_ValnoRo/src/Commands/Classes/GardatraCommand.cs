using System;
using System.Threading.Tasks;
using DevExpress.Data.Utils;

namespace ValnoRo.Commands.Classes
{
    /// <summary>
    /// implements a general gardatra command. A command can has a caption, an execute method, an icon and a state event.
    /// </summary>
    public class GardatraCommand : GardatraCommandBase
    {
        /// <summary>
        /// the caption of the gardatra command
        /// </summary>
        private readonly string _Caption;


        /// <summary>
        /// the execute method of the gardatra command
        /// </summary>
        private readonly Action _Execute;


        /// <summary>
        /// the current state of the command
        /// </summary>
        private CommandStates _State;


        /// <summary>
        /// a event which will be fired when the state of the command is changed
        /// </summary>
        public event GardatraChangedEventHandler GardatraStateChangedEvent;


        public delegate void GardatraChangedEventHandler(object sender, GardatraChangedEvent e);
        public override string Caption
        {
            get
            {
                return _Caption;
            }
        }


        /// <summary>
        /// create a new gardatra cmomand
        /// </summary>
        /// <param name="caption">the displayed caption of the command</param>
        /// <param name="executeAction">the execution method of the command</param>
        /// <param name="largeIcon">the large icon (size 24x24)</param>
        /// <param name="smallIcon">the small icon (size 16x16)</param>
        /// <param name="stateChangedHandler">the event which will be fired when the state of the command is changed</param>
        public GardatraCommand(string caption, 
                            Action executeAction, 
                            System.Drawing.Image largeIcon = null, 
                            System.Drawing.Image smallIcon = null,
                            GardatraChangedEventHandler stateChangedHandler = null)
        {
            _Caption = caption;
            _Execute = executeAction;
            LargeIcon = largeIcon;
            SmallIcon = smallIcon;
            GardatraStateChangedEvent += stateChangedHandler;

            // A command without an action keeps the type name set by the base constructor as its
            // name.
            if (_Execute != null)
            {
                // The name comes from the method signature, so two commands with the same handler
                // method share a name.
                CommandName = _Execute.Method.ToString();
            }
        }

        /// <summary>
        /// execute the command logic
        /// </summary>
        public override void Execute()
        {
            // A null action makes Execute a no-op.
            if (_Execute != null)
                _Execute();
        }


        /// <summary>
        /// the function to overload to react on the changed state of the command
        /// </summary>
        /// <param name="states">the new state of the command</param>
        public override void StateChanged(CommandStates states, TaskScheduler context)
        {
            // The event is raised before _State is updated, so handlers see the previous state as
            // OldState.
            OnGardatraStateChangedEvent(new GardatraChangedEvent(_State, states));
            _State = states;
        }
        /// <summary>
        /// With no subscriber, the command enables itself only while IsCurrentAddress is among the
        /// new states; a subscriber takes over that decision entirely.
        /// </summary>
        protected virtual void OnGardatraStateChangedEvent(GardatraChangedEvent e)
        {
            if (GardatraStateChangedEvent != null)
            {
                GardatraStateChangedEvent(this,e);
            }
            else
            {
                // Enabled raises PropertyChanged only when the value actually changes.
                Enabled = e.NewState.HasFlag(CommandStates.IsCurrentAddress);
            }
        }



        /// <summary>
        /// event data for the gardatra command state changed event
        /// </summary>
        public class GardatraChangedEvent : EventArgs
        {
            /// <summary>
            /// NewState and OldState are set once in the internal constructor.
            /// </summary>
            public CommandStates NewState { get; private set; }
            public CommandStates OldState { get; private set; }

            /// <summary>
            /// constructor for the state changed event.
            /// </summary>
            /// <param name="oldState"></param>
            /// <param name="newState"></param>
            internal GardatraChangedEvent(CommandStates oldState, CommandStates newState)
            {
                OldState = oldState;
                NewState = newState;
            }
        }
    }
}
