/*
 * Lists the system-wide events sent through IAPEventManager.BroadcastSystemEvent to IAPSystemEvent
 * listeners together with an IAPParameters bag. AddSystemEventListener takes no type argument, so
 * this value is the only thing that tells a listener which event it received. Every member has an
 * explicit number, so reordering lines does not change any value, and a new member has to be given
 * the next free number by hand.
 */
namespace ValnoRo.APServices.Types
{
    public enum APSystemEventType
    {
        DatabaseOpening                 = 0,
        DatabaseOpened                  = 1,
        DatabaseReopened                = 2,
        DatabaseClosing                 = 3,
        DatabaseClosed                  = 4,
        /// <summary>
        /// The temporary close pair is separate from DatabaseClosing and DatabaseClosed, so a
        /// listener that handles only 3 and 4 never reacts to it.
        /// </summary>
        DatabaseTemporaryClosing        = 5,
        DatabaseTemporaryClosed         = 6,
        ViewOpening                     = 7,
        ViewOpened                      = 8,
        ViewClosing                     = 9,
        ViewClosed                      = 10,
        BeforeCommandExecution          = 11,  //the DataEvent Args = CommandName;RecordID;TableName;Canceled flag;
        AfterCommandExecution           = 12,
        DMSSettingsChanged              = 13,
        LayoutComponentFocused          = 14,
        DragEnter                       = 15,
        DragOver                        = 16,
        FileDropped                     = 17,
        StringDropped                   = 18,
        BinaryDropped                   = 19,
        SystemShutDown                  = 20,
        /// <summary>
        /// This is a drop event like 17 to 19, but it is numbered 21, so code that tests for drop
        /// events by a numeric range misses it.
        /// </summary>
        FileGroupDropped                = 21,
        SelectionListChanged            = 22,
        SecurityContextChanged          = 23,
        NewDatabaseCreated              = 24,
        /// <summary>
        /// EnterSuspendMode and LeaveSuspendMode form a pair, so a listener that tracks suspension
        /// has to handle both values.
        /// </summary>
        EnterSuspendMode                = 25,
        LeaveSuspendMode                = 26,
        KeywordsChanged                 = 27,
        RibbonContextChanged            = 28,
        ExecuteViewModelCommandid       = 29,
        ReloaderModifiedView            = 30,
        HierarchyFieldChanged           = 31,
        InputRequiredFieldNeedsFocus    = 32,
        ParkedQueryListChanged          = 33,
        ReloadRibbon                    = 34,
        PendingDocumentFinished         = 35,
        AdminStateChanged               = 36,
        DataChanged                     = 37,
        ReloadCampaignList              = 38,
        ErpConfigChanged                = 39,
        LicenseActivated                = 40,
        MainFormClosing                 = 41,
        RecordCountMayHaveChanged       = 42,
        CallOnCommand                   = 43,
        ExecuteMaintenance              = 44,
        InputMaskFocused                = 45,
        InputMaskSaving                 = 46,
        UserSettingsChanged             = 47,
        ReloadKeywordsList              = 48,
        SearchResult                    = 49,
        AddressLinkChanged              = 50,
        UseTrack                        = 51,
        MailSyncWindowOpened            = 52,
        ACC_ZW_SELECT_HIERARCHY_ACTION  = 53,
        /// <summary>
        /// The comma after the last member is legal C#, so a new member can follow it directly.
        /// </summary>
        ADDRESS_DIALOG_OPENED           = 54,

    }
}
