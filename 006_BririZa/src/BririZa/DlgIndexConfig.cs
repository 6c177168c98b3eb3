/*
 * Lets the user choose one main sort field and an ordered list of sub-sorts for a table, while all
 * sort state lives in a SingleSortViewModel. The constructor builds the controls, fills the title
 * placeholders and binds the grids, the main-sort box and the enabled state of each button to
 * view-model properties. The button handlers call the view-model's add, remove, move and main-sort
 * methods. They then re-sort the sub-sort grid by Level and copy the focused rows of both grids
 * back into the model through CheckSelected. Ok writes the result through SaveToSortViewModel
 * before closing, and Cancel closes without saving.
 */
using ValnoRo.Database.Schema;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using APDatabase2.ViewModels;
using APDatabase2;

namespace BririZa
{
    /// <summary>
    /// Dialog form whose controls only reflect and drive the view-model; the grids display the
    /// view-model's collections directly as their data sources.
    /// </summary>
    public class DlgIndexConfig : XtraForm
    {


        /// <summary>
        /// Source of every list, selection and enable flag the dialog shows; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private SingleSortViewModel _singleSortViewModel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAddMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMiddle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMovers;
        private DevExpress.XtraEditors.TextEdit textEditMainSort;
        private DevExpress.XtraEditors.LabelControl labelTitleFields;
        private DevExpress.XtraEditors.LabelControl labelTitleSubSorts;
        private DevExpress.XtraEditors.LabelControl labelTitleMainSort;
        private DevExpress.XtraEditors.LabelControl labelTitleHeader;
        private DevExpress.XtraGrid.GridControl gridControlSubSorts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSubSorts;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.GridControl gridControlAvailableFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAvailableFields;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton buttonAsMainSort;
        private DevExpress.XtraEditors.SimpleButton buttonRemove;
        private DevExpress.XtraEditors.SimpleButton buttonAddSubSort;
        private DevExpress.XtraEditors.SimpleButton buttonMoveDown;
        private DevExpress.XtraEditors.SimpleButton buttonMoveUp;
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLevel;
        private LabelControl labelDescription;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="singleSortViewModel">SingleSortViewModel</param>
        public DlgIndexConfig(SingleSortViewModel singleSortViewModel)
        {
            InitializeComponent();

            // Copies the normal colours into the disabled appearance, so that disabling the box
            // below keeps its text readable instead of greyed.
            textEditMainSort.Properties.AppearanceDisabled.BackColor = textEditMainSort.BackColor;
            textEditMainSort.Properties.AppearanceDisabled.ForeColor = textEditMainSort.ForeColor;
            // Disabled so the user cannot focus or type into the main-sort display; its value
            // comes only from the MainSortDisplay binding.
            textEditMainSort.Enabled = false;

            _singleSortViewModel = singleSortViewModel;


            // The designer sets Text to a format string with a {0} slot, so this has to run after
            // InitializeComponent, and it fills the slot with the table name.
            this.Text = String.Format(this.Text, _singleSortViewModel.Table);
            // The header label also carries a {0} slot, filled with the create or edit resource
            // text depending on IsNew.
            if (singleSortViewModel.IsNew)
            {
                labelTitleHeader.Text = string.Format(labelTitleHeader.Text, BririZa.Properties.Resources.RES_create);
            }
            else
            {
                labelTitleHeader.Text = string.Format(labelTitleHeader.Text, BririZa.Properties.Resources.RES_edit);
            }

            // Runs last because the bindings read _singleSortViewModel, which is only assigned
            // above.
            SetDataBindings();
        }


        /// <summary>
        /// Set the Databindings
        /// </summary>
        private void SetDataBindings()
        {
            gridControlAvailableFields.DataSource = _singleSortViewModel.AvailableFields;
            gridControlSubSorts.DataSource = _singleSortViewModel.SubSorts;
            // Binds to properties by name, so renaming a view-model property breaks the binding at
            // run time, not at compile time.
            textEditMainSort.DataBindings.Add("Text", _singleSortViewModel, "MainSortDisplay", false, DataSourceUpdateMode.OnPropertyChanged);
            btOk.DataBindings.Add("Enabled", _singleSortViewModel, "CanSave", false, DataSourceUpdateMode.OnPropertyChanged);
            buttonAsMainSort.DataBindings.Add("Enabled", _singleSortViewModel, "CanAddMainSort", false, DataSourceUpdateMode.OnPropertyChanged);
            buttonAddSubSort.DataBindings.Add("Enabled", _singleSortViewModel, "CanAddSort", false, DataSourceUpdateMode.OnPropertyChanged);
            buttonRemove.DataBindings.Add("Enabled", _singleSortViewModel, "CanRemoveSort", false, DataSourceUpdateMode.OnPropertyChanged);
            buttonMoveUp.DataBindings.Add("Enabled", _singleSortViewModel, "CanMoveUp", false, DataSourceUpdateMode.OnPropertyChanged);
            buttonMoveDown.DataBindings.Add("Enabled", _singleSortViewModel, "CanMoveDown", false, DataSourceUpdateMode.OnPropertyChanged);
            // The sub-sort grid shares the CanSave flag with the Ok button, so it is disabled
            // whenever Ok is.
            gridControlSubSorts.DataBindings.Add("Enabled", _singleSortViewModel, "CanSave", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Sorts the SubSorts
        /// </summary>
        private void SortTreeList()
        {
            // ClearSorting drops the designer's sort entries (including the one on the
            // DisplayString column) and leaves Level as the only sort key. Rows with levels 2, 1,
            // 3 therefore show as 1, 2, 3. BeginSort/EndSort apply the change in one pass.
            gridViewSubSorts.BeginSort();
            gridViewSubSorts.ClearSorting();
            gridColumnLevel.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridViewSubSorts.EndSort();
        }

        /// <summary>
        /// Check the selected rows
        /// </summary>
        private void CheckSelected()
        {
            // Called after every focus change in either grid. The as casts give null when the
            // focused row is not of the expected type, which clears the model's selection.
            _singleSortViewModel.SelectedSubSort = gridViewSubSorts.GetRow(gridViewSubSorts.FocusedRowHandle) as SortIndexWrapper;
            _singleSortViewModel.SelectedField = gridViewAvailableFields.GetRow(gridViewAvailableFields.FocusedRowHandle) as FieldInfo;
        }

        /// <summary>
        /// Handler for BtOk Click
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event Args</param>
        private void OnBtOk_Click(object sender, EventArgs e)
        {
            // Saves before closing, so the caller sees the committed sorts once ShowDialog returns
            // OK.
            _singleSortViewModel.SaveToSortViewModel();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handler for BtCancel Click
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event Args</param>
        private void OnBtCancel_Click(object sender, EventArgs e)
        {
            // btCancel also has DialogResult.Cancel set in the designer; this sets it again and
            // closes explicitly.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Click for Adding a Subsort
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Eventargs.</param>
        private void OnButtonAddSubSort_Click(object sender, EventArgs e)
        {
            // Needed because the available-fields double-click calls this handler directly,
            // bypassing the button's bound Enabled state.
            if (!_singleSortViewModel.CanAddSort)
            {
                return;
            }
            // The field is captured before MoveNext, because moving focus raises
            // FocusedRowChanged, which runs CheckSelected and overwrites SelectedField.
            var fieldInfoLocal = _singleSortViewModel.SelectedField;
            gridViewAvailableFields.MoveNext();
            // AddSubSort returns the new sub-sort row, and FindRow turns it into a grid handle so
            // the new entry gets focus.
            gridViewSubSorts.FocusedRowHandle = gridViewSubSorts.FindRow(_singleSortViewModel.AddSubSort(fieldInfoLocal));
            CheckSelected();
            SortTreeList();
        }

        /// <summary>
        /// Click for removing a Subsort
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Eventargs.</param>
        private void OnButtonRemove_Click(object sender, EventArgs e)
        {
            // Same guard as for adding, because a double-click on the sub-sort grid reaches this
            // handler without the button.
            if (!_singleSortViewModel.CanRemoveSort)
            {
                return;
            }
            // Kept before removal because its Level and source field are still needed afterwards
            // to choose what to focus.
            var SubsortLoc = _singleSortViewModel.SelectedSubSort;
            _singleSortViewModel.RemoveSubSort(SubsortLoc);
            SortTreeList();
            // Focus first tries the sub-sort at the next level and falls back to the previous one.
            // If neither exists, the grid's own focus stays as it is.
            var nextToChoose = _singleSortViewModel.GetSubSortByLevel(SubsortLoc.Level + 1);
            if (nextToChoose != null)
            {
                gridViewSubSorts.FocusedRowHandle = gridViewSubSorts.FindRow(nextToChoose);
            } else
            {
                nextToChoose = _singleSortViewModel.GetSubSortByLevel(SubsortLoc.Level - 1);
                if (nextToChoose != null)
                {
                    gridViewSubSorts.FocusedRowHandle = gridViewSubSorts.FindRow(nextToChoose);
                }
            }
            // Refocuses the available-fields grid on the field that the removed sub-sort came
            // from, so it can be added again straight away.
            gridViewAvailableFields.FocusedRowHandle = gridViewAvailableFields.FindRow(_singleSortViewModel.GetAvailableByIndexWrapper(SubsortLoc));
            CheckSelected();
            SortTreeList();
        }


        /// <summary>
        /// Click for moving a sort higher
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event Args</param>
        private void OnButtonMoveUp_Click(object sender, EventArgs e)
        {
            // Takes no argument and has no guard here, so it relies on the CanMoveUp binding and
            // on the selection already held by the model; the re-sort then shows the changed
            // levels.
            _singleSortViewModel.MoveUp();
            SortTreeList();
        }

        /// <summary>
        /// Click for Moving a Sort lower
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Eventargs.</param>
        private void OnButtonMoveDown_Click(object sender, EventArgs e)
        {
            _singleSortViewModel.MoveDown();
            SortTreeList();
        }

        /// <summary>
        /// Clicked for moving a Subsort to the Mainsort
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Eventargs.</param>
        private void OnButtonAsMainSort_Click(object sender, EventArgs e)
        {
            // Guard kept in the handler itself, alongside the bound Enabled state of the button.
            if (!_singleSortViewModel.CanAddMainSort)
            {
                return;
            }
            // Captured before MoveNext for the same reason as in OnButtonAddSubSort_Click: the
            // focus change rewrites SelectedField.
            var fieldInfoLocal = _singleSortViewModel.SelectedField;
            gridViewAvailableFields.MoveNext();
            _singleSortViewModel.AddMain(fieldInfoLocal);
            CheckSelected();

        }


        /// <summary>
        /// Event Handler Grid View
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args</param>
        private void OnGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Shared by both grids, so a focus change in either one refreshes both selections in
            // the model.
            CheckSelected();
        }

        /// <summary>
        /// Event Handler Grid View RowCellStyle
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args</param>
        private void OnGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Shared by both grids. Only the focused row is changed: its BackColor is set to
            // Color.Empty with UseBackColor on. When the grid itself lacks focus, ForeColor is set
            // to Color.Empty as well.
            if (sender is GridView)
            {
                GridView view = sender as GridView;
                Color backColor = Color.Empty;
                if (e.RowHandle == view.FocusedRowHandle)
                {
                    if (view.GridControl.IsFocused)
                    {
                        e.Appearance.BackColor = backColor;
                    }
                    else
                    {
                        e.Appearance.BackColor = backColor;
                        e.Appearance.ForeColor = backColor;
                    }
                    e.Appearance.Options.UseBackColor = true;
                }
            }
        }

        /// <summary>
        /// A double-click on an available field does the same as the add-sub-sort button.
        /// </summary>
        private void OnGridViewAvailableFields_DoubleClick(object sender, EventArgs e)
        {
            OnButtonAddSubSort_Click(sender, e);
        }

        /// <summary>
        /// A double-click on a sub-sort does the same as the remove button.
        /// </summary>
        private void OnGridViewSubSorts_DoubleClick(object sender, EventArgs e)
        {
            OnButtonRemove_Click(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose and only when
            // one exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // --------------------------------
        #region InitializeComponent
        // --------------------------------

        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlSubSorts = new DevExpress.XtraGrid.GridControl();
            this.gridViewSubSorts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlAvailableFields = new DevExpress.XtraGrid.GridControl();
            this.gridViewAvailableFields = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelTitleHeader = new DevExpress.XtraEditors.LabelControl();
            this.labelTitleSubSorts = new DevExpress.XtraEditors.LabelControl();
            this.labelTitleMainSort = new DevExpress.XtraEditors.LabelControl();
            this.labelTitleFields = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanelAddMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAsMainSort = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRemove = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddSubSort = new DevExpress.XtraEditors.SimpleButton();
            this.textEditMainSort = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanelMovers = new System.Windows.Forms.TableLayoutPanel();
            this.buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).BeginInit();
            this.panelControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSubSorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSubSorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAvailableFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailableFields)).BeginInit();
            this.tableLayoutPanelAddMain.SuspendLayout();
            this.tableLayoutMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMainSort.Properties)).BeginInit();
            this.tableLayoutPanelMovers.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 6;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanelMain.Controls.Add(this.labelDescription, 4, 6);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlButtons, 1, 7);
            this.tableLayoutPanelMain.Controls.Add(this.gridControlSubSorts, 4, 5);
            this.tableLayoutPanelMain.Controls.Add(this.gridControlAvailableFields, 2, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleHeader, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleSubSorts, 4, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleMainSort, 4, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleFields, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelAddMain, 3, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutMiddle, 3, 5);
            this.tableLayoutPanelMain.Controls.Add(this.textEditMainSort, 4, 3);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelMovers, 5, 5);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 8;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(729, 525);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelDescription.Location = new System.Drawing.Point(379, 463);
            this.labelDescription.Margin = new System.Windows.Forms.Padding(5);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(294, 13);
            this.labelDescription.TabIndex = 27;
            this.labelDescription.Text = "Es sind maximal vier Untersortierungen möglich.";
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControlButtons.Appearance.Options.UseBackColor = true;
            this.panelControlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanelMain.SetColumnSpan(this.panelControlButtons, 5);
            this.panelControlButtons.Controls.Add(this.btOk);
            this.panelControlButtons.Controls.Add(this.btCancel);
            this.panelControlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlButtons.Location = new System.Drawing.Point(8, 484);
            this.panelControlButtons.Name = "panelControlButtons";
            this.panelControlButtons.Size = new System.Drawing.Size(718, 38);
            this.panelControlButtons.TabIndex = 14;
            // 
            // btOk
            // 
            this.btOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btOk.Location = new System.Drawing.Point(559, 12);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 9;
            this.btOk.Text = "&Ok";
            this.btOk.Click += new System.EventHandler(this.OnBtOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(640, 12);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "Abbrechen";
            this.btCancel.Click += new System.EventHandler(this.OnBtCancel_Click);
            // 
            // gridControlSubSorts
            // 
            this.gridControlSubSorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSubSorts.Location = new System.Drawing.Point(377, 145);
            this.gridControlSubSorts.MainView = this.gridViewSubSorts;
            this.gridControlSubSorts.Name = "gridControlSubSorts";
            this.gridControlSubSorts.Size = new System.Drawing.Size(298, 310);
            this.gridControlSubSorts.TabIndex = 12;
            this.gridControlSubSorts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSubSorts});
            // 
            // gridViewSubSorts
            // 
            this.gridViewSubSorts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnLevel,
            this.gridColumn2});
            this.gridViewSubSorts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewSubSorts.GridControl = this.gridControlSubSorts;
            this.gridViewSubSorts.Name = "gridViewSubSorts";
            this.gridViewSubSorts.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSubSorts.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSubSorts.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSubSorts.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSubSorts.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewSubSorts.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSubSorts.OptionsBehavior.Editable = false;
            this.gridViewSubSorts.OptionsBehavior.ReadOnly = true;
            this.gridViewSubSorts.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSubSorts.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewSubSorts.OptionsCustomization.AllowFilter = false;
            this.gridViewSubSorts.OptionsCustomization.AllowGroup = false;
            this.gridViewSubSorts.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewSubSorts.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSubSorts.OptionsMenu.EnableFooterMenu = false;
            this.gridViewSubSorts.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewSubSorts.OptionsNavigation.UseTabKey = false;
            this.gridViewSubSorts.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSubSorts.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewSubSorts.OptionsView.ShowGroupPanel = false;
            this.gridViewSubSorts.OptionsView.ShowIndicator = false;
            this.gridViewSubSorts.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnLevel, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewSubSorts.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnGridView_RowCellStyle);
            this.gridViewSubSorts.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridView_FocusedRowChanged);
            this.gridViewSubSorts.DoubleClick += new System.EventHandler(this.OnGridViewSubSorts_DoubleClick);
            // 
            // gridColumnLevel
            // 
            this.gridColumnLevel.Caption = "gridColumn3";
            this.gridColumnLevel.FieldName = "Level";
            this.gridColumnLevel.Name = "gridColumnLevel";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Feldname";
            this.gridColumn2.FieldName = "DisplayString";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridControlAvailableFields
            // 
            this.gridControlAvailableFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlAvailableFields.Location = new System.Drawing.Point(23, 55);
            this.gridControlAvailableFields.MainView = this.gridViewAvailableFields;
            this.gridControlAvailableFields.Name = "gridControlAvailableFields";
            this.tableLayoutPanelMain.SetRowSpan(this.gridControlAvailableFields, 5);
            this.gridControlAvailableFields.Size = new System.Drawing.Size(298, 423);
            this.gridControlAvailableFields.TabIndex = 11;
            this.gridControlAvailableFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAvailableFields});
            // 
            // gridViewAvailableFields
            // 
            this.gridViewAvailableFields.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.gridViewAvailableFields.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewAvailableFields.GridControl = this.gridControlAvailableFields;
            this.gridViewAvailableFields.Name = "gridViewAvailableFields";
            this.gridViewAvailableFields.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvailableFields.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvailableFields.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvailableFields.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvailableFields.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewAvailableFields.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvailableFields.OptionsBehavior.Editable = false;
            this.gridViewAvailableFields.OptionsBehavior.ReadOnly = true;
            this.gridViewAvailableFields.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewAvailableFields.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewAvailableFields.OptionsCustomization.AllowFilter = false;
            this.gridViewAvailableFields.OptionsCustomization.AllowGroup = false;
            this.gridViewAvailableFields.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewAvailableFields.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewAvailableFields.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAvailableFields.OptionsMenu.EnableFooterMenu = false;
            this.gridViewAvailableFields.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewAvailableFields.OptionsNavigation.UseTabKey = false;
            this.gridViewAvailableFields.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewAvailableFields.OptionsView.ShowAutoFilterRow = true;
            this.gridViewAvailableFields.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewAvailableFields.OptionsView.ShowGroupPanel = false;
            this.gridViewAvailableFields.OptionsView.ShowIndicator = false;
            this.gridViewAvailableFields.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewAvailableFields.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnGridView_RowCellStyle);
            this.gridViewAvailableFields.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridView_FocusedRowChanged);
            this.gridViewAvailableFields.DoubleClick += new System.EventHandler(this.OnGridViewAvailableFields_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Feldname";
            this.gridColumn1.FieldName = "DisplayName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // labelTitleHeader
            // 
            this.labelTitleHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTitleHeader.Appearance.Options.UseFont = true;
            this.labelTitleHeader.Appearance.Options.UseTextOptions = true;
            this.labelTitleHeader.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelTitleHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelTitleHeader, 5);
            this.labelTitleHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleHeader.LineVisible = true;
            this.labelTitleHeader.Location = new System.Drawing.Point(10, 8);
            this.labelTitleHeader.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelTitleHeader.Name = "labelTitleHeader";
            this.labelTitleHeader.Size = new System.Drawing.Size(714, 13);
            this.labelTitleHeader.TabIndex = 10;
            this.labelTitleHeader.Text = "Sortierung {0}";
            // 
            // labelTitleSubSorts
            // 
            this.labelTitleSubSorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleSubSorts.LineVisible = true;
            this.labelTitleSubSorts.Location = new System.Drawing.Point(379, 121);
            this.labelTitleSubSorts.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelTitleSubSorts.Name = "labelTitleSubSorts";
            this.labelTitleSubSorts.Size = new System.Drawing.Size(294, 13);
            this.labelTitleSubSorts.TabIndex = 7;
            this.labelTitleSubSorts.Text = "Untersortierungen";
            // 
            // labelTitleMainSort
            // 
            this.labelTitleMainSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleMainSort.LineVisible = true;
            this.labelTitleMainSort.Location = new System.Drawing.Point(379, 60);
            this.labelTitleMainSort.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelTitleMainSort.Name = "labelTitleMainSort";
            this.labelTitleMainSort.Size = new System.Drawing.Size(294, 13);
            this.labelTitleMainSort.TabIndex = 6;
            this.labelTitleMainSort.Text = "Hauptsortierung";
            // 
            // labelTitleFields
            // 
            this.labelTitleFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleFields.LineVisible = true;
            this.labelTitleFields.Location = new System.Drawing.Point(25, 34);
            this.labelTitleFields.Margin = new System.Windows.Forms.Padding(5);
            this.labelTitleFields.Name = "labelTitleFields";
            this.labelTitleFields.Size = new System.Drawing.Size(294, 13);
            this.labelTitleFields.TabIndex = 5;
            this.labelTitleFields.Text = "Felder der Tabelle";
            // 
            // tableLayoutPanelAddMain
            // 
            this.tableLayoutPanelAddMain.ColumnCount = 1;
            this.tableLayoutPanelAddMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAddMain.Controls.Add(this.buttonAsMainSort, 0, 1);
            this.tableLayoutPanelAddMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAddMain.Location = new System.Drawing.Point(327, 55);
            this.tableLayoutPanelAddMain.Name = "tableLayoutPanelAddMain";
            this.tableLayoutPanelAddMain.RowCount = 3;
            this.tableLayoutPanelMain.SetRowSpan(this.tableLayoutPanelAddMain, 2);
            this.tableLayoutPanelAddMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAddMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanelAddMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAddMain.Size = new System.Drawing.Size(44, 55);
            this.tableLayoutPanelAddMain.TabIndex = 0;
            // 
            // buttonAsMainSort
            // 
            this.buttonAsMainSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAsMainSort.ImageOptions.Image = BririZa.Properties.Resources.navigate_right_extended;
            this.buttonAsMainSort.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonAsMainSort.Location = new System.Drawing.Point(3, 8);
            this.buttonAsMainSort.Name = "buttonAsMainSort";
            this.buttonAsMainSort.Size = new System.Drawing.Size(38, 38);
            this.buttonAsMainSort.TabIndex = 14;
            this.buttonAsMainSort.Click += new System.EventHandler(this.OnButtonAsMainSort_Click);
            // 
            // tableLayoutMiddle
            // 
            this.tableLayoutMiddle.ColumnCount = 1;
            this.tableLayoutMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMiddle.Controls.Add(this.buttonRemove, 0, 3);
            this.tableLayoutMiddle.Controls.Add(this.buttonAddSubSort, 0, 1);
            this.tableLayoutMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMiddle.Location = new System.Drawing.Point(327, 145);
            this.tableLayoutMiddle.Name = "tableLayoutMiddle";
            this.tableLayoutMiddle.RowCount = 5;
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMiddle.Size = new System.Drawing.Size(44, 310);
            this.tableLayoutMiddle.TabIndex = 1;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonRemove.ImageOptions.Image = global::BririZa.Properties.Resources.navigate_left;
            this.buttonRemove.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonRemove.Location = new System.Drawing.Point(3, 168);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(38, 38);
            this.buttonRemove.TabIndex = 16;
            this.buttonRemove.Click += new System.EventHandler(this.OnButtonRemove_Click);
            // 
            // buttonAddSubSort
            // 
            this.buttonAddSubSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAddSubSort.ImageOptions.Image = global::BririZa.Properties.Resources.navigate_right;
            this.buttonAddSubSort.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonAddSubSort.Location = new System.Drawing.Point(3, 104);
            this.buttonAddSubSort.Name = "buttonAddSubSort";
            this.buttonAddSubSort.Size = new System.Drawing.Size(38, 38);
            this.buttonAddSubSort.TabIndex = 15;
            this.buttonAddSubSort.Click += new System.EventHandler(this.OnButtonAddSubSort_Click);
            // 
            // textEditMainSort
            // 
            this.textEditMainSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditMainSort.Location = new System.Drawing.Point(377, 84);
            this.textEditMainSort.Name = "textEditMainSort";
            this.textEditMainSort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditMainSort.Properties.Appearance.Options.UseFont = true;
            this.textEditMainSort.Properties.ReadOnly = true;
            this.textEditMainSort.Properties.UseReadOnlyAppearance = false;
            this.textEditMainSort.Size = new System.Drawing.Size(298, 24);
            this.textEditMainSort.TabIndex = 4;
            // 
            // tableLayoutPanelMovers
            // 
            this.tableLayoutPanelMovers.ColumnCount = 1;
            this.tableLayoutPanelMovers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMovers.Controls.Add(this.buttonMoveDown, 0, 2);
            this.tableLayoutPanelMovers.Controls.Add(this.buttonMoveUp, 0, 0);
            this.tableLayoutPanelMovers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMovers.Location = new System.Drawing.Point(681, 145);
            this.tableLayoutPanelMovers.Name = "tableLayoutPanelMovers";
            this.tableLayoutPanelMovers.RowCount = 4;
            this.tableLayoutPanelMovers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanelMovers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMovers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanelMovers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMovers.Size = new System.Drawing.Size(45, 310);
            this.tableLayoutPanelMovers.TabIndex = 3;
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonMoveDown.ImageOptions.Image = global::BririZa.Properties.Resources.arrow_down_blue;
            this.buttonMoveDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonMoveDown.Location = new System.Drawing.Point(3, 67);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(39, 38);
            this.buttonMoveDown.TabIndex = 16;
            this.buttonMoveDown.Click += new System.EventHandler(this.OnButtonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonMoveUp.ImageOptions.Image = global::BririZa.Properties.Resources.arrow_up_blue;
            this.buttonMoveUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonMoveUp.Location = new System.Drawing.Point(3, 3);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(39, 38);
            this.buttonMoveUp.TabIndex = 15;
            this.buttonMoveUp.Click += new System.EventHandler(this.OnButtonMoveUp_Click);
            // 
            // DlgIndexConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 525);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgIndexConfig";
            this.Text = "Sortierung konfigurieren - Tabelle: {0}";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSubSorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSubSorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAvailableFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailableFields)).EndInit();
            this.tableLayoutPanelAddMain.ResumeLayout(false);
            this.tableLayoutMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditMainSort.Properties)).EndInit();
            this.tableLayoutPanelMovers.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent
    }
}
