namespace BririZa.SelectionListManager
{
    partial class SymboleManagerUC_DEV
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Closing();
                if (MyParent != null)
                {
                    MyParent.Closed();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymboleManagerUC_DEV));
            this.ucTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gridPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.SymbolsGridControl = new DevExpress.XtraGrid.GridControl();
            this.SymbolsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SymbolColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RightPartPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.rightPartTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rightUpperPartPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.NewButton = new DevExpress.XtraEditors.SimpleButton();
            this.CopyButton = new DevExpress.XtraEditors.SimpleButton();
            this.RenameButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.ExportButton = new DevExpress.XtraEditors.SimpleButton();
            this.ImportButton = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.SymbolePanel = new DevExpress.XtraEditors.PanelControl();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.ucTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPanelControl)).BeginInit();
            this.gridPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightPartPanelControl)).BeginInit();
            this.RightPartPanelControl.SuspendLayout();
            this.rightPartTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightUpperPartPanelControl)).BeginInit();
            this.rightUpperPartPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolePanel)).BeginInit();
            this.SymbolePanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucTableLayoutPanel
            // 
            resources.ApplyResources(this.ucTableLayoutPanel, "ucTableLayoutPanel");
            this.ucTableLayoutPanel.Controls.Add(this.gridPanelControl, 0, 0);
            this.ucTableLayoutPanel.Controls.Add(this.RightPartPanelControl, 1, 0);
            this.ucTableLayoutPanel.Name = "ucTableLayoutPanel";
            // 
            // gridPanelControl
            // 
            resources.ApplyResources(this.gridPanelControl, "gridPanelControl");
            this.gridPanelControl.Controls.Add(this.tableLayoutPanel1);
            this.gridPanelControl.Name = "gridPanelControl";
            // 
            // SymbolsGridControl
            // 
            resources.ApplyResources(this.SymbolsGridControl, "SymbolsGridControl");
            this.SymbolsGridControl.MainView = this.SymbolsGridView;
            this.SymbolsGridControl.Name = "SymbolsGridControl";
            this.SymbolsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemTextEdit1});
            this.SymbolsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SymbolsGridView});
            this.SymbolsGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
            // 
            // SymbolsGridView
            // 
            this.SymbolsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SymbolColumn,
            this.NameColumn});
            this.SymbolsGridView.GridControl = this.SymbolsGridControl;
            this.SymbolsGridView.Name = "SymbolsGridView";
            this.SymbolsGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.SymbolsGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.SymbolsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.SymbolsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.SymbolsGridView.OptionsCustomization.AllowColumnResizing = false;
            this.SymbolsGridView.OptionsCustomization.AllowGroup = false;
            this.SymbolsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.SymbolsGridView.OptionsLayout.Columns.AddNewColumns = false;
            this.SymbolsGridView.OptionsLayout.Columns.RemoveOldColumns = false;
            this.SymbolsGridView.OptionsMenu.EnableColumnMenu = false;
            this.SymbolsGridView.OptionsMenu.EnableFooterMenu = false;
            this.SymbolsGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.SymbolsGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.SymbolsGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.SymbolsGridView.OptionsNavigation.AutoFocusNewRow = true;
            this.SymbolsGridView.OptionsNavigation.UseTabKey = false;
            this.SymbolsGridView.OptionsSelection.MultiSelect = true;
            this.SymbolsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.SymbolsGridView.OptionsView.ShowAutoFilterRow = true;
            this.SymbolsGridView.OptionsView.ShowGroupPanel = false;
            this.SymbolsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.NameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.SymbolsGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.SymbolsGridView_InitNewRow);
            this.SymbolsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.SymbolsGridView_FocusedRowChanged);
            this.SymbolsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SymbolsGridView_CellValueChanged);
            this.SymbolsGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SymbolsGridView_CellValueChanging);
            this.SymbolsGridView.DoubleClick += new System.EventHandler(this.SymbolsGridView_DoubleClick);
            // 
            // SymbolColumn
            // 
            resources.ApplyResources(this.SymbolColumn, "SymbolColumn");
            this.SymbolColumn.ColumnEdit = this.repositoryItemPictureEdit1;
            this.SymbolColumn.FieldName = "FullSymbol";
            this.SymbolColumn.Name = "SymbolColumn";
            this.SymbolColumn.OptionsColumn.AllowEdit = false;
            this.SymbolColumn.OptionsColumn.AllowFocus = false;
            this.SymbolColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // NameColumn
            // 
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.NameColumn.FieldName = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // RightPartPanelControl
            // 
            this.RightPartPanelControl.Controls.Add(this.rightPartTableLayoutPanel);
            resources.ApplyResources(this.RightPartPanelControl, "RightPartPanelControl");
            this.RightPartPanelControl.Name = "RightPartPanelControl";
            // 
            // rightPartTableLayoutPanel
            // 
            resources.ApplyResources(this.rightPartTableLayoutPanel, "rightPartTableLayoutPanel");
            this.rightPartTableLayoutPanel.Controls.Add(this.rightUpperPartPanelControl, 0, 0);
            this.rightPartTableLayoutPanel.Controls.Add(this.panelControl2, 0, 1);
            this.rightPartTableLayoutPanel.Controls.Add(this.CloseButton, 0, 2);
            this.rightPartTableLayoutPanel.Name = "rightPartTableLayoutPanel";
            // 
            // rightUpperPartPanelControl
            // 
            this.rightUpperPartPanelControl.Controls.Add(this.NewButton);
            this.rightUpperPartPanelControl.Controls.Add(this.CopyButton);
            this.rightUpperPartPanelControl.Controls.Add(this.RenameButton);
            this.rightUpperPartPanelControl.Controls.Add(this.DeleteButton);
            resources.ApplyResources(this.rightUpperPartPanelControl, "rightUpperPartPanelControl");
            this.rightUpperPartPanelControl.Name = "rightUpperPartPanelControl";
            // 
            // NewButton
            // 
            resources.ApplyResources(this.NewButton, "NewButton");
            this.NewButton.Name = "NewButton";
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // CopyButton
            // 
            resources.ApplyResources(this.CopyButton, "CopyButton");
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // RenameButton
            // 
            resources.ApplyResources(this.RenameButton, "RenameButton");
            this.RenameButton.Name = "RenameButton";
            this.RenameButton.Click += new System.EventHandler(this.RenameButton_Click);
            // 
            // DeleteButton
            // 
            resources.ApplyResources(this.DeleteButton, "DeleteButton");
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.ExportButton);
            this.panelControl2.Controls.Add(this.ImportButton);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // ExportButton
            // 
            resources.ApplyResources(this.ExportButton, "ExportButton");
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // ImportButton
            // 
            resources.ApplyResources(this.ImportButton, "ImportButton");
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // SymbolePanel
            // 
            this.SymbolePanel.Controls.Add(this.ucTableLayoutPanel);
            resources.ApplyResources(this.SymbolePanel, "SymbolePanel");
            this.SymbolePanel.Name = "SymbolePanel";
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.FileName = "*.bmp";
            resources.ApplyResources(this.OpenFileDialog, "OpenFileDialog");
            this.OpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog_FileOk);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.SymbolsGridControl, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SymboleManagerUC_DEV
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SymbolePanel);
            this.Name = "SymboleManagerUC_DEV";
            this.Load += new System.EventHandler(this.SymboleManagerUC_DEV_Load);
            this.ucTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPanelControl)).EndInit();
            this.gridPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SymbolsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightPartPanelControl)).EndInit();
            this.RightPartPanelControl.ResumeLayout(false);
            this.rightPartTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightUpperPartPanelControl)).EndInit();
            this.rightUpperPartPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SymbolePanel)).EndInit();
            this.SymbolePanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel ucTableLayoutPanel;
        private DevExpress.XtraEditors.PanelControl gridPanelControl;
        private DevExpress.XtraGrid.GridControl SymbolsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView SymbolsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn SymbolColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NameColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.PanelControl RightPartPanelControl;
        private System.Windows.Forms.TableLayoutPanel rightPartTableLayoutPanel;
        private DevExpress.XtraEditors.PanelControl rightUpperPartPanelControl;
        private DevExpress.XtraEditors.SimpleButton NewButton;
        private DevExpress.XtraEditors.SimpleButton CopyButton;
        private DevExpress.XtraEditors.SimpleButton RenameButton;
        private DevExpress.XtraEditors.SimpleButton DeleteButton;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton ExportButton;
        private DevExpress.XtraEditors.SimpleButton ImportButton;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
        private DevExpress.XtraEditors.PanelControl SymbolePanel;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl label1;
    }
}
