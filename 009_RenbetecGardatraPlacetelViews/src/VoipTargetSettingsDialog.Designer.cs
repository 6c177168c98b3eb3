namespace Renbetec.GardatraPlacetel.Views
{
    partial class VoipTargetSettingsDialog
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.AcceptSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.ListenNumbersGrid = new DevExpress.XtraGrid.GridControl();
            this.listenNumbersGridContainerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ListenNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNumbersID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListenNumbersId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListenType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NummerLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.GardatraUserLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.NummerTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ListenNumberLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.GardatraUserLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ListenNumbersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listenNumbersGridContainerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListenNumbersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NummerTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GardatraUserLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // AcceptSimpleButton
            // 
            this.AcceptSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AcceptSimpleButton.Location = new System.Drawing.Point(164, 497);
            this.AcceptSimpleButton.Name = "AcceptSimpleButton";
            this.AcceptSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.AcceptSimpleButton.TabIndex = 1;
            this.AcceptSimpleButton.Text = "OK";
            this.AcceptSimpleButton.Click += new System.EventHandler(this.AcceptSimpleButton_Click);
            // 
            // CancelSimpleButton
            // 
            this.CancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelSimpleButton.Location = new System.Drawing.Point(245, 497);
            this.CancelSimpleButton.Name = "CancelSimpleButton";
            this.CancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.CancelSimpleButton.TabIndex = 2;
            this.CancelSimpleButton.Text = "Abbrechen";
            this.CancelSimpleButton.Click += new System.EventHandler(this.CancelSimpleButton_Click);
            // 
            // ListenNumbersGrid
            // 
            this.ListenNumbersGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListenNumbersGrid.DataSource = this.listenNumbersGridContainerBindingSource;
            this.ListenNumbersGrid.Location = new System.Drawing.Point(12, 102);
            this.ListenNumbersGrid.MainView = this.ListenNumbersGridView;
            this.ListenNumbersGrid.Name = "ListenNumbersGrid";
            this.ListenNumbersGrid.Size = new System.Drawing.Size(308, 389);
            this.ListenNumbersGrid.TabIndex = 3;
            this.ListenNumbersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ListenNumbersGridView});
            // 
            // listenNumbersGridContainerBindingSource
            // 
            this.listenNumbersGridContainerBindingSource.DataSource = typeof(Renbetec.GardatraPlacetel.Model.Container.ListenNumbersGridContainer);
            // 
            // ListenNumbersGridView
            // 
            this.ListenNumbersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumbersID,
            this.colNumber,
            this.colListenNumbersId,
            this.colListenType});
            this.ListenNumbersGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.ListenNumbersGridView.GridControl = this.ListenNumbersGrid;
            this.ListenNumbersGridView.Name = "ListenNumbersGridView";
            this.ListenNumbersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ListenNumbersGridView.OptionsView.ShowAutoFilterRow = true;
            this.ListenNumbersGridView.OptionsView.ShowGroupPanel = false;
            this.ListenNumbersGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colNumbersID
            // 
            this.colNumbersID.FieldName = "NumbersID";
            this.colNumbersID.Name = "colNumbersID";
            // 
            // colNumber
            // 
            this.colNumber.Caption = "Nummer";
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 146;
            // 
            // colListenNumbersId
            // 
            this.colListenNumbersId.FieldName = "ListenNumbersId";
            this.colListenNumbersId.Name = "colListenNumbersId";
            // 
            // colListenType
            // 
            this.colListenType.FieldName = "ListenTypeString";
            this.colListenType.Name = "colListenType";
            this.colListenType.Visible = true;
            this.colListenType.VisibleIndex = 1;
            this.colListenType.Width = 150;
            // 
            // NummerLabelControl
            // 
            this.NummerLabelControl.Location = new System.Drawing.Point(12, 25);
            this.NummerLabelControl.Name = "NummerLabelControl";
            this.NummerLabelControl.Size = new System.Drawing.Size(43, 13);
            this.NummerLabelControl.TabIndex = 4;
            this.NummerLabelControl.Text = "Nummer:";
            // 
            // GardatraUserLabelControl
            // 
            this.GardatraUserLabelControl.Location = new System.Drawing.Point(12, 53);
            this.GardatraUserLabelControl.Name = "GardatraUserLabelControl";
            this.GardatraUserLabelControl.Size = new System.Drawing.Size(59, 13);
            this.GardatraUserLabelControl.TabIndex = 5;
            this.GardatraUserLabelControl.Text = "Gardatra-User:";
            // 
            // NummerTextEdit
            // 
            this.NummerTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NummerTextEdit.Location = new System.Drawing.Point(104, 22);
            this.NummerTextEdit.Name = "NummerTextEdit";
            this.NummerTextEdit.Properties.ReadOnly = true;
            this.NummerTextEdit.Size = new System.Drawing.Size(216, 20);
            this.NummerTextEdit.TabIndex = 6;
            // 
            // ListenNumberLabelControl
            // 
            this.ListenNumberLabelControl.Location = new System.Drawing.Point(12, 83);
            this.ListenNumberLabelControl.Name = "ListenNumberLabelControl";
            this.ListenNumberLabelControl.Size = new System.Drawing.Size(110, 13);
            this.ListenNumberLabelControl.TabIndex = 8;
            this.ListenNumberLabelControl.Text = "Überwachte Nummern:";
            // 
            // GardatraUserLookUpEdit
            // 
            this.GardatraUserLookUpEdit.EditValue = "<Null>";
            this.GardatraUserLookUpEdit.Location = new System.Drawing.Point(104, 50);
            this.GardatraUserLookUpEdit.Name = "GardatraUserLookUpEdit";
            this.GardatraUserLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.GardatraUserLookUpEdit.Properties.NullText = "";
            this.GardatraUserLookUpEdit.Size = new System.Drawing.Size(216, 20);
            this.GardatraUserLookUpEdit.TabIndex = 9;
            // 
            // VoipTargetSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelSimpleButton;
            this.ClientSize = new System.Drawing.Size(332, 532);
            this.Controls.Add(this.GardatraUserLookUpEdit);
            this.Controls.Add(this.ListenNumberLabelControl);
            this.Controls.Add(this.NummerTextEdit);
            this.Controls.Add(this.GardatraUserLabelControl);
            this.Controls.Add(this.NummerLabelControl);
            this.Controls.Add(this.ListenNumbersGrid);
            this.Controls.Add(this.CancelSimpleButton);
            this.Controls.Add(this.AcceptSimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VoipTargetSettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen Voip Target";
            ((System.ComponentModel.ISupportInitialize)(this.ListenNumbersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listenNumbersGridContainerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListenNumbersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NummerTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GardatraUserLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton AcceptSimpleButton;
        private DevExpress.XtraEditors.SimpleButton CancelSimpleButton;
        private DevExpress.XtraGrid.GridControl ListenNumbersGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView ListenNumbersGridView;
        private DevExpress.XtraEditors.LabelControl NummerLabelControl;
        private DevExpress.XtraEditors.LabelControl GardatraUserLabelControl;
        private DevExpress.XtraEditors.TextEdit NummerTextEdit;
        private DevExpress.XtraEditors.LabelControl ListenNumberLabelControl;
        private System.Windows.Forms.BindingSource listenNumbersGridContainerBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colNumbersID;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colListenNumbersId;
        private DevExpress.XtraGrid.Columns.GridColumn colListenType;
        private DevExpress.XtraEditors.LookUpEdit GardatraUserLookUpEdit;
    }
}
