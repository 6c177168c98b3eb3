namespace BririZa.RecordCopyRule.Dialogs
	{
	partial class DlgCopyRuleWizard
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCopyRuleWizard));
			this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
			this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.checkBoxDontShowNextTime = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.lookUpFields = new DevExpress.XtraEditors.LookUpEdit();
			this.filterControl = new Gardatra.CommonUI.CustomFilterEditorControl.CustomFilterEditorControl();
			this.lookUpTypes = new DevExpress.XtraEditors.LookUpEdit();
			this.checkActive = new DevExpress.XtraEditors.CheckEdit();
			this.textName = new DevExpress.XtraEditors.TextEdit();
			this.labelFieldFilter = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
			this.radioGroupOverwriteMode = new DevExpress.XtraEditors.RadioGroup();
			this.checkAddInCampaign = new DevExpress.XtraEditors.CheckEdit();
			this.panelCampaign = new DevExpress.XtraEditors.PanelControl();
			this.lookUpActivity = new DevExpress.XtraEditors.LookUpEdit();
			this.lookUpCampaign = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.memoMessage = new DevExpress.XtraEditors.MemoEdit();
			this.checkMessageBeforeOverwriting = new DevExpress.XtraEditors.CheckEdit();
			this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
			this.ucFieldValueMapping1 = new Gardatra.CommonUI.UserContols.UcFieldValueMapping();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
			this.wizardControl1.SuspendLayout();
			this.welcomeWizardPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDontShowNextTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			this.wizardPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpFields.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpTypes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkActive.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
			this.completionWizardPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupOverwriteMode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkAddInCampaign.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelCampaign)).BeginInit();
			this.panelCampaign.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpActivity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpCampaign.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkMessageBeforeOverwriting.Properties)).BeginInit();
			this.wizardPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl1
			// 
			this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
			this.wizardControl1.Controls.Add(this.wizardPage1);
			this.wizardControl1.Controls.Add(this.completionWizardPage1);
			this.wizardControl1.Controls.Add(this.wizardPage2);
			resources.ApplyResources(this.wizardControl1, "wizardControl1");
			this.wizardControl1.Name = "wizardControl1";
			this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
				this.welcomeWizardPage1,
				this.wizardPage1,
				this.wizardPage2,
				this.completionWizardPage1});
			this.wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.OnWizardControl1_FinishClick);
			// 
			// welcomeWizardPage1
			// 
			this.welcomeWizardPage1.Controls.Add(this.checkBoxDontShowNextTime);
			this.welcomeWizardPage1.Controls.Add(this.labelControl1);
			this.welcomeWizardPage1.Controls.Add(this.pictureEdit1);
			this.welcomeWizardPage1.Name = "welcomeWizardPage1";
			resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
			// 
			// checkBoxDontShowNextTime
			// 
			resources.ApplyResources(this.checkBoxDontShowNextTime, "checkBoxDontShowNextTime");
			this.checkBoxDontShowNextTime.Name = "checkBoxDontShowNextTime";
			this.checkBoxDontShowNextTime.Properties.AutoWidth = true;
			this.checkBoxDontShowNextTime.Properties.Caption = resources.GetString("checkBoxDontShowNextTime.Properties.Caption");
			this.checkBoxDontShowNextTime.CheckedChanged += new System.EventHandler(this.OnCheckBoxDontShowNextTime_CheckedChanged);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// pictureEdit1
			// 
			resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.AllowFocused = false;
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Properties.ReadOnly = true;
			this.pictureEdit1.Properties.ShowMenu = false;
			// 
			// wizardPage1
			// 
			this.wizardPage1.Controls.Add(this.labelControl5);
			this.wizardPage1.Controls.Add(this.lookUpFields);
			this.wizardPage1.Controls.Add(this.filterControl);
			this.wizardPage1.Controls.Add(this.lookUpTypes);
			this.wizardPage1.Controls.Add(this.checkActive);
			this.wizardPage1.Controls.Add(this.textName);
			this.wizardPage1.Controls.Add(this.labelFieldFilter);
			this.wizardPage1.Controls.Add(this.labelControl3);
			this.wizardPage1.Controls.Add(this.labelControl2);
			this.wizardPage1.Name = "wizardPage1";
			resources.ApplyResources(this.wizardPage1, "wizardPage1");
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// lookUpFields
			// 
			resources.ApplyResources(this.lookUpFields, "lookUpFields");
			this.lookUpFields.Name = "lookUpFields";
			this.lookUpFields.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpFields.Properties.Buttons"))))});
			this.lookUpFields.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpFields.Properties.Columns"), resources.GetString("lookUpFields.Properties.Columns1"))});
			this.lookUpFields.Properties.DisplayMember = "DisplayName";
			this.lookUpFields.Properties.DropDownRows = 20;
			this.lookUpFields.Properties.NullText = resources.GetString("lookUpFields.Properties.NullText");
			this.lookUpFields.Properties.ShowFooter = false;
			this.lookUpFields.Properties.ShowHeader = false;
			this.lookUpFields.Properties.ShowLines = false;
			this.lookUpFields.Properties.ValueMember = "LogicalName";
			this.lookUpFields.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnLookUp_QueryPopUp);
			// 
			// filterControl
			// 
			this.filterControl.AppearanceEmptyValueColor = System.Drawing.Color.Empty;
			this.filterControl.AppearanceFieldNameColor = System.Drawing.Color.Empty;
			this.filterControl.AppearanceGroupOperatorColor = System.Drawing.Color.Empty;
			this.filterControl.AppearanceOperatorColor = System.Drawing.Color.Empty;
			this.filterControl.AppearanceValueColor = System.Drawing.Color.Empty;
			this.filterControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.filterControl, "filterControl");
			this.filterControl.LookAndFeel.SkinName = "Office 2019 Colorful";
			this.filterControl.Name = "filterControl";
			this.filterControl.UseMenuForOperandsAndOperators = false;
			// 
			// lookUpTypes
			// 
			resources.ApplyResources(this.lookUpTypes, "lookUpTypes");
			this.lookUpTypes.Name = "lookUpTypes";
			this.lookUpTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpTypes.Properties.Buttons"))))});
			this.lookUpTypes.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpTypes.Properties.Columns"), resources.GetString("lookUpTypes.Properties.Columns1"))});
			this.lookUpTypes.Properties.DisplayMember = "DisplayName";
			this.lookUpTypes.Properties.DropDownRows = 3;
			this.lookUpTypes.Properties.ShowFooter = false;
			this.lookUpTypes.Properties.ShowHeader = false;
			this.lookUpTypes.Properties.ShowLines = false;
			this.lookUpTypes.Properties.ValueMember = "Action";
			this.lookUpTypes.EditValueChanged += new System.EventHandler(this.OnLookUpTypes_EditValueChanged);
			// 
			// checkActive
			// 
			resources.ApplyResources(this.checkActive, "checkActive");
			this.checkActive.Name = "checkActive";
			this.checkActive.Properties.Caption = resources.GetString("checkActive.Properties.Caption");
			// 
			// textName
			// 
			resources.ApplyResources(this.textName, "textName");
			this.textName.Name = "textName";
			// 
			// labelFieldFilter
			// 
			resources.ApplyResources(this.labelFieldFilter, "labelFieldFilter");
			this.labelFieldFilter.Name = "labelFieldFilter";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// completionWizardPage1
			// 
			this.completionWizardPage1.Controls.Add(this.radioGroupOverwriteMode);
			this.completionWizardPage1.Controls.Add(this.checkAddInCampaign);
			this.completionWizardPage1.Controls.Add(this.panelCampaign);
			this.completionWizardPage1.Controls.Add(this.memoMessage);
			this.completionWizardPage1.Controls.Add(this.checkMessageBeforeOverwriting);
			this.completionWizardPage1.Name = "completionWizardPage1";
			resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
			// 
			// radioGroupOverwriteMode
			// 
			resources.ApplyResources(this.radioGroupOverwriteMode, "radioGroupOverwriteMode");
			this.radioGroupOverwriteMode.Name = "radioGroupOverwriteMode";
			this.radioGroupOverwriteMode.Properties.Columns = 1;
			this.radioGroupOverwriteMode.Properties.Appearance.Options.UseFont = true;
			this.radioGroupOverwriteMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioGroupOverwriteMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupOverwriteMode.Properties.Items"), resources.GetString("radioGroupOverwriteMode.Properties.Items1")),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupOverwriteMode.Properties.Items2"), resources.GetString("radioGroupOverwriteMode.Properties.Items3")),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupOverwriteMode.Properties.Items4"), resources.GetString("radioGroupOverwriteMode.Properties.Items5"))});
			this.radioGroupOverwriteMode.SelectedIndexChanged += new System.EventHandler(this.OnRadioGroupOverwriteMode_SelectedIndexChanged);
			// 
			// checkAddInCampaign
			// 
			resources.ApplyResources(this.checkAddInCampaign, "checkAddInCampaign");
			this.checkAddInCampaign.Name = "checkAddInCampaign";
			this.checkAddInCampaign.Properties.Appearance.Options.UseFont = true;
			this.checkAddInCampaign.Properties.AutoWidth = true;
			this.checkAddInCampaign.Properties.Caption = resources.GetString("checkAddInCampaign.Properties.Caption");
			this.checkAddInCampaign.CheckedChanged += new System.EventHandler(this.OnCheckAddInCampaign_CheckedChanged);
			// 
			// panelCampaign
			// 
			this.panelCampaign.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelCampaign.Controls.Add(this.lookUpActivity);
			this.panelCampaign.Controls.Add(this.lookUpCampaign);
			this.panelCampaign.Controls.Add(this.labelControl7);
			this.panelCampaign.Controls.Add(this.labelControl6);
			resources.ApplyResources(this.panelCampaign, "panelCampaign");
			this.panelCampaign.Name = "panelCampaign";
			// 
			// lookUpActivity
			// 
			resources.ApplyResources(this.lookUpActivity, "lookUpActivity");
			this.lookUpActivity.Name = "lookUpActivity";
			this.lookUpActivity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpActivity.Properties.Buttons"))))});
			this.lookUpActivity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpActivity.Properties.Columns"), resources.GetString("lookUpActivity.Properties.Columns1"))});
			this.lookUpActivity.Properties.DisplayMember = "Name";
			this.lookUpActivity.Properties.ShowFooter = false;
			this.lookUpActivity.Properties.ShowHeader = false;
			this.lookUpActivity.Properties.ShowLines = false;
			this.lookUpActivity.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnLookUp_QueryPopUp);
			this.lookUpActivity.EditValueChanged += new System.EventHandler(this.OnlookUpActivity_EditValueChanged);
			// 
			// lookUpCampaign
			// 
			resources.ApplyResources(this.lookUpCampaign, "lookUpCampaign");
			this.lookUpCampaign.Name = "lookUpCampaign";
			this.lookUpCampaign.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpCampaign.Properties.Buttons"))))});
			this.lookUpCampaign.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpCampaign.Properties.Columns"), resources.GetString("lookUpCampaign.Properties.Columns1"))});
			this.lookUpCampaign.Properties.DisplayMember = "Name";
			this.lookUpCampaign.Properties.ShowFooter = false;
			this.lookUpCampaign.Properties.ShowHeader = false;
			this.lookUpCampaign.Properties.ShowLines = false;
			this.lookUpCampaign.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnLookUp_QueryPopUp);
			this.lookUpCampaign.EditValueChanged += new System.EventHandler(this.OnLookUpCampaign_EditValueChanged);
			// 
			// labelControl7
			// 
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// labelControl6
			// 
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// memoMessage
			// 
			resources.ApplyResources(this.memoMessage, "memoMessage");
			this.memoMessage.Name = "memoMessage";
			// 
			// checkMessageBeforeOverwriting
			// 
			resources.ApplyResources(this.checkMessageBeforeOverwriting, "checkMessageBeforeOverwriting");
			this.checkMessageBeforeOverwriting.Name = "checkMessageBeforeOverwriting";
			this.checkMessageBeforeOverwriting.Properties.AutoWidth = true;
			this.checkMessageBeforeOverwriting.Properties.Caption = resources.GetString("checkMessageBeforeOverwriting.Properties.Caption");
			this.checkMessageBeforeOverwriting.CheckedChanged += new System.EventHandler(this.OnCheckMessageBeforeOverwriting_CheckedChanged);
			// 
			// wizardPage2
			// 
			this.wizardPage2.Controls.Add(this.ucFieldValueMapping1);
			this.wizardPage2.Controls.Add(this.labelControl4);
			this.wizardPage2.Name = "wizardPage2";
			resources.ApplyResources(this.wizardPage2, "wizardPage2");
			// 
			// ucFieldValueMapping1
			// 
			resources.ApplyResources(this.ucFieldValueMapping1, "ucFieldValueMapping1");
			this.ucFieldValueMapping1.Name = "ucFieldValueMapping1";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
			// 
			// DlgCopyRuleWizard
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.Controls.Add(this.wizardControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgCopyRuleWizard";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnDlgCopyRuleWizard_FormClosing);
			this.Load += new System.EventHandler(this.OnDlgCopyRuleWizard_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
			this.wizardControl1.ResumeLayout(false);
			this.welcomeWizardPage1.ResumeLayout(false);
			this.welcomeWizardPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDontShowNextTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			this.wizardPage1.ResumeLayout(false);
			this.wizardPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpFields.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpTypes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkActive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
			this.completionWizardPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radioGroupOverwriteMode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkAddInCampaign.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelCampaign)).EndInit();
			this.panelCampaign.ResumeLayout(false);
			this.panelCampaign.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpActivity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpCampaign.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkMessageBeforeOverwriting.Properties)).EndInit();
			this.wizardPage2.ResumeLayout(false);
			this.wizardPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			this.ResumeLayout(false);
			}

		#endregion

		private DevExpress.XtraWizard.WizardControl wizardControl1;
		private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
		private DevExpress.XtraWizard.WizardPage wizardPage1;
		private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
		private DevExpress.XtraEditors.CheckEdit checkBoxDontShowNextTime;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraWizard.WizardPage wizardPage2;
		private DevExpress.XtraEditors.TextEdit textName;
		private DevExpress.XtraEditors.LabelControl labelFieldFilter;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.CheckEdit checkActive;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.MemoEdit memoMessage;
		private DevExpress.XtraEditors.CheckEdit checkMessageBeforeOverwriting;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LookUpEdit lookUpTypes;
		private DevExpress.XtraEditors.PanelControl panelCampaign;
		private DevExpress.XtraEditors.CheckEdit checkAddInCampaign;
		private DevExpress.XtraEditors.LookUpEdit lookUpActivity;
		private DevExpress.XtraEditors.LookUpEdit lookUpCampaign;
		private DevExpress.XtraEditors.LookUpEdit lookUpFields;
		private Gardatra.CommonUI.CustomFilterEditorControl.CustomFilterEditorControl filterControl;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
		private DevExpress.XtraEditors.RadioGroup radioGroupOverwriteMode;
		private Gardatra.CommonUI.UserContols.UcFieldValueMapping ucFieldValueMapping1;
		}
	}
