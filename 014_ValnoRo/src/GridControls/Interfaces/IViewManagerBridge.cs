using System;
using System.Collections.Generic;

using ValnoRo.Commands.Extern.Interfaces;
using ValnoRo.Database.Data;
using ValnoRo.GridControls.Classes;
using ValnoRo.Queries.Interfaces;
using DevExpress.Data.Filtering;

namespace ValnoRo.GridControls.Interfaces
{
    /// <summary>
    /// Enumerates possibilities for the type of the focus target for a maintenance dialog managed by ViewManager.
    /// </summary>
    public enum ViewManagerFocusTargetType
    {
        /// <summary>
        /// Add.
        /// </summary>
        Add,

        /// <summary>
        /// Edit.
        /// </summary>
        Edit
    }

    /// <summary>
    /// Flag infos for query
    ///    ReloadData - calls the QueryChanged event for all Datasources live in the grid?
    ///    ToggleState - toggle the current queried state
    ///    NewStateOn - starts to query (what?)
    ///    NewStateOff - stops querying
    ///    RefreshDataSource - reselects all datarecords and resets the data in the datasource
    ///    RequeryRecord - re-gets the same active record
    ///    SetFocusOnAddresses - positions the cursor to the first address item.
    /// </summary>    
    [Flags]
    public enum ViewManagerQueryFlags
    {
        /// <summary>
        /// The null.
        /// </summary>
        None = 0,

        /// <summary>
        /// The reload data.
        /// </summary>
        ReloadData = 1,

        /// <summary>
        /// The new state on.
        /// </summary>
        NewStateOn = 2,

        /// <summary>
        /// The new state off.
        /// </summary>
        NewStateOff = 0,

        /// <summary>
        /// The toggle state.
        /// </summary>
        ToggleState = 4,

        /// <summary>
        /// The refresh data source.
        /// </summary>
        RefreshDataSource = 8,

        /// <summary>
        /// The requery record.
        /// </summary>
        RequeryRecord = 16,

        /// <summary>
        /// The set focus on addresses.
        /// </summary>
        SetFocusOnAddresses = 32,
    }

    /// <summary>
    /// The ViewManagerBridge Interface is suppossed to supply access to methods in the VbHeresy 
    /// that are to be accessed from within the GardatraGridController.
    /// </summary>
    public interface IViewManagerBridge
    {
        // forces reload of database
        void ReloadDatabase(bool closeTemporary);

        // used in TableIndex.Next() and TableIndex.Previous()
        bool CanChangeTablePosition(int tableIndex);

        // sets the focus to the grid control containing the grid
        // control pertaining to the view-manager function (ALT-#)
        void SetFocusOnTarget(string focusTargetName);

        // determines whether a grid control that pertains to view-manager function (ALT-#) exists
        bool FindFocusTargetComponent(string focusTargetName);

        // gets the logical table name for the given id, focuses and
        // displays the record in an active form
        bool GotoRecord(string logicalTableName, int recId);

        // sets mShowWelcomeScreen to false. Because this function can be called from a grid when a record is clicked in a grid, it has to be called at the right time
        void ShowWelcomeScreen(bool show);

        // handles command menu action
        // called from contextmenu button handler (used by right-click
        // context menu) and from command handler (through ExecuteCommand
        // call).
        void ExecuteContextMenuCommand(string tableName, int dataSourceIndex, int commandID);

        // handles shortcut menu action on interactive grid column
        void ExecuteContextMenuCommand(string tableName, string fieldName, Object value, int dataSourceIndex, int commandID);

        // for code sharing between button handler and command interface
        // used to determine whether certain commands to be handled by
        // button menu have been handled yet by the button handler
        bool CommandEnabled(string tableName, int commandID, int dataSourceIndex);

        // get items for dynamic context menu, if some are registered
        IEnumerable<ContextMenuItem> GetDynamicMenuItems(string tableName);

        // raised when a filter change event is received for a specific table
        void SetFilterChanged(string tableName, bool filterEnabled);

        // returns the default font name and size
        System.Drawing.Font GetDefaultFont();

        // perform a special query and redisplay those data
        void DoQuery(DataSourceInfo queryDataSource, CriteriaOperator queryCriteria,
                     string viewControlIdentifier);

        // used when performing commands with form button versions of commands
        void SetContextCommandInfo(string tableName, int dataSourceIndex);

        // returns the current view name for use by sub-applications
        string GetCurrentViewName();

        // needed by some implementations to repaint
        // correctly view (otherwise some grids may not show up until
        // the view is resized/repainted).
        void RepaintView();

        // called by sub-application to perform a special ViewManager
        // activity module application that does not use a grid control
        // within its FunctionalDialog class (uses an ActiveX called
        // CbLocation instead).
        //
        void DelayedCreateComponent(string targetName);

        // called by sub-application which performs the data processing
        // needed to complete the task.
        void CopyRuleAddToCampaingExecuteMaintenance();

        // called by child to execute InitiateMaintenance command
        void ExecuteCommand(int commandId);
        /// <summary>
        /// Runs a command by name with one argument, as a counterpart to the id overload.
        /// </summary>
        void ExecuteCommand(string commandName, object argument);
        /// <summary>
        /// Returns the UI state wrapper for the command with the given id.
        /// </summary>
        ICommandUIWrapper OnCommandUI(int commandId);

        /// <summary>
        /// arg is null when the command needs no argument.
        /// </summary>
        void ExecuteModuleCommand(string moduleName, string command, object arg = null);

        // called by synchronize controls in the same ViewManger instance
        void CurrentRecordChanged(int dataSourceId, bool recordQueryChanged);

        /// <summary>
        /// Both values are ref parameters and are overwritten on success; returns whether context
        /// info was available.
        /// </summary>
        bool GetContextCommandInfo(ref string tableName, ref int dataSourceIndex);

        /// <summary>
        /// Returns the module that supplies the ribbon page for older modules.
        /// </summary>
        IExternalModule GetOldModulesRibbonPage();

        /// <summary>
        /// Extended GotoRecord that also passes data source, relation field, filter and parent id.
        /// </summary>
        bool GotoRecord(string logicalTableName, int recId, int dataSourceId, int relationFieldId, string filter, int parentId);
        /// <summary>
        /// recalcRecordCount asks for the record count to be recounted before the buttons are
        /// updated.
        /// </summary>
        void UpdateButtons(int dataSourceId, bool recalcRecordCount);
        /// <summary>
        /// Returns the focus target name of the table for add or edit mode.
        /// </summary>
        string GetTargetName(string tableName, ViewManagerFocusTargetType focusTargetType);
        /// <summary>
        /// Checks whether the named target exists for the data source.
        /// </summary>
        bool TargetExists(string targetName, int dataSourceId);
        // this is the address id of the address associated with the rowid of the current target.
        int GetCurrentAddressId();
        /// <summary>
        /// The Disable methods below each switch a warning or prompt off while b is true.
        /// </summary>
        void DisableBlackListWarning(bool b);
        void DisableAskPbdSource(bool b);
        void DisablePbdBlockingInfo(bool b);
        /// <summary>
        /// While true, updates to the data source are held back.
        /// </summary>
        void SetBlockUpdateDatasource(bool b);
        /// <summary>
        /// Assigns the given scope value to the data source.
        /// </summary>
        void SetDataSourceScope(int dataSourceId, int scope);
        /// <summary>
        /// Puts an ActiveX control on a new tab; controlGuid identifies the control.
        /// </summary>
        void InsertActiveXOnNewTab2(object activeXControl, string tabName, string forcusTargetName, string controlGuid);
        /// <summary>
        /// Font settings of the user for field and label text, passed as strings.
        /// </summary>
        string UserFieldFont();
        string UserLabelFont();
        /// <summary>
        /// Switches to the named view and returns whether that worked.
        /// </summary>
        bool ChangeView(string viewName);
        
        /// <summary>
        /// Just to let ViewManager know where the cursor is, so it can decided how to handle
        /// the keyboard shortcuts.
        /// </summary>
        /// <param name="isKeyboardNavigationModeActive">Indication whether or not the keyboard navigation mode is active.</param>
        void SetKeyboardNavigationMode(bool isKeyboardNavigationModeActive);

        /// <summary>
        /// Disables keyboard shortcuts.
        /// </summary>
        /// <param name="areShortcutsDisabled">Indication whether or not keyboard shortcuts shall be disabled.</param>
        /// <remarks>
        /// This is to be used where the luggage can be left alone in the VM main window, but the keyboard shortcuts are comming
        /// from a floating dialog (like Information dialog) and need to be disabled.
        /// </remarks>
        void SetKeyboardShortcutsNavigationModeDisabled(bool areShortcutsDisabled);

        /// <summary>
        /// Returns the dialog used to pick a saved query as filter.
        /// </summary>
        ISavedQueryDialog GetQueryFilterDialog();
    }
}
