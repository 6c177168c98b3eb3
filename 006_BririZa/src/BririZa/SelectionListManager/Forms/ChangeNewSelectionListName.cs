/*
 * Modal dialog that shows an existing selection list name in a read-only box and takes a new name
 * in an editable box. The caller sets OldSelectionListName, and can prefill NewSelectionListName,
 * before showing the dialog. Once the dialog returns OK, the caller reads NewSelectionListName.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace BririZa.SelectionListManager.Forms
{
    public class ChangeNewSelectionListName : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControl1;
        private TextEdit oldNameTextEdit;
        private TextEdit newNameTextEdit;
        private LabelControl labelControl2;
        private SimpleButton OKButton;
        private SimpleButton DlgCancelButton;

        public string NewSelectionListName
        {
            // Returns the editable box's text as typed, with no trimming or validation, so it can
            // be empty.
            get { return newNameTextEdit.Text;}
            set { newNameTextEdit.Text = value; }
        }

        public string OldSelectionListName
        {
            get { return oldNameTextEdit.Text; }
            set { oldNameTextEdit.Text = value; }
        }

        public ChangeNewSelectionListName()
        {
            InitializeComponent();
        }
        
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, and the caller
            // receives OK. Cancel works the same way with Cancel.
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeNewSelectionListName));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.oldNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.newNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.OKButton = new DevExpress.XtraEditors.SimpleButton();
            this.DlgCancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.oldNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newNameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // oldNameTextEdit
            // 
            resources.ApplyResources(this.oldNameTextEdit, "oldNameTextEdit");
            this.oldNameTextEdit.Name = "oldNameTextEdit";
            this.oldNameTextEdit.Properties.ReadOnly = true;
            // 
            // newNameTextEdit
            // 
            resources.ApplyResources(this.newNameTextEdit, "newNameTextEdit");
            this.newNameTextEdit.Name = "newNameTextEdit";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.DlgCancelButton, "CancelButton");
            this.DlgCancelButton.Name = "CancelButton";
            this.DlgCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ChangeNewSelectionListName
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DlgCancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.newNameTextEdit);
            this.Controls.Add(this.oldNameTextEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeNewSelectionListName";
            ((System.ComponentModel.ISupportInitialize)(this.oldNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newNameTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
