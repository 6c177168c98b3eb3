namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Contextmenu Action IDs
    /// </summary>
    public enum ContextMenuAction
    {
        /// <summary>
        /// No action
        /// </summary>
        None = 0,
        /// <summary>
        /// Cut record
        /// </summary>
        Cut = 1,
        /// <summary>
        /// Copy record
        /// </summary>
        Copy = 2,
        /// <summary>
        /// Paste record
        /// </summary>
        Paste = 3,
        /// <summary>
        /// Delete record
        /// </summary>
        Delete = 4,
        /// <summary>
        /// Select all records
        /// </summary>
        SelectAll = 5,
        /// <summary>
        /// Sdvanced browsing
        /// </summary>
        Browse = 6,
        /// <summary>
        /// New address
        /// </summary>
        NewAddress = 7,
        /// <summary>
        /// Delete address
        /// </summary>
        DeleteAddress = 8,
        /// <summary>
        /// Execute applications interactive query
        /// </summary>
        Query = 9,

        /// <summary>
        /// Phone the field content
        /// </summary>
        Dial = 16,

        /// <summary>
        /// Recalculates a field
        /// </summary>
        Recalculate = 17,

        /// <summary>
        /// eMail the field content
        /// </summary>
        SendMail = 18,

        /// <summary>
        /// Show a list of field entries
        /// </summary>
        SelectionList = 19,

        /// <summary>
        /// Show a list of field entries, automatically retrieved
        /// </summary>
        SelectionListAuto = 20,
        /// <summary>
        /// new object / picture / document / note
        /// </summary>
        NewDocument = 21,
        /// <summary>
        /// removes object / picture / document / note
        /// </summary>
        DeleteDocument = 22,
        /// <summary>
        /// opens object / picture / document / note
        /// </summary>
        OpenDocument = 23,
        /// <summary>
        /// opens object in preview mode
        /// </summary>
        Image_Preview = 24,
        /// <summary>
        /// opens object in normal mode
        /// </summary>
        Image_Original = 25,
        /// <summary>
        /// opens object in normal mode
        /// </summary>
        Image_SizeNormal = 32,
        /// <summary>
        /// opens object in stretch mode
        /// </summary>
        Image_SizeStretched = 42,
        /// <summary>
        /// opens object in center mode
        /// </summary>
        Image_SizeCenter = 43,
        /// <summary>
        /// opens object in scale mode
        /// </summary>
        Image_SizeScaled = 44,
        /// <summary>
        /// Opens the editor dialog
        /// </summary>
        Image_Edit = 45,
        /// <summary>
        /// Reverses the last action
        /// </summary>
        Undo = 46
    }
}
