namespace Gardatra.CommonUI.Support
{
    partial class SupportLoggerConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportLoggerConfig));
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.VistaWizardControl = new DevExpress.XtraWizard.WizardControl();
            this.WizardPageWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.checkShowWelcome = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.WizardPageApps = new DevExpress.XtraWizard.WizardPage();
            this.checkApps = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.WizardPageComplete = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.WizardPageOutput = new DevExpress.XtraWizard.WizardPage();
            this.btnChooseFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.WizardPageExtensions = new DevExpress.XtraWizard.WizardPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.checkAddressDatabaseTemplate = new DevExpress.XtraEditors.CheckEdit();
            this.checkView = new DevExpress.XtraEditors.CheckEdit();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.VistaWizardControl)).BeginInit();
            this.VistaWizardControl.SuspendLayout();
            this.WizardPageWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkShowWelcome.Properties)).BeginInit();
            this.WizardPageApps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkApps)).BeginInit();
            this.WizardPageComplete.SuspendLayout();
            this.WizardPageOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseFile.Properties)).BeginInit();
            this.WizardPageExtensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkAddressDatabaseTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // VistaWizardControl
            // 
            resources.ApplyResources(this.VistaWizardControl, "VistaWizardControl");
            this.VistaWizardControl.Controls.Add(this.WizardPageWelcome);
            this.VistaWizardControl.Controls.Add(this.WizardPageApps);
            this.VistaWizardControl.Controls.Add(this.WizardPageComplete);
            this.VistaWizardControl.Controls.Add(this.WizardPageOutput);
            this.VistaWizardControl.Controls.Add(this.WizardPageExtensions);
            this.VistaWizardControl.Name = "VistaWizardControl";
            this.VistaWizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.WizardPageWelcome,
            this.WizardPageApps,
            this.WizardPageOutput,
            this.WizardPageExtensions,
            this.WizardPageComplete});
            this.VistaWizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.VistaWizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.VistaWizardControl_NextClick);
            // 
            // WizardPageWelcome
            // 
            this.WizardPageWelcome.Controls.Add(this.pictureEdit1);
            this.WizardPageWelcome.Controls.Add(this.checkShowWelcome);
            this.WizardPageWelcome.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.WizardPageWelcome, "WizardPageWelcome");
            this.WizardPageWelcome.Name = "WizardPageWelcome";
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // checkShowWelcome
            // 
            resources.ApplyResources(this.checkShowWelcome, "checkShowWelcome");
            this.checkShowWelcome.Name = "checkShowWelcome";
            this.checkShowWelcome.Properties.AutoWidth = true;
            this.checkShowWelcome.Properties.Caption = resources.GetString("checkShowWelcome.Properties.Caption");
            this.checkShowWelcome.CheckedChanged += new System.EventHandler(this.checkShowWelcome_CheckedChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // WizardPageApps
            // 
            this.WizardPageApps.Controls.Add(this.checkApps);
            this.WizardPageApps.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.WizardPageApps, "WizardPageApps");
            this.WizardPageApps.Name = "WizardPageApps";
            this.WizardPageApps.Tag = "";
            // 
            // checkApps
            // 
            this.checkApps.CheckOnClick = true;
            resources.ApplyResources(this.checkApps, "checkApps");
            this.checkApps.Name = "checkApps";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // WizardPageComplete
            // 
            this.WizardPageComplete.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.WizardPageComplete, "WizardPageComplete");
            this.WizardPageComplete.Name = "WizardPageComplete";
            this.WizardPageComplete.Tag = "";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // WizardPageOutput
            // 
            this.WizardPageOutput.Controls.Add(this.btnChooseFile);
            this.WizardPageOutput.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.WizardPageOutput, "WizardPageOutput");
            this.WizardPageOutput.Name = "WizardPageOutput";
            // 
            // btnChooseFile
            // 
            resources.ApplyResources(this.btnChooseFile, "btnChooseFile");
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnChooseFile.Properties.ReadOnly = true;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            resources.ApplyResources(conditionValidationRule1, "conditionValidationRule1");
            conditionValidationRule1.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.btnChooseFile, conditionValidationRule1);
            this.btnChooseFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnChooseFile_ButtonClick);
            this.btnChooseFile.EditValueChanged += new System.EventHandler(this.btnChooseFile_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // WizardPageExtensions
            // 
            this.WizardPageExtensions.Controls.Add(this.labelControl5);
            this.WizardPageExtensions.Controls.Add(this.checkAddressDatabaseTemplate);
            this.WizardPageExtensions.Controls.Add(this.checkView);
            resources.ApplyResources(this.WizardPageExtensions, "WizardPageExtensions");
            this.WizardPageExtensions.Name = "WizardPageExtensions";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // checkAddressDatabaseTemplate
            // 
            resources.ApplyResources(this.checkAddressDatabaseTemplate, "checkAddressDatabaseTemplate");
            this.checkAddressDatabaseTemplate.Name = "checkAddressDatabaseTemplate";
            this.checkAddressDatabaseTemplate.Properties.Caption = resources.GetString("checkAddressDatabaseTemplate.Properties.Caption");
            // 
            // checkView
            // 
            resources.ApplyResources(this.checkView, "checkView");
            this.checkView.Name = "checkView";
            this.checkView.Properties.Caption = resources.GetString("checkView.Properties.Caption");
            // 
            // SupportLoggerConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VistaWizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupportLoggerConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnVistaWizard_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SupportLoggerConfig_FormClosing);
            this.Load += new System.EventHandler(this.DlgSupportConfig_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnVistaWizard_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.VistaWizardControl)).EndInit();
            this.VistaWizardControl.ResumeLayout(false);
            this.WizardPageWelcome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkShowWelcome.Properties)).EndInit();
            this.WizardPageApps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkApps)).EndInit();
            this.WizardPageComplete.ResumeLayout(false);
            this.WizardPageOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseFile.Properties)).EndInit();
            this.WizardPageExtensions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkAddressDatabaseTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl VistaWizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage WizardPageWelcome;
        private DevExpress.XtraWizard.WizardPage WizardPageApps;
        private DevExpress.XtraWizard.CompletionWizardPage WizardPageComplete;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkShowWelcome;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckedListBoxControl checkApps;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraWizard.WizardPage WizardPageOutput;
        private DevExpress.XtraEditors.ButtonEdit btnChooseFile;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraWizard.WizardPage WizardPageExtensions;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit checkAddressDatabaseTemplate;
        private DevExpress.XtraEditors.CheckEdit checkView;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;

    }
}
