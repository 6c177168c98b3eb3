namespace BririZa.UserControls
{
    partial class UcHierarchyConfigPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcHierarchyConfigPage));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelDescriptionHierarchyFields = new DevExpress.XtraEditors.LabelControl();
            this.checkEditUseHierarchy = new DevExpress.XtraEditors.CheckEdit();
            this.labelTitleHeaderCreateHierarchy = new DevExpress.XtraEditors.LabelControl();
            this.checkEditSecondary = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExtra = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditContacts = new DevExpress.XtraEditors.CheckEdit();
            this.labelTitleHeaderSubAdresses = new DevExpress.XtraEditors.LabelControl();
            this.checkEditOverride = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRemoveHierarchy = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddHierarchy = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlHierarchyFields = new DevExpress.XtraGrid.GridControl();
            this.gridViewHierarchyFields = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlAvaliableFields = new DevExpress.XtraGrid.GridControl();
            this.gridViewAvaliableFields = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelTitleHierarchyFields = new DevExpress.XtraEditors.LabelControl();
            this.labelTitleFields = new DevExpress.XtraEditors.LabelControl();
            this.labelTitleHeaderFields = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonConfig = new DevExpress.XtraEditors.SimpleButton();
            this.labelConfigExplain = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseHierarchy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSecondary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExtra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditContacts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverride.Properties)).BeginInit();
            this.tableLayoutMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHierarchyFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHierarchyFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAvaliableFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvaliableFields)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 5;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelMain.Controls.Add(this.labelControl1, 1, 7);
            this.tableLayoutPanelMain.Controls.Add(this.labelDescriptionHierarchyFields, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.checkEditUseHierarchy, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleHeaderCreateHierarchy, 0, 11);
            this.tableLayoutPanelMain.Controls.Add(this.checkEditSecondary, 1, 10);
            this.tableLayoutPanelMain.Controls.Add(this.checkEditExtra, 1, 9);
            this.tableLayoutPanelMain.Controls.Add(this.checkEditContacts, 1, 8);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleHeaderSubAdresses, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.checkEditOverride, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutMiddle, 2, 4);
            this.tableLayoutPanelMain.Controls.Add(this.gridControlHierarchyFields, 3, 4);
            this.tableLayoutPanelMain.Controls.Add(this.gridControlAvaliableFields, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleHierarchyFields, 3, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleFields, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelTitleHeaderFields, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel1, 1, 12);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 13;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(580, 580);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelControl1, 3);
            this.labelControl1.Location = new System.Drawing.Point(20, 397);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(540, 13);
            this.labelControl1.TabIndex = 26;
            this.labelControl1.Text = "Bei Hauptadressen folgende Unterdatensätze der Nebenadressen ebenfalls anzeigen:";
            // 
            // labelDescriptionHierarchyFields
            // 
            this.labelDescriptionHierarchyFields.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelDescriptionHierarchyFields, 3);
            this.labelDescriptionHierarchyFields.Location = new System.Drawing.Point(20, 66);
            this.labelDescriptionHierarchyFields.Margin = new System.Windows.Forms.Padding(5);
            this.labelDescriptionHierarchyFields.Name = "labelDescriptionHierarchyFields";
            this.labelDescriptionHierarchyFields.Size = new System.Drawing.Size(540, 26);
            this.labelDescriptionHierarchyFields.TabIndex = 25;
            this.labelDescriptionHierarchyFields.Text = "Wählen Sie Hierarchie-Felder aus, die sich bei Änderung der Hauptadresse in den Nebenadressen automatisch ändern sollen. Das Feld Firma ist immer Hierarchie-Feld.";
            // 
            // checkEditUseHierarchy
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.checkEditUseHierarchy, 4);
            this.checkEditUseHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditUseHierarchy.Location = new System.Drawing.Point(5, 5);
            this.checkEditUseHierarchy.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
            this.checkEditUseHierarchy.Name = "checkEditUseHierarchy";
            this.checkEditUseHierarchy.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEditUseHierarchy.Properties.Appearance.Options.UseFont = true;
            this.checkEditUseHierarchy.Properties.Caption = "Hierarchie aktivieren";
            this.checkEditUseHierarchy.Size = new System.Drawing.Size(555, 20);
            this.checkEditUseHierarchy.TabIndex = 9;
            // 
            // labelTitleHeaderCreateHierarchy
            // 
            this.labelTitleHeaderCreateHierarchy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTitleHeaderCreateHierarchy.Appearance.Options.UseFont = true;
            this.labelTitleHeaderCreateHierarchy.Appearance.Options.UseTextOptions = true;
            this.labelTitleHeaderCreateHierarchy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelTitleHeaderCreateHierarchy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelTitleHeaderCreateHierarchy, 5);
            this.labelTitleHeaderCreateHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleHeaderCreateHierarchy.LineVisible = true;
            this.labelTitleHeaderCreateHierarchy.Location = new System.Drawing.Point(5, 505);
            this.labelTitleHeaderCreateHierarchy.Margin = new System.Windows.Forms.Padding(5, 12, 5, 8);
            this.labelTitleHeaderCreateHierarchy.Name = "labelTitleHeaderCreateHierarchy";
            this.labelTitleHeaderCreateHierarchy.Size = new System.Drawing.Size(570, 13);
            this.labelTitleHeaderCreateHierarchy.TabIndex = 21;
            this.labelTitleHeaderCreateHierarchy.Text = "Adresshierarchien erzeugen";
            // 
            // checkEditSecondary
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.checkEditSecondary, 3);
            this.checkEditSecondary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditSecondary.Location = new System.Drawing.Point(33, 470);
            this.checkEditSecondary.Margin = new System.Windows.Forms.Padding(18, 3, 3, 3);
            this.checkEditSecondary.Name = "checkEditSecondary";
            this.checkEditSecondary.Properties.Caption = "Unterdatensätze auch bei allen Nebenadressen einer Hierarchie-Gruppe anzeigen";
            this.checkEditSecondary.Size = new System.Drawing.Size(529, 20);
            this.checkEditSecondary.TabIndex = 20;
            // 
            // checkEditExtra
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.checkEditExtra, 3);
            this.checkEditExtra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditExtra.Location = new System.Drawing.Point(18, 444);
            this.checkEditExtra.Name = "checkEditExtra";
            this.checkEditExtra.Properties.Caption = "Zusatzdaten";
            this.checkEditExtra.Size = new System.Drawing.Size(544, 20);
            this.checkEditExtra.TabIndex = 19;
            // 
            // checkEditContacts
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.checkEditContacts, 3);
            this.checkEditContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditContacts.Location = new System.Drawing.Point(18, 418);
            this.checkEditContacts.Name = "checkEditContacts";
            this.checkEditContacts.Properties.Caption = "Kontakte";
            this.checkEditContacts.Size = new System.Drawing.Size(544, 20);
            this.checkEditContacts.TabIndex = 18;
            // 
            // labelTitleHeaderSubAdresses
            // 
            this.labelTitleHeaderSubAdresses.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTitleHeaderSubAdresses.Appearance.Options.UseFont = true;
            this.labelTitleHeaderSubAdresses.Appearance.Options.UseTextOptions = true;
            this.labelTitleHeaderSubAdresses.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelTitleHeaderSubAdresses.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelTitleHeaderSubAdresses, 5);
            this.labelTitleHeaderSubAdresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleHeaderSubAdresses.LineVisible = true;
            this.labelTitleHeaderSubAdresses.Location = new System.Drawing.Point(5, 371);
            this.labelTitleHeaderSubAdresses.Margin = new System.Windows.Forms.Padding(5, 12, 5, 8);
            this.labelTitleHeaderSubAdresses.Name = "labelTitleHeaderSubAdresses";
            this.labelTitleHeaderSubAdresses.Size = new System.Drawing.Size(570, 13);
            this.labelTitleHeaderSubAdresses.TabIndex = 17;
            this.labelTitleHeaderSubAdresses.Text = "Anzeige der Unterdatensätze";
            // 
            // checkEditOverride
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.checkEditOverride, 3);
            this.checkEditOverride.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditOverride.Location = new System.Drawing.Point(18, 336);
            this.checkEditOverride.Name = "checkEditOverride";
            this.checkEditOverride.Properties.Caption = "Feldinhalte ohne Nachfrage überschreiben";
            this.checkEditOverride.Size = new System.Drawing.Size(544, 20);
            this.checkEditOverride.TabIndex = 16;
            // 
            // tableLayoutMiddle
            // 
            this.tableLayoutMiddle.ColumnCount = 1;
            this.tableLayoutMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMiddle.Controls.Add(this.buttonRemoveHierarchy, 0, 3);
            this.tableLayoutMiddle.Controls.Add(this.buttonAddHierarchy, 0, 1);
            this.tableLayoutMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMiddle.Location = new System.Drawing.Point(268, 129);
            this.tableLayoutMiddle.Name = "tableLayoutMiddle";
            this.tableLayoutMiddle.RowCount = 5;
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMiddle.Size = new System.Drawing.Size(44, 201);
            this.tableLayoutMiddle.TabIndex = 15;
            // 
            // buttonRemoveHierarchy
            // 
            this.buttonRemoveHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonRemoveHierarchy.ImageOptions.Image = global::BririZa.Properties.Resources.navigate_left;
            this.buttonRemoveHierarchy.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonRemoveHierarchy.Location = new System.Drawing.Point(3, 113);
            this.buttonRemoveHierarchy.Name = "buttonRemoveHierarchy";
            this.buttonRemoveHierarchy.Size = new System.Drawing.Size(38, 38);
            this.buttonRemoveHierarchy.TabIndex = 16;
            this.buttonRemoveHierarchy.Click += new System.EventHandler(this.OnButtonRemove_Click);
            // 
            // buttonAddHierarchy
            // 
            this.buttonAddHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAddHierarchy.ImageOptions.Image = global::BririZa.Properties.Resources.navigate_right;
            this.buttonAddHierarchy.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonAddHierarchy.Location = new System.Drawing.Point(3, 49);
            this.buttonAddHierarchy.Name = "buttonAddHierarchy";
            this.buttonAddHierarchy.Size = new System.Drawing.Size(38, 38);
            this.buttonAddHierarchy.TabIndex = 15;
            this.buttonAddHierarchy.Click += new System.EventHandler(this.OnButtonAdd_Click);
            // 
            // gridControlHierarchyFields
            // 
            this.gridControlHierarchyFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlHierarchyFields.Location = new System.Drawing.Point(318, 129);
            this.gridControlHierarchyFields.MainView = this.gridViewHierarchyFields;
            this.gridControlHierarchyFields.Name = "gridControlHierarchyFields";
            this.gridControlHierarchyFields.Size = new System.Drawing.Size(244, 201);
            this.gridControlHierarchyFields.TabIndex = 14;
            this.gridControlHierarchyFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHierarchyFields});
            // 
            // gridViewHierarchyFields
            // 
            this.gridViewHierarchyFields.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3});
            this.gridViewHierarchyFields.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewHierarchyFields.GridControl = this.gridControlHierarchyFields;
            this.gridViewHierarchyFields.Name = "gridViewHierarchyFields";
            this.gridViewHierarchyFields.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewHierarchyFields.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewHierarchyFields.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewHierarchyFields.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewHierarchyFields.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewHierarchyFields.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewHierarchyFields.OptionsBehavior.Editable = false;
            this.gridViewHierarchyFields.OptionsBehavior.ReadOnly = true;
            this.gridViewHierarchyFields.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewHierarchyFields.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewHierarchyFields.OptionsCustomization.AllowFilter = false;
            this.gridViewHierarchyFields.OptionsCustomization.AllowGroup = false;
            this.gridViewHierarchyFields.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewHierarchyFields.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewHierarchyFields.OptionsMenu.EnableColumnMenu = false;
            this.gridViewHierarchyFields.OptionsMenu.EnableFooterMenu = false;
            this.gridViewHierarchyFields.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewHierarchyFields.OptionsNavigation.UseTabKey = false;
            this.gridViewHierarchyFields.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewHierarchyFields.OptionsView.ShowAutoFilterRow = true;
            this.gridViewHierarchyFields.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewHierarchyFields.OptionsView.ShowGroupPanel = false;
            this.gridViewHierarchyFields.OptionsView.ShowIndicator = false;
            this.gridViewHierarchyFields.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn3, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewHierarchyFields.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnGridView_RowCellStyle);
            this.gridViewHierarchyFields.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridView_FocusedRowChanged);
            this.gridViewHierarchyFields.DoubleClick += new System.EventHandler(this.OnGridViewHierarchyFields_DoubleClick);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Feldname";
            this.gridColumn3.FieldName = "DisplayName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn3.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridControlAvaliableFields
            // 
            this.gridControlAvaliableFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlAvaliableFields.Location = new System.Drawing.Point(18, 129);
            this.gridControlAvaliableFields.MainView = this.gridViewAvaliableFields;
            this.gridControlAvaliableFields.Name = "gridControlAvaliableFields";
            this.gridControlAvaliableFields.Size = new System.Drawing.Size(244, 201);
            this.gridControlAvaliableFields.TabIndex = 13;
            this.gridControlAvaliableFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAvaliableFields});
            // 
            // gridViewAvaliableFields
            // 
            this.gridViewAvaliableFields.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2});
            this.gridViewAvaliableFields.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewAvaliableFields.GridControl = this.gridControlAvaliableFields;
            this.gridViewAvaliableFields.Name = "gridViewAvaliableFields";
            this.gridViewAvaliableFields.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvaliableFields.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvaliableFields.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvaliableFields.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvaliableFields.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewAvaliableFields.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvaliableFields.OptionsBehavior.Editable = false;
            this.gridViewAvaliableFields.OptionsBehavior.ReadOnly = true;
            this.gridViewAvaliableFields.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewAvaliableFields.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewAvaliableFields.OptionsCustomization.AllowFilter = false;
            this.gridViewAvaliableFields.OptionsCustomization.AllowGroup = false;
            this.gridViewAvaliableFields.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewAvaliableFields.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewAvaliableFields.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAvaliableFields.OptionsMenu.EnableFooterMenu = false;
            this.gridViewAvaliableFields.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewAvaliableFields.OptionsNavigation.UseTabKey = false;
            this.gridViewAvaliableFields.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewAvaliableFields.OptionsView.ShowAutoFilterRow = true;
            this.gridViewAvaliableFields.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewAvaliableFields.OptionsView.ShowGroupPanel = false;
            this.gridViewAvaliableFields.OptionsView.ShowIndicator = false;
            this.gridViewAvaliableFields.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewAvaliableFields.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnGridView_RowCellStyle);
            this.gridViewAvaliableFields.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridView_FocusedRowChanged);
            this.gridViewAvaliableFields.DoubleClick += new System.EventHandler(this.OnGridViewAvaliableFields_DoubleClick);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Feldname";
            this.gridColumn2.FieldName = "DisplayName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn2.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // labelTitleHierarchyFields
            // 
            this.labelTitleHierarchyFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleHierarchyFields.LineVisible = true;
            this.labelTitleHierarchyFields.Location = new System.Drawing.Point(320, 105);
            this.labelTitleHierarchyFields.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelTitleHierarchyFields.Name = "labelTitleHierarchyFields";
            this.labelTitleHierarchyFields.Size = new System.Drawing.Size(240, 13);
            this.labelTitleHierarchyFields.TabIndex = 12;
            this.labelTitleHierarchyFields.Text = "Hierarchie-Felder";
            // 
            // labelTitleFields
            // 
            this.labelTitleFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleFields.LineVisible = true;
            this.labelTitleFields.Location = new System.Drawing.Point(20, 105);
            this.labelTitleFields.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelTitleFields.Name = "labelTitleFields";
            this.labelTitleFields.Size = new System.Drawing.Size(240, 13);
            this.labelTitleFields.TabIndex = 11;
            this.labelTitleFields.Text = "Felder der Adresstabelle";
            // 
            // labelTitleHeaderFields
            // 
            this.labelTitleHeaderFields.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTitleHeaderFields.Appearance.Options.UseFont = true;
            this.labelTitleHeaderFields.Appearance.Options.UseTextOptions = true;
            this.labelTitleHeaderFields.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelTitleHeaderFields.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelTitleHeaderFields, 5);
            this.labelTitleHeaderFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleHeaderFields.LineVisible = true;
            this.labelTitleHeaderFields.Location = new System.Drawing.Point(5, 40);
            this.labelTitleHeaderFields.Margin = new System.Windows.Forms.Padding(5, 12, 5, 8);
            this.labelTitleHeaderFields.Name = "labelTitleHeaderFields";
            this.labelTitleHeaderFields.Size = new System.Drawing.Size(570, 13);
            this.labelTitleHeaderFields.TabIndex = 10;
            this.labelTitleHeaderFields.Text = "Hierarchie-Felder\r\n";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanel1, 3);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonConfig, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelConfigExplain, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(15, 526);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(550, 54);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // buttonConfig
            // 
            this.buttonConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConfig.Location = new System.Drawing.Point(453, 15);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(94, 23);
            this.buttonConfig.TabIndex = 23;
            this.buttonConfig.Text = "Konfigurieren";
            this.buttonConfig.Click += new System.EventHandler(this.OnButtonConfig_Click);
            // 
            // labelConfigExplain
            // 
            this.labelConfigExplain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelConfigExplain.Location = new System.Drawing.Point(5, 5);
            this.labelConfigExplain.Margin = new System.Windows.Forms.Padding(5);
            this.labelConfigExplain.Name = "labelConfigExplain";
            this.labelConfigExplain.Size = new System.Drawing.Size(440, 39);
            this.labelConfigExplain.TabIndex = 24;
            this.labelConfigExplain.Text = resources.GetString("labelConfigExplain.Text");
            // 
            // UcHierarchyConfigPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.MinimumSize = new System.Drawing.Size(580, 580);
            this.Name = "UcHierarchyConfigPage";
            this.Size = new System.Drawing.Size(580, 580);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseHierarchy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSecondary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExtra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditContacts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverride.Properties)).EndInit();
            this.tableLayoutMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHierarchyFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHierarchyFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAvaliableFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvaliableFields)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private DevExpress.XtraEditors.LabelControl labelTitleHeaderFields;
        private DevExpress.XtraEditors.LabelControl labelTitleHierarchyFields;
        private DevExpress.XtraEditors.LabelControl labelTitleFields;
        private DevExpress.XtraGrid.GridControl gridControlHierarchyFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHierarchyFields;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.GridControl gridControlAvaliableFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAvaliableFields;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMiddle;
        private DevExpress.XtraEditors.SimpleButton buttonRemoveHierarchy;
        private DevExpress.XtraEditors.SimpleButton buttonAddHierarchy;
        private DevExpress.XtraEditors.CheckEdit checkEditOverride;
        private DevExpress.XtraEditors.LabelControl labelTitleHeaderCreateHierarchy;
        private DevExpress.XtraEditors.CheckEdit checkEditSecondary;
        private DevExpress.XtraEditors.CheckEdit checkEditExtra;
        private DevExpress.XtraEditors.CheckEdit checkEditContacts;
        private DevExpress.XtraEditors.LabelControl labelTitleHeaderSubAdresses;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton buttonConfig;
        private DevExpress.XtraEditors.LabelControl labelConfigExplain;
        private DevExpress.XtraEditors.CheckEdit checkEditUseHierarchy;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelDescriptionHierarchyFields;
    }
}
