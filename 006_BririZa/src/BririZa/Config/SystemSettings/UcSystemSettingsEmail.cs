/*
 * Shows the current mail provider and lets the user open the provider dialog. It also edits two
 * local HTTP client settings: whether the client runs and which port it uses. Init fills the
 * provider label and loads both values from configuration, falling back to defaults. The port box
 * stays disabled, so its value changes only through the change-port dialog. Save writes both
 * values back as strings under the same node-plus-name keys that Init reads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ValnoRo;
using ValnoRo.ConfigurationDialog.Interfaces;
using ValnoRo.Constants;
using ValnoRo.SystemInfo;

using DevExpress.XtraEditors;

namespace BririZa.Config.SystemSettings
{
    public class UcSystemSettingsEmail : XtraUserControl, IInputControl
    {
        private IContainer components = null;
        private FolderBrowserDialog folderBrowserDialog1;
        private SimpleButton simpleButton1;
        private LabelControl lcCurrentProvider;
        private LabelControl labelControlAssignMail;
        private CheckEdit checkEditUseLocalApi;
        private LabelControl labelControlPort;
        private SpinEdit spinEditPort;
        private SimpleButton buttonChangePort;

        public UcSystemSettingsEmail()
        {
            this.InitializeComponent();
        }

        #region IInputControl Members

        string IInputControl.Caption
        {
            get { return Properties.Resources.EMailKonfiguration; }
        }

        string IControl.Name { get; set; }
        IPageControl IInputControl.PageControl { get; set; }

        int IControl.Position
        {
            get { return 400; }
        }

        UserControl IInputControl.UserControl
        {
            get { return this; }
        }

        void IInputControl.Init(Form from)
        {
            // The label is filled here and refreshed after the provider dialog closes, but not in
            // OnBeforeShow.
            this.ShowSelectedName();

            IConfigManager manager = GardatraMain.Container.ResolveType<IConfigManager>();
            bool runApi;
            // A missing or unparsable value turns the flag on. For example, "abc" gives true and
            // "False" gives false.
            if (!bool.TryParse(manager.GetCfgValue(ConstantStrings.HTTP_CLIENT_SETTINGSNODE + ConstantStrings.RUN_HTTP_CLIENT), out runApi))
                runApi = true;
            int port;
            // A value that does not parse as an integer falls back to 29885, which lies inside the
            // box's 1024–65535 range.
            if (!int.TryParse(manager.GetCfgValue(ConstantStrings.HTTP_CLIENT_SETTINGSNODE + ConstantStrings.HTTP_CLIENT_DYNAMICPORT), out port))
                port = 29885;

            checkEditUseLocalApi.Checked = runApi;
            spinEditPort.Value = port;
            // The port can be changed only through the change-port dialog.
            spinEditPort.Enabled = false;

            // The port label's Enabled follows the checkbox through data binding. Init should
            // therefore run once per instance, because WinForms rejects a second binding for the
            // same property.
            labelControlPort.DataBindings.Add("Enabled", checkEditUseLocalApi, "Checked");
        }

        private void ShowSelectedName()
        {
            var manager = GardatraMain.Container.ResolveType<ValnoRo.MailManager.Interfaces.IMailManagerControllerBridge>();

            var selected = manager.CurrentMailProvider;
            // A null provider shows the no-provider caption. Otherwise the provider's Caption is
            // formatted into the resource template.
            if (selected != null)
            {
                this.lcCurrentProvider.Text =
                    string.Format(Properties.Resources.EMailProviderLabelCaption,
                                  selected.Caption);
            }
            else
            {
                this.lcCurrentProvider.Text = Properties.Resources.EMailProviderLabelCaptionNoProvider;
            }
        }

        void IInputControl.OnBeforeShow() {}
        void IInputControl.Refresh() {}

        private void SaveApSettings(string val, string name)
        {
            // The key is the HTTP client settings node followed by the setting name, which matches
            // the keys Init reads.
            GardatraMain.ConfigManager.SetSystemCfgValue(val, ConstantStrings.HTTP_CLIENT_SETTINGSNODE + name);
        }

        bool IInputControl.Save()
        {
            bool runApi = checkEditUseLocalApi.Checked;
            int port = (int)spinEditPort.Value;
            // The port is written first and the run flag second. bool.ToString yields "True" or
            // "False", which bool.TryParse in Init reads back.
            SaveApSettings(port.ToString(), ConstantStrings.HTTP_CLIENT_DYNAMICPORT);
            SaveApSettings(runApi.ToString(), ConstantStrings.RUN_HTTP_CLIENT);
            return true;
        }

        bool IInputControl.ValidateData()
        {
            return true;
        }

        public event EventHandler DataChanged
        {
            add {}
            remove {}
        }

        private void OnSimpleButton1Click(object sender, EventArgs e)
        {
            var manager = GardatraMain.Container.ResolveType<ValnoRo.MailManager.Interfaces.IMailManagerControllerBridge>();
            // The dialog runs modally. Re-reading the provider afterwards lets the label reflect
            // any change made there.
            manager.ShowConfigDialog(ValnoRo.MailManager.Interfaces.Config.MailProvider);

            this.ShowSelectedName();
        }

        #endregion

        protected virtual void OnDataChanged()
        {
            
        }

        private void OnButtonChangePortClick(object sender, EventArgs e)
        {
            // The dialog is seeded with the current port. Only OK copies its Port back into the
            // box, and the value is not stored until Save runs. The using block disposes the
            // dialog either way.
            using (Generic.DlgChangePort dlgChange = new Generic.DlgChangePort((int)spinEditPort.Value))
            {
                if (dlgChange.ShowDialog(this) == DialogResult.OK)
                {
                    spinEditPort.Value = dlgChange.Port;
                    this.OnDataChanged();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The port box accepts whole numbers only: a five-digit mask, limits of 1024 to 65535, and
        /// mouse-wheel changes turned off. Placement and captions come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSystemSettingsEmail));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lcCurrentProvider = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAssignMail = new DevExpress.XtraEditors.LabelControl();
            this.checkEditUseLocalApi = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlPort = new DevExpress.XtraEditors.LabelControl();
            this.spinEditPort = new DevExpress.XtraEditors.SpinEdit();
            this.buttonChangePort = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseLocalApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPort.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.OnSimpleButton1Click);
            // 
            // lcCurrentProvider
            // 
            resources.ApplyResources(this.lcCurrentProvider, "lcCurrentProvider");
            this.lcCurrentProvider.Name = "lcCurrentProvider";
            // 
            // labelControlAssignMail
            // 
            resources.ApplyResources(this.labelControlAssignMail, "labelControlAssignMail");
            this.labelControlAssignMail.Name = "labelControlAssignMail";
            // 
            // checkEditUseLocalApi
            // 
            resources.ApplyResources(this.checkEditUseLocalApi, "checkEditUseLocalApi");
            this.checkEditUseLocalApi.Name = "checkEditUseLocalApi";
            this.checkEditUseLocalApi.Properties.Caption = resources.GetString("checkEditUseLocalApi.Properties.Caption");
            // 
            // labelControlPort
            // 
            resources.ApplyResources(this.labelControlPort, "labelControlPort");
            this.labelControlPort.Name = "labelControlPort";
            // 
            // spinEditPort
            // 
            resources.ApplyResources(this.spinEditPort, "spinEditPort");
            this.spinEditPort.Name = "spinEditPort";
            this.spinEditPort.Properties.AllowMouseWheel = false;
            this.spinEditPort.Properties.IsFloatValue = false;
            this.spinEditPort.Properties.MaskSettings.Set("mask", "#####");
            this.spinEditPort.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.spinEditPort.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.spinEditPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEditPort.Properties.MinValue = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.spinEditPort.Properties.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditPort.Properties.UseMaskAsDisplayFormat")));
            // 
            // buttonChangePort
            // 
            resources.ApplyResources(this.buttonChangePort, "buttonChangePort");
            this.buttonChangePort.Name = "buttonChangePort";
            this.buttonChangePort.Click += new System.EventHandler(this.OnButtonChangePortClick);
            // 
            // UcSystemSettingsEmail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonChangePort);
            this.Controls.Add(this.spinEditPort);
            this.Controls.Add(this.labelControlPort);
            this.Controls.Add(this.checkEditUseLocalApi);
            this.Controls.Add(this.labelControlAssignMail);
            this.Controls.Add(this.lcCurrentProvider);
            this.Controls.Add(this.simpleButton1);
            this.Name = "UcSystemSettingsEmail";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseLocalApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPort.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
