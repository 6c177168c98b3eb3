namespace Gardatra.CommonUI.Dialogs
{
    partial class DlgCommonSystemInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCommonSystemInfo));
            this.infoText = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.chkHideDialog = new DevExpress.XtraEditors.CheckEdit();
            this.hyperlinkWdb = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDialog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // infoText
            // 
            resources.ApplyResources(this.infoText, "infoText");
            this.infoText.Name = "infoText";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // chkHideDialog
            // 
            resources.ApplyResources(this.chkHideDialog, "chkHideDialog");
            this.chkHideDialog.Name = "chkHideDialog";
            this.chkHideDialog.Properties.Caption = resources.GetString("chkHideDialog.Properties.Caption");
            // 
            // hyperlinkWdb
            // 
            this.hyperlinkWdb.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.hyperlinkWdb, "hyperlinkWdb");
            this.hyperlinkWdb.Name = "hyperlinkWdb";
            this.hyperlinkWdb.Click += new System.EventHandler(this.OnHyperlinkWdbClick);
            // 
            // DlgCommonSystemInfo
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.hyperlinkWdb);
            this.Controls.Add(this.chkHideDialog);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.infoText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCommonSystemInfo";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnDlgCommonSystemInfoClosing);
            this.Load += new System.EventHandler(this.OnDlgCommonSystemInfoLoad);
            ((System.ComponentModel.ISupportInitialize)(this.chkHideDialog.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl infoText;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.CheckEdit chkHideDialog;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkWdb;
    }
}
