namespace BririZa.BuildHierarchy
{
    partial class BuildHierarchyDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildHierarchyDialog));
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkUseCurrent = new DevExpress.XtraEditors.CheckEdit();
            this.chkCreateNew = new DevExpress.XtraEditors.CheckEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNew.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Name = "panelControl";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // chkUseCurrent
            // 
            resources.ApplyResources(this.chkUseCurrent, "chkUseCurrent");
            this.chkUseCurrent.Name = "chkUseCurrent";
            this.chkUseCurrent.Properties.Appearance.Options.UseTextOptions = true;
            this.chkUseCurrent.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.chkUseCurrent.Properties.Caption = resources.GetString("chkUseCurrent.Properties.Caption");
            this.chkUseCurrent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkUseCurrent.Properties.RadioGroupIndex = 1;
            this.chkUseCurrent.TabStop = false;
            this.chkUseCurrent.CheckedChanged += new System.EventHandler(this.chkUseCurrent_CheckedChanged);
            // 
            // chkCreateNew
            // 
            resources.ApplyResources(this.chkCreateNew, "chkCreateNew");
            this.chkCreateNew.Name = "chkCreateNew";
            this.chkCreateNew.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCreateNew.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.chkCreateNew.Properties.Caption = resources.GetString("chkCreateNew.Properties.Caption");
            this.chkCreateNew.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCreateNew.Properties.RadioGroupIndex = 1;
            this.chkCreateNew.TabStop = false;
            this.chkCreateNew.CheckedChanged += new System.EventHandler(this.chkCreateNew_CheckedChanged);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // BuildHierarchyDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkCreateNew);
            this.Controls.Add(this.chkUseCurrent);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panelControl);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuildHierarchyDialog";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuildHierarchyDialog_FormClosing);
            this.Load += new System.EventHandler(this.BuildHierarchyDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNew.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.PanelControl panelControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkUseCurrent;
        private DevExpress.XtraEditors.CheckEdit chkCreateNew;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
    }
}
