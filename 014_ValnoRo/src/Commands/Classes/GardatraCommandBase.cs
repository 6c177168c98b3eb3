/*
 * Base class for UI commands that exposes caption, icons, tooltip, help id, ribbon style, enabled
 * state and visibility. Every settable property goes through SetProperty, which stores the value
 * and raises PropertyChanged only when the value really changes, so bound controls refresh just
 * once per change. Subclasses supply Caption and Execute, and they may override StateChanged,
 * which does nothing here. CommandName starts as the runtime type's full name.
 */
using System.Drawing;
using System.Threading.Tasks;
using ValnoRo.Commands.Extern.Interfaces;
using ValnoRo.Commands.Interfaces;
using System.ComponentModel;

namespace ValnoRo.Commands.Classes
{
    /// <summary>
    /// base class for gardatra commands
    /// </summary>
    public abstract class GardatraCommandBase : IExternalCommand, IGardatraCommand, INotifyPropertyChanged
    {
        private string _CommandName;
        private string _HelpID;
        private Image _LargeIcon;
        private Image _SmallIcon;
        private string _Tooltip;
        private RibbonCommandStyle _style;
        /// <summary>
        /// The icon is a byte array, and Equals compares arrays by reference. Assigning a new array
        /// with the same bytes therefore still counts as a change and raises PropertyChanged.
        /// </summary>
        private byte[] _SvgIcon;

        /// <summary>
        /// the caption of the gardatra command
        /// </summary>
        public abstract string Caption
        {
            get;
        }


        /// <summary>
        /// execute the command logic
        /// </summary>
        public abstract void Execute();
        public event PropertyChangedEventHandler PropertyChanged;
        public byte[] SvgIcon
        {
            get
            {
                return _SvgIcon;
            }
            set
            {
                SetProperty(ref _SvgIcon, value);
            }
        }
        public RibbonCommandStyle Style
        {
            get
            {
                return _style;
            }
            set
            {
                SetProperty(ref _style, value);
            }
        }

        public string CommandName
        {
            get
            {
                return _CommandName;
            }
            set
            {
                SetProperty(ref _CommandName, value);
            }
        }

        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                SetProperty(ref _Enabled, value);
            }
        }

        public string HelpId
        {
            get
            {
                return _HelpID;
            }
            set
            {
                SetProperty(ref _HelpID, value);
            }
        }

        public Image LargeIcon
        {
            get
            {
                return _LargeIcon;
            }
            set
            {
                SetProperty(ref _LargeIcon, value);
            }
        }

        public Image SmallIcon
        {
            get
            {
                return _SmallIcon;
            }
            set
            {
                SetProperty(ref _SmallIcon, value);
            }
        }

        public string Tooltip
        {
            get
            {
                return _Tooltip;
            }
            set
            {
                SetProperty(ref _Tooltip, value);
            }
        }

        /// <summary>
        /// Enabled and Visible both start true, so a new command is shown and usable until a caller
        /// sets them otherwise.
        /// </summary>
        private bool _Enabled = true;

        /// <summary>
        /// the visibility of this command.
        /// </summary>
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                SetProperty(ref _Visible, value);
            }
        }

        private bool _Visible = true;

        public GardatraCommandBase()
        {
            // GetType returns the derived runtime type, so the default name is the subclass's full
            // name. The field is written directly, so the constructor raises no PropertyChanged.
            _CommandName = GetType().FullName;
        }
        /// <summary>
        /// the function to overload to react on the changed state of the command
        /// </summary>
        /// <param name="states">the new state of the command</param>
        public virtual void StateChanged(CommandStates states, TaskScheduler context)
        {
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, for example "Tooltip" when called
        /// from the Tooltip setter. The method returns true only when it stores a new value. The
        /// static Equals handles nulls, so setting null over null does nothing.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            // The null-conditional call skips the event when nobody has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
