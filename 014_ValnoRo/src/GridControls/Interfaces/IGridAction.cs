using ValnoRo.GridControls.Events;
using DevExpress.Data.Filtering;
using System;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.GridControls.Interfaces
{
    public interface IGridAction
    {
        // Double Click event handler:
        event ItemDoubleClickEventHandler ItemDoubleClick;
        // Key pressed event handler:
        event GridKeyPressedEventHandler KeyPressed;
        // Opened CardView event handler:
        event GridItemClickEventHandler ItemClicked;
        /// <summary>
        /// Raised when a grid option is switched through SetGridOption.
        /// </summary>
        event GridOptionChangedEventHandler GridOptionChanged;


        /// <summary>
        /// Turns one GridOption flag on or off.
        /// </summary>
        void SetGridOption(GridOption option, bool isActive);


        /// <summary>
        /// Implementiert die Methode zur Abarbeitung der Keyevents
        /// </summary>
        /// <param name="keycode"></param>
        /// <param name="shiftPressed"></param>
        /// <param name="ctrlPressed"></param>
        /// <returns></returns>
        bool ProcessKey(int keycode, bool shiftPressed, bool ctrlPressed);

        /// <summary>
        /// The original Method to delete a freeadress (for example from SerialLetters)
        /// </summary>
        void DeleteSelectedRows();


        /// <summary>
        /// The original Method for the RefreshCommands for GUI points of interests like Views andLetter Controls
        /// </summary>
        void RefreshCommands();


        /// <summary>
        /// The original Method for the DeleteRow for SerialLetters. It is also the workaround when a FilerItem (the Count in -AddressCount) is deleted, imagine that is has to be report that deletion over here! 
        /// </summary>
        /// <param name="recordId">The RecordID thats got deleted.</param>
        void DeleteRow(object recordId);
    }
}
