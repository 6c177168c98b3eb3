/*
 * Lets a user browse, create, rename, copy, delete and import/export selection lists, and edit the
 * Kurzform/Langform entries of the focused list. The left grid is bound to
 * _selectionListDictionary. Focusing a row runs FocusedRowChangedMethod, which filters
 * _abbreviationList by the list's ID, fills the entry grid, sets which buttons are enabled, and
 * for symbol lists shows an embedded SymboleManagerUC_DEV instead of the right side. Lists and
 * entries are committed through the system-database unit of work. FieldInfo records that name a
 * list in their SelectionList text use the default unit of work and are rewritten on rename and
 * delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

using BririZa.Properties;
using APDatabaseUI.SelectionListManager;
using BririZa.SelectionListManager.Forms;
using BririZa.SelectionListManager.Helper;

using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Schema;
using Gardatra.APUtil;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.SelectionListManager.BusinessObjects;
using ValnoRo.Permissions;
using ValnoRo.SessionManagement.Interfaces;
using DevExpress.XtraEditors.DXErrorProvider;
using ValnoRo.Help.Interfaces;

using FieldInfo = ValnoRo.Database.Schema.FieldInfo;

namespace BririZa.SelectionListManager
{
    public partial class SelectionListManagerForm : DevExpress.XtraEditors.XtraForm, ICallBack
    {
        #region member
        /// <summary>
        /// Result of the permission check in CheckEditPermissions; every create, rename, copy,
        /// delete, import/export and entry button is gated on it.
        /// </summary>
        private bool _canEditSelLists;
        /// <summary>
        /// All selection lists, bound to the left grid; DeleteObjectOnRemove is set in Init, so
        /// removing an item also deletes the stored list.
        /// </summary>
        private XPCollection<SelectionListDictionary> _selectionListDictionary; 
        /// <summary>
        /// Entries of one list at a time: its Criteria is reset to "ListenId = '&lt;id&gt;'"
        /// whenever a list is focused, copied or deleted, so its contents depend on the last such
        /// call.
        /// </summary>
        private XPCollection<SelectionList> _abbreviationList;
        /// <summary>
        /// FieldInfo records whose SelectionList is neither null nor "$Empty$", that is, fields
        /// bound to some list; reloaded on each delete or rename lookup.
        /// </summary>
        private XPCollection<FieldInfo> _slAssingnedToFieldInfos;
        /// <summary>
        /// ShortFieldInfo snapshot built once in Init from the bound fields; FilterListToString
        /// reads it to build the "connected with" text for the focused list.
        /// </summary>
        private ArrayList _shortFieldInfo;
        /// <summary>
        /// FieldInfo records of the ADDRESSES table sorted by DisplayName; the insert-field combo
        /// box is filled from it in the same order, so a combo index addresses this collection
        /// directly.
        /// </summary>
        private XPCollection<FieldInfo> _fieldInfoToInsert;
        private string _ConnectedFields;
     
        private SelectionManagerHelper _selectionListHelper;
        /// <summary>
        /// Answers whether a list is used by the pbd side (blocking rename and delete) and adds
        /// that usage to the connected-fields text; Init must run before either call.
        /// </summary>
        private SelectionListPbdHelper _pbdHelper;

        /// <summary>
        /// Embedded symbol manager placed in column 2 of tableLayoutPanel1; created on the first
        /// symbol row and reinitialised for later ones as long as it is not disposed.
        /// </summary>
        private SymboleManagerUC_DEV smUC;
        /// <summary>
        /// True while a symbol list is shown; it keeps the entry grid from being refiltered and is
        /// cleared again in Closed.
        /// </summary>
        private bool isSymbols;
        /// <summary>
        /// Set once the form starts closing so that Closed skips restoring the right side and the
        /// focused row.
        /// </summary>
        private bool isFormClosing;
        private ICallBack _ICallBackInstance; 
        /// <summary>
        /// Makes CellValueChanging capture the old name only once per rename; every exit path of
        /// CellValueChanged resets it so the next edit captures again.
        /// </summary>
        private bool _PreviousCellValueStored = false;

        /// <summary>
        /// Tells AcceptMethod whether the lower panel holds a new entry (true) or an edit of the
        /// focused one (false).
        /// </summary>
        private bool NewAbbreviationClicked;
        /// <summary>
        /// Name the user asked for when creating or copying a list; AddNewSelectionList reads it
        /// and may overwrite it with the name chosen in the rename dialog.
        /// </summary>
        private string _SelectionListNewName = "";
        private string _PreviousCellValue = "";
        private string _previousCellValueFull = "";
        /// <summary>
        /// True only during EditSelectionList, so a hide/show of the form inside that call reopens
        /// the rename editor.
        /// </summary>
        private bool _isEditSelectionList;
        /// <summary>
        /// First VisibleChanged is treated as the initial show; afterwards _doShow alternates
        /// between hide and show.
        /// </summary>
        private bool _windowsFirstShow;
        private bool _doShow;
        /// <summary>
        /// Focused list row remembered when the form is hidden and restored when it is shown again.
        /// </summary>
        private int _FocusedRowBeforVisibleChanged;
        /// <summary>
        /// Logical name of the last list created by AddNewSelectionList, handed back to callers of
        /// GetNewSelectionListName.
        /// </summary>
        private string _NewSelectionListLogicalName = "";
        /// <summary>
        /// Position in the hand-made Tab order; SelectionListManager_KeyDown sets it from the
        /// focused control and then moves focus to the next one.
        /// </summary>
        private int _IndexCurrentControl;
        /// <summary>
        /// Row to refocus after leaving a symbol list; -1 means none, and Closed resets it to -1
        /// after using it.
        /// </summary>
        private int BackFromSymbolsRH = -1;
        #endregion
        #region Init
        /// <summary>
        /// Sets the default skin before InitializeComponent creates any control, then loads data
        /// and permissions through Init.
        /// </summary>
        public SelectionListManagerForm()
        {
            Gardatra.APUtil.APModules.SetDevExpressDefaultSkin();

            InitializeComponent();

            KeyPreview = true;

            Init();
        }

        /// <summary>
        /// Opens help through the container-resolved help manager, passing the assembly name and
        /// the form's current caption; nothing happens when no help manager is registered.
        /// </summary>
        private void HelpManager()
        {
            IGardatraHelpManager helpTool = GardatraMain.Container.ResolveType<IGardatraHelpManager>();

            if (helpTool != null)
            {
                helpTool.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, Text);
            }
        }

        private void OnDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }

        private void OnBttnHelp_Click(object sender, EventArgs e)
        {
            HelpManager();
        }
        /// <summary>
        /// Inits Form
        /// </summary>
        private void Init()
        {
            try
            {
                // The pbd helper is initialised here before any call that asks it about list
                // assignments or connected fields.
                _selectionListHelper = new SelectionManagerHelper();
                _pbdHelper = new SelectionListPbdHelper();
                _pbdHelper.Init();

                // get session
                _selectionListDictionary = new XPCollection<SelectionListDictionary>(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                // With DeleteObjectOnRemove, removing a list or entry from these collections
                // deletes the stored object, which DeleteSelectionList and the entry deletion rely
                // on.
                _selectionListDictionary.DeleteObjectOnRemove = true;
                _abbreviationList = new XPCollection<SelectionList>(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                _abbreviationList.DeleteObjectOnRemove = true;
                // Field metadata is read through the default unit of work, unlike lists and
                // entries, so changes to FieldInfo are committed separately from list changes.
                _slAssingnedToFieldInfos = new XPCollection<FieldInfo>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse("SelectionList != '$Empty$' AND SelectionList IS NOT NULL"));

                // Each bound field is reduced to display name, logical name and SelectionList text
                // for the connected-fields lookup.
                _shortFieldInfo = new ArrayList();
                foreach (FieldInfo fi in _slAssingnedToFieldInfos)
                {
                    _shortFieldInfo.Add(new ShortFieldInfo(fi.DisplayName, fi.LogicalName, fi.SelectionList, true));
                }

                // Only fields of the ADDRESSES table can be inserted as placeholders into an
                // entry's long form.
                _fieldInfoToInsert = new XPCollection<FieldInfo>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse("Table.LogicalName = 'ADDRESSES'"));

                SortProperty sp = new SortProperty("DisplayName", DevExpress.Xpo.DB.SortingDirection.Ascending);
                _fieldInfoToInsert.Sorting.Add(sp);

                if(InsertFieldComboBoxEdit.Properties.Items.Count >= 0)
                    InsertFieldComboBoxEdit.Properties.Items.Clear();
                // Items are added in the collection's DisplayName order, which AddFieldMethod
                // depends on when it indexes _fieldInfoToInsert by SelectedIndex.
                foreach (FieldInfo fieldInfo in _fieldInfoToInsert)
                {
                    InsertFieldComboBoxEdit.Properties.Items.Add(fieldInfo);
                }

                // Permissions are decided before the grid is bound; binding can focus a row, and
                // FocusedRowChangedMethod uses _canEditSelLists to enable buttons.
                CheckEditPermissions();
                SelectionListsGrid.DataSource = _selectionListDictionary; 
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Can't Init", ex);
            }
        }

        /// <summary>
        /// Without a current session and user the form is read-only and a warning is shown;
        /// otherwise the SelectionListManager permission with level 1 decides.
        /// </summary>
        private void CheckEditPermissions()
        {
            ValnoRo.SessionManagement.Interfaces.ISessionManagement sessionManagement = GardatraMain.Container.ResolveType<ValnoRo.SessionManagement.Interfaces.ISessionManagement>();

            if (sessionManagement.CurrentSession != null && sessionManagement.CurrentSession.CurrentUser != null)
            {
                IPermissionController permissionCtrl = GardatraMain.Container.ResolveType<IPermissionController>();

                _canEditSelLists = permissionCtrl.HasPermission(ValnoRo.Permissions.Interfaces.SysPermission.SelectionListManager, 1);
                return;
            }

            _canEditSelLists = false;
            XtraMessageBox.Show(this, Properties.Resources.SelList_Info_1, ValnoRo.GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion 
        #region Form Events
        /// <summary>
        /// Loads Form
        /// </summary>
        private void SelectionListManager_Load(object sender, EventArgs e)
        {
            try
            {
                ApplyEditPermissions();
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Can't load SelectionManager Form", ex);
            }
        }

        /// <summary>
        /// Applied on Load; FocusedRowChangedMethod later narrows these per list, such as disabling
        /// delete for the main SYMBOLS, AUTOTEXT, ZIPS and Salutations lists.
        /// </summary>
        private void ApplyEditPermissions()
        {
            btnNewSelectionList.Enabled = _canEditSelLists;
            btnEditSelectionListButton.Enabled = _canEditSelLists;
            btnDeleteSelectionList.Enabled = _canEditSelLists;
            btnCopySelectionList.Enabled = _canEditSelLists;
            btnImportExport.Enabled = _canEditSelLists;
            SetSelectionListEntryButtonsEnabled(_canEditSelLists);
        }
        #endregion 
        #region Form FormEvents
        /// <summary>
        /// Notifies the callback instance that the form is closing
        /// </summary>
        private void SelectionListManager_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                // Set before the callback so that any Closed call reaching this form while it
                // shuts down leaves its controls alone.
                isFormClosing = true;
                if (_ICallBackInstance != null)
                    _ICallBackInstance.Closed();

            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by closing", ex);
            }
        }

        /// <summary>
        /// Tracks hide/show pairs after the first show: hiding stores the focused row, showing
        /// restores it and, when EditSelectionList is running, reopens the rename editor.
        /// </summary>
        private void SelectionListManager_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Sequence: first event sets both flags; second (hide) flips _doShow to false and
                // stores the row; third (show) flips it back and restores the row, and so on.
                if (!_windowsFirstShow)
                {
                    _windowsFirstShow = true;
                    _doShow = true;
                }
                else
                {
                    if (_doShow)
                    {
                        _doShow = false;
                        _FocusedRowBeforVisibleChanged = SelectionListsView.FocusedRowHandle;
                    }
                    else
                    {
                        _doShow = true;
                        SelectionListsView.FocusedRowHandle = _FocusedRowBeforVisibleChanged;
                        if (_isEditSelectionList)
                        {
                            EditSelectionListHelper();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure in VisibleChanged", ex);
            }
        }
        #endregion
        #region Interface ICallBack
        /// <summary>
        /// The argument is cast to ICallBack, so passing an object that does not implement it
        /// throws InvalidCastException here.
        /// </summary>
        public void setICallBackInstance(object in_instance)
        {
            _ICallBackInstance = (ICallBack)in_instance;
        }

        /// <summary>
        /// Re-Initialize Form if Symbolmanager finish Work
        /// </summary>
        public void Closed()
        {
            try
            {
                // Runs when the symbol manager reports it has finished; it brings back the right
                // side and refocuses a list row unless the form itself is closing.
                if (!isFormClosing)
                {
                    RightPart.Show();
                    isSymbols = false;

                    // Returning from a symbol list to another list refocuses that remembered row;
                    // otherwise the filter is cleared and the first row is focused and scrolled
                    // into view.
                    if (BackFromSymbolsRH != -1)
                    {
                        SelectionListsView.FocusedRowHandle = BackFromSymbolsRH;
                        SelectionListsView.SelectRow(BackFromSymbolsRH);
                        BackFromSymbolsRH = -1;
                    }
                    else
                    {
                        if (SelectionListsView != null && SelectionListsView.RowCount > 0)
                        {
                            SelectionListsView.ClearColumnsFilter();
                            SelectionListsView.FocusedRowHandle = 0;
                            SelectionListsView.SelectRow(0);
                            SelectionListsView.MakeRowVisible(SelectionListsView.FocusedRowHandle);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure in Closed", ex);
            }
        }
        #endregion
        #region Interface IEvent
        /// <summary>
        /// Appends the given entries to the current entry collection and rebinds the entry grid;
        /// the entries are added to whatever ListenId filter is active.
        /// </summary>
        public void Reload(List<SelectionList> abbreviations)
        {
            foreach (SelectionList abbreviation in abbreviations)
            {
                _abbreviationList.Add(abbreviation);
            }

            AbbreviationGrid.DataSource = _abbreviationList;

            AbbreviationView.RefreshData();
        }
        #endregion
        #region Edit Selection List
        /// <summary>
        /// Edit Selectionlist
        /// </summary>
        public void EditSelectionList(string logicalName)
        {
            try
            {
                // The flag is set around both calls so that a VisibleChanged raised meanwhile also
                // reopens the editor.
                _isEditSelectionList = true;

                // Focuses the list whose logical name matches, ignoring case;
                // EditSelectionListHelper then opens the name cell for editing if allowed.
                SelectRowWithLogicalName(logicalName);
                EditSelectionListHelper();                

                _isEditSelectionList = false;
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by EditSelectionList", ex);
            }
        }

        #endregion 
        #region Focused Row Changed
        /// <summary>
        /// The three entry buttons are always switched together.
        /// </summary>
        private void SetSelectionListEntryButtonsEnabled(bool enabled)
        {
            NewAbbreviation.Enabled = enabled;
            EditAbbreviation.Enabled = enabled;
            DeleteAbbreviation.Enabled = enabled;
        }

        /// <summary>
        /// Occurs by changing the selected row
        /// </summary>
        private void FocusedRowChangedMethod(int rh)
        {
            // Entry buttons are first reset to the permission state; the checks below then adjust
            // the list buttons for the focused list.
            SetSelectionListEntryButtonsEnabled(_canEditSelLists);

            AbbreviationEdit.ErrorText = string.Empty;


            // New-item, auto-filter and invalid handles carry no list, so only the lower panel is
            // disabled for them.
            if (rh != DevExpress.XtraGrid.GridControl.InvalidRowHandle && rh != DevExpress.XtraGrid.GridControl.NewItemRowHandle
                && rh != GridControl.AutoFilterRowHandle)
            {

                SelectionListDictionary rowE =
                            (SelectionListDictionary)SelectionListsView.GetRow(rh);

                // The entry editor is usable only for lists whose logical name begins with
                // "UserList" or "Salutations" or equals "AutoText", compared case-sensitively.
                RightPartLayoutPanel.Enabled = rowE.LogicalName.StartsWith("UserList") || rowE.LogicalName.Equals("AutoText") || rowE.LogicalName.StartsWith("Salutations");

                // The connected text is the fields bound to this list followed by its pbd usage,
                // shown read-only under the grid.
                _ConnectedFields = _selectionListHelper.FilterListToString(rowE.LogicalName, _shortFieldInfo);
                _ConnectedFields += _pbdHelper.GetConnectedString(rowE.LogicalName);

                ConnectedWithEdit.Text = _ConnectedFields;
                LabelControlSelectedList.Text = Resources.SelectLM1 + rowE.UserLevelName;

                // Any logical name beginning with SYMBOLS, in any case, shows the symbol manager
                // instead of the right side.
                if (rowE.LogicalName.ToUpper().StartsWith("SYMBOLS"))
                {
                    // Only the main SYMBOLS list is protected from deletion; copying is blocked
                    // for every symbol list.
                    if ((rowE.LogicalName.ToUpper().Equals("SYMBOLS")))
                        btnDeleteSelectionList.Enabled = false;
                    btnCopySelectionList.Enabled = false;
                    RightPart.Hide();

                    // The symbol manager is opened with the list's ID, except for the main SYMBOLS
                    // list, which is opened with 0.
                    int selectionListDictionaryId = rowE.ID;
                    if ((rowE.LogicalName.ToUpper().Equals("SYMBOLS")))
                        selectionListDictionaryId = 0;

                    // A new control is created when none exists or the previous one was disposed
                    // on leaving a symbol list; otherwise the existing one is reinitialised.
                    if ((smUC == null) || (smUC.IsDisposed))
                    {
                        smUC = new SymboleManagerUC_DEV(selectionListDictionaryId);
                        smUC.SetParent(this);
                        smUC.SetCanEdit(_canEditSelLists);
                        smUC.Name = "SymboleManagerUC";
                        smUC.Dock = DockStyle.Fill;
                        tableLayoutPanel1.Controls.Add(smUC, 2, 1);
                    }
                    else
                    {
                        smUC.ReInit(selectionListDictionaryId);
                    }

                    isSymbols = true;
                }

                // Leaving a symbol row remembers this row for Closed and disposes the symbol
                // manager; isSymbols stays set, so the entry grid is not refiltered in this pass.
                if (isSymbols && !rowE.LogicalName.ToUpper().StartsWith("SYMBOLS"))
                {
                    BackFromSymbolsRH = rh;
                    smUC.Dispose();
                }

                // AutoText has the fixed abbreviations D, N and Z, listed in the extra box;
                // CheckAutoTextAbbreviation keeps users from reusing them.
                if (rowE.LogicalName.ToUpper() == "AUTOTEXT")
                {
                    btnDeleteSelectionList.Enabled = false;
                    btnCopySelectionList.Enabled = false;
                    HardKodedLB.Items.Clear();
                    HardKodedLB.Items.Add("D:\t" + Resources.SelListManD);
                    HardKodedLB.Items.Add("N:\t" + Resources.SelListManN);
                    HardKodedLB.Items.Add("Z:\t" + Resources.SelListManZ);
                    HardKodedAbbreviationPC.Visible = true;
                }
                else
                    HardKodedAbbreviationPC.Visible = false;


                // Ordinary lists get delete, copy and rename back after a protected list had
                // disabled them; the ZIPS and Salutations checks below can take them away again.
                if (!isSymbols && !rowE.LogicalName.ToUpper().Equals("AUTOTEXT") && _canEditSelLists)
                {
                    btnDeleteSelectionList.Enabled = true;
                    btnCopySelectionList.Enabled = true;

                    btnEditSelectionListButton.Enabled = true;
                }

                // Every list starting with "ZIPS" (any case) cannot be copied; the exact ZIPS list
                // also cannot be deleted or renamed.
                if (rowE.LogicalName.ToUpper().StartsWith("ZIPS"))
                {
                    if (0 == string.Compare(rowE.LogicalName, "ZIPS", StringComparison.OrdinalIgnoreCase))
                    {
                        btnDeleteSelectionList.Enabled = false;
                        btnEditSelectionListButton.Enabled = false;
                    }
                    btnCopySelectionList.Enabled = false;
                }

                if (!isSymbols)
                {
                    // Example: a list with ID 7 filters entries with "ListenId = '7'"; the first
                    // entry is then focused and shown in the edit fields.
                    _abbreviationList.Criteria = CriteriaOperator.Parse("ListenId = '" + rowE.ID.ToString() + "'");
                    AbbreviationGrid.DataSource = _abbreviationList;
                    if (_abbreviationList.Count > 0)
                    {
                        AbbreviationView.FocusedRowHandle = 0;
                    }
                    ShowFocusedAbbreviation();
                }

                // Salutations lists cannot be deleted; this check is last so it overrides the
                // enable done above.
                if (rowE.LogicalName.StartsWith("Salutations"))
                    btnDeleteSelectionList.Enabled = false;
            }

            // The lower edit panel stays disabled after every focus change until New or Edit entry
            // is pressed.
            RightDownPart.Enabled = false;
        }

        private void SelectionListsView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Any focus change closes rename mode, so the name cell cannot be edited on a row
                // that was not chosen for renaming.
                SelectionListsView.OptionsBehavior.Editable = false;

                int rh = e.FocusedRowHandle;

                FocusedRowChangedMethod(rh);
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by focuschange", ex);
            }
        }
        #endregion 
        #region Add New Selection List
        /// <summary>
        /// Add New Selection List
        /// </summary>
        private SelectionListDictionary AddNewSelectionList(SelectionListType listType)
        {
            // Creates a list named from _SelectionListNewName, asking for another name while that
            // one is taken; returns null on cancel or a failed name lookup.
            SelectionListDictionary slNew = null;

            try
            {
                // GetNextFreeName returns the wanted name if free, a different free proposal if
                // not, or "FAILURE".
                string newSl = _selectionListHelper.GetNextFreeName(this.SelectionListsView, _SelectionListNewName, 0);

                if(newSl!="FAILURE")
                {
                    if (newSl != _SelectionListNewName)
                    {
                        // Loop: the user sees the proposal and may type another name; it ends when
                        // the name typed is itself free, or returns null on Cancel or "FAILURE".
                        bool ask = true;
                        while (ask)
                        {
                            ChangeNewSelectionListName changeNslName = new ChangeNewSelectionListName();
                            changeNslName.OldSelectionListName = _SelectionListNewName;
                            changeNslName.NewSelectionListName = newSl;

                            if (changeNslName.ShowDialog(this) == DialogResult.Cancel)
                            {
                                return null;
                            }

                            _SelectionListNewName = changeNslName.NewSelectionListName;

                            newSl = _selectionListHelper.GetNextFreeName(this.SelectionListsView, _SelectionListNewName, 0);
                            if(newSl!="FAILURE")
                            {
                            
                            if (newSl != _SelectionListNewName)
                                ask = true;
                            else
                                ask = false;
                            } else
                                return null;
                       }
                    }

                    // The new list is created in the system-database unit of work; its
                    // UserLevelName is the free name found above.
                    slNew = new SelectionListDictionary(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                    slNew.UserLevelName = newSl;

                    // The logical name is the type prefix plus the ID, for example "UserList" with
                    // ID 42 gives "UserList42"; the class string matches the type.
                    if (listType == SelectionListType.Zips)
                    {
                        slNew.LogicalName = "ZIPs"+slNew.ID.ToString();
                        slNew.Class = "ZIPsSelectionList";
                    }

                    if (listType == SelectionListType.Symbols)
                    {
                        slNew.LogicalName = "Symbols" + slNew.ID.ToString();
                        slNew.Class = "SymbolsSelectionList";
                    }

                    if (listType == SelectionListType.UserList)
                    {
                        slNew.LogicalName = "UserList" + slNew.ID.ToString();
                        slNew.Class = "UserSelectionList";
                    }

                    if (listType == SelectionListType.UserNames)
                    {
                        slNew.LogicalName = "UserNames" + slNew.ID.ToString();
                        slNew.Class = "UserNamesSelectionList";
                    }

                    GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                    slNew.Reload();

                    // After the first commit and Reload the logical name is rebuilt from the ID as
                    // it stands now, and the second commit stores that name.
                    if (listType == SelectionListType.Zips)
                        slNew.LogicalName = "ZIPs" + slNew.ID.ToString();

                    if (listType == SelectionListType.Symbols)
                        slNew.LogicalName = "Symbols" + slNew.ID.ToString();

                    if (listType == SelectionListType.UserList)
                        slNew.LogicalName = "UserList" + slNew.ID.ToString();

                    if (listType == SelectionListType.UserNames)
                        slNew.LogicalName = "UserNames" + slNew.ID.ToString();

                    GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                    slNew.Reload();
                    // The new list is added to the bound collection and the grid refreshed so the
                    // new row appears.
                    _NewSelectionListLogicalName = slNew.LogicalName;
                    _selectionListDictionary.Add(slNew);
                    SelectionListsView.RefreshData();
                    int slnewRH = SelectionListsView.FocusedRowHandle;
                    SelectionListsView.SelectRow(slnewRH);
                    // Scrolls so the new row sits within a 20-row window: with 50 rows and the new
                    // row at 40, TopRowIndex becomes 30; at row 10 it becomes 10; with 20 rows or
                    // fewer nothing is scrolled.
                    if (SelectionListsView.RowCount - 20 > 0)
                    {
                        if (SelectionListsView.RowCount - 20 < slnewRH)
                            SelectionListsView.TopRowIndex = SelectionListsView.RowCount - 20;
                        else
                            SelectionListsView.TopRowIndex = slnewRH;
                    }
                    SelectionListsView.MakeRowVisible(slnewRH);
                }
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by add new selectionlistname", ex);
            }

            return slNew;
        }

        /// <summary>
        /// Method to create New Selection List
        /// </summary>
        /// <param name="listType">type of the selection list to create</param>
        /// <param name="lastNewSelectionListLogicalName">proposed name; receives the logical name of the created list</param>
        /// <returns>returns true: new selection list is created</returns>
        public bool GetNewSelectionListName(SelectionListType listType, ref string lastNewSelectionListLogicalName)
        {
            try
            {
                // The dialog starts with the caller's last name or, when that is empty or blank,
                // the default name text.
                string selListName = (String.IsNullOrWhiteSpace(lastNewSelectionListLogicalName) ? Resources.SelListManS3 : lastNewSelectionListLogicalName);

                // The dialog may change listType through the ref argument, so the type chosen
                // there is used for creation below.
                _SelectionListNewName = InputDialogBox.Show(Resources.SelListManS2,
                                                            selListName,
                                                            Properties.Resources.SelListManS1,
                                                            "NEW_SELECTION_LIST",
                                                            ref listType,
                                                            true);

                // An empty result means the dialog was cancelled; the ref argument is cleared on
                // every failing path.
                if (_SelectionListNewName == "")
                {
                    lastNewSelectionListLogicalName = "";
                    return false;
                }

                _SelectionListNewName = _SelectionListNewName.Trim();
                // Leaving the default name text unchanged, or entering only blanks, is refused
                // with a warning.
                if (_SelectionListNewName == Resources.SelListManS3 || _SelectionListNewName == "")
                {
                    XtraMessageBox.Show(this, Resources.SelListManS5, ValnoRo.GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lastNewSelectionListLogicalName = "";
                    return false;
                }
                else
                {
                    // The filter is cleared so the newly added row is visible and can be focused.
                    SelectionListsColumn.ClearFilter();
                    if (AddNewSelectionList(listType) == null)
                    {
                        lastNewSelectionListLogicalName = "";
                        return false;
                    }
                    // ZIP and user-name lists get no entry editor, matching
                    // FocusedRowChangedMethod, which enables it only for UserList, AutoText and
                    // Salutations names.
                    RightPartLayoutPanel.Enabled = !listType.HasFlag(SelectionListType.Zips) 
                        && !listType.HasFlag(SelectionListType.UserNames);

                    lastNewSelectionListLogicalName = _NewSelectionListLogicalName;

                    return true;
                }

            }
            catch(Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by create new selectionlistname", ex);
                lastNewSelectionListLogicalName = "";
                return false;
            }
        }

        /// <summary>
        /// Handles Event if user cklicked New Selectionlist Button
        /// </summary>
        private void NewSelectionList_Click(object sender, EventArgs e)
        {
            SelectionListsView.OptionsBehavior.Editable = false;
            string newName = "";
            // Starts from the default type; the name dialog lets the user pick the real type.
            GetNewSelectionListName(default(SelectionListType), ref newName);
        }

        #endregion
        #region Delete selection Lists
        /// <summary>
        /// Fills an List with FieldInfooobjects, that are assigned to the selection list
        /// </summary>
        /// <param name="selectionList">Selection List logical name and mame seperated by a comma</param>
        /// <returns>List with FieldInfooobjects, that are assigned to the selection list</returns>
        private List<FieldInfo> GetAssignedToFieldInfo(string selectionList)
        {
            // Fields are queried again here so the lookup sees the current SelectionList values,
            // not the snapshot from Init.
            _slAssingnedToFieldInfos = new XPCollection<FieldInfo>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse("SelectionList != '$Empty$' AND SelectionList IS NOT NULL"));
            // Braces are stripped before comparing, for example "{Colors,UserList7}" becomes
            // "Colors,UserList7"; the comparison is then exact and case-sensitive.
            if (selectionList.Contains('{') && selectionList.Contains('}'))
                selectionList = selectionList.Replace("{", "").Replace("}", "");

            return _slAssingnedToFieldInfos.Where(fi => fi.SelectionList == selectionList).ToList<FieldInfo>();
        }

        /// <summary>
        /// Hanels the delete proccess if some Fields are assigned to a selection list
        /// </summary>
        /// <param name="assignetToFieldInfos">FieldInfos that are assigned to the selection list</param>
        /// <param name="slToDelete">Selection List that will be deleted</param>
        /// <param name="changeButtonsCaption">Change caption of the Buttons in the from</param>
        private void DeleteAssignedFields(List<FieldInfo> assignetToFieldInfos, SelectionListDictionary slToDelete, bool changeButtonsCaption, List<SelectionListDictionary> allowToSelect)
        {
            try
            {
                // With no bound fields nothing is deleted here, but the default unit of work is
                // still committed.
                if (assignetToFieldInfos != null && assignetToFieldInfos.Count > 0)
                {
                    using (DeleteAssignedSelectionListDialog dlg = new DeleteAssignedSelectionListDialog())
                    {
                        dlg.SelectionListName = slToDelete.UserLevelName;
                        dlg.AssignedFields = assignetToFieldInfos;
                        dlg.SelectionLists = allowToSelect;
                        dlg.ChangeButtonsCaption = changeButtonsCaption;

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            // The list is deleted only for an OK result with a delete option other
                            // than Cancel; bound fields are then pointed at the value chosen in
                            // the dialog.
                            if (dlg.SelectedDeleteOption != DeleteOption.Cancel)
                            {
                                DeleteSelectionList(slToDelete);
                                string nameToSet = dlg.SelectedValue;

                                if (nameToSet != null)
                                {
                                    // "$Empty$" is written as is; a chosen logical name is
                                    // expanded to "UserLevelName,LogicalName", the form used
                                    // elsewhere for field bindings.
                                    if (!nameToSet.Equals("$Empty$"))
                                    {
                                        SelectionListDictionary slDic = _selectionListDictionary.Where(sld => sld.LogicalName == nameToSet).FirstOrDefault();
                                        if (slDic != null)
                                            nameToSet = slDic.UserLevelName + "," + slDic.LogicalName;
                                    }


                                    foreach (FieldInfo fi in assignetToFieldInfos)
                                    {
                                        fi.SelectionList = nameToSet;
                                    }
                                }
                            }
                        }
                    }
                }
                // Field changes live in the default unit of work and need their own commit; list
                // deletion was committed inside DeleteSelectionList.
                GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in DeleteAssignedFields", ex);
            }
        }

        /// <summary>
        /// Deletes selected List in Grid
        /// </summary>
        private void DeleteSelectedList()
        {
            try
            {
                int[] intArray = SelectionListsView.GetSelectedRows();
                // With more than one row selected, SYMBOLS and AUTOTEXT are skipped, one
                // confirmation covers all, and each list is deleted without its own question.
                if (intArray.Count() > 1)
                {
                    List<SelectionListDictionary> selectionListsToDelete = new List<SelectionListDictionary>();
                    foreach (int i in intArray)
                    {
                        SelectionListDictionary selectionListDictionary = (SelectionListDictionary)SelectionListsView.GetRow(i);
                        if ((selectionListDictionary != null) &&
                            (!selectionListDictionary.LogicalName.ToUpper().Equals("SYMBOLS")) &&
                            (!selectionListDictionary.LogicalName.ToUpper().Equals("AUTOTEXT")))
                        {
                            selectionListsToDelete.Add(selectionListDictionary);
                        }
                    }
                    // The count in the question is the number of deletable lists, so protected
                    // rows in the selection are not counted.
                    string message = String.Format(Properties.Resources.SelListDeleteMore, selectionListsToDelete.Count);
                    if (XtraMessageBox.Show(this, message, ValnoRo.GardatraMain.MessageBoxTitle,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Lists being deleted are removed from the replacement choices so bound
                        // fields cannot be moved to a list that is about to go.
                        List<SelectionListDictionary> allowedToSelect = _selectionListDictionary.ToList<SelectionListDictionary>();
                        allowedToSelect.RemoveAll(sl => selectionListsToDelete.Contains(sl));

                        foreach (SelectionListDictionary sl in selectionListsToDelete)
                        {
                            DeleteOneSelectionList(sl, false, allowedToSelect, true);
                        }
                    }
                }
                else
                {
                    // A single delete uses the focused row, asks for confirmation, and offers all
                    // other lists as replacements.
                    SelectionListDictionary slToDelete = (SelectionListDictionary)SelectionListsView.GetFocusedRow();
                    List<SelectionListDictionary> allowedToSelect = _selectionListDictionary.ToList<SelectionListDictionary>();
                    allowedToSelect.Remove(slToDelete);
                    DeleteOneSelectionList(slToDelete, true, allowedToSelect, false);
                }


            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by delete selectionlist", ex);
            }
        }

        /// <summary>
        /// Deletes one SelctionList
        /// </summary>
        /// <param name="slToDelete"></param>
        /// <param name="askForDelete"></param>
        /// <param name="allowedToSelect"></param>
        /// <param name="changeButtonCaption"></param>
        private void DeleteOneSelectionList(SelectionListDictionary slToDelete, bool askForDelete, List<SelectionListDictionary> allowedToSelect, bool changeButtonCaption)
        {
            // SYMBOLS and AUTOTEXT are never deleted here, whatever the caller passes; null is
            // ignored.
            if ((slToDelete != null) &&
                (!slToDelete.LogicalName.ToUpper().Equals("SYMBOLS")) && (!slToDelete.LogicalName.ToUpper().Equals("AUTOTEXT")))
            {
                // A list used by pbd is not deleted at all; only a warning is shown.
                if (_pbdHelper.SelectionListAssignedToPbd(slToDelete.FullName))
                {
                    XtraMessageBox.Show(this, Properties.Resources.PBD_Error_MSG, ValnoRo.GardatraMain.MessageBoxTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Lists without bound fields are deleted after an optional question; lists
                    // with bound fields go through the dialog that also rebinds those fields.
                    List<FieldInfo> assignetToFieldInfos = GetAssignedToFieldInfo(slToDelete.FullName);
                    if (assignetToFieldInfos.Count == 0)
                    {
                        bool delete;
                        if (askForDelete)
                        {
                            string message = String.Format(Properties.Resources.SelListDelete, slToDelete.UserLevelName);

                            delete = XtraMessageBox.Show(this, message, ValnoRo.GardatraMain.MessageBoxTitle,
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                        }
                        else
                        {
                            delete = true;
                        }
                        if (delete)
                        {
                            DeleteSelectionList(slToDelete);
                        }
                    }
                    else
                    {
                        DeleteAssignedFields(assignetToFieldInfos, slToDelete, changeButtonCaption, allowedToSelect);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected SelectionList
        /// </summary>
        private void DeleteSelectionList(SelectionListDictionary slToDelete)
        {
            try
            {
                // The entry collection is filtered to slToDelete and its entries are removed one by
                // one before the list itself, so no entry is left behind for the list's ID.
                _abbreviationList.Criteria = CriteriaOperator.Parse("ListenId = '" + slToDelete.ID.ToString() + "'");
                while (_abbreviationList.Count != 0)
                {
                    _abbreviationList.Remove(_abbreviationList[0]);
                }

                // Entries are gone by now; the list is deleted and removed from the bound
                // collection, and both are committed together.
                slToDelete.Delete();
                _selectionListDictionary.Remove(slToDelete);
                GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                // Focusing row 1 and then row 0 makes the focused handle change, so the
                // FocusedRowChanged handler refreshes the right side for the new first row.
                if (SelectionListsView.RowCount >= 1)
                {
                    SelectionListsView.FocusedRowHandle = 1;
                    SelectionListsView.FocusedRowHandle = 0;
                }
            }

            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in DeleteSelectionList", ex);
            }
        }

        /// <summary>
        /// Handels Event if User selected Delete Option
        /// </summary>
        private void SelectionListsGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete in the grid works only when the delete button is enabled, so lists
                // protected by FocusedRowChangedMethod cannot be deleted by key.
                if (_canEditSelLists && btnDeleteSelectionList.Enabled)
                {
                    DeleteSelectedList();
                }
            }
        }

        private void DeleteSelectionList_Click(object sender, EventArgs e)
        {
            SelectionListsView.OptionsBehavior.Editable = false;
            if (_canEditSelLists)
            {
                DeleteSelectedList();
            }
        }
        #endregion
        #region changeLogicalname
        private void SelectionListsView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                // Runs after a rename in the grid; the name is cleaned, checked and either kept or
                // reset to the value captured in CellValueChanging.
                bool isBadInput = false;

                SelectionListDictionary slValueChanged = (SelectionListDictionary)SelectionListsView.GetRow(e.RowHandle);

                SelectionListsColumn.ClearFilter();

                if (slValueChanged != null)
                {
                    // The trimmed original name is only used in the illegal-character message.
                    string okayString = slValueChanged.UserLevelName;
                    okayString = okayString.Trim();

                    string lastSymbol = string.Empty;
                    // Illegal characters are removed; when the result is not blank it becomes the
                    // new name and the user is told afterwards.
                    if (SelectionManagerHelper.HaveSymbolnameWrongSigns(slValueChanged.UserLevelName))
                    {
                        lastSymbol = SelectionManagerHelper.ReplaceIllegalCharacter(slValueChanged.UserLevelName, string.Empty);
                        isBadInput = true;
                    }

                    if (!string.IsNullOrWhiteSpace(lastSymbol))
                        slValueChanged.UserLevelName = lastSymbol;

                    // An empty name falls back to the old name captured when editing started.
                    if (String.IsNullOrEmpty(slValueChanged.UserLevelName))
                    {
                        slValueChanged.UserLevelName = _PreviousCellValue;
                        _PreviousCellValueStored = false;
                    }

                    // AutoText cannot be renamed: the old name is restored and the
                    // illegal-character message is suppressed.
                    if (slValueChanged.LogicalName.ToUpper().Equals("AUTOTEXT"))
                    {
                        XtraMessageBox.Show(this, Resources.SelListManS8 + " " + _PreviousCellValue + " " + Resources.SelListManS9, ValnoRo.GardatraMain.MessageBoxTitle);
                        slValueChanged.UserLevelName = _PreviousCellValue;
                        _PreviousCellValueStored = false;
                        isBadInput = false;
                    }
                    else
                    {
                        // A count above 1 means another row already has this name besides the
                        // edited row, so the old name is restored.
                        int count = _selectionListHelper.FindAllRowHandle(SelectionListsView, slValueChanged.UserLevelName, 0);

                        if (count > 1)
                        {
                            string message = Resources.SelListWarning1;
                            message = message.Replace("{REPLACE}", slValueChanged.UserLevelName);
                            XtraMessageBox.Show(this, message, ValnoRo.GardatraMain.MessageBoxTitle);
                            slValueChanged.UserLevelName = _PreviousCellValue;
                            _PreviousCellValueStored = false;
                        }
                        else
                        {
                            if (isBadInput)
                            {
                                XtraMessageBox.Show(this, string.Format(Properties.Resources.SysMan_IllegalSign, okayString), GardatraMain.MessageBoxTitle,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }

                            // Fields bound to the old full name are rebound, for example from
                            // "Colors,UserList7" to "Colours,UserList7"; the logical name stays
                            // the same.
                            List<FieldInfo> assignTo = GetAssignedToFieldInfo(_previousCellValueFull);
                            foreach(FieldInfo field in assignTo)
                            {
                                field.SelectionList = slValueChanged.UserLevelName + "," + slValueChanged.LogicalName;
                            }

                            // FieldInfo changes and the renamed list are in different units of
                            // work, so both are committed.
                            GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
                            GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                            _PreviousCellValueStored = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by valuechanged", ex);
            }
        }

        private void SelectionListsView_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                // Only the first change of an edit stores the old name, so typing several
                // characters still keeps the original for a possible revert.
                if (!_PreviousCellValueStored)
                {

                    SelectionListDictionary slValueChanged = (SelectionListDictionary)SelectionListsView.GetRow(e.RowHandle);

                    if (slValueChanged != null)
                    {
                        
                        _PreviousCellValue = slValueChanged.UserLevelName;
                        _previousCellValueFull = slValueChanged.FullName;
                        _PreviousCellValueStored = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by valuechanging", ex);
            }
        }
        #endregion
        #region Edit Selectionlist
        /// <summary>
        /// Search row of user selected selection list and mark it
        /// </summary>
        private void SelectRowWithLogicalName(string logicalName)
        {
            try
            {
                // Linear search over visible rows with a case-insensitive comparison; the first
                // match is focused and selected.
                for (int i = 0; i < SelectionListsView.RowCount; i++)
                {
                    SelectionListDictionary dicRow = (SelectionListDictionary)SelectionListsView.GetRow(i);

                    if (dicRow.LogicalName.ToUpper().Equals(logicalName.ToUpper()))
                    {
                        // For symbol lists the permission check runs again, which can show the
                        // no-session warning.
                        if (dicRow.LogicalName.ToUpper().StartsWith("SYMBOLS"))
                            CheckEditPermissions();

                        SelectionListsView.FocusedRowHandle = i;
                        SelectionListsView.SelectRow(SelectionListsView.FocusedRowHandle);
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure can't select row with logicalname", ex);
            }
        }

        private void EditSelectionListHelper()
        {
            // Renaming needs exactly one selected row; the first column is focused so the editor
            // opens on the name.
            if (SelectionListsView.SelectedRowsCount == 1)
            {
                SelectionListsView.FocusedColumn = SelectionListsView.Columns[0];
                SelectionListDictionary slDic = (SelectionListDictionary)SelectionListsView.GetFocusedRow();

                // Lists used by pbd cannot be renamed, because their full name is referenced
                // there.
                if (_pbdHelper.SelectionListAssignedToPbd(slDic.FullName))
                {
                    XtraMessageBox.Show(Properties.Resources.PBD_Errormsg_Rename, ValnoRo.GardatraMain.MessageBoxTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The grid is made editable only for users with permission and for lists other
                    // than ZIPS; every action button resets Editable to false.
                    if (_canEditSelLists && 0 != string.Compare(slDic.LogicalName, "ZIPS", StringComparison.OrdinalIgnoreCase))
                    {
                        SelectionListsView.OptionsBehavior.Editable = true;
                        SelectionListsView.ShowEditor();
                    }
                }
            }
        }

        /// <summary>
        /// Handles Edit Selection List Button Event
        /// </summary>
        private void EditSelectionList_Click(object sender, EventArgs e)
        {
            try
            {
                SelectionListsView.OptionsBehavior.Editable = false;
                EditSelectionListHelper();
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Can't initialise column in SlectionLists to rename", ex);
            }
        }
        #endregion 
        #region Copy SelectionList
        private void CopySelectionListMethod()
        {
            SelectionListsColumn.ClearFilter();
            int rh = SelectionListsView.FocusedRowHandle;
            SelectionListDictionary sl = (SelectionListDictionary)SelectionListsView.GetRow(rh);
            if (sl != null)
            {
                // The copy name is the source name plus "_copy", for example "Colors_copy";
                // AddNewSelectionList asks for another if that is taken.
                _SelectionListNewName = sl.UserLevelName + "_copy";
                // Type follows the source logical name: "ZIPs" and "UserNames" prefixes are
                // compared case-sensitively, SYMBOLS in any case, and everything else is treated
                // as a user list.
                SelectionListType listType = SelectionListType.UserList;
                if (sl.LogicalName.StartsWith("ZIPs"))
                    listType = SelectionListType.Zips;

                if (sl.LogicalName.ToUpper().StartsWith("SYMBOLS"))
                {
                    listType = SelectionListType.Symbols;
                }

                if (sl.LogicalName.StartsWith("UserNames"))
                    listType = SelectionListType.UserNames;

                SelectionListDictionary slNew = AddNewSelectionList(listType);
                if (slNew == null)
                    return;

                // New entries are collected first and added afterwards, so _abbreviationList is
                // not changed while it is being enumerated.
                ArrayList temporaerList = new ArrayList();

                _abbreviationList.Criteria = CriteriaOperator.Parse("ListenId = '" + sl.ID.ToString() + "'");

                if (_abbreviationList.Count > 0)
                {

                    foreach (SelectionList alt in _abbreviationList)
                    {
                        SelectionList slNeu = new SelectionList(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                        slNeu.Kurzform = alt.Kurzform;
                        slNeu.Langform = alt.Langform;
                        slNeu.ListenId = slNew.ID;
                        temporaerList.Add(slNeu);
                    }

                    foreach (SelectionList obj in temporaerList)
                    {
                        _abbreviationList.Add(obj);
                    }
                }
                // The copied entries point at the new list's ID and are committed in one step
                // after the list itself was committed.
                GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();

                // Focusing row 0 and then the current row raises a focus change so the right side
                // is reloaded for that row.
                rh = SelectionListsView.FocusedRowHandle;
                SelectionListsView.FocusedRowHandle = 0;
                SelectionListsView.FocusedRowHandle = rh;
            }
        }

        private void CopySelectionList_Click(object sender, EventArgs e)
        {
            SelectionListsView.OptionsBehavior.Editable = false;
            CopySelectionListMethod();
        }
        #endregion
        #region Abbreviation
        private void ShowFocusedAbbreviation()
        {
            try
            {
                AbbreviationEdit.ErrorText = string.Empty;

                int rh = AbbreviationView.FocusedRowHandle;
                // Special handles show empty fields; a real row copies its short and long form
                // into the edit fields.
                if (rh != DevExpress.XtraGrid.GridControl.InvalidRowHandle
                        && rh != DevExpress.XtraGrid.GridControl.NewItemRowHandle
                        && rh != GridControl.AutoFilterRowHandle)
                {
                    SelectionList selectedAbbreviation =
                        (SelectionList)AbbreviationView.GetRow(rh);

                    AbbreviationEdit.Text = selectedAbbreviation.Kurzform;
                    TextToAbbreviationEdit.Text = selectedAbbreviation.Langform;
                }
                else
                {
                    AbbreviationEdit.Text = "";
                    TextToAbbreviationEdit.Text = "";
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Can't show focused abbreviation", ex);
            }
        }

        /// <summary>
        /// Handles Event if the focused row changed
        /// </summary>
        private void AbbreviationView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowFocusedAbbreviation();
        }

        #region New Abbreviation
        private bool CheckInput()
        {
            try
            {
                // Both fields must be non-empty; whitespace-only text passes this check.
                if (AbbreviationEdit.Text != "" && TextToAbbreviationEdit.Text != "")
                {
                    return true;
                }
                else
                {
                    XtraMessageBox.Show(this, Resources.SelListManS6, ValnoRo.GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Can't check input", ex);
            }
            return false;
        }

        private void ClearAbbreviationFilter()
        {
            AbbreviationColumn.ClearFilter();
            AbbreviationTextColumn.ClearFilter();
        }

        private void NewAbbreviationMethod()
        {
            // Opens the edit panel with empty fields and marks the next Accept as creating an
            // entry.
            RightDownPart.Enabled = true;
            NewAbbreviationClicked = true;
            AbbreviationEdit.Text = "";
            TextToAbbreviationEdit.Text = "";
            AbbreviationEdit.Focus();
        }

        private void NewAbbreviation_Click(object sender, EventArgs e)
        {
            SelectionListsView.OptionsBehavior.Editable = false;
            NewAbbreviationMethod();
        }
        #endregion

        private bool CreateNewAbbreviation()
        {
            try
            {
                SelectionListDictionary row =
                       (SelectionListDictionary)SelectionListsView.GetFocusedRow();

                // Nothing is created without a focused list or with incomplete input; both cases
                // return false.
                if ((row != null) && CheckInput())
                {
                    ClearAbbreviationFilter();

                    string originalInput = AbbreviationEdit.Text;
                    originalInput = originalInput.Trim();

                    // The trimmed short form is checked against the entry grid; a taken name is
                    // replaced by a free proposal and the user is told which one is used.
                    string proposeAbbreviationName = _selectionListHelper.GetNextFreeName(AbbreviationView, originalInput, 0);
                    if (proposeAbbreviationName != "FAILURE")
                    {
                        if (proposeAbbreviationName != originalInput)
                        {
                            XtraMessageBox.Show(this, Resources.SelListManS7 + " \"" + originalInput + "\" " + Resources.SymManS6 + " " + Resources.SelListManS4 + " " + proposeAbbreviationName, GardatraMain.MessageBoxTitle);
                        }

                        SelectionList newAbbreviation = new SelectionList(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                        // The short form saved is the proposed free name, the long form is stored
                        // untrimmed, and ListenId ties the entry to the focused list.
                        newAbbreviation.Kurzform = proposeAbbreviationName;
                        newAbbreviation.Langform = TextToAbbreviationEdit.Text;
                        newAbbreviation.ListenId = row.ID;

                        _abbreviationList.Add(newAbbreviation);
                        GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();

                        AbbreviationView.RefreshData();
                        return true;
                    }
                }
                return false;
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Can't create new abbreviation", ex);
                return false;
            }
        }



        private void SetAbbreviationValues(string abbr, string abbrText)
        {

            try
            {
                // Writes into the focused entry, commits and reloads it so the grid shows the
                // stored values.
                SelectionList selectedAbbr = (SelectionList)AbbreviationView.GetFocusedRow();
                selectedAbbr.Kurzform = abbr;
                selectedAbbr.Langform = abbrText;
                GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                selectedAbbr.Reload();
                AbbreviationView.RefreshData();
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by set new abbreviation data", ex);
            }
        }
        #region Update Abbreviation
        private void EditAbbreviationMethod()
        {
            // Opens the edit panel on the values already shown and marks the next Accept as an
            // edit.
            RightDownPart.Enabled = true;
            NewAbbreviationClicked = false;
        }

        private void EditAbbreviation_Click(object sender, EventArgs e)
        {
            SelectionListsView.OptionsBehavior.Editable = false;
            EditAbbreviationMethod();
        }

        private bool EditCurrentAbbreviation()
        {
            try
            {
                if (CheckInput())
                {
                    string newAbbreviation = AbbreviationEdit.Text;
                    newAbbreviation = newAbbreviation.Trim();
                    // A count of 0 means the short form is unused, so it is saved; a count of 1 is
                    // accepted only when it is the focused entry's own short form.
                    int count = _selectionListHelper.FindAllRowHandle(AbbreviationView, newAbbreviation, 0);
                    if (count == 0)
                    {
                        SetAbbreviationValues(newAbbreviation, TextToAbbreviationEdit.Text);
                        return true;
                    }
                    else
                    {
                        if (count == 1)
                        {

                            SelectionList selectedAbbr = (SelectionList)AbbreviationView.GetFocusedRow();
                            if (selectedAbbr.Kurzform == newAbbreviation)
                            {
                                SetAbbreviationValues(newAbbreviation, TextToAbbreviationEdit.Text);
                                return true;
                            }
                            else
                            {
                                // The short form belongs to another entry, so the warning is shown
                                // and the fields go back to the focused entry's values.
                                XtraMessageBox.Show(this, Resources.SelListManS7 + " \"" + newAbbreviation + "\" " + Resources.SymManS6,
                                                    ValnoRo.GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                AbbreviationEdit.Text = selectedAbbr.Kurzform;
                                TextToAbbreviationEdit.Text = selectedAbbr.Langform;
                                return false;
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by edit abbreviation data", ex);
                return false;
            }
        }
        #endregion
        #region Insert Field

        private void AddFieldMethod()
        {
            try
            {
                string fieldType = "<";

                // The combo index selects the field in _fieldInfoToInsert, which holds the same
                // items in the same order.
                FieldInfo fieldInfo = _fieldInfoToInsert[InsertFieldComboBoxEdit.SelectedIndex];
                if (fieldInfo != null)
                {
                    // The placeholder is inserted at the caret: with "Dear " and caret 5,
                    // DisplayName "Name" and LogicalName "NAME" give "Dear <Name,NAME>".
                    int position = TextToAbbreviationEdit.SelectionStart;
                    string parentLangForm = TextToAbbreviationEdit.Text;

                    fieldType += fieldInfo.DisplayName + ",";
                    fieldType += fieldInfo.LogicalName;
                    fieldType += ">";
                    parentLangForm = parentLangForm.Insert(position, fieldType);
                    TextToAbbreviationEdit.Text = parentLangForm;
                    // The caret moves to the end of the text after the insert.
                    TextToAbbreviationEdit.SelectionStart = parentLangForm.Length;
                }
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by add field name", ex);
            }
        }

        private void AddField_Click(object sender, EventArgs e)
        {
            AddFieldMethod();
        }
        #endregion
        #region Accept

        private void AcceptMethod()
        {
            AbbreviationEdit.ErrorText = string.Empty;
            bool containsAbbreviation = false;
            bool allRight = true;
            string newAbbreviation = AbbreviationEdit.Text;
            // New entries are checked case-insensitively against the entries currently loaded,
            // then against the reserved AutoText letters.
            if (NewAbbreviationClicked)
            {
                containsAbbreviation = _abbreviationList.Any(i => i.Kurzform.Equals(newAbbreviation, StringComparison.InvariantCultureIgnoreCase));

                if (!containsAbbreviation)
                    containsAbbreviation = CheckAutoTextAbbreviation(newAbbreviation);

                if (containsAbbreviation)
                {
                    AbbreviationEdit.ErrorText = Resources.AbbreviationExistAlready;
                    return;
                }
                else allRight = CreateNewAbbreviation();
            }
            else
            {

                // Edits only check the reserved letters here; EditCurrentAbbreviation does the
                // duplicate check against the grid.
                containsAbbreviation = CheckAutoTextAbbreviation(newAbbreviation);

                if (containsAbbreviation)
                {
                    AbbreviationEdit.ErrorText = Resources.AbbreviationExistAlready;
                    return;
                }
                else allRight = EditCurrentAbbreviation();
            }

            // The panel stays open after a failed save so the user can correct the input.
            if (allRight)
            {
                RightDownPart.Enabled = false;
                NewAbbreviationClicked = false;
            }
        }

        /// <summary>
        /// Check if now in the Autotext SelectionList a correct Abbrevation is used
        /// </summary>
        /// <param name="newAbbreviation">new abbreviation</param>
        /// <returns>true falls ein reservierter Name verwendet wird, false wenn alles ok ist</returns>
        private bool CheckAutoTextAbbreviation(string newAbbreviation)
        {
            bool withReserevedNames = false;

            // Only the AutoText list reserves D, N and Z, in any case; for every other list this
            // returns false.
            SelectionListDictionary selList = SelectionListsView.GetFocusedRow() as SelectionListDictionary;
            if (selList != null && selList.LogicalName.ToUpper() == "AUTOTEXT")
            {
                if (newAbbreviation.Equals("D", StringComparison.InvariantCultureIgnoreCase) ||
                    newAbbreviation.Equals("N", StringComparison.InvariantCultureIgnoreCase) ||
                    newAbbreviation.Equals("Z", StringComparison.InvariantCultureIgnoreCase))
                {
                    withReserevedNames = true;
                }
            }

            return withReserevedNames;
        }

        private void Accept_Click(object sender, EventArgs e)
        {
            AcceptMethod();
        }
        #endregion
        #region Cancel
        private void CancelMethod()
        {
            try
            {
                // Discards the panel's input by reloading the focused entry's values into the
                // fields.
                RightDownPart.Enabled = false;
                ShowFocusedAbbreviation();
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by cancel abbreviation", ex);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            CancelMethod();
        }
        #endregion

        #region Delete Abbreviation
        private void DeleteSelectedAbbreviation()
        {
            try
            {
                SelectionList row
                            = (SelectionList)AbbreviationView.GetFocusedRow();

                if (row != null)
                {
                    // The long form is placed into the {REPLACE} marker of the confirmation text;
                    // No leaves the entry in place.
                    string zeichen = row.Langform;

                    string message = Resources.SelListManDelAbbr;
                    message = message.Replace("{REPLACE}", zeichen);
                    if (XtraMessageBox.Show(this, message, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    // The focused entry row is removed through the helper and the deletion is
                    // committed in the system database.
                    _selectionListHelper.DeleteRow(AbbreviationView);

                    GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();

                    // Focusing 1 then 0 forces a focus change so the edit fields show the new
                    // first entry.
                    if (AbbreviationView.RowCount >= 1)
                    {
                        AbbreviationView.FocusedRowHandle = 1;
                        AbbreviationView.FocusedRowHandle = 0;
                    }
                    else
                    {
                        AbbreviationView.FocusedRowHandle = 0;
                    }
                }

            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("SelectionListManager: Failure by delete abbereviation", ex);
            }
        }

        private void DeleteAbbreviation_Click(object sender, EventArgs e)
        {
            SelectionListsView.OptionsBehavior.Editable = false;
            DeleteSelectedAbbreviation();
        }
        #endregion

        #endregion
        private void SelectionListManager_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is handled by hand: each focused control sets an index and the switch focuses
            // the control that follows it.
            if (e.KeyCode == Keys.Tab)
            {
                // Checks run in order, so a later match wins; when nothing listed has focus, the
                // previous index is reused.
                if (SelectionListsView.IsFocusedView)
                    _IndexCurrentControl = 2;
                if (btnNewSelectionList.Focused)
                    _IndexCurrentControl = 3;
                if (btnEditSelectionListButton.Focused)
                    _IndexCurrentControl = 4;
                if (btnDeleteSelectionList.Focused)
                    _IndexCurrentControl = 5;
                if (btnCopySelectionList.Focused)
                    _IndexCurrentControl = 6;
                if (btnImportExport.Focused)
                    _IndexCurrentControl = 7;
                if (CloseButton.Focused)
                    _IndexCurrentControl = 8;
                if (AbbreviationView.IsFocusedView)
                    _IndexCurrentControl = 9;
                if (NewAbbreviation.Focused)
                    _IndexCurrentControl = 10;
                if (EditAbbreviation.Focused)
                    _IndexCurrentControl = 11;
                // From the entry delete button, Tab goes to the short-form field when it is
                // enabled and back to the list grid when it is not.
                if (DeleteAbbreviation.Focused && AbbreviationEdit.Enabled)
                    _IndexCurrentControl = 12;
                if (DeleteAbbreviation.Focused && !AbbreviationEdit.Enabled)
                    _IndexCurrentControl = 1;
                if (AbbreviationEdit.Focused)
                    _IndexCurrentControl = 13;
                if (AbbreviationEdit.IsEditorActive)
                    _IndexCurrentControl = 13;
                if (TextToAbbreviationEdit.Focused)
                    _IndexCurrentControl = 14;
                if (TextToAbbreviationEdit.IsEditorActive)
                    _IndexCurrentControl = 14;
                if (InsertFieldComboBoxEdit.Focused)
                    _IndexCurrentControl = 15;
                if (InsertFieldComboBoxEdit.IsEditorActive)
                    _IndexCurrentControl = 15;
                if (AddField.Focused)
                    _IndexCurrentControl = 16;
                if (Accept.Focused)
                    _IndexCurrentControl = 17;
                if (Cancel.Focused)
                    _IndexCurrentControl = 1;

                // Cycle: list grid, New, Edit, Delete, Copy, Import/Export, Close, entry grid, new
                // entry, edit entry, delete entry, short form, long form, field combo, Add Field,
                // Accept, Cancel, back to the list grid.
                switch (_IndexCurrentControl)
                {
                    case 1:
                        SelectionListsView.Focus();
                        break;
                    case 2:
                        btnNewSelectionList.Focus();
                        break;
                    case 3:
                        btnEditSelectionListButton.Focus();
                        break;
                    case 4:
                        btnDeleteSelectionList.Focus();
                        break;
                    case 5:
                        btnCopySelectionList.Focus();
                        break;
                    case 6:
                        btnImportExport.Focus();
                        break;
                    case 7:
                        CloseButton.Focus();
                        break;
                    case 8:
                        AbbreviationView.Focus();
                        break;
                    case 9:
                        NewAbbreviation.Focus();
                        break;
                    case 10:
                        EditAbbreviation.Focus();
                        break;
                    case 11:
                        DeleteAbbreviation.Focus();
                        break;
                    case 12:
                        AbbreviationEdit.Focus();
                        break;
                    case 13:
                        TextToAbbreviationEdit.Focus();
                        break;
                    case 14:
                        InsertFieldComboBoxEdit.Focus();
                        break;
                    case 15:
                        AddField.Focus();
                        break;
                    case 16:
                        Accept.Focus();
                        break;
                    case 17:
                        Cancel.Focus();
                        break;
                }

                // Marking Tab as handled stops the default focus move, so only the cycle above
                // applies.
                e.Handled = true;
            }
            // Enter on a focused button runs that button's action here, because KeyPreview gives
            // the form the key first.
            if (e.KeyCode == Keys.Enter)
            {
                if (btnNewSelectionList.Focused)
                {
                    string newName = "";
                    GetNewSelectionListName(default(SelectionListType), ref newName);
                }

                if (btnDeleteSelectionList.Focused)
                    DeleteSelectedList();

                if (btnCopySelectionList.Focused)
                    CopySelectionListMethod();

                if (NewAbbreviation.Focused)
                    NewAbbreviationMethod();

                if (EditAbbreviation.Focused)
                    EditAbbreviationMethod();

                if (DeleteAbbreviation.Focused)
                    DeleteSelectedAbbreviation();

                if (AddField.Focused)
                    AddFieldMethod();

                // Enter in the long-form field saves like Accept and then puts focus on the
                // new-entry button, matching index 9 in the Tab cycle.
                if (Accept.Focused || TextToAbbreviationEdit.Focused ||TextToAbbreviationEdit.IsEditorActive)
                {
                    AcceptMethod();
                    _IndexCurrentControl = 9;
                    NewAbbreviation.Focus();
                }

                if (Cancel.Focused)
                    CancelMethod();

                if (btnImportExport.Focused)
                    ImportExportMethod();
            }
        }

        private void SelectionListsView_ColumnFilterChanged(object sender, EventArgs e)
        {
            // After filtering, the first visible row drives the right side; with no valid row or
            // no selection the entry grid is unbound and its buttons disabled.
            int visibleRH = SelectionListsView.GetVisibleRowHandle(0);
            if (visibleRH != DevExpress.XtraGrid.GridControl.InvalidRowHandle
                        && visibleRH != DevExpress.XtraGrid.GridControl.NewItemRowHandle
                        && visibleRH != GridControl.AutoFilterRowHandle
                        && SelectionListsView.SelectedRowsCount != 0)
            {
                FocusedRowChangedMethod(visibleRH);
            }
            else
            {
                AbbreviationGrid.DataSource = null;
                LabelControlSelectedList.Text = Resources.SelectLM1;
                SetSelectionListEntryButtonsEnabled(false);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #region Import/Export
        private void ImportExportMethod()
        {            
            using (SelectionListImportExportDialog slDialog = new SelectionListImportExportDialog())
            {
                slDialog.ShowDialog(this);
            }


            // The import/export dialog may change lists in the database, so the collection is
            // reloaded and the grid redrawn afterwards.
            _selectionListDictionary.Reload();

            SelectionListsView.RefreshData();

            SelectionListsGrid.Refresh();
        }
        private void importExportButton_Click(object sender, EventArgs e)
        {
            SelectionListsView.OptionsBehavior.Editable = false;
            ImportExportMethod();
        }
        #endregion

        private void SelectionListManagerForm_Shown(object sender, EventArgs e)
        {
            // Scrolls the focused list row into view once the form is first shown.
            SelectionListsView.MakeRowVisible(SelectionListsView.FocusedRowHandle, true);
        }
    }
}
