namespace Gardatra.CommonUI.UserContols
{
    using DevExpress.XtraEditors;
    using Resources = Gardatra.CommonUI.Properties.Resources;

    partial class UcFieldValueMapping
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControlForFieldMapping = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lookUpAddFieldDetail = new DevExpress.XtraEditors.LookUpEdit();
            this.gridControlMappingDefinition = new DevExpress.XtraGrid.GridControl();
            this.gridViewMappingDefinition = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.buttonAddField = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteField = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlForFieldMapping)).BeginInit();
            this.panelControlForFieldMapping.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAddFieldDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMappingDefinition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMappingDefinition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlForFieldMapping
            // 
            this.panelControlForFieldMapping.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControlForFieldMapping.Appearance.Options.UseBackColor = true;
            this.panelControlForFieldMapping.Controls.Add(this.tableLayoutPanel1);
            this.panelControlForFieldMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlForFieldMapping.Location = new System.Drawing.Point(0, 0);
            this.panelControlForFieldMapping.Name = "panelControlForFieldMapping";
            this.panelControlForFieldMapping.Size = new System.Drawing.Size(706, 445);
            this.panelControlForFieldMapping.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lookUpAddFieldDetail, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridControlMappingDefinition, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAddField, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDeleteField, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(702, 441);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lookUpAddFieldDetail
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lookUpAddFieldDetail, 2);
            this.lookUpAddFieldDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookUpAddFieldDetail.Location = new System.Drawing.Point(3, 3);
            this.lookUpAddFieldDetail.Name = "lookUpAddFieldDetail";
            this.lookUpAddFieldDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpAddFieldDetail.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name6")});
            this.lookUpAddFieldDetail.Properties.DropDownRows = 20;
            this.lookUpAddFieldDetail.Properties.NullText = "<Kein Feld gewählt>";
            this.lookUpAddFieldDetail.Properties.ShowFooter = false;
            this.lookUpAddFieldDetail.Properties.ShowHeader = false;
            this.lookUpAddFieldDetail.Properties.ShowLines = false;
            this.lookUpAddFieldDetail.Size = new System.Drawing.Size(589, 20);
            this.lookUpAddFieldDetail.TabIndex = 1;
            this.lookUpAddFieldDetail.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnLookUpAddFieldDetail_QueryPopUp);
            // 
            // gridControlMappingDefinition
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gridControlMappingDefinition, 3);
            this.gridControlMappingDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlMappingDefinition.Location = new System.Drawing.Point(3, 32);
            this.gridControlMappingDefinition.MainView = this.gridViewMappingDefinition;
            this.gridControlMappingDefinition.Name = "gridControlMappingDefinition";
            this.gridControlMappingDefinition.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControlMappingDefinition.Size = new System.Drawing.Size(696, 377);
            this.gridControlMappingDefinition.TabIndex = 3;
            this.gridControlMappingDefinition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMappingDefinition});
            // 
            // gridViewMappingDefinition
            // 
            this.gridViewMappingDefinition.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColName,
            this.gridColValue});
            this.gridViewMappingDefinition.GridControl = this.gridControlMappingDefinition;
            this.gridViewMappingDefinition.Name = "gridViewMappingDefinition";
            this.gridViewMappingDefinition.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewMappingDefinition.OptionsView.ShowDetailButtons = false;
            this.gridViewMappingDefinition.OptionsView.ShowGroupPanel = false;
            this.gridViewMappingDefinition.OptionsView.ShowIndicator = false;
            this.gridViewMappingDefinition.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnGridViewRuleDetails_CustomRowCellEdit);
            this.gridViewMappingDefinition.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.OnGridViewRuleDetails_CustomUnboundColumnData);
            // 
            // gridColName
            // 
            this.gridColName.Caption = "Feld";
            this.gridColName.FieldName = "DisplayName";
            this.gridColName.Name = "gridColName";
            this.gridColName.OptionsColumn.AllowEdit = false;
            this.gridColName.OptionsColumn.AllowFocus = false;
            this.gridColName.OptionsColumn.ReadOnly = true;
            this.gridColName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColName.Visible = true;
            this.gridColName.VisibleIndex = 0;
            this.gridColName.Width = 154;
            // 
            // gridColValue
            // 
            this.gridColValue.Caption = "Wert";
            this.gridColValue.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColValue.FieldName = "gridColValue";
            this.gridColValue.Name = "gridColValue";
            this.gridColValue.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColValue.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColValue.Visible = true;
            this.gridColValue.VisibleIndex = 1;
            this.gridColValue.Width = 376;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // buttonAddField
            // 
            this.buttonAddField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddField.ImageOptions.Image = global::Gardatra.CommonUI.Properties.Resources.add_Field;
            this.buttonAddField.Location = new System.Drawing.Point(598, 3);
            this.buttonAddField.Name = "buttonAddField";
            this.buttonAddField.Size = new System.Drawing.Size(101, 23);
            this.buttonAddField.TabIndex = 2;
            this.buttonAddField.Text = "&Hinzufügen";
            this.buttonAddField.Click += new System.EventHandler(this.OnButtonAddField_Click);
            // 
            // buttonDeleteField
            // 
            this.buttonDeleteField.Location = new System.Drawing.Point(3, 415);
            this.buttonDeleteField.Name = "buttonDeleteField";
            this.buttonDeleteField.Size = new System.Drawing.Size(164, 23);
            this.buttonDeleteField.TabIndex = 4;
            this.buttonDeleteField.Text = "Aktuelle Zeile &löschen";
            this.buttonDeleteField.Click += new System.EventHandler(this.OnButtonDeleteField_Click);
            // 
            // UcFieldValueMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlForFieldMapping);
            this.Name = "UcFieldValueMapping";
            this.Size = new System.Drawing.Size(706, 445);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlForFieldMapping)).EndInit();
            this.panelControlForFieldMapping.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAddFieldDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMappingDefinition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMappingDefinition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private PanelControl panelControlForFieldMapping;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LookUpEdit lookUpAddFieldDetail;
        private DevExpress.XtraGrid.GridControl gridControlMappingDefinition;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMappingDefinition;
        private DevExpress.XtraGrid.Columns.GridColumn gridColName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private SimpleButton buttonAddField;
        private SimpleButton buttonDeleteField;
    }
}
