namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Control provider options
    /// </summary>
    public enum ProviderOption
    {
        /// <summary>
        /// Disable check if record has been changed
        /// </summary>
        DisableRecordCheck = 1,

        /// <summary>
        /// Disable GotoRecord 
        /// </summary>
        DisableGotoRecord = 2,

        /// <summary>
        /// Call Object Action manualy
        /// </summary>
        DoOLEActionManualy = 3,

        /// <summary>
        /// Disable OLE action
        /// </summary>
        IgnoreAllActions = 4,

        /// <summary>
        /// Disable navigation in viewmanager for small addresses
        /// </summary>
        DisableNavigation = 5,

        /// <summary>
        /// Normal writepotected controls are editable in template mode for uiary (aplication has to handel value and disable control)
        /// </summary>
        WriteProtecedControls = 6,

        /// <summary>
        /// Sets the form into the invalid state
        /// </summary>
        IsInvalidRecord = 7,

        /// <summary>
        /// Disable the selection list provider (SelectionExecute(..))
        /// </summary>
        DisableSelectionList = 8,

        /// <summary>
        /// Enables CopyRules during Update process
        /// </summary>
        EnableCopyRulesDuringUpdateProcess = 9,

        /// <summary>
        /// Enables validation during internal call, e.g.: from plz-dialog
        /// </summary>
        EnableValidationDuringInternalCall = 10,

        /// <summary>
        /// Enables Context Menus, e.g.: for Text- Boxes
        /// </summary>
        EnableInternalContextMenus = 11,

        /// <summary>
        /// Controls are now stored at layout: Controls that are not assigned to the layout panel are invisible
        /// </summary>
        KeepUnusedControlInLayout = 12,

        /// <summary>
        /// The form is edited or rendered within the Layoutter Designer
        /// </summary>
        InLayoutMode = 13,

        /// <summary>
        /// Ignore visibility check for input required rule
        /// </summary>
        IgnoreVisibilityCheckForInputRequired = 14,

        /// <summary>
        /// Defines the control name of the master control (who's provider defines options in the current view)
        /// - If not set the option is defined from itselfs provider.
        ///  e.g.: register a group control that sets an option for other subcontrols
        /// </summary>
        MasterControlName = 15,

        /// <summary>
        /// For actions that follow internal this option overrides the disable button action property
        /// </summary>
        ForceEnableButtonAction = 16,

        /// <summary>
        /// Ignore the visibility condition check
        /// </summary>
        IgnoreConditionalVisibilityCheck = 17,

        /// <summary>
        /// The control will provide an error code at retrieve
        /// </summary>
        ErrorCode = 18,

        /// <summary>
        /// Personal Data Blocking Status for the Record loaded at the Form
        /// </summary>
        PersonalDataBlockingHistoryContact = 19,

        /// <summary>
        /// Ignores the PBD. Must be executed as an internal action.
        /// </summary>
        DisablePermissionCheck = 20
    }
}
