namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Provider actions
    /// </summary>
    public enum ProviderAction
    {
        /// <summary>
        /// No Action
        /// </summary>
        None = 0,

        /// <summary>
        /// E-mail Action
        /// </summary>
        Email = 1,

        /// <summary>
        /// Phone Action
        /// </summary>
        Phone = 2,

        /// <summary>
         /// Recalculate Action
         /// </summary>
        Recalc = 3,

        /// <summary>
        /// Show record in advanced browse
        /// </summary>
        Browse = 4,

        /// <summary>
        /// Skype Action
        /// </summary>
        Skype = 5,

        /// <summary>
        /// Runs an application - OleObject.Executable must be an existing file
        /// </summary>
        RunApp = 6,

        /// <summary>
        /// Opens an documents - OleObject.Executable is not set
        /// </summary>
        OpenDocument = 7,

        /// <summary>
        /// Opens an documents - OleObject.Executable is not set
        /// </summary>
        NewDocument = 8,

        /// <summary>
        /// remove an document - the document object is only remove from the grid not from the disk.
        /// </summary>
        RemoveDocument = 9,

        /// <summary>
        /// Go to record (guid as parameter)

        /// </summary>
        GotoRecord = 16,

        /// <summary>
        /// Context sensitive help
        /// </summary>
        ShowContextSensitiveHelp = 17,

        /// <summary>
        /// Show support information
        /// </summary>
        ShowSupportInformation = 18,

        /// <summary>
        /// goto next record in qbe result list
        /// </summary>
        GotoNextRecord = 19,

        /// <summary>
        /// goto previous record in qbe result list
        /// </summary>
        GotoPreviousRecord = 20,

        /// <summary>
        /// view a table in a tab
        /// </summary>
        ViewTable = 21,


        /// <summary>
        /// Values without a description keep their explicit numbers. Stored or sent actions rely on
        /// these numbers.
        /// </summary>
        CancelQbeMode = 22,

        /// <summary>
        /// viewmanager command
        /// </summary>
        ViewManagerCommand = 23,

        /// <summary>
        /// The jump from 25 to 32, like the one from 41 to 48, leaves numbers unused. Do not fill
        /// them without checking stored values.
        /// </summary>
        SelectPreviousControl = 24,
        SelelctNextControl = 25,

        CreateRecord = 32,

        ShowPlzDialog = 33,

        ShowSymbolDialog = 34,

        ShowQueryDialog = 35,

        RefillDropDownEntries = 36,

        ExecuteCommandId = 37,

        ShowFieldContent = 38,

        CreateTask = 39,

        CreateAppointment = 40,

        GotoTableWithFilter = 41,

        PrintCurrentFieldContainer = 48,

        /// <summary>
        /// The AI actions reuse the otherwise unused numbers 10 to 12, which lie below GotoRecord,
        /// 16.
        /// </summary>
        AiExpand = 10,
        AiSummarize = 11,
        AiSummarizeExpand = 12,
    }
}
