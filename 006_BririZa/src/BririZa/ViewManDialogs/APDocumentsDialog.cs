/*
 * Lists the documents attached to one address in a grid on one tab and shows the current record's
 * fields on a second tab. On Load it resolves services from the container, builds the grid over
 * the data source of the given table handle, and binds a single-record view whose ListChanged
 * event refreshes the edit tab. Unless the address is flagged foreign, a one-second timer enables
 * Insert whenever the clipboard holds a file list. Path and description edits are compared with
 * the loaded values and written back to the record before the grid changes record and when the
 * form closes. New entries are requested by a module message carrying the file name and address
 * key. Deletion goes through the database manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Data;
using ValnoRo.GridControls.Classes;
using ValnoRo.Utilities;
using Gardatra.CommonUI;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Permissions.Interfaces;

using Gardatra.APUtil;

using APModuleManagerModuleLib;
using APDatabaseManagerModuleLib;
using System.Diagnostics;
using ValnoRo.UserManagement;
using ValnoRo.GridControls;
using ValnoRo.Database.Schema;
using System.Linq;
using ValnoRo.GridControls.Events;

namespace BririZa.ViewManDialogs
{
    /// <summary>
    /// Dialog for the documents attached to an address.
    /// </summary>
    public class APDocumentsDialog : DevExpress.XtraEditors.XtraForm
	{
        

        /// <summary>
        /// Help context id that HelpManager passes to StandardWinHelp.
        /// </summary>
        private const int IDH_WI_DOCUMENTS = 7970;

        /// <summary>
        /// Command id whose visibility, as a string, decides deleteAllowed during Load.
        /// </summary>
        private const int ID_INSERT_DOCUMENTS_EDIT = 45212;

        /// <summary>
        /// Address key from the constructor, used for the foreign-flag lookup on Load and appended
        /// to the message in GenerateNewEntry.
        /// </summary>
        private int _AddressMainId;
        private int _CurrentAddressId;
        /// <summary>
        /// Handle of the shown table; it resolves the grid data source and is passed to
        /// HDeleteRecord.
        /// </summary>
        private int _tableHandle;

        /// <summary>
        /// True when the address's ISFOREIGN member is nonzero; it makes the editors read-only and
        /// disables New and Delete, and then Load starts no clipboard timer.
        /// </summary>
        private bool readOnlyAddress = false;

        private IGridControl _gridControl;
        private DataSourceInfo _dataSourceInfo;
        private TableInfo _tableInfo = null;

        private IGridController gridController;

        /// <summary>
        /// View of the current DOCUMENTS record; LoadControls reads from it and the write-back code
        /// calls SetValue on it.
        /// </summary>
        private ICurrentViewData singleRecord;

        private FileIconHelper _fileIconHelper;
        /// <summary>
        /// Holds at most one image, the current file's icon, because SetFileIcon clears it before
        /// adding.
        /// </summary>
        private ImageList _imageList;
        /// <summary>
        /// Change flags are set by the EditValueChanged handlers, cleared on ListChanged, and
        /// cleared again after BeforeRecordChange writes the value back.
        /// </summary>
        private bool fileNameChanged = false;
        private bool fileDescriptionChanged = false;

        /// <summary>
        /// Values last loaded from the record, used as the baseline for the change flags.
        /// </summary>
        private string orgFileName, orgFileDescription;

        /// <summary>
        /// Designer caption captured on Load, so the read-only suffix is always added to this base
        /// and never stacks on repeated loads.
        /// </summary>
        private string baseCaption;

        /// <summary>
        /// Created only for editable addresses, which is why FormClosing checks it for null.
        /// </summary>
        private System.Windows.Forms.Timer _updateTimer;

        /// <summary>
        /// Starts true and is replaced during Load by the permission check.
        /// </summary>
        private bool deleteAllowed = true;
        private string UserShortName = "";

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabTable;
        private DevExpress.XtraEditors.PanelControl panelTableControl;
        private DevExpress.XtraTab.XtraTabPage tabEdit;
        private DevExpress.XtraEditors.PanelControl panelButtons;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnExplorer;
        private DevExpress.XtraEditors.SimpleButton btnInsert;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnMoveLast;
        private DevExpress.XtraEditors.SimpleButton btnMoveNext;
        private DevExpress.XtraEditors.SimpleButton btnMovePrevious;
        private DevExpress.XtraEditors.SimpleButton btnMoveFirst;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.PanelControl panelEditControls;
        private DevExpress.XtraEditors.TextEdit edId;
        private DevExpress.XtraEditors.MemoEdit edDescription;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit edPath;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit edClass;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PictureEdit picFileIcon;
        private DevExpress.XtraEditors.TextEdit edUser;
        private DevExpress.XtraEditors.TextEdit edDateCreate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Resolved on Load, used by btnDelete_Click, and released through SafeRelease in
        /// FormClosing.
        /// </summary>
        private IAPDatabaseManager dbMan = null;

        /// <summary>
        /// Stores only the handle and key; services, grid and record view are set up in Load, after
        /// the saved window position has been restored.
        /// </summary>
        public APDocumentsDialog(int tableHandle, int mainId)
		{
            _tableHandle = tableHandle;
            _AddressMainId = mainId;

			InitializeComponent();
            FormPositionHelper.RestorePostionFromRegistry(this, true, true, FormStartPosition.Manual);

            _fileIconHelper = new FileIconHelper();
            _imageList = new ImageList();
        }

        private void APDocumentsDialog_Load(object sender, EventArgs e)
        {
            _CurrentAddressId = _AddressMainId;

            dbMan = APModules.GetModule(null, APModules.ModTYPE.DatabaseManager) as IAPDatabaseManager;

            baseCaption = this.Text;

            // Takes the designer back colour of edClass from the form resources. edPath and
            // edDescription get the same colour with UseBackColor off, and LoadControls turns it
            // on only while they are read-only, so read-only fields match edClass.
            var temp1 = (System.Drawing.Color)(new System.ComponentModel.ComponentResourceManager(typeof(APDocumentsDialog)).GetObject("edClass.Properties.Appearance.BackColor"));

            edPath.Properties.Appearance.BackColor = temp1;
            edPath.Properties.Appearance.Options.UseBackColor = false;
            
            edDescription.Properties.Appearance.BackColor = temp1;
            edDescription.Properties.Appearance.Options.UseBackColor = false;

            IPermissionController perm = GardatraMain.Container.ResolveType<IPermissionController>();
                
            // Without this permission Delete stays disabled.
            deleteAllowed = perm.IsCommandVisible(ID_INSERT_DOCUMENTS_EDIT.ToString());

            IPrincipal user = GardatraMain.Container.ResolveType<IUserManagement>().CurrentUser;
            this.UserShortName = user.Shortname;
            
            IDatabaseSchema sc = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            _tableInfo = sc.GetTableByName("DOCUMENTS");
           
            gridController = GardatraMain.Container.ResolveType<IGridController>();
            _dataSourceInfo = gridController.GetDataSourceInfo(_tableHandle);
            
            // ISFOREIGN is read only when the object has that member; without it the address
            // counts as editable. For example, ISFOREIGN = 1 gives readOnlyAddress = true.
            Address sa = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(_AddressMainId);

            int isForeign = 0;
            if (sa.HasMember("ISFOREIGN"))
            {
                isForeign = ((int)sa.GetMemberValue("ISFOREIGN"));
            }

            readOnlyAddress = (isForeign != 0);

            // Needs _dataSourceInfo and _tableInfo from the lines above, so it must come after
            // them.
            InitTableControl();

            IDatabaseViewModel viewModel = GardatraMain.Container.ResolveType<IDatabaseViewModel>();
            singleRecord = viewModel.GetViewRecord(_tableInfo, false);
            // From here on every list change in the record view reloads the edit tab; the call
            // below fills it for the first time.
            singleRecord.ListChanged += new System.ComponentModel.ListChangedEventHandler(singleRecord_ListChanged);

            // Sizes the buttons before the form is shown, since panel Resize alone may not fire at
            // startup.
            this.RecalcLayout();            

            LoadControls();

            if (!readOnlyAddress)
            {
                _updateTimer = new System.Windows.Forms.Timer();
                _updateTimer.Interval = 1000; // 1 second
                _updateTimer.Tick += new System.EventHandler(_updateTimer_Tick);

                _updateTimer.Start();

            }
        }

        /// <summary>
        /// Polls the clipboard once a second. When GetDataObject returns null, Insert keeps its
        /// current state.
        /// </summary>
        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            IDataObject clipdata = Clipboard.GetDataObject();

            if (clipdata != null)
            {
                if (clipdata.GetDataPresent(DataFormats.FileDrop))
                {
                    btnInsert.Enabled = true;
                }
                else
                {
                    btnInsert.Enabled = false;
                }
            }

        }
        /// <summary>
        /// A record change makes the new values the baseline, so pending flags are dropped;
        /// BeforeRecordChange has already written them back.
        /// </summary>
        private void singleRecord_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            fileNameChanged = false;
            fileDescriptionChanged = false;
            LoadControls();
        }

        private int GetRecordCount()
        {
            return gridController.GetExactRecordCount(_dataSourceInfo, false);
        }

        /// <summary>
        /// Fills the edit tab from singleRecord when the data source has at least one record,
        /// otherwise clears every field, then sets read-only state and button enablement from
        /// readOnlyAddress, recordsetIsEmpty and deleteAllowed.
        /// </summary>
        private void LoadControls()
        {
            bool recordsetIsEmpty = (GetRecordCount() < 1);

            if (!recordsetIsEmpty)
            {
                int id = (int)singleRecord.GetValue("ID");
                edId.Text = id.ToString();

                // The record's own address is looked up through SUPERID, which can differ from the
                // dialog's address.
                int addressId = (int)singleRecord.GetValue("SUPERID");
                Address sa = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(addressId);

                int isForeign = 0;
                if (sa.HasMember("ISFOREIGN"))
                {
                    isForeign = ((int)sa.GetMemberValue("ISFOREIGN"));
                }

                // From here recordsetIsEmpty holds the foreign flag of the record's address. A
                // record under a foreign address therefore gets read-only editors and disabled
                // Delete, Open and Explorer, the same as an empty list.
                recordsetIsEmpty = (isForeign != 0);

                string new_caption = baseCaption;

                if (readOnlyAddress || recordsetIsEmpty)
                {
                    new_caption += " " + BririZa.Properties.Resources.RES_ViewManContactDlgAdrIsRo;
                }

                this.Text = new_caption;

                // Takes the first field whose logical name starts with DATECREATE, compared in
                // upper case. Its FormatMask formats the creation date text.
                var dateCreateField = _tableInfo.FieldCollection.Where(fi => fi.LogicalName.ToUpper().StartsWith("DATECREATE")).FirstOrDefault();


                var valDateCreate = singleRecord.GetValue("DATECREATE");

                string formatted = "";

                FormatString.FormatOutputString(dateCreateField.FormatMask, valDateCreate, out formatted);

                edDateCreate.Text = formatted;
                edUser.Text = singleRecord.GetValue("CREATEDBY").ToString();
                edClass.Text = singleRecord.GetValue("DOCCLASS").ToString();

                // The originals are stored before the editors are set, so the EditValueChanged
                // events raised by those assignments compare equal and leave both change flags
                // false.
                orgFileName = singleRecord.GetValue("FILENAME0").ToString();
                orgFileDescription = singleRecord.GetValue("NOTES0").ToString();

                edPath.Text = orgFileName;
                edDescription.Text = orgFileDescription;

                SetFileIcon(edPath.Text);
            }
            else
            {
                recordsetIsEmpty = true;
                edId.Text = "";
                edDateCreate.Text = "";
                edUser.Text = "";
                edClass.Text = "";

                orgFileName = "";
                orgFileDescription = "";

                edPath.Text = "";
                edDescription.Text = "";

                SetFileIcon("");
            }


            // Example: an editable address and a record under an editable address give readOnly =
            // false, editable fields, and Delete enabled only if deleteAllowed.
            bool readOnly = (readOnlyAddress || recordsetIsEmpty);

            edPath.Properties.ReadOnly = readOnly;
            edDescription.Properties.ReadOnly = readOnly;

            edPath.Properties.Appearance.Options.UseBackColor = readOnly;
            edDescription.Properties.Appearance.Options.UseBackColor = readOnly;

            btnNew.Enabled = !readOnlyAddress;
            // Insert is turned off on every reload; the timer turns it back on at its next tick if
            // the clipboard holds files.
            btnInsert.Enabled = false;
            btnDelete.Enabled = deleteAllowed && !readOnlyAddress && !recordsetIsEmpty;

            btnOpen.Enabled = !recordsetIsEmpty;
            btnExplorer.Enabled = !recordsetIsEmpty;
        }

        /// <summary>
        /// Fetches the shell icon for the name through the static FileIconHelper.GetFileIcon and
        /// shows it as the only image in _imageList. The empty name is also passed when no record
        /// exists.
        /// </summary>
        private void SetFileIcon(string fileName)
        {
            System.Drawing.Icon icon;
            icon = FileIconHelper.GetFileIcon(fileName, false);
            _imageList.Images.Clear();
            _imageList.Images.Add(icon);
            picFileIcon.Image = _imageList.Images[0];
        }

        /// <summary>
        /// Creates the grid for the data source, configures it by the table's logical name and
        /// docks it in the table tab. It sorts by DATECREATE descending, so the newest documents
        /// come first. The view identifier is assigned before LoadLayout runs.
        /// </summary>
        private void InitTableControl()
        {
            IGridControllerUI gridControllerUi =
                   GardatraMain.Container.ResolveType<IGridControllerUI>();

            _gridControl = gridControllerUi.CreateGridControl(_dataSourceInfo, _tableInfo.ID);

            Control control = _gridControl as Control;

            _gridControl.Configuration = gridControllerUi.GetNewGridConfiguration(_tableInfo.LogicalName);
            _gridControl.DataSourceInfo = _dataSourceInfo;

            control.Dock = DockStyle.Fill;
            panelTableControl.Controls.Add(control);

            IGridLayout gl = _gridControl as IGridLayout;

            if(gl != null)
            {
                gl.SetSortOrder(new SortingInfo(_dataSourceInfo, new List<GridColumnInfo>() { new GridColumnInfo(_dataSourceInfo, "DATECREATE", "") { Ascending = false }}));
                gl.DisplayMode = GridDisplayMode.Scrollable;
            }

            _gridControl.ViewControlIdentifier = "ViewManDocumentsDialog";

            LoadLayout();

            IGridNavigation gridNav = _gridControl as IGridNavigation;

            if (gridNav != null)
            {
                // Both event kinds must be enabled, or BeforeRecordChange never fires and edits
                // are not written back when the user navigates.
                gridNav.RecordChangedEventsEnabled = true;
                gridNav.BeforeRecordChangedEventsEnabled = true;

                gridNav.CurrentRecordChanged += gridNav_CurrentRecordChanged;

                gridNav.BeforeRecordChange += gridNav_BeforeRecordChange;
            }
        }

        /// <summary>
        /// Writes pending edits to the record the grid is leaving. Each flag is cleared after its
        /// write, so the same edit is not written twice.
        /// </summary>
        private void gridNav_BeforeRecordChange(object sender, BeforeRecordChangeEventArgs e)
        {
            if (fileNameChanged || fileDescriptionChanged)
            {
                if (fileNameChanged)
                {
                    singleRecord.SetValue("FILENAME0", edPath.Text);
                    fileNameChanged = false;
                }
 
                if (fileDescriptionChanged)
                {
                    singleRecord.SetValue("NOTES0", edDescription.Text);
                    fileDescriptionChanged = false;
                }
            }
        }

        private void gridNav_CurrentRecordChanged(object sender, RecordChangedEventArgs e)
        {

        }

        /// <summary>
        /// Writes pending edits as BeforeRecordChange does, then stops the timer, saves the grid
        /// layout and detaches every handler attached in Load and InitTableControl. It finally
        /// reloads the data source, unregisters the grid and releases the database manager.
        /// </summary>
        private void APDocumentsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            if (fileNameChanged || fileDescriptionChanged)
            {
                if (fileNameChanged)
                {
                    singleRecord.SetValue("FILENAME0", edPath.Text);
                }

                if (fileDescriptionChanged)
                {
                    singleRecord.SetValue("NOTES0", edDescription.Text);
                }
            }

            if (_updateTimer != null)
            {
                _updateTimer.Stop();

                // Removing a newly created delegate works because delegate equality compares
                // target and method.
                _updateTimer.Tick -= new System.EventHandler(_updateTimer_Tick);
            }

            SaveLayout();

            IGridNavigation gridNav = _gridControl as IGridNavigation;

            if (gridNav != null)
            {
                gridNav.CurrentRecordChanged -= gridNav_CurrentRecordChanged;

                gridNav.BeforeRecordChange -= gridNav_BeforeRecordChange;
            }

            singleRecord.ListChanged -= new System.ComponentModel.ListChangedEventHandler(singleRecord_ListChanged);

            gridController.ReloadTableDataSource(_dataSourceInfo);
            gridController.Unregister(_gridControl);

            APModules.SafeRelease(dbMan);
        }
        /// <summary>
        /// Assumes the grid implements IGridLayout; otherwise the as-cast yields null and the call
        /// throws.
        /// </summary>
        private void LoadLayout()
        {
            (_gridControl as IGridLayout).SetLayout(gridController.GetGridLayout(_gridControl));
        }
        private void SaveLayout()
        {
            gridController.SaveGridLayout(_gridControl);
        }
        /// <summary>
        /// F1 and the Help button both go to HelpManager.
        /// </summary>
        private void APDocumentsDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            HelpManager();
        }

        private void HelpManager()
        {
            APModules.ModuleManager.StandardWinHelp(IDH_WI_DOCUMENTS);
        }

        /// <summary>
        /// Starts the file with the shell Open verb. A Win32Exception with native code 1155 causes
        /// a second try with the OpenAs verb, shell execute and the error dialog. The method
        /// returns true only when a Start call completed without an exception.
        /// </summary>
        bool OpenFile(string fileName)
        {
            bool result = false;
            bool needAsk = false;

            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();

                startInfo.FileName = fileName;
                startInfo.Verb = "Open";
                startInfo.CreateNoWindow = true;

                Process process = System.Diagnostics.Process.Start(startInfo);

                result = true;
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                // Codes 2 and 5 leave result false, like any unlisted code. Only 1155 leads to the
                // second attempt, and exceptions other than Win32Exception propagate.
                if (e.NativeErrorCode == 2)
                {
                    result = false;
                }
                else if (e.NativeErrorCode == 5)
                {
                    result = false;
                }
                else if (e.NativeErrorCode == 1155)
                {
                    needAsk = true;
                }
            }

            if (needAsk)
            {
                try
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();

                    startInfo.FileName = fileName;
                    startInfo.Verb = "OpenAs";
                    startInfo.CreateNoWindow = true;
                    startInfo.UseShellExecute = true;
                    startInfo.ErrorDialog = true;

                    Process process = System.Diagnostics.Process.Start(startInfo);

                    result = true;
                }
                catch (System.ComponentModel.Win32Exception e)
                {
                    if (e.NativeErrorCode == 2)
                    {
                        result = false;
                    }
                    else if (e.NativeErrorCode == 5)
                    {
                        result = false;
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Repeats the enablement conditions, asks for confirmation, then deletes through the
        /// database manager by table handle; the resulting list change reloads the edit tab.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (!readOnlyAddress && deleteAllowed)
            {
                if (XtraMessageBox.Show(BririZa.Properties.Resources.RES_ViewManDeleteDocumentQuestion, BririZa.Properties.Resources.MSG_BOX_CAP, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.dbMan.HDeleteRecord(_tableHandle);
                }
            }
        }

        /// <summary>
        /// Uses only the first entry of the clipboard file list; any further files are ignored.
        /// </summary>
        private void btnInsert_Click(object sender, System.EventArgs e)
        {
            IDataObject clipdata = Clipboard.GetDataObject();

            if (clipdata != null)
            {
                if (clipdata.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])clipdata.GetData(DataFormats.FileDrop, false);

                    GenerateNewEntry(files[0]);
                }
            }
        }

        /// <summary>
        /// Quotes the directory part of the shown path so that a path with spaces reaches Explorer
        /// as one argument.
        /// </summary>
        private void btnExplorer_Click(object sender, System.EventArgs e)
        {
            string directory = Path.GetDirectoryName(edPath.Text);

            Process.Start("Explorer.exe", "\"" + directory + "\"");
        }

        /// <summary>
        /// A cancelled dialog yields an empty name, which GenerateNewEntry ignores.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            String fileName;

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    fileName = dlg.FileName;
                }
                else
                {
                    fileName = "";
                }
            }

            this.GenerateNewEntry(fileName);
        }

        /// <summary>
        /// Sends the file name and address key joined by '*', for example report.pdf*42, to the
        /// design manager module. It then shows the edit tab with the description focused, ready
        /// for input.
        /// </summary>
        private void GenerateNewEntry(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                string msg = string.Format("{0}*{1}", fileName, _AddressMainId);

                APModules.ModuleManager.SendModuleMessageByEnum(APModuleEnum.DesignManagerModule, "$SYS_MODMSG_GENERATE_DOCUMENT_ENTRY", msg);

                tabControl.SelectedTabPage = tabEdit;
                edDescription.Focus();
            }
        }
        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            string filepath = edPath.Text;

            OpenFile(filepath);
        }

        /// <summary>
        /// Resize handler of panelButtons.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            RecalcLayout();
        }

        /// <summary>
        /// Example: panel width 800 with four 30-pixel navigation buttons gives (800 - 10 - 120) /
        /// 7 - 2 = 93. The seven buttons then sit at lefts 2, 97, 192 and so on, each 95 apart.
        /// newWidth = 670, so the navigation buttons start at 672, 704, 736 and 768, ending 2
        /// pixels from the right edge. Widths below 50 are raised to 50.
        /// </summary>
        private void RecalcLayout()
        {
            int workWidth = panelButtons.Width;


            int newLeft, newWidth;

            int buttonWidth = (workWidth - 2 - btnMoveFirst.Width - 2 - btnMovePrevious.Width - 2 - btnMoveNext.Width - 2 - btnMoveLast.Width - 2) / 7 - 2;

            panelButtons.SuspendLayout();
            if (buttonWidth < 50) buttonWidth = 50;

            btnOpen.Left = 2;
            btnOpen.Width = buttonWidth;

            btnNew.Left = buttonWidth + 4;
            btnNew.Width = buttonWidth;

            btnExplorer.Left = buttonWidth * 2 + 6;
            btnExplorer.Width = buttonWidth;

            btnInsert.Left = buttonWidth * 3 + 8;
            btnInsert.Width = buttonWidth;

            btnDelete.Left = buttonWidth * 4 + 10;
            btnDelete.Width = buttonWidth;

            btnClose.Left = buttonWidth * 5 + 12;
            btnClose.Width = buttonWidth;

            btnHelp.Left = buttonWidth * 6 + 14;
            btnHelp.Width = buttonWidth;

            newWidth = workWidth - 2 - btnMoveFirst.Width - 2 - btnMovePrevious.Width - 2 - btnMoveNext.Width - 2 - btnMoveLast.Width - 2;
            newLeft = 2 + newWidth;

            btnMoveFirst.Left = newLeft;
            btnMovePrevious.Left = 2 + newWidth + 2 + btnMoveFirst.Width;
            btnMoveNext.Left = 2 + newWidth + 2 + btnMoveFirst.Width + 2 + btnMovePrevious.Width;
            btnMoveLast.Left = 2 + newWidth + 2 + btnMoveFirst.Width + 2 + btnMovePrevious.Width + 2 + btnMoveNext.Width;
            panelButtons.ResumeLayout();
        }

        /// <summary>
        /// Moves only when the grid implements IGridNavigation. Moving raises BeforeRecordChange,
        /// which saves pending edits.
        /// </summary>
        private void btnMoveFirst_Click(object sender, System.EventArgs e)
        {
            IGridNavigation gridNav = _gridControl as IGridNavigation;

            if (gridNav != null)
            {
                gridNav.MoveFirst();
            }
        }

        private void btnMovePrevious_Click(object sender, System.EventArgs e)
        {
            IGridNavigation gridNav = _gridControl as IGridNavigation;

            if (gridNav != null)
            {
                gridNav.MovePrevious();
            }
        }

        private void btnMoveNext_Click(object sender, System.EventArgs e)
        {
            IGridNavigation gridNav = _gridControl as IGridNavigation;

            if (gridNav != null)
            {
                gridNav.MoveNext();
            }
        }

        private void btnMoveLast_Click(object sender, System.EventArgs e)
        {
            IGridNavigation gridNav = _gridControl as IGridNavigation;

            if (gridNav != null)
            {
                gridNav.MoveLast();
            }
        }

        /// <summary>
        /// The flag tracks difference from the original, so typing the original value back clears
        /// it.
        /// </summary>
        private void edPath_EditValueChanged(object sender, EventArgs e)
        {
            fileNameChanged = (edPath.Text != orgFileName);
        }

        private void edDescription_EditValueChanged(object sender, EventArgs e)
        {
            fileDescriptionChanged = (edDescription.Text != orgFileDescription);
        }

        /// <summary>
        /// Builds the controls, applies localized texts and positions from the form resources, and
        /// wires the event handlers used above. btnClose carries DialogResult.OK and is the
        /// CancelButton, so Escape triggers it too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(APDocumentsDialog));
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabTable = new DevExpress.XtraTab.XtraTabPage();
            this.panelTableControl = new DevExpress.XtraEditors.PanelControl();
            this.tabEdit = new DevExpress.XtraTab.XtraTabPage();
            this.panelEditControls = new DevExpress.XtraEditors.PanelControl();
            this.edDescription = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.edPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.edClass = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.picFileIcon = new DevExpress.XtraEditors.PictureEdit();
            this.edUser = new DevExpress.XtraEditors.TextEdit();
            this.edDateCreate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.edId = new DevExpress.XtraEditors.TextEdit();
            this.panelButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnMoveLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnMovePrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnInsert = new DevExpress.XtraEditors.SimpleButton();
            this.btnExplorer = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTableControl)).BeginInit();
            this.tabEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelEditControls)).BeginInit();
            this.panelEditControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFileIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDateCreate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabTable;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabTable,
            this.tabEdit});
            // 
            // tabTable
            // 
            this.tabTable.Controls.Add(this.panelTableControl);
            resources.ApplyResources(this.tabTable, "tabTable");
            this.tabTable.Name = "tabTable";
            // 
            // panelTableControl
            // 
            resources.ApplyResources(this.panelTableControl, "panelTableControl");
            this.panelTableControl.Name = "panelTableControl";
            // 
            // tabEdit
            // 
            this.tabEdit.Controls.Add(this.panelEditControls);
            resources.ApplyResources(this.tabEdit, "tabEdit");
            this.tabEdit.Name = "tabEdit";
            // 
            // panelEditControls
            // 
            resources.ApplyResources(this.panelEditControls, "panelEditControls");
            this.panelEditControls.Controls.Add(this.edDescription);
            this.panelEditControls.Controls.Add(this.labelControl4);
            this.panelEditControls.Controls.Add(this.edPath);
            this.panelEditControls.Controls.Add(this.labelControl3);
            this.panelEditControls.Controls.Add(this.edClass);
            this.panelEditControls.Controls.Add(this.labelControl2);
            this.panelEditControls.Controls.Add(this.picFileIcon);
            this.panelEditControls.Controls.Add(this.edUser);
            this.panelEditControls.Controls.Add(this.edDateCreate);
            this.panelEditControls.Controls.Add(this.labelControl1);
            this.panelEditControls.Controls.Add(this.edId);
            this.panelEditControls.Name = "panelEditControls";
            // 
            // edDescription
            // 
            resources.ApplyResources(this.edDescription, "edDescription");
            this.edDescription.Name = "edDescription";
            this.edDescription.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edDescription.Properties.Appearance.BackColor")));
            this.edDescription.Properties.Appearance.Options.UseBackColor = true;
            this.edDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edDescription.EditValueChanged += new System.EventHandler(this.edDescription_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // edPath
            // 
            resources.ApplyResources(this.edPath, "edPath");
            this.edPath.Name = "edPath";
            this.edPath.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edPath.Properties.Appearance.BackColor")));
            this.edPath.Properties.Appearance.Options.UseBackColor = true;
            this.edPath.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edPath.EditValueChanged += new System.EventHandler(this.edPath_EditValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // edClass
            // 
            resources.ApplyResources(this.edClass, "edClass");
            this.edClass.Name = "edClass";
            this.edClass.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edClass.Properties.Appearance.BackColor")));
            this.edClass.Properties.Appearance.Options.UseBackColor = true;
            this.edClass.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edClass.Properties.ReadOnly = true;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // picFileIcon
            // 
            resources.ApplyResources(this.picFileIcon, "picFileIcon");
            this.picFileIcon.Name = "picFileIcon";
            this.picFileIcon.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // edUser
            // 
            resources.ApplyResources(this.edUser, "edUser");
            this.edUser.Name = "edUser";
            this.edUser.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.edUser.Properties.ReadOnly = true;
            // 
            // edDateCreate
            // 
            resources.ApplyResources(this.edDateCreate, "edDateCreate");
            this.edDateCreate.Name = "edDateCreate";
            this.edDateCreate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.edDateCreate.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // edId
            // 
            resources.ApplyResources(this.edId, "edId");
            this.edId.Name = "edId";
            this.edId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.edId.Properties.ReadOnly = true;
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelButtons.Controls.Add(this.btnMoveLast);
            this.panelButtons.Controls.Add(this.btnMoveNext);
            this.panelButtons.Controls.Add(this.btnMovePrevious);
            this.panelButtons.Controls.Add(this.btnMoveFirst);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.btnClose);
            this.panelButtons.Controls.Add(this.btnDelete);
            this.panelButtons.Controls.Add(this.btnInsert);
            this.panelButtons.Controls.Add(this.btnExplorer);
            this.panelButtons.Controls.Add(this.btnNew);
            this.panelButtons.Controls.Add(this.btnOpen);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // btnMoveLast
            // 
            resources.ApplyResources(this.btnMoveLast, "btnMoveLast");
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.Click += new System.EventHandler(this.btnMoveLast_Click);
            // 
            // btnMoveNext
            // 
            resources.ApplyResources(this.btnMoveNext, "btnMoveNext");
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.Click += new System.EventHandler(this.btnMoveNext_Click);
            // 
            // btnMovePrevious
            // 
            resources.ApplyResources(this.btnMovePrevious, "btnMovePrevious");
            this.btnMovePrevious.Name = "btnMovePrevious";
            this.btnMovePrevious.Click += new System.EventHandler(this.btnMovePrevious_Click);
            // 
            // btnMoveFirst
            // 
            resources.ApplyResources(this.btnMoveFirst, "btnMoveFirst");
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.Click += new System.EventHandler(this.btnMoveFirst_Click);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnExplorer
            // 
            resources.ApplyResources(this.btnExplorer, "btnExplorer");
            this.btnExplorer.Name = "btnExplorer";
            this.btnExplorer.Click += new System.EventHandler(this.btnExplorer_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // APDocumentsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "APDocumentsDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.APDocumentsDialog_FormClosing);
            this.Load += new System.EventHandler(this.APDocumentsDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.APDocumentsDialog_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTableControl)).EndInit();
            this.tabEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelEditControls)).EndInit();
            this.panelEditControls.ResumeLayout(false);
            this.panelEditControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFileIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDateCreate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the component container when present, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
    }
}
