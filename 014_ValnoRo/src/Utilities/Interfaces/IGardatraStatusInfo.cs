using System;
using ValnoRo.Types;
using System.ComponentModel;

namespace ValnoRo.Utilities.Interfaces
{
    /// <summary>
    /// Status bar state for the running application; change listeners are told through
    /// PropertyChanged.
    /// </summary>
    public interface IGardatraStatusInfo
    {

        #region StatusbarInformations
        Boolean DatabaseOpen { get; set; }
        Boolean QueryTurnedOn { get; set; }
        int AdressesCount { get; set; }
        int QueriedAddressesCount { get; set; }
        String CurrentSortOrderLogicalName { get; set; }
        String CurrentSortOrderDisplayName { get; set; }
        String CurrentUserShortName { get; set; }
        String CurrentUserLongName { get; set; }
        int CurrentAdresseId { get; set; }
        /// <summary>
        /// True when the current address is marked foreign.
        /// </summary>
        Boolean CurrentAddressIsForeign { get; set; }
        int CurrentContactId { get; set; }
        String CurrentDatabaseName { get; set; }
        String CurrentViewName { get; set; }

        Boolean LocalRunning { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the view data mode.<br/>
        /// This function is obsolete. Use int SetViewDataMode(string passport, GardatraViewDataMode newMode);
        /// </summary>
        /// <value>The view data mode.</value>
        GardatraViewDataMode ViewDataMode { get; }

        /// <summary>
        /// Sets the view data mode.<br/>
        /// Normal, Qbe and DeleteSame are allowd. Qbe work (if possible), then ViewDataMode changes them self to Normal 
        /// and AbortQbe becomes true.
        /// </summary>
        /// <param name="newMode">The new mode.</param>
        void SetViewDataMode(String passport, GardatraViewDataMode newMode);
        /// <summary>
        /// Read-only; other code decides this state.
        /// </summary>
        Boolean IsDuplicatesCheckActive { get; }
        Boolean KeyboardNavigationMode { get; set; }
        Boolean KeyboardShortcutsNavigationModeDisabled { get; set; }
        Boolean GridIndicatorVisible { get; set; }
        /// <summary>
        /// The Pbd* flags are separate switches, each with its own property.
        /// </summary>
        Boolean PbdActive { get; set; }
        Boolean PbdDeletePlanActive { get; set; }
        Boolean PbdBlacklistActive { get; set; }
        Boolean WebProActive { get; set; }

        /// <summary>
        /// Events a dialog opened. Use this function instade of the Form_Opened event to control the dialog
        /// depending on the window or o what dialog was opened.
        /// </summary>
        /// <param name="modalDialog">if set to True open modal dialog. Set to false if a non-modal dialog was opened.</param>
        Int32 DialogOpened(Boolean modalDialog, object theDialog);

        /// <summary>
        /// Events a dialog closed. Use this function instade of the Form_Closed event to control the dialog
        /// depending on the window or o what dialog was opened.
        /// </summary>
        /// <param name="modalDialog">if set to true close modal dialog. Set to false if a non-modal dialog was closed.</param>
        Int32 DialogClosed(Boolean modalDialog, object theDialog);

        /// <summary>
        /// Declared here, so consumers can watch status changes without the implementation type.
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;
    }
}
