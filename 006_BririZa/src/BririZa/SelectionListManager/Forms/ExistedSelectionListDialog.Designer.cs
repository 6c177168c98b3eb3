namespace BririZa.SelectionListManager.Forms
{
    partial class ExistedSelectionListDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton replaceButton;
        private DevExpress.XtraEditors.SimpleButton assignNewName_Button;
        private DevExpress.XtraEditors.SimpleButton Cancel;
        private DevExpress.XtraEditors.TextEdit textEdit1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExistedSelectionListDialog));
            this.replaceButton = new DevExpress.XtraEditors.SimpleButton();
            this.assignNewName_Button = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // replaceButton
            // 
            resources.ApplyResources(this.replaceButton, "replaceButton");
            this.replaceButton.Name = "replaceButton";
            this.replaceButton.Click += new System.EventHandler(this.replaceButton_Click);
            // 
            // assignNewName_Button
            // 
            resources.ApplyResources(this.assignNewName_Button, "assignNewName_Button");
            this.assignNewName_Button.Name = "assignNewName_Button";
            this.assignNewName_Button.Click += new System.EventHandler(this.assignNewNameButton_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            // 
            // ExistedSelectionListDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.assignNewName_Button);
            this.Controls.Add(this.replaceButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExistedSelectionListDialog";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
