/*
 * Lets the user pick the system data directory on a settings page. OnBeforeShow loads the
 * UseCurrentPath flag from global settings and the path from ModuleManager.DataDirectory. Save
 * writes both back under the "System:Settings" section and then assigns the path to
 * ModuleManager.DataDirectory. The path box's button opens a folder browser that fills the box,
 * and ticking the checkbox disables the box.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

using BririZa.Properties;

using static Gardatra.APUtil.APModules;
using ValnoRo;
using ValnoRo.ConfigurationDialog.Interfaces;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace BririZa.Config.SystemSettings
{
    public class UcSystemSettingsData : XtraUserControl, IInputControl
    {
        private IContainer components = null;
        private LabelControl labelControl2;
        private ButtonEdit tbbDataDir;
        private CheckEdit cbUseCurrentPath;
        private FolderBrowserDialog folderBrowserDialog1;
        private TableLayoutPanel tableLayoutPanel1;

        public UcSystemSettingsData()
        {
            this.InitializeComponent();
        }

        #region IInputControl Members

        string IInputControl.Caption
        {
            get { return Resources.Datenverzeichnis; }
        }

        void IInputControl.Init(Form from)
        {
            
        }

        void IInputControl.OnBeforeShow()
        {
            // The settings service is resolved on each call rather than cached, so the instance
            // the container holds at that moment is used.
            ISettings settings = GardatraMain.Container.ResolveType<ISettings>();

            bool useCurrentPath = false;
            // The flag is read from global scope, where Save writes it. A missing
            // value leaves it false.
            settings.ReadValue(SettingsScope.Global, "System:Settings", "UseCurrentPath", ref useCurrentPath);
            this.cbUseCurrentPath.Checked = useCurrentPath;

            // The box shows the directory currently in effect, not the stored SystemDataPath
            // value.
            this.tbbDataDir.EditValue = ModuleManager.DataDirectory;
        }

        IPageControl IInputControl.PageControl { get; set; }

        bool IInputControl.Save()
        {
            ISettings settings = GardatraMain.Container.ResolveType<ISettings>();
            // Both values go to the same global scope and section that OnBeforeShow reads, so the
            // flag round-trips between the two methods.
            settings.WriteValue(SettingsScope.Global, "System:Settings", "UseCurrentPath", this.cbUseCurrentPath.Checked);
            settings.WriteValue(SettingsScope.Global, "System:Settings", "SystemDataPath", this.tbbDataDir.Text);

            // The box text is written and applied whether or not UseCurrentPath is ticked. Save
            // always reports success, and ValidateData accepts any input.
            ModuleManager.DataDirectory = this.tbbDataDir.Text;
            return true;
        }

        UserControl IInputControl.UserControl
        {
            get { return this; }
        }

        bool IInputControl.ValidateData()
        {
            return true;
        }

        string IControl.Name { get; set; }
        int IControl.Position
        {
            get { return 200; }
        }

        /// <summary>
        /// Seeds the browser with the current text so it opens at that folder. Cancelling leaves
        /// the text unchanged.
        /// </summary>
        private void tbbDataDir_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.folderBrowserDialog1.SelectedPath = this.tbbDataDir.Text;
            if (this.folderBrowserDialog1.ShowDialog(this) != DialogResult.OK)
                return;

            this.tbbDataDir.Text = this.folderBrowserDialog1.SelectedPath;
        }

        private void cbUseCurrentPath_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the checkbox disables the path box, and unticking enables it again.
            this.tbbDataDir.Enabled = !cbUseCurrentPath.Checked;
        }

        void IInputControl.Refresh()
        {
            
        }

        public event EventHandler DataChanged
        {
            add {}
            remove {}
        }

        #endregion


        protected virtual void OnDataChanged()
        {
            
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
        /// Text, sizes and placement come from the resource file through ApplyResources. The label
        /// sits at column 0, row 0, the path box at column 1, row 0, and the checkbox under it at
        /// column 1, row 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSystemSettingsData));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbbDataDir = new DevExpress.XtraEditors.ButtonEdit();
            this.cbUseCurrentPath = new DevExpress.XtraEditors.CheckEdit();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tbbDataDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCurrentPath.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // tbbDataDir
            // 
            resources.ApplyResources(this.tbbDataDir, "tbbDataDir");
            this.tbbDataDir.Name = "tbbDataDir";
            this.tbbDataDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbbDataDir.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbbDataDir_ButtonClick);
            // 
            // cbUseCurrentPath
            // 
            resources.ApplyResources(this.cbUseCurrentPath, "cbUseCurrentPath");
            this.cbUseCurrentPath.Name = "cbUseCurrentPath";
            this.cbUseCurrentPath.Properties.Caption = resources.GetString("cbUseCurrentPath.Properties.Caption");
            this.cbUseCurrentPath.CheckedChanged += new System.EventHandler(this.cbUseCurrentPath_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cbUseCurrentPath, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbbDataDir, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // UcSystemSettingsData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcSystemSettingsData";
            ((System.ComponentModel.ISupportInitialize)(this.tbbDataDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCurrentPath.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
