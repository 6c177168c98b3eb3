namespace Gardatra.CommonUI.Formats
{
	partial class FormatConfigurationDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatConfigurationDialog));
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition4 = new DevExpress.XtraGrid.StyleFormatCondition();
			this.gridColumnIsGroup = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnIsVisible = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnInvalidParameter = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnIsSendTypeFromFormat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonApply = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.panelControlSendType = new DevExpress.XtraEditors.PanelControl();
			this.dropDownButtonManage = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuManageConfiguration = new DevExpress.XtraBars.PopupMenu();
			this.barButtonItemManageNew = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemManageSaveAs = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemManageDelete = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemManageRename = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemManageSetAsDefault = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemManageAssign = new DevExpress.XtraBars.BarButtonItem();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.barFormat = new DevExpress.XtraBars.Bar();
			this.barButtonItemMoveUp = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemMoveDown = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewGroup = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemEdit = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRemove = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.gridControlFormats = new DevExpress.XtraGrid.GridControl();
			this.gridViewAreaFormats = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnFormatName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.buttonRemoveFormat = new DevExpress.XtraEditors.SimpleButton();
			this.buttonAddFormat = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnFormat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDisplayAs = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSendType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBoxSendType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController();
			this.comboBoxFormatAreas = new DevExpress.XtraEditors.ComboBoxEdit();
			this.buttonCopyConfiguration = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxConfigurations = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelDescription = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxFormatTables = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemOutlook = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemCopy = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemManage = new DevExpress.XtraLayout.LayoutControlItem();
			this.buttonFormatManager = new DevExpress.XtraEditors.SimpleButton();
			this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlSendType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuManageConfiguration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFormats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAreaFormats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSendType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxFormatAreas.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxConfigurations.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxFormatTables.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOutlook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCopy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemManage)).BeginInit();
			this.SuspendLayout();
			// 
			// gridColumnIsGroup
			// 
			resources.ApplyResources(this.gridColumnIsGroup, "gridColumnIsGroup");
			this.gridColumnIsGroup.FieldName = "IsGroup";
			this.gridColumnIsGroup.Name = "gridColumnIsGroup";
			this.gridColumnIsGroup.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnIsGroup.OptionsColumn.ShowInCustomizationForm = false;
			this.gridColumnIsGroup.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColumnIsVisible
			// 
			this.gridColumnIsVisible.FieldName = "IsVisible";
			this.gridColumnIsVisible.Name = "gridColumnIsVisible";
			this.gridColumnIsVisible.OptionsColumn.ShowInCustomizationForm = false;
			this.gridColumnIsVisible.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColumnInvalidParameter
			// 
			resources.ApplyResources(this.gridColumnInvalidParameter, "gridColumnInvalidParameter");
			this.gridColumnInvalidParameter.FieldName = "gridColumnInvalidParameter";
			this.gridColumnInvalidParameter.Name = "gridColumnInvalidParameter";
			this.gridColumnInvalidParameter.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this.gridColumnInvalidParameter.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			// 
			// gridColumnIsSendTypeFromFormat
			// 
			resources.ApplyResources(this.gridColumnIsSendTypeFromFormat, "gridColumnIsSendTypeFromFormat");
			this.gridColumnIsSendTypeFromFormat.FieldName = "IsSendTypeFromFormat";
			this.gridColumnIsSendTypeFromFormat.Name = "gridColumnIsSendTypeFromFormat";
			this.gridColumnIsSendTypeFromFormat.OptionsColumn.ShowInCustomizationForm = false;
			this.gridColumnIsSendTypeFromFormat.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this.gridColumnIsSendTypeFromFormat.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonApply
			// 
			resources.ApplyResources(this.buttonApply, "buttonApply");
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Click += new System.EventHandler(this.OnButtonApply_Click);
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomization = false;
			resources.ApplyResources(this.layoutControl, "layoutControl");
			this.layoutControl.Controls.Add(this.panelControlSendType);
			this.layoutControl.Controls.Add(this.dropDownButtonManage);
			this.layoutControl.Controls.Add(this.gridControlFormats);
			this.layoutControl.Controls.Add(this.standaloneBarDockControl1);
			this.layoutControl.Controls.Add(this.buttonRemoveFormat);
			this.layoutControl.Controls.Add(this.buttonAddFormat);
			this.layoutControl.Controls.Add(this.gridControl);
			this.layoutControl.Controls.Add(this.comboBoxFormatAreas);
			this.layoutControl.Controls.Add(this.buttonCopyConfiguration);
			this.layoutControl.Controls.Add(this.comboBoxConfigurations);
			this.layoutControl.Controls.Add(this.labelDescription);
			this.layoutControl.Controls.Add(this.comboBoxFormatTables);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(759, 202, 362, 613);
			this.layoutControl.OptionsFocus.EnableAutoTabOrder = false;
			this.layoutControl.Root = this.layoutControlGroup1;
			// 
			// panelControlSendType
			// 
			this.panelControlSendType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.panelControlSendType, "panelControlSendType");
			this.panelControlSendType.Name = "panelControlSendType";
			// 
			// dropDownButtonManage
			// 
			this.dropDownButtonManage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.dropDownButtonManage.DropDownControl = this.popupMenuManageConfiguration;
			resources.ApplyResources(this.dropDownButtonManage, "dropDownButtonManage");
			this.dropDownButtonManage.MenuManager = this.barManager;
			this.dropDownButtonManage.Name = "dropDownButtonManage";
			this.dropDownButtonManage.StyleController = this.layoutControl;
			// 
			// popupMenuManageConfiguration
			// 
			this.popupMenuManageConfiguration.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemManageNew),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemManageSaveAs),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemManageDelete),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemManageRename),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemManageSetAsDefault, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemManageAssign)});
			this.popupMenuManageConfiguration.Manager = this.barManager;
			this.popupMenuManageConfiguration.Name = "popupMenuManageConfiguration";
			// 
			// barButtonItemManageNew
			// 
			resources.ApplyResources(this.barButtonItemManageNew, "barButtonItemManageNew");
			this.barButtonItemManageNew.Id = 4;
			this.barButtonItemManageNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageNew.ImageOptions.Image")));
			this.barButtonItemManageNew.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageNew.ImageOptions.LargeImage")));
			this.barButtonItemManageNew.Name = "barButtonItemManageNew";
			this.barButtonItemManageNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemManageNew_ItemClick);
			// 
			// barButtonItemManageSaveAs
			// 
			resources.ApplyResources(this.barButtonItemManageSaveAs, "barButtonItemManageSaveAs");
			this.barButtonItemManageSaveAs.Id = 5;
			this.barButtonItemManageSaveAs.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageSaveAs.ImageOptions.Image")));
			this.barButtonItemManageSaveAs.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageSaveAs.ImageOptions.LargeImage")));
			this.barButtonItemManageSaveAs.Name = "barButtonItemManageSaveAs";
			this.barButtonItemManageSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemManageSaveAs_ItemClick);
			// 
			// barButtonItemManageDelete
			// 
			resources.ApplyResources(this.barButtonItemManageDelete, "barButtonItemManageDelete");
			this.barButtonItemManageDelete.Id = 6;
			this.barButtonItemManageDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageDelete.ImageOptions.Image")));
			this.barButtonItemManageDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageDelete.ImageOptions.LargeImage")));
			this.barButtonItemManageDelete.Name = "barButtonItemManageDelete";
			this.barButtonItemManageDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemManageDelete_ItemClick);
			// 
			// barButtonItemManageRename
			// 
			resources.ApplyResources(this.barButtonItemManageRename, "barButtonItemManageRename");
			this.barButtonItemManageRename.Id = 7;
			this.barButtonItemManageRename.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageRename.ImageOptions.Image")));
			this.barButtonItemManageRename.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageRename.ImageOptions.LargeImage")));
			this.barButtonItemManageRename.Name = "barButtonItemManageRename";
			this.barButtonItemManageRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemManageRename_ItemClick);
			// 
			// barButtonItemManageSetAsDefault
			// 
			resources.ApplyResources(this.barButtonItemManageSetAsDefault, "barButtonItemManageSetAsDefault");
			this.barButtonItemManageSetAsDefault.Id = 8;
			this.barButtonItemManageSetAsDefault.Name = "barButtonItemManageSetAsDefault";
			this.barButtonItemManageSetAsDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemManageSetAsDefault_ItemClick);
			// 
			// barButtonItemManageAssign
			// 
			resources.ApplyResources(this.barButtonItemManageAssign, "barButtonItemManageAssign");
			this.barButtonItemManageAssign.Id = 9;
			this.barButtonItemManageAssign.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageAssign.ImageOptions.Image")));
			this.barButtonItemManageAssign.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemManageAssign.ImageOptions.LargeImage")));
			this.barButtonItemManageAssign.Name = "barButtonItemManageAssign";
			this.barButtonItemManageAssign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemManageAssign_ItemClick);
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.barFormat});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockControls.Add(this.standaloneBarDockControl1);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItemMoveUp,
			this.barButtonItemMoveDown,
			this.barButtonItemNewGroup,
			this.barButtonItemEdit,
			this.barButtonItemManageNew,
			this.barButtonItemManageSaveAs,
			this.barButtonItemManageDelete,
			this.barButtonItemManageRename,
			this.barButtonItemManageSetAsDefault,
			this.barButtonItemManageAssign,
			this.barButtonItemRemove});
			this.barManager.MaxItemId = 11;
			// 
			// barFormat
			// 
			this.barFormat.BarName = "Custom 2";
			this.barFormat.DockCol = 0;
			this.barFormat.DockRow = 0;
			this.barFormat.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barFormat.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemMoveUp, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemMoveDown, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.KeyTip, this.barButtonItemNewGroup, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph, "", ""),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemEdit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.barFormat.OptionsBar.AllowQuickCustomization = false;
			this.barFormat.OptionsBar.DisableClose = true;
			this.barFormat.OptionsBar.DisableCustomization = true;
			this.barFormat.OptionsBar.DrawBorder = false;
			this.barFormat.OptionsBar.DrawDragBorder = false;
			this.barFormat.OptionsBar.UseWholeRow = true;
			this.barFormat.StandaloneBarDockControl = this.standaloneBarDockControl1;
			resources.ApplyResources(this.barFormat, "barFormat");
			// 
			// barButtonItemMoveUp
			// 
			resources.ApplyResources(this.barButtonItemMoveUp, "barButtonItemMoveUp");
			this.barButtonItemMoveUp.Id = 0;
			this.barButtonItemMoveUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemMoveUp.ImageOptions.Image")));
			this.barButtonItemMoveUp.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemMoveUp.ImageOptions.LargeImage")));
			this.barButtonItemMoveUp.Name = "barButtonItemMoveUp";
			this.barButtonItemMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemMoveUp_ItemClick);
			// 
			// barButtonItemMoveDown
			// 
			resources.ApplyResources(this.barButtonItemMoveDown, "barButtonItemMoveDown");
			this.barButtonItemMoveDown.Id = 1;
			this.barButtonItemMoveDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemMoveDown.ImageOptions.Image")));
			this.barButtonItemMoveDown.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemMoveDown.ImageOptions.LargeImage")));
			this.barButtonItemMoveDown.Name = "barButtonItemMoveDown";
			this.barButtonItemMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemMoveDown_ItemClick);
			// 
			// barButtonItemNewGroup
			// 
			resources.ApplyResources(this.barButtonItemNewGroup, "barButtonItemNewGroup");
			this.barButtonItemNewGroup.Id = 2;
			this.barButtonItemNewGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewGroup.ImageOptions.Image")));
			this.barButtonItemNewGroup.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewGroup.ImageOptions.LargeImage")));
			this.barButtonItemNewGroup.Name = "barButtonItemNewGroup";
			this.barButtonItemNewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemNewGroup_ItemClick);
			// 
			// barButtonItemEdit
			// 
			resources.ApplyResources(this.barButtonItemEdit, "barButtonItemEdit");
			this.barButtonItemEdit.Id = 3;
			this.barButtonItemEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemEdit.ImageOptions.Image")));
			this.barButtonItemEdit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemEdit.ImageOptions.LargeImage")));
			this.barButtonItemEdit.Name = "barButtonItemEdit";
			this.barButtonItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemEdit_ItemClick);
			// 
			// barButtonItemRemove
			// 
			resources.ApplyResources(this.barButtonItemRemove, "barButtonItemRemove");
			this.barButtonItemRemove.Id = 10;
			this.barButtonItemRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemRemove.ImageOptions.Image")));
			this.barButtonItemRemove.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemRemove.ImageOptions.LargeImage")));
			this.barButtonItemRemove.Name = "barButtonItemRemove";
			this.barButtonItemRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarButtonItemRemove_ItemClick);
			// 
			// standaloneBarDockControl1
			// 
			this.standaloneBarDockControl1.CausesValidation = false;
			resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
			this.standaloneBarDockControl1.Manager = this.barManager;
			this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Manager = this.barManager;
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Manager = this.barManager;
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Manager = this.barManager;
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Manager = this.barManager;
			// 
			// gridControlFormats
			// 
			resources.ApplyResources(this.gridControlFormats, "gridControlFormats");
			this.gridControlFormats.MainView = this.gridViewAreaFormats;
			this.gridControlFormats.MenuManager = this.barManager;
			this.gridControlFormats.Name = "gridControlFormats";
			this.gridControlFormats.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewAreaFormats});
			// 
			// gridViewAreaFormats
			// 
			this.gridViewAreaFormats.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumnFormatName});
			this.gridViewAreaFormats.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gridViewAreaFormats.GridControl = this.gridControlFormats;
			this.gridViewAreaFormats.Name = "gridViewAreaFormats";
			this.gridViewAreaFormats.OptionsBehavior.FocusLeaveOnTab = true;
			this.gridViewAreaFormats.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewAreaFormats.OptionsSelection.MultiSelect = true;
			this.gridViewAreaFormats.OptionsView.ShowAutoFilterRow = true;
			this.gridViewAreaFormats.OptionsView.ShowColumnHeaders = false;
			this.gridViewAreaFormats.OptionsView.ShowGroupPanel = false;
			this.gridViewAreaFormats.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewAreaFormats.OptionsView.ShowIndicator = false;
			this.gridViewAreaFormats.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridView_FocusedRowChanged);
			this.gridViewAreaFormats.DoubleClick += new System.EventHandler(this.OnGridViewAreaFormats_DoubleClick);
			// 
			// gridColumnFormatName
			// 
			resources.ApplyResources(this.gridColumnFormatName, "gridColumnFormatName");
			this.gridColumnFormatName.FieldName = "FormatName";
			this.gridColumnFormatName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.gridColumnFormatName.Name = "gridColumnFormatName";
			this.gridColumnFormatName.OptionsColumn.AllowEdit = false;
			this.gridColumnFormatName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// buttonRemoveFormat
			// 
			this.buttonRemoveFormat.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveFormat.ImageOptions.Image")));
			this.buttonRemoveFormat.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.buttonRemoveFormat, "buttonRemoveFormat");
			this.buttonRemoveFormat.Name = "buttonRemoveFormat";
			this.buttonRemoveFormat.StyleController = this.layoutControl;
			this.buttonRemoveFormat.Click += new System.EventHandler(this.OnButtonRemoveFormat_Click);
			// 
			// buttonAddFormat
			// 
			this.buttonAddFormat.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddFormat.ImageOptions.Image")));
			this.buttonAddFormat.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.buttonAddFormat, "buttonAddFormat");
			this.buttonAddFormat.Name = "buttonAddFormat";
			this.buttonAddFormat.StyleController = this.layoutControl;
			this.buttonAddFormat.Click += new System.EventHandler(this.OnButtonAddFormat_Click);
			// 
			// gridControl
			// 
			this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.gridControl, "gridControl");
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemComboBoxSendType});
			this.gridControl.ToolTipController = this.toolTipController1;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumnFormat,
			this.gridColumnDisplayAs,
			this.gridColumnIsGroup,
			this.gridColumnSendType,
			this.gridColumnIsVisible,
			this.gridColumnInvalidParameter,
			this.gridColumnIsSendTypeFromFormat});
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
			styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
			styleFormatCondition1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
			styleFormatCondition1.Appearance.Options.UseBackColor = true;
			styleFormatCondition1.Appearance.Options.UseFont = true;
			styleFormatCondition1.ApplyToRow = true;
			styleFormatCondition1.Column = this.gridColumnIsGroup;
			styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition1.Value1 = true;
			styleFormatCondition2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
			styleFormatCondition2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
			styleFormatCondition2.Appearance.Options.UseFont = true;
			styleFormatCondition2.Appearance.Options.UseForeColor = true;
			styleFormatCondition2.ApplyToRow = true;
			styleFormatCondition2.Column = this.gridColumnIsVisible;
			styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition2.Value1 = false;
			styleFormatCondition3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font2")));
			styleFormatCondition3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
			styleFormatCondition3.Appearance.Options.UseFont = true;
			styleFormatCondition3.Appearance.Options.UseForeColor = true;
			styleFormatCondition3.ApplyToRow = true;
			styleFormatCondition3.Column = this.gridColumnInvalidParameter;
			styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition3.Value1 = true;
			styleFormatCondition4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font3")));
			styleFormatCondition4.Appearance.Options.UseFont = true;
			styleFormatCondition4.ApplyToRow = true;
			styleFormatCondition4.Column = this.gridColumnIsSendTypeFromFormat;
			styleFormatCondition4.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition4.Value1 = true;
			this.gridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
			styleFormatCondition1,
			styleFormatCondition2,
			styleFormatCondition3,
			styleFormatCondition4});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.FocusLeaveOnTab = true;
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView.OptionsHint.ShowCellHints = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnGridView_CustomRowCellEdit);
			this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridView_FocusedRowChanged);
			this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnGridView_CellValueChanged);
			this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.OnGridView_CustomUnboundColumnData);
			this.gridView.DoubleClick += new System.EventHandler(this.OnGridView_DoubleClick);
			// 
			// gridColumnFormat
			// 
			resources.ApplyResources(this.gridColumnFormat, "gridColumnFormat");
			this.gridColumnFormat.FieldName = "Name";
			this.gridColumnFormat.Name = "gridColumnFormat";
			this.gridColumnFormat.OptionsColumn.AllowEdit = false;
			this.gridColumnFormat.OptionsColumn.AllowFocus = false;
			this.gridColumnFormat.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnFormat.OptionsColumn.ReadOnly = true;
			this.gridColumnFormat.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColumnDisplayAs
			// 
			resources.ApplyResources(this.gridColumnDisplayAs, "gridColumnDisplayAs");
			this.gridColumnDisplayAs.FieldName = "DisplayName";
			this.gridColumnDisplayAs.Name = "gridColumnDisplayAs";
			this.gridColumnDisplayAs.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnDisplayAs.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColumnSendType
			// 
			resources.ApplyResources(this.gridColumnSendType, "gridColumnSendType");
			this.gridColumnSendType.ColumnEdit = this.repositoryItemComboBoxSendType;
			this.gridColumnSendType.FieldName = "Parameter1";
			this.gridColumnSendType.Name = "gridColumnSendType";
			this.gridColumnSendType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnSendType.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this.gridColumnSendType.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			// 
			// repositoryItemComboBoxSendType
			// 
			resources.ApplyResources(this.repositoryItemComboBoxSendType, "repositoryItemComboBoxSendType");
			this.repositoryItemComboBoxSendType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxSendType.Buttons")))),
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxSendType.Buttons1"))))});
			this.repositoryItemComboBoxSendType.DropDownRows = 20;
			this.repositoryItemComboBoxSendType.Name = "repositoryItemComboBoxSendType";
			this.repositoryItemComboBoxSendType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repositoryItemComboBoxSendType.SelectedValueChanged += new System.EventHandler(this.OnRepositoryItemComboBoxSendType_SelectedValueChanged);
			this.repositoryItemComboBoxSendType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnRepositoryItemComboBoxSendType_ButtonClick);
			// 
			// toolTipController1
			// 
			this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.OnToolTipController1_GetActiveObjectInfo);
			// 
			// comboBoxFormatAreas
			// 
			resources.ApplyResources(this.comboBoxFormatAreas, "comboBoxFormatAreas");
			this.comboBoxFormatAreas.Name = "comboBoxFormatAreas";
			this.comboBoxFormatAreas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxFormatAreas.Properties.Buttons"))))});
			this.comboBoxFormatAreas.Properties.DropDownRows = 20;
			this.comboBoxFormatAreas.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxFormatAreas.StyleController = this.layoutControl;
			this.comboBoxFormatAreas.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxFormatAreas_SelectedIndexChanged);
			// 
			// buttonCopyConfiguration
			// 
			resources.ApplyResources(this.buttonCopyConfiguration, "buttonCopyConfiguration");
			this.buttonCopyConfiguration.Name = "buttonCopyConfiguration";
			this.buttonCopyConfiguration.StyleController = this.layoutControl;
			this.buttonCopyConfiguration.Click += new System.EventHandler(this.OnButtonCopyConfiguration_Click);
			// 
			// comboBoxConfigurations
			// 
			resources.ApplyResources(this.comboBoxConfigurations, "comboBoxConfigurations");
			this.comboBoxConfigurations.Name = "comboBoxConfigurations";
			this.comboBoxConfigurations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxConfigurations.Properties.Buttons"))))});
			this.comboBoxConfigurations.Properties.DropDownRows = 20;
			this.comboBoxConfigurations.Properties.NullText = resources.GetString("comboBoxConfigurations.Properties.NullText");
			this.comboBoxConfigurations.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxConfigurations.StyleController = this.layoutControl;
			this.comboBoxConfigurations.SelectedValueChanged += new System.EventHandler(this.OnComboBoxConfigurations_SelectedValueChanged);
			this.comboBoxConfigurations.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.OnComboBoxConfigurations_DrawItem);
			this.comboBoxConfigurations.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnComboBoxConfigurations_EditValueChanging);
			// 
			// labelDescription
			// 
			resources.ApplyResources(this.labelDescription, "labelDescription");
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.StyleController = this.layoutControl;
			// 
			// comboBoxFormatTables
			// 
			resources.ApplyResources(this.comboBoxFormatTables, "comboBoxFormatTables");
			this.comboBoxFormatTables.Name = "comboBoxFormatTables";
			this.comboBoxFormatTables.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxFormatTables.Properties.Buttons"))))});
			this.comboBoxFormatTables.Properties.DropDownRows = 20;
			this.comboBoxFormatTables.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxFormatTables.StyleController = this.layoutControl;
			this.comboBoxFormatTables.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxFormatAreas_SelectedIndexChanged);
			// 
			// layoutControlGroup1
			// 
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.emptySpaceItem1,
			this.layoutControlGroup2,
			this.layoutControlGroup3,
			this.emptySpaceItem3,
			this.layoutControlItem7,
			this.layoutControlItem8,
			this.emptySpaceItem5,
			this.layoutControlGroup4});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(810, 448);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 68);
			this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 12);
			this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 12);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(810, 12);
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroup2
			// 
			resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem4,
			this.layoutControlItem5,
			this.layoutControlItem3});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 80);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(180, 368);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.comboBoxFormatAreas;
			resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 40);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(156, 40);
			this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(39, 13);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.gridControlFormats;
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 80);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(156, 246);
			this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(39, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.comboBoxFormatTables;
			resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(156, 40);
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(39, 13);
			this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlGroup3
			// 
			resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
			this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem6,
			this.layoutControlItem9,
			this.layoutControlItemOutlook});
			this.layoutControlGroup3.Location = new System.Drawing.Point(232, 80);
			this.layoutControlGroup3.Name = "layoutControlGroup3";
			this.layoutControlGroup3.Size = new System.Drawing.Size(578, 368);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.gridControl;
			resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(554, 176);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.standaloneBarDockControl1;
			resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 176);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(554, 35);
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItemOutlook
			// 
			this.layoutControlItemOutlook.Control = this.panelControlSendType;
			resources.ApplyResources(this.layoutControlItemOutlook, "layoutControlItemOutlook");
			this.layoutControlItemOutlook.Location = new System.Drawing.Point(0, 211);
			this.layoutControlItemOutlook.MaxSize = new System.Drawing.Size(0, 115);
			this.layoutControlItemOutlook.MinSize = new System.Drawing.Size(104, 115);
			this.layoutControlItemOutlook.Name = "layoutControlItemOutlook";
			this.layoutControlItemOutlook.Size = new System.Drawing.Size(554, 115);
			this.layoutControlItemOutlook.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemOutlook.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemOutlook.TextVisible = false;
			this.layoutControlItemOutlook.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
			this.emptySpaceItem3.Location = new System.Drawing.Point(180, 263);
			this.emptySpaceItem3.MaxSize = new System.Drawing.Size(52, 0);
			this.emptySpaceItem3.MinSize = new System.Drawing.Size(52, 10);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(52, 185);
			this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.buttonAddFormat;
			resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
			this.layoutControlItem7.Location = new System.Drawing.Point(180, 167);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem7.Size = new System.Drawing.Size(52, 48);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.buttonRemoveFormat;
			resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
			this.layoutControlItem8.Location = new System.Drawing.Point(180, 215);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem8.Size = new System.Drawing.Size(52, 48);
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// emptySpaceItem5
			// 
			this.emptySpaceItem5.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem5, "emptySpaceItem5");
			this.emptySpaceItem5.Location = new System.Drawing.Point(180, 80);
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			this.emptySpaceItem5.Size = new System.Drawing.Size(52, 87);
			this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroup4
			// 
			resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
			this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.emptySpaceItem2,
			this.layoutControlItem2,
			this.layoutControlItemCopy,
			this.layoutControlItemManage});
			this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup4.Name = "layoutControlGroup4";
			this.layoutControlGroup4.Size = new System.Drawing.Size(810, 68);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.labelDescription;
			this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(44, 26);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			this.layoutControlItem1.TrimClientAreaToControl = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
			this.emptySpaceItem2.Location = new System.Drawing.Point(44, 0);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(291, 26);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.comboBoxConfigurations;
			this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
			this.layoutControlItem2.Location = new System.Drawing.Point(335, 0);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(259, 26);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(259, 26);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(259, 26);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlItem2.TrimClientAreaToControl = false;
			// 
			// layoutControlItemCopy
			// 
			this.layoutControlItemCopy.Control = this.buttonCopyConfiguration;
			this.layoutControlItemCopy.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			resources.ApplyResources(this.layoutControlItemCopy, "layoutControlItemCopy");
			this.layoutControlItemCopy.Location = new System.Drawing.Point(594, 0);
			this.layoutControlItemCopy.MaxSize = new System.Drawing.Size(96, 26);
			this.layoutControlItemCopy.MinSize = new System.Drawing.Size(96, 26);
			this.layoutControlItemCopy.Name = "layoutControlItemCopy";
			this.layoutControlItemCopy.Size = new System.Drawing.Size(96, 26);
			this.layoutControlItemCopy.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemCopy.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemCopy.TextVisible = false;
			this.layoutControlItemCopy.TrimClientAreaToControl = false;
			// 
			// layoutControlItemManage
			// 
			this.layoutControlItemManage.Control = this.dropDownButtonManage;
			this.layoutControlItemManage.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			resources.ApplyResources(this.layoutControlItemManage, "layoutControlItemManage");
			this.layoutControlItemManage.Location = new System.Drawing.Point(690, 0);
			this.layoutControlItemManage.MaxSize = new System.Drawing.Size(96, 26);
			this.layoutControlItemManage.MinSize = new System.Drawing.Size(96, 26);
			this.layoutControlItemManage.Name = "layoutControlItemManage";
			this.layoutControlItemManage.Size = new System.Drawing.Size(96, 26);
			this.layoutControlItemManage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemManage.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemManage.TextVisible = false;
			this.layoutControlItemManage.TrimClientAreaToControl = false;
			// 
			// buttonFormatManager
			// 
			resources.ApplyResources(this.buttonFormatManager, "buttonFormatManager");
			this.buttonFormatManager.Name = "buttonFormatManager";
			this.buttonFormatManager.Click += new System.EventHandler(this.OnButtonFormatManager_Click);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new System.EventHandler(this.OnButtonHelp_Click);
			// 
			// FormatConfigurationDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonFormatManager);
			this.Controls.Add(this.layoutControl);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "FormatConfigurationDialog";
			this.ShowIcon = false;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButtonClicked);
			this.Load += new System.EventHandler(this.OnFormatConfigurationDialog_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControlSendType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuManageConfiguration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFormats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAreaFormats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSendType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxFormatAreas.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxConfigurations.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxFormatTables.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOutlook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemManage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton buttonOK;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.SimpleButton buttonCopyConfiguration;
		private DevExpress.XtraEditors.LabelControl labelDescription;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCopy;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxFormatAreas;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraEditors.SimpleButton buttonRemoveFormat;
		private DevExpress.XtraEditors.SimpleButton buttonAddFormat;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.Bar barFormat;
		private DevExpress.XtraBars.BarButtonItem barButtonItemMoveUp;
		private DevExpress.XtraBars.BarButtonItem barButtonItemMoveDown;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewGroup;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEdit;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFormat;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDisplayAs;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsGroup;
		private DevExpress.XtraGrid.GridControl gridControlFormats;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewAreaFormats;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFormatName;
		private DevExpress.XtraEditors.DropDownButton dropDownButtonManage;
		private DevExpress.XtraBars.BarButtonItem barButtonItemManageNew;
		private DevExpress.XtraBars.BarButtonItem barButtonItemManageSaveAs;
		private DevExpress.XtraBars.BarButtonItem barButtonItemManageDelete;
		private DevExpress.XtraBars.BarButtonItem barButtonItemManageRename;
		private DevExpress.XtraBars.BarButtonItem barButtonItemManageSetAsDefault;
		private DevExpress.XtraBars.PopupMenu popupMenuManageConfiguration;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemManage;
		internal DevExpress.XtraEditors.SimpleButton buttonFormatManager;
		private DevExpress.XtraBars.BarButtonItem barButtonItemManageAssign;
		public DevExpress.XtraGrid.Columns.GridColumn gridColumnSendType;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxConfigurations;
		public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxSendType;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRemove;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		public DevExpress.XtraEditors.PanelControl panelControlSendType;
		public DevExpress.XtraLayout.LayoutControlItem layoutControlItemOutlook;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsVisible;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private DevExpress.XtraEditors.SimpleButton buttonApply;
		private DevExpress.XtraEditors.SimpleButton buttonHelp;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnInvalidParameter;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxFormatTables;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsSendTypeFromFormat;
	}
}
