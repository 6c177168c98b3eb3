namespace BririZa.SelectionListManager
{
    partial class SelectionListManagerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionListManagerForm));
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LeftPart = new DevExpress.XtraEditors.PanelControl();
            this.leftTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SelectionListsGrid = new DevExpress.XtraGrid.GridControl();
            this.SelectionListsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SelectionListsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ConnectedWithEdit = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.bttnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.selectionListButtonsGroupBox = new System.Windows.Forms.GroupBox();
            this.btnEditSelectionListButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewSelectionList = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteSelectionList = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopySelectionList = new DevExpress.XtraEditors.SimpleButton();
            this.RightPart = new DevExpress.XtraEditors.PanelControl();
            this.RightPartLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.RightUpperPart = new DevExpress.XtraEditors.PanelControl();
            this.RightUpperPartLayoutPannel = new System.Windows.Forms.TableLayoutPanel();
            this.AbbreviationGrid = new DevExpress.XtraGrid.GridControl();
            this.AbbreviationView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.AbbreviationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AbbreviationTextColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.selectionListEntryButtonsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.DeleteAbbreviation = new DevExpress.XtraEditors.SimpleButton();
            this.EditAbbreviation = new DevExpress.XtraEditors.SimpleButton();
            this.NewAbbreviation = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.HardKodedAbbreviationPC = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.HardKodedLB = new DevExpress.XtraEditors.ListBoxControl();
            this.RightDownPart = new DevExpress.XtraEditors.PanelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RightDownLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.EditAbbreviatioButtonsPanel = new DevExpress.XtraEditors.PanelControl();
            this.Accept = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.AddField = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.InsertFieldComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TextToAbbreviationEdit = new DevExpress.XtraEditors.TextEdit();
            this.AbbreviationEdit = new DevExpress.XtraEditors.TextEdit();
            this.LabelControlSelectedList = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftPart)).BeginInit();
            this.LeftPart.SuspendLayout();
            this.leftTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionListsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionListsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedWithEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.selectionListButtonsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightPart)).BeginInit();
            this.RightPart.SuspendLayout();
            this.RightPartLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightUpperPart)).BeginInit();
            this.RightUpperPart.SuspendLayout();
            this.RightUpperPartLayoutPannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AbbreviationGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AbbreviationView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectionListEntryButtonsPanelControl)).BeginInit();
            this.selectionListEntryButtonsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HardKodedAbbreviationPC)).BeginInit();
            this.HardKodedAbbreviationPC.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HardKodedLB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightDownPart)).BeginInit();
            this.RightDownPart.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.RightDownLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditAbbreviatioButtonsPanel)).BeginInit();
            this.EditAbbreviatioButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InsertFieldComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextToAbbreviationEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AbbreviationEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // layoutControlGroup3
            // 
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroup5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup3.Size = new System.Drawing.Size(868, 665);
            // 
            // layoutControlGroup4
            // 
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup4.Size = new System.Drawing.Size(844, 314);
            // 
            // layoutControlGroup5
            // 
            resources.ApplyResources(this.layoutControlGroup5, "layoutControlGroup5");
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 314);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup5.Size = new System.Drawing.Size(844, 307);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LeftPart, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.RightPart, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabelControlSelectedList, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LeftPart
            // 
            this.LeftPart.Controls.Add(this.leftTableLayoutPanel);
            resources.ApplyResources(this.LeftPart, "LeftPart");
            this.LeftPart.Name = "LeftPart";
            // 
            // leftTableLayoutPanel
            // 
            resources.ApplyResources(this.leftTableLayoutPanel, "leftTableLayoutPanel");
            this.leftTableLayoutPanel.Controls.Add(this.SelectionListsGrid, 0, 0);
            this.leftTableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.leftTableLayoutPanel.Controls.Add(this.panelControl1, 0, 2);
            this.leftTableLayoutPanel.Name = "leftTableLayoutPanel";
            // 
            // SelectionListsGrid
            // 
            resources.ApplyResources(this.SelectionListsGrid, "SelectionListsGrid");
            this.SelectionListsGrid.MainView = this.SelectionListsView;
            this.SelectionListsGrid.Name = "SelectionListsGrid";
            this.SelectionListsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SelectionListsView,
            this.gridView1,
            this.gridView3});
            this.SelectionListsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectionListsGrid_KeyDown);
            // 
            // SelectionListsView
            // 
            this.SelectionListsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SelectionListsColumn});
            this.SelectionListsView.GridControl = this.SelectionListsGrid;
            this.SelectionListsView.Name = "SelectionListsView";
            this.SelectionListsView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.SelectionListsView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.SelectionListsView.OptionsBehavior.AllowIncrementalSearch = true;
            this.SelectionListsView.OptionsBehavior.Editable = false;
            this.SelectionListsView.OptionsCustomization.AllowColumnMoving = false;
            this.SelectionListsView.OptionsCustomization.AllowColumnResizing = false;
            this.SelectionListsView.OptionsCustomization.AllowGroup = false;
            this.SelectionListsView.OptionsCustomization.AllowQuickHideColumns = false;
            this.SelectionListsView.OptionsLayout.Columns.AddNewColumns = false;
            this.SelectionListsView.OptionsLayout.Columns.RemoveOldColumns = false;
            this.SelectionListsView.OptionsMenu.EnableColumnMenu = false;
            this.SelectionListsView.OptionsMenu.EnableFooterMenu = false;
            this.SelectionListsView.OptionsMenu.EnableGroupPanelMenu = false;
            this.SelectionListsView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.SelectionListsView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.SelectionListsView.OptionsNavigation.AutoFocusNewRow = true;
            this.SelectionListsView.OptionsNavigation.UseTabKey = false;
            this.SelectionListsView.OptionsSelection.MultiSelect = true;
            this.SelectionListsView.OptionsView.EnableAppearanceEvenRow = true;
            this.SelectionListsView.OptionsView.ShowAutoFilterRow = true;
            this.SelectionListsView.OptionsView.ShowGroupPanel = false;
            this.SelectionListsView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.SelectionListsColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.SelectionListsView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.SelectionListsView_FocusedRowChanged);
            this.SelectionListsView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SelectionListsView_CellValueChanged);
            this.SelectionListsView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SelectionListsView_CellValueChanging);
            this.SelectionListsView.ColumnFilterChanged += new System.EventHandler(this.SelectionListsView_ColumnFilterChanged);
            // 
            // SelectionListsColumn
            // 
            resources.ApplyResources(this.SelectionListsColumn, "SelectionListsColumn");
            this.SelectionListsColumn.FieldName = "UserLevelName";
            this.SelectionListsColumn.Name = "SelectionListsColumn";
            this.SelectionListsColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.SelectionListsColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.SelectionListsColumn.OptionsColumn.AllowMove = false;
            this.SelectionListsColumn.OptionsColumn.AllowShowHide = false;
            this.SelectionListsColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.SelectionListsColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.SelectionListsGrid;
            this.gridView1.Name = "gridView1";
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.SelectionListsGrid;
            this.gridView3.Name = "gridView3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.ConnectedWithEdit, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ConnectedWithEdit
            // 
            resources.ApplyResources(this.ConnectedWithEdit, "ConnectedWithEdit");
            this.ConnectedWithEdit.Name = "ConnectedWithEdit";
            this.ConnectedWithEdit.Properties.ReadOnly = true;
            this.ConnectedWithEdit.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.bttnHelp);
            this.panelControl1.Controls.Add(this.CloseButton);
            this.panelControl1.Controls.Add(this.selectionListButtonsGroupBox);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // bttnHelp
            // 
            resources.ApplyResources(this.bttnHelp, "bttnHelp");
            this.bttnHelp.Name = "bttnHelp";
            this.bttnHelp.Click += new System.EventHandler(this.OnBttnHelp_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // selectionListButtonsGroupBox
            // 
            this.selectionListButtonsGroupBox.Controls.Add(this.btnEditSelectionListButton);
            this.selectionListButtonsGroupBox.Controls.Add(this.btnImportExport);
            this.selectionListButtonsGroupBox.Controls.Add(this.btnNewSelectionList);
            this.selectionListButtonsGroupBox.Controls.Add(this.btnDeleteSelectionList);
            this.selectionListButtonsGroupBox.Controls.Add(this.btnCopySelectionList);
            resources.ApplyResources(this.selectionListButtonsGroupBox, "selectionListButtonsGroupBox");
            this.selectionListButtonsGroupBox.Name = "selectionListButtonsGroupBox";
            this.selectionListButtonsGroupBox.TabStop = false;
            // 
            // btnEditSelectionListButton
            // 
            resources.ApplyResources(this.btnEditSelectionListButton, "btnEditSelectionListButton");
            this.btnEditSelectionListButton.Name = "btnEditSelectionListButton";
            this.btnEditSelectionListButton.Click += new System.EventHandler(this.EditSelectionList_Click);
            // 
            // btnImportExport
            // 
            resources.ApplyResources(this.btnImportExport, "btnImportExport");
            this.btnImportExport.Name = "btnImportExport";
            this.btnImportExport.Click += new System.EventHandler(this.importExportButton_Click);
            // 
            // btnNewSelectionList
            // 
            resources.ApplyResources(this.btnNewSelectionList, "btnNewSelectionList");
            this.btnNewSelectionList.Name = "btnNewSelectionList";
            this.btnNewSelectionList.Click += new System.EventHandler(this.NewSelectionList_Click);
            // 
            // btnDeleteSelectionList
            // 
            resources.ApplyResources(this.btnDeleteSelectionList, "btnDeleteSelectionList");
            this.btnDeleteSelectionList.Name = "btnDeleteSelectionList";
            this.btnDeleteSelectionList.Click += new System.EventHandler(this.DeleteSelectionList_Click);
            // 
            // btnCopySelectionList
            // 
            resources.ApplyResources(this.btnCopySelectionList, "btnCopySelectionList");
            this.btnCopySelectionList.Name = "btnCopySelectionList";
            this.btnCopySelectionList.Click += new System.EventHandler(this.CopySelectionList_Click);
            // 
            // RightPart
            // 
            this.RightPart.Controls.Add(this.RightPartLayoutPanel);
            resources.ApplyResources(this.RightPart, "RightPart");
            this.RightPart.Name = "RightPart";
            // 
            // RightPartLayoutPanel
            // 
            resources.ApplyResources(this.RightPartLayoutPanel, "RightPartLayoutPanel");
            this.RightPartLayoutPanel.Controls.Add(this.RightUpperPart, 0, 0);
            this.RightPartLayoutPanel.Controls.Add(this.RightDownPart, 0, 1);
            this.RightPartLayoutPanel.Name = "RightPartLayoutPanel";
            // 
            // RightUpperPart
            // 
            this.RightUpperPart.Controls.Add(this.RightUpperPartLayoutPannel);
            resources.ApplyResources(this.RightUpperPart, "RightUpperPart");
            this.RightUpperPart.Name = "RightUpperPart";
            // 
            // RightUpperPartLayoutPannel
            // 
            resources.ApplyResources(this.RightUpperPartLayoutPannel, "RightUpperPartLayoutPannel");
            this.RightUpperPartLayoutPannel.Controls.Add(this.AbbreviationGrid, 0, 0);
            this.RightUpperPartLayoutPannel.Controls.Add(this.selectionListEntryButtonsPanelControl, 0, 2);
            this.RightUpperPartLayoutPannel.Controls.Add(this.HardKodedAbbreviationPC, 0, 1);
            this.RightUpperPartLayoutPannel.Name = "RightUpperPartLayoutPannel";
            // 
            // AbbreviationGrid
            // 
            resources.ApplyResources(this.AbbreviationGrid, "AbbreviationGrid");
            this.AbbreviationGrid.MainView = this.AbbreviationView;
            this.AbbreviationGrid.Name = "AbbreviationGrid";
            this.AbbreviationGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.AbbreviationView,
            this.gridView2,
            this.gridView4});
            // 
            // AbbreviationView
            // 
            this.AbbreviationView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.AbbreviationColumn,
            this.AbbreviationTextColumn});
            this.AbbreviationView.GridControl = this.AbbreviationGrid;
            this.AbbreviationView.Name = "AbbreviationView";
            this.AbbreviationView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.AbbreviationView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.AbbreviationView.OptionsBehavior.AllowIncrementalSearch = true;
            this.AbbreviationView.OptionsBehavior.ReadOnly = true;
            this.AbbreviationView.OptionsCustomization.AllowColumnMoving = false;
            this.AbbreviationView.OptionsCustomization.AllowColumnResizing = false;
            this.AbbreviationView.OptionsCustomization.AllowGroup = false;
            this.AbbreviationView.OptionsCustomization.AllowQuickHideColumns = false;
            this.AbbreviationView.OptionsMenu.EnableColumnMenu = false;
            this.AbbreviationView.OptionsMenu.EnableFooterMenu = false;
            this.AbbreviationView.OptionsMenu.EnableGroupPanelMenu = false;
            this.AbbreviationView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.AbbreviationView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.AbbreviationView.OptionsNavigation.AutoFocusNewRow = true;
            this.AbbreviationView.OptionsNavigation.UseTabKey = false;
            this.AbbreviationView.OptionsView.EnableAppearanceEvenRow = true;
            this.AbbreviationView.OptionsView.ShowAutoFilterRow = true;
            this.AbbreviationView.OptionsView.ShowGroupPanel = false;
            this.AbbreviationView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.AbbreviationColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.AbbreviationView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.AbbreviationView_FocusedRowChanged);
            // 
            // AbbreviationColumn
            // 
            resources.ApplyResources(this.AbbreviationColumn, "AbbreviationColumn");
            this.AbbreviationColumn.FieldName = "Kurzform";
            this.AbbreviationColumn.Name = "AbbreviationColumn";
            this.AbbreviationColumn.OptionsColumn.AllowEdit = false;
            this.AbbreviationColumn.OptionsColumn.AllowMove = false;
            this.AbbreviationColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.AbbreviationColumn.OptionsColumn.ReadOnly = true;
            this.AbbreviationColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            // 
            // AbbreviationTextColumn
            // 
            resources.ApplyResources(this.AbbreviationTextColumn, "AbbreviationTextColumn");
            this.AbbreviationTextColumn.FieldName = "Langform";
            this.AbbreviationTextColumn.Name = "AbbreviationTextColumn";
            this.AbbreviationTextColumn.OptionsColumn.AllowEdit = false;
            this.AbbreviationTextColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.AbbreviationTextColumn.OptionsColumn.ReadOnly = true;
            this.AbbreviationTextColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.AbbreviationGrid;
            this.gridView2.Name = "gridView2";
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.AbbreviationGrid;
            this.gridView4.Name = "gridView4";
            // 
            // selectionListEntryButtonsPanelControl
            // 
            this.selectionListEntryButtonsPanelControl.Controls.Add(this.DeleteAbbreviation);
            this.selectionListEntryButtonsPanelControl.Controls.Add(this.EditAbbreviation);
            this.selectionListEntryButtonsPanelControl.Controls.Add(this.NewAbbreviation);
            this.selectionListEntryButtonsPanelControl.Controls.Add(this.labelControl6);
            resources.ApplyResources(this.selectionListEntryButtonsPanelControl, "selectionListEntryButtonsPanelControl");
            this.selectionListEntryButtonsPanelControl.Name = "selectionListEntryButtonsPanelControl";
            // 
            // DeleteAbbreviation
            // 
            resources.ApplyResources(this.DeleteAbbreviation, "DeleteAbbreviation");
            this.DeleteAbbreviation.Name = "DeleteAbbreviation";
            this.DeleteAbbreviation.Click += new System.EventHandler(this.DeleteAbbreviation_Click);
            // 
            // EditAbbreviation
            // 
            resources.ApplyResources(this.EditAbbreviation, "EditAbbreviation");
            this.EditAbbreviation.Name = "EditAbbreviation";
            this.EditAbbreviation.Click += new System.EventHandler(this.EditAbbreviation_Click);
            // 
            // NewAbbreviation
            // 
            resources.ApplyResources(this.NewAbbreviation, "NewAbbreviation");
            this.NewAbbreviation.Name = "NewAbbreviation";
            this.NewAbbreviation.Click += new System.EventHandler(this.NewAbbreviation_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // HardKodedAbbreviationPC
            // 
            this.HardKodedAbbreviationPC.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.HardKodedAbbreviationPC, "HardKodedAbbreviationPC");
            this.HardKodedAbbreviationPC.Name = "HardKodedAbbreviationPC";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.HardKodedLB, 0, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // HardKodedLB
            // 
            this.HardKodedLB.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.HardKodedLB, "HardKodedLB");
            this.HardKodedLB.Name = "HardKodedLB";
            this.HardKodedLB.TabStop = false;
            // 
            // RightDownPart
            // 
            this.RightDownPart.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.RightDownPart, "RightDownPart");
            this.RightDownPart.Name = "RightDownPart";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RightDownLayoutPanel);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // RightDownLayoutPanel
            // 
            resources.ApplyResources(this.RightDownLayoutPanel, "RightDownLayoutPanel");
            this.RightDownLayoutPanel.Controls.Add(this.EditAbbreviatioButtonsPanel, 1, 3);
            this.RightDownLayoutPanel.Controls.Add(this.AddField, 0, 2);
            this.RightDownLayoutPanel.Controls.Add(this.labelControl4, 0, 1);
            this.RightDownLayoutPanel.Controls.Add(this.labelControl3, 0, 0);
            this.RightDownLayoutPanel.Controls.Add(this.InsertFieldComboBoxEdit, 1, 2);
            this.RightDownLayoutPanel.Controls.Add(this.TextToAbbreviationEdit, 1, 1);
            this.RightDownLayoutPanel.Controls.Add(this.AbbreviationEdit, 1, 0);
            this.RightDownLayoutPanel.Name = "RightDownLayoutPanel";
            // 
            // EditAbbreviatioButtonsPanel
            // 
            this.EditAbbreviatioButtonsPanel.Controls.Add(this.Accept);
            this.EditAbbreviatioButtonsPanel.Controls.Add(this.Cancel);
            resources.ApplyResources(this.EditAbbreviatioButtonsPanel, "EditAbbreviatioButtonsPanel");
            this.EditAbbreviatioButtonsPanel.Name = "EditAbbreviatioButtonsPanel";
            // 
            // Accept
            // 
            resources.ApplyResources(this.Accept, "Accept");
            this.Accept.Name = "Accept";
            this.Accept.Click += new System.EventHandler(this.Accept_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // AddField
            // 
            resources.ApplyResources(this.AddField, "AddField");
            this.AddField.Name = "AddField";
            this.AddField.Click += new System.EventHandler(this.AddField_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // InsertFieldComboBoxEdit
            // 
            resources.ApplyResources(this.InsertFieldComboBoxEdit, "InsertFieldComboBoxEdit");
            this.InsertFieldComboBoxEdit.Name = "InsertFieldComboBoxEdit";
            this.InsertFieldComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("InsertFieldComboBoxEdit.Properties.Buttons"))))});
            this.InsertFieldComboBoxEdit.Properties.DropDownRows = 20;
            this.InsertFieldComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // TextToAbbreviationEdit
            // 
            resources.ApplyResources(this.TextToAbbreviationEdit, "TextToAbbreviationEdit");
            this.TextToAbbreviationEdit.Name = "TextToAbbreviationEdit";
            // 
            // AbbreviationEdit
            // 
            resources.ApplyResources(this.AbbreviationEdit, "AbbreviationEdit");
            this.AbbreviationEdit.Name = "AbbreviationEdit";
            // 
            // LabelControlSelectedList
            // 
            this.LabelControlSelectedList.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LabelControlSelectedList.Appearance.Font")));
            this.LabelControlSelectedList.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.LabelControlSelectedList, "LabelControlSelectedList");
            this.LabelControlSelectedList.Name = "LabelControlSelectedList";
            // 
            // SelectionListManagerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.Controls.Add(this.tableLayoutPanel1);
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.Name = "SelectionListManagerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectionListManager_FormClosing);
            this.Load += new System.EventHandler(this.SelectionListManager_Load);
            this.Shown += new System.EventHandler(this.SelectionListManagerForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.SelectionListManager_VisibleChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnDialog_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectionListManager_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftPart)).EndInit();
            this.LeftPart.ResumeLayout(false);
            this.leftTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SelectionListsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionListsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedWithEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.selectionListButtonsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RightPart)).EndInit();
            this.RightPart.ResumeLayout(false);
            this.RightPartLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RightUpperPart)).EndInit();
            this.RightUpperPart.ResumeLayout(false);
            this.RightUpperPartLayoutPannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AbbreviationGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AbbreviationView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectionListEntryButtonsPanelControl)).EndInit();
            this.selectionListEntryButtonsPanelControl.ResumeLayout(false);
            this.selectionListEntryButtonsPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HardKodedAbbreviationPC)).EndInit();
            this.HardKodedAbbreviationPC.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HardKodedLB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightDownPart)).EndInit();
            this.RightDownPart.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.RightDownLayoutPanel.ResumeLayout(false);
            this.RightDownLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditAbbreviatioButtonsPanel)).EndInit();
            this.EditAbbreviatioButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InsertFieldComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextToAbbreviationEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AbbreviationEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel RightPartLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel RightDownLayoutPanel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit InsertFieldComboBoxEdit;
        private DevExpress.XtraEditors.PanelControl EditAbbreviatioButtonsPanel;
        private DevExpress.XtraEditors.SimpleButton Accept;
        private DevExpress.XtraEditors.SimpleButton Cancel;
        private DevExpress.XtraEditors.TextEdit TextToAbbreviationEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton AddField;
        private DevExpress.XtraEditors.TextEdit AbbreviationEdit;
        private DevExpress.XtraEditors.PanelControl RightUpperPart;
        private System.Windows.Forms.TableLayoutPanel RightUpperPartLayoutPannel;
        private DevExpress.XtraEditors.PanelControl selectionListEntryButtonsPanelControl;
        private DevExpress.XtraEditors.SimpleButton DeleteAbbreviation;
        private DevExpress.XtraEditors.SimpleButton NewAbbreviation;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.GridControl AbbreviationGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView AbbreviationView;
        private DevExpress.XtraGrid.Columns.GridColumn AbbreviationColumn;
        private DevExpress.XtraGrid.Columns.GridColumn AbbreviationTextColumn;
        private DevExpress.XtraEditors.PanelControl LeftPart;
        private System.Windows.Forms.TableLayoutPanel leftTableLayoutPanel;
        private DevExpress.XtraGrid.GridControl SelectionListsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView SelectionListsView;
        private DevExpress.XtraGrid.Columns.GridColumn SelectionListsColumn;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnDeleteSelectionList;
        private DevExpress.XtraEditors.SimpleButton btnNewSelectionList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit ConnectedWithEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.PanelControl RightPart;
        private DevExpress.XtraEditors.PanelControl RightDownPart;
        private DevExpress.XtraEditors.LabelControl LabelControlSelectedList;
        private DevExpress.XtraEditors.PanelControl HardKodedAbbreviationPC;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.ListBoxControl HardKodedLB;
        private DevExpress.XtraEditors.SimpleButton btnCopySelectionList;
        private DevExpress.XtraEditors.SimpleButton EditAbbreviation;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private System.Windows.Forms.GroupBox selectionListButtonsGroupBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.SimpleButton btnImportExport;
        private DevExpress.XtraEditors.SimpleButton btnEditSelectionListButton;
        private DevExpress.XtraEditors.SimpleButton bttnHelp;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
    }
}
