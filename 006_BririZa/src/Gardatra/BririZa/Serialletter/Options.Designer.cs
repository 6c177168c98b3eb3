namespace Gardatra.BririZa.Serialletter
{
    partial class Options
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this._btnEditContact = new DevExpress.XtraEditors.SimpleButton();
            this._tbMemo = new DevExpress.XtraEditors.MemoEdit();
            this._chkAddContact = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._tbMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._chkAddContact.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnEditContact
            // 
            resources.ApplyResources(this._btnEditContact, "_btnEditContact");
            this._btnEditContact.Name = "_btnEditContact";
            this._btnEditContact.Click += new System.EventHandler(this.OnClick);
            // 
            // _tbMemo
            // 
            resources.ApplyResources(this._tbMemo, "_tbMemo");
            this._tbMemo.Name = "_tbMemo";
            this._tbMemo.Properties.ReadOnly = true;
            // 
            // _chkAddContact
            // 
            resources.ApplyResources(this._chkAddContact, "_chkAddContact");
            this._chkAddContact.Name = "_chkAddContact";
            this._chkAddContact.Properties.Caption = resources.GetString("_chkAddContact.Properties.Caption");
            this._chkAddContact.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.LineVisible = true;
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // Options
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this._btnEditContact);
            this.Controls.Add(this._tbMemo);
            this.Controls.Add(this._chkAddContact);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl12);
            this.Name = "Options";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this._tbMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._chkAddContact.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton _btnEditContact;
        private DevExpress.XtraEditors.MemoEdit _tbMemo;
        private DevExpress.XtraEditors.CheckEdit _chkAddContact;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
