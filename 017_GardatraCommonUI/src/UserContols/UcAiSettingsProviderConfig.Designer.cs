namespace Gardatra.CommonUI.UserContols
{
    partial class UcAiSettingsProviderConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcAiSettingsProviderConfig));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxReasoningEffort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditResubmit = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPDB = new DevExpress.XtraEditors.CheckEdit();
            this.labelPDB = new DevExpress.XtraEditors.LabelControl();
            this.textPDB = new DevExpress.XtraEditors.TextEdit();
            this.textDeployment = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditModels = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonTestSettings = new DevExpress.XtraEditors.SimpleButton();
            this.spinPresPenalty = new DevExpress.XtraEditors.SpinEdit();
            this.spinFrequPenalty = new DevExpress.XtraEditors.SpinEdit();
            this.spinTopP = new DevExpress.XtraEditors.SpinEdit();
            this.spinTemperature = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxProvider = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textResource = new DevExpress.XtraEditors.TextEdit();
            this.textKey = new DevExpress.XtraEditors.TextEdit();
            this.spinTokens = new DevExpress.XtraEditors.SpinEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditResubmit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDeployment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditModels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPresPenalty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFrequPenalty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTopP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTemperature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProvider.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textResource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTokens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxReasoningEffort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.layoutControl1.Controls.Add(this.comboBoxReasoningEffort);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.checkEditResubmit);
            this.layoutControl1.Controls.Add(this.checkEditPDB);
            this.layoutControl1.Controls.Add(this.labelPDB);
            this.layoutControl1.Controls.Add(this.textPDB);
            this.layoutControl1.Controls.Add(this.textDeployment);
            this.layoutControl1.Controls.Add(this.comboBoxEditModels);
            this.layoutControl1.Controls.Add(this.buttonTestSettings);
            this.layoutControl1.Controls.Add(this.spinPresPenalty);
            this.layoutControl1.Controls.Add(this.spinFrequPenalty);
            this.layoutControl1.Controls.Add(this.spinTopP);
            this.layoutControl1.Controls.Add(this.spinTemperature);
            this.layoutControl1.Controls.Add(this.comboBoxProvider);
            this.layoutControl1.Controls.Add(this.textResource);
            this.layoutControl1.Controls.Add(this.textKey);
            this.layoutControl1.Controls.Add(this.spinTokens);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(257, 152, 768, 833);
            this.layoutControl1.Root = this.Root;
            // 
            // comboBoxReasoningEffort
            // 
            resources.ApplyResources(this.comboBoxReasoningEffort, "comboBoxReasoningEffort");
            this.comboBoxReasoningEffort.Name = "comboBoxReasoningEffort";
            this.comboBoxReasoningEffort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxReasoningEffort.StyleController = this.layoutControl1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl1.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl1.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl1.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.StyleController = this.layoutControl1;
            // 
            // checkEditResubmit
            // 
            resources.ApplyResources(this.checkEditResubmit, "checkEditResubmit");
            this.checkEditResubmit.Name = "checkEditResubmit";
            this.checkEditResubmit.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditResubmit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditResubmit.Properties.Caption = resources.GetString("checkEditResubmit.Properties.Caption");
            this.checkEditResubmit.StyleController = this.layoutControl1;
            // 
            // checkEditPDB
            // 
            resources.ApplyResources(this.checkEditPDB, "checkEditPDB");
            this.checkEditPDB.Name = "checkEditPDB";
            this.checkEditPDB.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditPDB.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditPDB.Properties.Caption = resources.GetString("checkEditPDB.Properties.Caption");
            this.checkEditPDB.StyleController = this.layoutControl1;
            // 
            // labelPDB
            // 
            resources.ApplyResources(this.labelPDB, "labelPDB");
            this.labelPDB.Name = "labelPDB";
            this.labelPDB.StyleController = this.layoutControl1;
            // 
            // textPDB
            // 
            resources.ApplyResources(this.textPDB, "textPDB");
            this.textPDB.Name = "textPDB";
            this.textPDB.StyleController = this.layoutControl1;
            // 
            // textDeployment
            // 
            resources.ApplyResources(this.textDeployment, "textDeployment");
            this.textDeployment.Name = "textDeployment";
            this.textDeployment.StyleController = this.layoutControl1;
            this.textDeployment.EditValueChanged += new System.EventHandler(this.OnCredentialsChanged);
            // 
            // comboBoxEditModels
            // 
            resources.ApplyResources(this.comboBoxEditModels, "comboBoxEditModels");
            this.comboBoxEditModels.Name = "comboBoxEditModels";
            this.comboBoxEditModels.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditModels.Properties.Buttons"))))});
            this.comboBoxEditModels.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditModels.StyleController = this.layoutControl1;
            this.comboBoxEditModels.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged_comboBoxEditModels);
            // 
            // buttonTestSettings
            // 
            resources.ApplyResources(this.buttonTestSettings, "buttonTestSettings");
            this.buttonTestSettings.Name = "buttonTestSettings";
            this.buttonTestSettings.StyleController = this.layoutControl1;
            this.buttonTestSettings.Click += new System.EventHandler(this.OnClick_buttonTestSettings);
            // 
            // spinPresPenalty
            // 
            resources.ApplyResources(this.spinPresPenalty, "spinPresPenalty");
            this.spinPresPenalty.Name = "spinPresPenalty";
            this.spinPresPenalty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinPresPenalty.Properties.Buttons"))))});
            this.spinPresPenalty.Properties.DisplayFormat.FormatString = "0.00";
            this.spinPresPenalty.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinPresPenalty.Properties.EditFormat.FormatString = "0.00";
            this.spinPresPenalty.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinPresPenalty.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinPresPenalty.Properties.MaskSettings.Set("mask", "0.00");
            this.spinPresPenalty.Properties.MaxValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinPresPenalty.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.spinPresPenalty.StyleController = this.layoutControl1;
            // 
            // spinFrequPenalty
            // 
            resources.ApplyResources(this.spinFrequPenalty, "spinFrequPenalty");
            this.spinFrequPenalty.Name = "spinFrequPenalty";
            this.spinFrequPenalty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinFrequPenalty.Properties.Buttons"))))});
            this.spinFrequPenalty.Properties.DisplayFormat.FormatString = "0.00";
            this.spinFrequPenalty.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinFrequPenalty.Properties.EditFormat.FormatString = "0.00";
            this.spinFrequPenalty.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinFrequPenalty.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinFrequPenalty.Properties.MaskSettings.Set("mask", "0.00");
            this.spinFrequPenalty.Properties.MaxValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinFrequPenalty.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.spinFrequPenalty.StyleController = this.layoutControl1;
            // 
            // spinTopP
            // 
            resources.ApplyResources(this.spinTopP, "spinTopP");
            this.spinTopP.Name = "spinTopP";
            this.spinTopP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinTopP.Properties.Buttons"))))});
            this.spinTopP.Properties.DisplayFormat.FormatString = "0.00";
            this.spinTopP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinTopP.Properties.EditFormat.FormatString = "0.00";
            this.spinTopP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinTopP.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinTopP.Properties.MaskSettings.Set("mask", "0.00");
            this.spinTopP.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTopP.StyleController = this.layoutControl1;
            // 
            // spinTemperature
            // 
            resources.ApplyResources(this.spinTemperature, "spinTemperature");
            this.spinTemperature.Name = "spinTemperature";
            this.spinTemperature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinTemperature.Properties.Buttons"))))});
            this.spinTemperature.Properties.DisplayFormat.FormatString = "0.00";
            this.spinTemperature.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinTemperature.Properties.EditFormat.FormatString = "0.00";
            this.spinTemperature.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinTemperature.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinTemperature.Properties.MaskSettings.Set("mask", "0.00");
            this.spinTemperature.Properties.MaxValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinTemperature.StyleController = this.layoutControl1;
            // 
            // comboBoxProvider
            // 
            resources.ApplyResources(this.comboBoxProvider, "comboBoxProvider");
            this.comboBoxProvider.Name = "comboBoxProvider";
            this.comboBoxProvider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxProvider.Properties.Buttons"))))});
            this.comboBoxProvider.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.OnCustomItemDisplayText_comboBoxProvider);
            this.comboBoxProvider.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxProvider.StyleController = this.layoutControl1;
            this.comboBoxProvider.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged_comboBoxProvider);
            this.comboBoxProvider.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnCustomDisplayText_comboBoxProvider);
            // 
            // textResource
            // 
            resources.ApplyResources(this.textResource, "textResource");
            this.textResource.Name = "textResource";
            this.textResource.StyleController = this.layoutControl1;
            this.textResource.EditValueChanged += new System.EventHandler(this.OnCredentialsChanged);
            // 
            // textKey
            // 
            resources.ApplyResources(this.textKey, "textKey");
            this.textKey.Name = "textKey";
            this.textKey.Properties.PasswordChar = '*';
            this.textKey.Properties.UseSystemPasswordChar = true;
            this.textKey.StyleController = this.layoutControl1;
            this.textKey.EditValueChanged += new System.EventHandler(this.OnCredentialsChanged);
            // 
            // spinTokens
            // 
            resources.ApplyResources(this.spinTokens, "spinTokens");
            this.spinTokens.Name = "spinTokens";
            this.spinTokens.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinTokens.Properties.Buttons"))))});
            this.spinTokens.Properties.DisplayFormat.FormatString = "D";
            this.spinTokens.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinTokens.Properties.EditFormat.FormatString = "D";
            this.spinTokens.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinTokens.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.spinTokens.StyleController = this.layoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem7,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem5,
            this.layoutControlItem9,
            this.layoutControlItem20,
            this.layoutControlItem19,
            this.layoutControlItem10,
            this.layoutControlItem18,
            this.layoutControlItem17,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem11});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(683, 462);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.spinTopP;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            this.layoutControlItem6.Size = new System.Drawing.Size(328, 32);
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.spinPresPenalty;
            this.layoutControlItem8.Location = new System.Drawing.Point(328, 128);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 6, 6);
            this.layoutControlItem8.Size = new System.Drawing.Size(355, 64);
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.spinFrequPenalty;
            this.layoutControlItem7.Location = new System.Drawing.Point(328, 96);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 6, 6);
            this.layoutControlItem7.Size = new System.Drawing.Size(355, 32);
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textKey;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            this.layoutControlItem2.Size = new System.Drawing.Size(328, 32);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxProvider;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            this.layoutControlItem4.Size = new System.Drawing.Size(328, 32);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textResource;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            this.layoutControlItem3.Size = new System.Drawing.Size(328, 32);
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.spinTokens;
            this.layoutControlItem1.Location = new System.Drawing.Point(328, 64);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 6, 6);
            this.layoutControlItem1.Size = new System.Drawing.Size(355, 32);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.comboBoxEditModels;
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.Location = new System.Drawing.Point(328, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 6, 6);
            this.layoutControlItem15.Size = new System.Drawing.Size(355, 32);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textDeployment;
            this.layoutControlItem16.Location = new System.Drawing.Point(328, 32);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 6, 6);
            this.layoutControlItem16.Size = new System.Drawing.Size(355, 32);
            resources.ApplyResources(this.layoutControlItem16, "layoutControlItem16");
            this.layoutControlItem16.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spinTemperature;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            this.layoutControlItem5.Size = new System.Drawing.Size(328, 32);
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem9.Control = this.buttonTestSettings;
            this.layoutControlItem9.Location = new System.Drawing.Point(561, 192);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 6, 6);
            this.layoutControlItem9.Size = new System.Drawing.Size(122, 37);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.checkEditResubmit;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 229);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(683, 38);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checkEditPDB;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 267);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(683, 38);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelControl1;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 305);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(25, 22, 0, 6);
            this.layoutControlItem10.Size = new System.Drawing.Size(683, 19);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.labelPDB;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 324);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(25, 2, 4, 2);
            this.layoutControlItem18.Size = new System.Drawing.Size(683, 21);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textPDB;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 345);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(25, 400, 2, 2);
            this.layoutControlItem17.Size = new System.Drawing.Size(683, 24);
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 369);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(683, 93);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 192);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(561, 37);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.comboBoxReasoningEffort;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            this.layoutControlItem11.Size = new System.Drawing.Size(328, 32);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(96, 13);
            // 
            // UcAiSettingsProviderConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UcAiSettingsProviderConfig";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditResubmit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDeployment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditModels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPresPenalty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFrequPenalty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTopP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTemperature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProvider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textResource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTokens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxReasoningEffort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textResource;
        private DevExpress.XtraEditors.TextEdit textKey;
        private DevExpress.XtraEditors.SpinEdit spinTokens;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SpinEdit spinPresPenalty;
        private DevExpress.XtraEditors.SpinEdit spinFrequPenalty;
        private DevExpress.XtraEditors.SpinEdit spinTopP;
        private DevExpress.XtraEditors.SpinEdit spinTemperature;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxProvider;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton buttonTestSettings;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditModels;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit textDeployment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit textPDB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEditPDB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit checkEditResubmit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.LabelControl labelPDB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxReasoningEffort;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    }
}
