/*
 * A modal form that shows the records of a data source over the ADDRESSES table in a grid sorted
 * by COMPANY1. It lets the user choose between using an existing address and creating a new one.
 * The constructor resolves the table schema, and Load resolves the grid controller, builds the
 * grid and selects the existing-address option. OK asks for confirmation, then stores the selected
 * record's ID in CurrentId before closing. Every close saves the grid layout and unregisters the
 * grid, and callers read CurrentId and UseExitingAddress after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BririZa.Properties;
using static Gardatra.APUtil.APModules;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Utilities;
using DevExpress.XtraEditors;

namespace BririZa.BuildHierarchy
{
    public partial class BuildHierarchyDialog : XtraForm
    {
        /// <summary>
        /// Set only when OK is confirmed. It stays 0 if the grid does not offer navigation.
        /// </summary>
        public int CurrentId;

        /// <summary>
        /// Windows message and command codes that WndProc inspects.
        /// </summary>
        private const int WM_ACTIVATE = 0x0006;
        private const int WM_HELP = 0x0053;
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_CONTEXTHELP = 0xF180;
        private const int WA_INACTIVE = 0;

        private IGridControl _gridControl;
        private DataSourceInfo _dataSourceInfo;
        private TableInfo _tableInfo;
        private IGridController _gridController;
        private int _tableHandle;

        /// <summary>
        /// The two check edits share RadioGroupIndex 1, so their handlers keep this flag matching
        /// whichever one is checked.
        /// </summary>
        public bool UseExitingAddress = true;

        private const int IDH_CC2_HIER_MAKE = 1014; //	1/Tools/Hierarchie_erstellen

        /// <summary>
        /// The handle is only stored here and is turned into a DataSourceInfo in Load.
        /// </summary>
        public BuildHierarchyDialog(int TableHandle)
        {
            _tableHandle = TableHandle;
            IDatabaseSchema databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            _tableInfo = databaseSchema.GetTableByName("ADDRESSES");

            InitializeComponent();

            FormPositionHelper.RestorePostionFromRegistry(this, true, true, FormStartPosition.Manual);
        }

        private void BuildHierarchyDialog_Load(object sender, EventArgs e)
        {
            // Skips the container lookups when the form is hosted in the designer.
            if (DesignMode) return;

            _gridController = GardatraMain.Container.ResolveType<IGridController>();
            _dataSourceInfo = _gridController.GetDataSourceInfo(_tableHandle);

            InitTableControl();

            // Setting Checked raises CheckedChanged, which sets UseExitingAddress to true.
            chkUseCurrent.Checked = true;
            labelControl1.Text = string.Format(Resources.AdressHierarchyDialogCaption, _gridController.GetRecordCount(_dataSourceInfo));
        }

        private void InitTableControl()
        {
            var gridControllerUI = GardatraMain.Container.ResolveType<IGridControllerUI>();

            // The grid object is also used as a Control so it can be docked into panelControl.
            _gridControl = gridControllerUI.CreateGridControl(_dataSourceInfo, _tableInfo.ID);

            var control = _gridControl as Control;

            _gridControl.Configuration = gridControllerUI.GetNewGridConfiguration(_tableInfo.LogicalName);
            _gridControl.Configuration.ToolbarVisible = false;
            _gridControl.Configuration.AllowGroup = false;

            _gridControl.DataSourceInfo = _dataSourceInfo;

            var gridNavigation = _gridControl as IGridNavigation;

            if (gridNavigation != null) gridNavigation.RecordChangedEventsEnabled = false;

            control.Dock = DockStyle.Fill;

            panelControl.Controls.Add(control);

            var gridLayout = _gridControl as IGridLayout;

            if (gridLayout != null) gridLayout.SetSortOrder(new SortingInfo(_dataSourceInfo, new List<GridColumnInfo>() { new GridColumnInfo(_dataSourceInfo, "COMPANY1", "") { Ascending = true } }));
            // Set before LoadLayout, because the controller receives this grid control when it
            // loads and saves the layout.
            _gridControl.ViewControlIdentifier = "BuildHierarchyDialog";

            if (gridLayout != null) gridLayout.DisplayMode = GridDisplayMode.OneFrame;
            LoadLayout();
        }

        private void LoadLayout()
        {
            (_gridControl as IGridLayout).SetLayout(_gridController.GetGridLayout(_gridControl));
        }

        private void SaveLayout()
        {
            _gridController.SaveGridLayout(_gridControl);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The warning includes the record count. Answering No leaves the dialog open and
            // CurrentId unchanged.
            if (XtraMessageBox.Show(string.Format(Resources.AdressHierarchyDialogWarning, _gridController.GetRecordCount(_dataSourceInfo)), GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            CurrentId = GetCurrentID();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnHelp_Click( object sender, EventArgs e )
		    {
			      HelpManager();
		    }

        private int GetCurrentID()
        {
            int id = 0;
            var nav = _gridControl as IGridNavigation;

            if (nav != null)
            {
                // The current record's ID is cast to int.
                id = (int)nav.GetCurrentRecord().ID;
            }

            return id;
        }

        /// <summary>
        /// Override WndProc to set focus to the MainWindow with tha active form.
        /// </summary>
        /// <param name="m">window message</param>
        protected override void WndProc(ref Message m)
        {
            // Check the activation messages and if it's activated, toggle to the main window.
            if ((m.Msg == WM_ACTIVATE) && (m.WParam != (IntPtr)WA_INACTIVE))
            {
                // Activation first hands focus handling to the application, then runs default
                // processing.
                ModuleManager.ActivateApplication();
                base.WndProc (ref m);
            }
            else if ((m.Msg == WM_SYSCOMMAND) && ((int)m.WParam == SC_CONTEXTHELP) || m.Msg == WM_HELP)
            {
                // Reached for the title-bar help button (HelpButton is true) or WM_HELP. The
                // message is not passed to the base class, so default help handling does not run.
                this.HelpManager();
            }
            else
                base.WndProc (ref m);
        }

        private void HelpManager()
		    {
			      ModuleManager.StandardWinHelp( IDH_CC2_HIER_MAKE );
		    }

        /// <summary>
        /// Both handlers fire when the selection switches, and each sets the same value, so their
        /// order does not matter.
        /// </summary>
        private void chkUseCurrent_CheckedChanged(object sender, EventArgs e)
        {
            UseExitingAddress = chkUseCurrent.Checked;
        }

        private void chkCreateNew_CheckedChanged(object sender, EventArgs e)
        {
            UseExitingAddress = !chkCreateNew.Checked;
        }

        /// <summary>
        /// Runs on OK, Cancel or any other close: it saves the layout first, then unregisters the
        /// grid.
        /// </summary>
        private void BuildHierarchyDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveLayout();
            _gridController.Unregister(_gridControl);
        }
    }
}
