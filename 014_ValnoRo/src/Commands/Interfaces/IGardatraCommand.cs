using ValnoRo.Commands.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace ValnoRo.Commands.Interfaces
{
    /// <summary>
    /// Values are single bits so a command can combine several behaviours; test each with a bitwise
    /// AND rather than equality.
    /// </summary>
    [Flags]
    public enum GardatraCommandAttributes
    {
        None = 0,
        HasPopupMenu = 0x00000001,

        /// <summary>
        /// if a command changes the session data (change of current main or sub address group) 
        /// the menu has to be reloaded afterwards    
        /// </summary>
        ReloadMenuOnDatabaseOpen = 0x00000002,
        DisableForQuickAccessBar = 0x00000004,   //command is not added to the quick access bar
        DontHideWelcomeScreenOnExecute = 0x00000008,
        /// <summary>
        /// Because StateChanged then runs off the UI thread, such a command must not touch controls
        /// directly and must tolerate reading a state that changes underneath it.
        /// </summary>
        CallStateChangedInBackground = 0x00000010  //method StateChanged is performed in a background task, only use for async initialization or commands that are not tightly depend on a new state (or handle this with locking).
    }

    /// <summary>
    /// Enabled and Visible raise PropertyChanged so bound ribbon or menu items follow the command
    /// without polling.
    /// </summary>
    public interface IGardatraCommand : INotifyPropertyChanged
    {
        bool Enabled { get; set; }
        string CommandName { get; set; }
        void Execute();
        bool Visible { get; set; }
        string HelpId { get; set; }
        /// <summary>
        /// The scheduler is passed so an implementation can marshal UI updates back to the context
        /// the caller supplied.
        /// </summary>
        void StateChanged(CommandStates states, TaskScheduler context);
    }

    /// <summary>
    /// Implemented alongside IGardatraCommand when a command needs any of the attribute flags; a
    /// command without it behaves as None.
    /// </summary>
    public interface IGardatraCommandBehaviour
    {
        GardatraCommandAttributes CommandAttributes { get; }
    }

    public interface IGardatraCommandButton :
        IGardatraCommand,
        INotifyPropertyChanged
    {
        string Caption { get; set; }
        bool BeginGroup { get; set; }
        int CommandUiId { get; set; }
        bool ShowHeaderItem { get; set; }
    }

    public interface IGardatraCommandButtonExt
    {
        string ToolTip { get; set; }
    }

    public interface IGardatraCommandComboBox :
        IGardatraCommand,
        INotifyPropertyChanged
    {
        BindingList<string> Items { get; }
        void SetSelectedItem(string item);
        int SelectedIndex { get; set; }
    }

    public interface IGardatraCommandExt
    {
        object Tag { get; set; }
    }

    public interface IGardatraCommandImage
    {
        System.Drawing.Image Glyph { get; set; }
    }

    public interface IGardatraCommandMenu :
        IGardatraCommand,
        INotifyPropertyChanged
    {
        IEnumerable<IGardatraCommandButton> GetItems();
        /// <summary>
        /// Set when the items returned by GetItems no longer match the current state, so the menu
        /// is rebuilt before it is shown again.
        /// </summary>
        bool ReloadNeeded { get; set; }
    }

    public interface IGardatraCommandToggleButton :
        IGardatraCommandButton,
        IGardatraCommand,
        INotifyPropertyChanged
    {
        /// <summary>
        /// Inherits Caption and grouping from the button contract; only the checked state is added.
        /// </summary>
        bool Checked { get; set; }
    }

}
