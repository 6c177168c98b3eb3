using System;

namespace BririZa.SelectionListManager.Forms
{
    partial class SelectionListImportExportDialog
    {
        // Obligatoire pour le concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BririZa.SelectionListManager.Forms.SelectionListImportExportDialog));
            this.selectionListsGridControl = new DevExpress.XtraGrid.GridControl();
            this.selectionListsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSelectionList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExportSelection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.exportButton = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.importDirectoryButton = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.selectAllButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.selectionListsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectionListsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // selectionListsGridControl
            // 
            resources.ApplyResources(this.selectionListsGridControl, "selectionListsGridControl");
            this.selectionListsGridControl.MainView = this.selectionListsGridView;
            this.selectionListsGridControl.Name = "selectionListsGridControl";
            this.selectionListsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.selectionListsGridView});
            // 
            // selectionListsGridView
            // 
            this.selectionListsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSelectionList,
            this.gridColumnExportSelection});
            this.selectionListsGridView.GridControl = this.selectionListsGridControl;
            this.selectionListsGridView.Name = "selectionListsGridView";
            this.selectionListsGridView.OptionsView.ShowAutoFilterRow = true;
            this.selectionListsGridView.OptionsView.ShowGroupPanel = false;
            this.selectionListsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnSelectionList, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumnSelectionList
            // 
            resources.ApplyResources(this.gridColumnSelectionList, "gridColumnSelectionList");
            this.gridColumnSelectionList.FieldName = "UserLevelName";
            this.gridColumnSelectionList.Name = "gridColumnSelectionList";
            this.gridColumnSelectionList.OptionsColumn.AllowEdit = false;
            this.gridColumnSelectionList.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnSelectionList.OptionsColumn.AllowMove = false;
            this.gridColumnSelectionList.OptionsColumn.AllowShowHide = false;
            this.gridColumnSelectionList.OptionsColumn.AllowSize = false;
            this.gridColumnSelectionList.OptionsColumn.ReadOnly = true;
            this.gridColumnSelectionList.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColumnExportSelection
            // 
            resources.ApplyResources(this.gridColumnExportSelection, "gridColumnExportSelection");
            this.gridColumnExportSelection.FieldName = "Selected";
            this.gridColumnExportSelection.Name = "gridColumnExportSelection";
            this.gridColumnExportSelection.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // importButton
            // 
            resources.ApplyResources(this.importButton, "importButton");
            this.importButton.Name = "importButton";
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // exportButton
            // 
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.Name = "exportButton";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // importDirectoryButton
            // 
            resources.ApplyResources(this.importDirectoryButton, "importDirectoryButton");
            this.importDirectoryButton.Name = "importDirectoryButton";
            this.importDirectoryButton.Click += new System.EventHandler(this.importDirectoryButton_Click);
            // 
            // folderBrowserDialog2
            // 
            this.folderBrowserDialog2.ShowNewFolderButton = false;
            resources.ApplyResources(this.folderBrowserDialog2, "folderBrowserDialog2");
            // 
            // selectAllButton
            // 
            resources.ApplyResources(this.selectAllButton, "selectAllButton");
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // SelectionListImportExportDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.selectAllButton);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.importDirectoryButton);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.selectionListsGridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectionListImportExportDialog";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.SelectionListImportExportDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.selectionListsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectionListsGridView)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraGrid.GridControl selectionListsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView selectionListsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSelectionList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExportSelection;
        private DevExpress.XtraEditors.SimpleButton importButton;
        private DevExpress.XtraEditors.SimpleButton exportButton;
        private DevExpress.XtraEditors.SimpleButton Cancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.SimpleButton importDirectoryButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private DevExpress.XtraEditors.SimpleButton selectAllButton;
    }
}
