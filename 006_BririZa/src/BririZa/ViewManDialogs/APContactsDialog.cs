/*
 * Shows a grid of contacts and lets the user create, edit, delete, reassign and bulk-delete
 * contacts for the address whose key is passed in. OnLoad resolves services from the container and
 * reads a permission and a user setting that decide whether deletion is allowed. It then builds
 * the grid in InitTableControl and disables every modifying button when the address has a nonzero
 * ISFOREIGN member. Button states are recomputed on each current-record change and once a second
 * by a timer, by comparing the contact's SUPERID with the address key. A radio group switches
 * between all contacts and those whose CREATEDBY equals the current user's short name. On closing,
 * the layout is saved, the filter cleared, the data source reloaded and the grid unregistered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BririZa;
using static Gardatra.APUtil.APModules;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Settings.Interfaces;
using ValnoRo.UserManagement;
using ValnoRo.Utilities;
using SortingInfo = ValnoRo.GridControls.Classes.SortingInfo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BririZa.ViewManDialogs
{
    /// <summary>
    /// Summary description for APContactsDialog.
    /// </summary>
    public class APContactsDialog : XtraForm
    {
        /// <summary>
        /// Help context id passed to ModuleManager.StandardWinHelp by all three help entry points:
        /// F1, the help button and the title-bar help button.
        /// </summary>
        private const int IDH_WI_CONTACTS_LIST = 7951;
        /// <summary>
        /// Its string form is checked with the permission controller. If the command is not
        /// visible, both delete buttons stay disabled and their click handlers return early.
        /// </summary>
        private const int ID_INSERT_CONTACTS_DELETE = 45216;

        /// <summary>
        /// Key of the address being managed. It is compared with each contact's SUPERID, and a
        /// value of 0 never matches, so the per-contact buttons stay disabled.
        /// </summary>
        private int AddressMainId;
        private int _tableHandle;
        private IGridControl _gridControl;
        private DataSourceInfo _dataSourceInfo;
        private TableInfo _tableInfo;
        private IGridController gridController;
        /// <summary>
        /// Set around programmatic changes of radioScope.SelectedIndex so that OnScopeChanged does
        /// not apply a filter. It is also set on closing so that later scope events are ignored.
        /// </summary>
        bool ignore = false;
        /// <summary>
        /// Used as the CREATEDBY value for the own-contacts filter and handed to the assign dialog.
        /// </summary>
        private string UserShortName = "";
        /// <summary>
        /// True when the address has a nonzero ISFOREIGN member; delete, bulk delete and assign
        /// then stay disabled on every record change.
        /// </summary>
        private bool readOnlyAddress = false;
        /// <summary>
        /// Starts as true and is cleared in OnLoad when the delete command is not visible or the
        /// DisableEditContacts user setting is true.
        /// </summary>
        private bool deleteAllowed = true;

        private IRecordServiceProvider _recordServiceProvider;

        /// <summary>
        /// Calls SetButtonsOnRecordChanged every 1000 ms from OnLoad onward, in addition to the
        /// record-changed event, and is stopped first thing in OnFormClosing.
        /// </summary>
        private Timer updateTimer;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private SimpleButton btnExit;
        private SimpleButton btnHelp;

        private LabelControl labelControl1;
        private LabelControl labelAddress;
        private RadioGroup radioScope;
        private System.Windows.Forms.GroupBox groupBox1;
        private Panel panelControl;
        private SimpleButton btnNew;
        private SimpleButton btnChange;
        private SimpleButton btnDelete;
        private SimpleButton btnAssign;
        private SimpleButton btnDeleteTo;
        private LabelControl labelDetails;

        /// <summary>
        /// tableHandle selects the grid data source through IGridController.GetDataSourceInfo, and
        /// mainId is the address key. The timer is only created here; its interval and handler are
        /// set in OnLoad.
        /// </summary>
        public APContactsDialog(int tableHandle, int mainId)
        {
            _tableHandle = tableHandle;
            AddressMainId = mainId;
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();
            FormPositionHelper.RestorePostionFromRegistry(this, true, true,
                FormStartPosition.Manual);
            updateTimer = new Timer();

        }

        

        /// <summary>
        /// The data source info must be fetched before InitTableControl uses it, and the grid must
        /// exist before record counts and button states are read.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            _recordServiceProvider = GardatraMain.Container.ResolveType<IRecordServiceProvider>();

            radioScope.Properties.Items[0].Description = Properties.Resources.AllContacts;
            radioScope.Properties.Items[1].Description = Properties.Resources.OnlyOwnContacts;

            IPermissionController permissionController =
                GardatraMain.Container.ResolveType<IPermissionController>();
            // Visibility of this command serves as the delete permission.
            this.deleteAllowed = permissionController.IsCommandVisible(ID_INSERT_CONTACTS_DELETE.ToString());      

            ISettings settings = GardatraMain.Container.ResolveType<ISettings>();

            bool disableEdit = false;
            settings.ReadValueApSettings(SettingsScope.User, "DisableEditContacts", ref disableEdit);
            // A true setting withdraws only the delete rights; new, change and assign stay
            // governed by the other checks.
            if (disableEdit)
            {
                this.deleteAllowed = false;
            }

            UserShortName = GardatraMain.Container.ResolveType<IUserManagement>().CurrentUser.Shortname;

            IDatabaseSchema schema =
                GardatraMain.Container.ResolveType<IDatabaseSchema>();
            _tableInfo = schema.GetTableByName("CONTACTS");

            gridController =
                GardatraMain.Container.ResolveType<IGridController>();



            _dataSourceInfo = gridController.GetDataSourceInfo(_tableHandle);


            InitTableControl();

            Address address = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(AddressMainId);
            // An address key with no matching object leaves the label empty and, with ISFOREIGN
            // treated as 0, the address editable.
            labelAddress.Text = address == null ? "" : address.GetMultilineDisplayName();
            int isforeignVal = 0;
            // The HasMember check lets addresses without an ISFOREIGN member count as editable.
            // The cast assumes the stored value is an int.
            if (address != null && address.HasMember("ISFOREIGN"))
            {
                isforeignVal = (int)address.GetMemberValue("ISFOREIGN");
            }

            if (isforeignVal != 0)
            {
                // In read-only mode all modifying buttons are disabled and btnChange takes the
                // text of labelDetails.
                readOnlyAddress = true;
                this.Text = this.Text + " " + Properties.Resources.RES_ViewManContactDlgAdrIsRo;
                btnNew.Enabled = false;
                btnDelete.Enabled = false;
                btnDeleteTo.Enabled = false;
                btnAssign.Enabled = false;
                btnChange.Text = this.labelDetails.Text;
            }
            else
            {
                // Initial state for an editable address: every button needs at least one record.
                // The record events and the timer later refine this per contact.
                int recordCount = gridController.GetRecordCount(_dataSourceInfo);
                btnDelete.Enabled = recordCount > 0 && deleteAllowed;
                btnDeleteTo.Enabled = recordCount > 0 && deleteAllowed;
                btnAssign.Enabled = recordCount > 0;
                btnChange.Enabled = recordCount > 0;
            }

            // set button enabled/ disabled dependig on current contact
            // i.e. if current contact belongs to address 
            updateTimer.Interval = 1000;
            updateTimer.Tick += UpdateTimerTick;
            updateTimer.Start();
        }

        private void UpdateTimerTick(object sender, EventArgs e)
        {
            this.SetButtonsOnRecordChanged();
        }

        /// <summary>
        /// Creates the grid for the data source and the CONTACTS table id and docks it into
        /// panelControl. It then sorts by DATECREATE descending so the newest rows come first, sets
        /// the view identifier and loads the stored layout. Finally it hooks record-change events.
        /// </summary>
        private void InitTableControl()
        {
            IGridControllerUI gridControllerUI =
                GardatraMain.Container.ResolveType<IGridControllerUI>();

            _gridControl =
                gridControllerUI.CreateGridControl(_dataSourceInfo, _tableInfo.ID);
            // The grid control is only added to the panel when it is a WinForms Control.
            Control control = _gridControl as Control;

            _gridControl.Configuration =
                gridControllerUI.GetNewGridConfiguration(_tableInfo.LogicalName);

            _gridControl.DataSourceInfo = _dataSourceInfo;

            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                panelControl.Controls.Add(control);
            }
            IGridLayout gridLayout = _gridControl as IGridLayout;

            if (gridLayout != null)
            {
                gridLayout.SetSortOrder(new SortingInfo(_dataSourceInfo,
                                                        new List<GridColumnInfo> { new GridColumnInfo(_dataSourceInfo, "DATECREATE", "") { Ascending = false } }));

                gridLayout.DisplayMode = GridDisplayMode.Normal;
            }

            _gridControl.ViewControlIdentifier = "ViewManContactsDialog";

            LoadLayout();

            IGridNavigation gridNavigation = _gridControl as IGridNavigation;

            if (gridNavigation != null)
            {
                gridNavigation.RecordChangedEventsEnabled = true;
                gridNavigation.CurrentRecordChanged += this.OnCurrentRecordChanged;
            }
            // Puts the radio on index 0 (all contacts) without triggering OnScopeChanged, so no
            // filter is applied.
            ignore = true;
            radioScope.SelectedIndex = 0;
            ignore = false;
        }

        private void OnCurrentRecordChanged(object sender, RecordChangedEventArgs e)
        {
            this.SetButtonsOnRecordChanged();
        }

        /// <summary>
        /// Example: with address 42, three records and a current contact whose SUPERID is 42, all
        /// four buttons are enabled unless the address is read-only or deletion is disallowed. With
        /// SUPERID 17, all four are disabled. Exceptions are logged and not rethrown, because this
        /// runs from the timer every second.
        /// </summary>
        private void SetButtonsOnRecordChanged()
        {
            int recordCount = gridController != null ?
                gridController.GetRecordCount(_dataSourceInfo) : 0;
            try
            {
                IGridNavigation gridNavigation = _gridControl as IGridNavigation;
                if (gridNavigation != null)
                {
                    GridRecordInfo gridRecordInfo = gridNavigation.GetCurrentRecord();
                    // Rows exist but none is current: the radio is reset to index 0 without
                    // filtering, and the current record is read again.
                    if (recordCount > 0 && gridRecordInfo == null)
                    {
                        ignore = true;
                        radioScope.SelectedIndex = 0;
                        ignore = false;
                        gridRecordInfo = gridNavigation.GetCurrentRecord();
                    }
                    // A missing record maps to ID 0, which is treated as no contact.
                    int contactid = gridRecordInfo == null ? 0 : (int)gridRecordInfo.ID;
                    Contact contact = contactid == 0 ? null :
                        GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Contact>(contactid);

                    if (contact != null)
                    {
                        // The cast assumes SUPERID holds an int; any failure lands in the catch
                        // below.
                        int contactsuperid = (int)contact.GetMemberValue("SUPERID");
                        bool b1 = AddressMainId == contactsuperid  && AddressMainId != 0;
                        btnChange.Enabled = b1 && recordCount > 0;
                        btnDelete.Enabled = b1 && recordCount > 0 && !readOnlyAddress && deleteAllowed;
                        btnDeleteTo.Enabled = b1 && recordCount > 0 && !readOnlyAddress && deleteAllowed;
                        btnAssign.Enabled = b1 && recordCount > 0 && !readOnlyAddress;
                    }
                    else
                    {
                        btnChange.Enabled = false;
                        btnDelete.Enabled = false;
                        btnDeleteTo.Enabled = false;
                        btnAssign.Enabled = false;
                    }
                }
            }
            catch (Exception exception)
            {
                GardatraMain.Logger.Error("APContactsDialog SetButtonsOnRecordChanged failed", exception);
            }
        }

        private void LoadLayout()
        {
            IGridLayout gridLayout = _gridControl as IGridLayout;

            if (gridLayout != null)
            {
                // The stored layout is applied only when the grid supports IGridLayout.
                gridLayout.SetLayout(gridController.GetGridLayout(_gridControl));
            }
        }

        private void SaveLayout()
        {
            gridController.SaveGridLayout(_gridControl);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The ignore flag and timer stop come first so that no tick or scope event runs during
            // teardown. The layout is saved while the grid is still registered. The filter is then
            // cleared and the data source reloaded before the grid is unregistered.
            ignore = true;
            updateTimer.Stop();
            SaveLayout();

            IGridNavigation gridNavigation = _gridControl as IGridNavigation;

            if (gridNavigation != null)
            {
                gridNavigation.CurrentRecordChanged -= this.OnCurrentRecordChanged;
            }

            IGridFilter gridfilter = _gridControl as IGridFilter;
            gridfilter?.ApplyGridFilter((string)null, false);

            gridController.ReloadTableDataSource(_dataSourceInfo);
            gridController.Unregister(_gridControl);
        }

        private void OnScopeChanged(object sender, EventArgs e)
        {
            // Index 0 passes null criteria, which clears the filter. Any other index filters on
            // CREATEDBY equal to the user's short name, given as a parameter rather than
            // concatenated into the text.
            if (!ignore)
            {
                CriteriaOperator criteriaOperator = null;
                if (radioScope.SelectedIndex != 0)
                {
                    criteriaOperator = CriteriaOperator.Parse("CREATEDBY=?", this.UserShortName);
                }
                IGridFilter gridfilter = _gridControl as IGridFilter;
                gridfilter?.ApplyGridFilter(criteriaOperator, false);
            }
        }

        private void OnNewContactClick(object sender, System.EventArgs e)
        {
            // The data source is reloaded only after Create returns. Failures are logged and the
            // dialog stays open.
            try
            {
                ContactCreationOptions contactOptions = new ContactCreationOptions { ShowModalDialog = true };
                _recordServiceProvider.ContactService.Create(contactOptions);
                gridController.ReloadTableDataSource(_dataSourceInfo);
            }
            catch (Exception exception)
            {
                GardatraMain.Logger.Error("APContactsDialog NewContact failed", exception);
            }
        }

        private void OnEditContactClick(object sender, EventArgs e)
        {
            // Edit is called without a record id. The grid is reloaded after it returns.
            try
            {
                RecordEditOptions ro = new RecordEditOptions { ForceShowDialog = true };
                _recordServiceProvider.ContactService.Edit(ro);
                gridController.ReloadTableDataSource(_dataSourceInfo);
            }
            catch (Exception exception)
            {
                GardatraMain.Logger.Error("APContactsDialog EditContact failed", exception);
            }
        }

        private void OnContactDeleteClick(object sender, EventArgs e)
        {
            // Repeats the delete permission check, so the handler does nothing even if it is
            // invoked while deletion is disallowed.
            if (!deleteAllowed)
            {
                return;
            }
            try
            {
                RecordDeleteOptions rdo = new RecordDeleteOptions();
                _recordServiceProvider.ContactService.Delete(rdo);
                gridController.ReloadTableDataSource(_dataSourceInfo);
            }
            catch (Exception exception)
            {
                GardatraMain.Logger.Error("APContactsDialog Delete Contact failed", exception);
            }
        }

        private void OnContactAssignClick(object sender, EventArgs e)
        {
            // Reads the current contact and passes its CREATEDBY and USERGROUP, plus the user's
            // short name, to the assign dialog for this address. The grid is reloaded only when
            // that dialog returns OK.
            IGridNavigation gridNavigation = _gridControl as IGridNavigation;
            if (gridNavigation != null)
            {
                int recordid = (int)gridNavigation.GetCurrentRecord().ID;
                Contact contact = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork
                    .GetObjectByKey<Contact>(recordid, true);

                if (contact != null)
                {
                    // Null member values become empty strings.
                    string createby = (contact.GetMemberValue("CREATEDBY"))?.ToString() ?? "";
                    string usergroup = (contact.GetMemberValue("USERGROUP"))?.ToString() ?? "";

                    APContactsAssing aPContactsAssing = new APContactsAssing(AddressMainId);

                    aPContactsAssing.UserName = createby;
                    aPContactsAssing.GroupName = usergroup;
                    aPContactsAssing.CurrentUserShortName = this.UserShortName;

                    if (aPContactsAssing.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        gridController.ReloadTableDataSource(_dataSourceInfo);
                    }
                }
            }
        }

        private void OnContactDeleteToClick(object sender, EventArgs e)
        {
            if (!deleteAllowed)
            {
                return;
            }

            // Works on the whole address rather than the current contact. The grid is reloaded
            // only on OK.
            APContactsDeleteTo aPContactsDeleteTo = new APContactsDeleteTo(AddressMainId);

            if (aPContactsDeleteTo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                gridController.ReloadTableDataSource(_dataSourceInfo);
            }

        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }

        private void OnHelpClick(object sender, EventArgs e)
        {
            HelpManager();
        }

        /// <summary>
        /// Shared by the F1, help-button and title-bar help-button handlers.
        /// </summary>
        private void HelpManager()
        {
            ModuleManager.StandardWinHelp(IDH_WI_CONTACTS_LIST);
        }

        private void OnHelpButtonClick(object sender, CancelEventArgs e)
        {
            HelpManager();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(APContactsDialog));
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelAddress = new DevExpress.XtraEditors.LabelControl();
            this.radioScope = new DevExpress.XtraEditors.RadioGroup();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnChange = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAssign = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteTo = new DevExpress.XtraEditors.SimpleButton();
            this.labelDetails = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.radioScope.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnExit.Name = "btnExit";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.OnHelpClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelAddress
            // 
            resources.ApplyResources(this.labelAddress, "labelAddress");
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.UseMnemonic = false;
            // 
            // radioScope
            // 
            resources.ApplyResources(this.radioScope, "radioScope");
            this.radioScope.Name = "radioScope";
            this.radioScope.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioScope.Properties.Appearance.Options.UseBackColor = true;
            this.radioScope.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioScope.Properties.Columns = 1;
            this.radioScope.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioScope.Properties.Items"))), resources.GetString("radioScope.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioScope.Properties.Items2"))), resources.GetString("radioScope.Properties.Items3"))});
            this.radioScope.SelectedIndexChanged += new System.EventHandler(this.OnScopeChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(radioScope);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Name = "panelControl";
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.OnNewContactClick);
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.Click += new System.EventHandler(this.OnEditContactClick);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.OnContactDeleteClick);
            // 
            // btnAssign
            // 
            resources.ApplyResources(this.btnAssign, "btnAssign");
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Click += new System.EventHandler(this.OnContactAssignClick);
            // 
            // btnDeleteTo
            // 
            resources.ApplyResources(this.btnDeleteTo, "btnDeleteTo");
            this.btnDeleteTo.Name = "btnDeleteTo";
            this.btnDeleteTo.Click += new System.EventHandler(this.OnContactDeleteToClick);
            // 
            // labelDetails
            // 
            resources.ApplyResources(this.labelDetails, "labelDetails");
            this.labelDetails.Name = "labelDetails";
            // 
            // APContactsDialog
            // 
            this.AcceptButton = this.btnExit;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.Controls.Add(this.labelDetails);
            this.Controls.Add(this.btnDeleteTo);
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnExit);
            this.HelpButton = true;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "APContactsDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButtonClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.radioScope.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
