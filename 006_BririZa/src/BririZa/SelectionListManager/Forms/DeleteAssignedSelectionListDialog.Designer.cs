namespace BririZa.SelectionListManager.Forms
{
    partial class DeleteAssignedSelectionListDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.RadioGroup optionRadioGroup;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelectionListsToRepleceWith;
        private DevExpress.XtraEditors.LabelControl labelControl3;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteAssignedSelectionListDialog));
            this.optionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbSelectionListsToRepleceWith = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.optionRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectionListsToRepleceWith.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // optionRadioGroup
            // 
            resources.ApplyResources(this.optionRadioGroup, "optionRadioGroup");
            this.optionRadioGroup.Name = "optionRadioGroup";
            this.optionRadioGroup.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("optionRadioGroup.Properties.Appearance.BackColor")));
            this.optionRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.optionRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.optionRadioGroup.Properties.Columns = 1;
            this.optionRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("optionRadioGroup.Properties.Items"), resources.GetString("optionRadioGroup.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("optionRadioGroup.Properties.Items2"), resources.GetString("optionRadioGroup.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("optionRadioGroup.Properties.Items4"), resources.GetString("optionRadioGroup.Properties.Items5"))});
            this.optionRadioGroup.SelectedIndexChanged += new System.EventHandler(this.OnOptionRadioGroupSelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.AutoEllipsis = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // cbSelectionListsToRepleceWith
            // 
            resources.ApplyResources(this.cbSelectionListsToRepleceWith, "cbSelectionListsToRepleceWith");
            this.cbSelectionListsToRepleceWith.Name = "cbSelectionListsToRepleceWith";
            this.cbSelectionListsToRepleceWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelectionListsToRepleceWith.Properties.Buttons"))))});
            this.cbSelectionListsToRepleceWith.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSelectionListsToRepleceWith.SelectedIndexChanged += new System.EventHandler(this.OncbSelectionListsToRepleceWith_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // DeleteAssignedSelectionListDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cbSelectionListsToRepleceWith);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.optionRadioGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteAssignedSelectionListDialog";
            this.Load += new System.EventHandler(this.OnDeleteAssignedSelectionListDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.optionRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectionListsToRepleceWith.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
