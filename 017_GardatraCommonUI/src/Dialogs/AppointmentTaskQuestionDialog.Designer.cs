namespace Gardatra.CommonUI.Dialogs
{
    partial class AppointmentTaskQuestionDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentTaskQuestionDialog));
            this.btnAppointment = new DevExpress.XtraEditors.SimpleButton();
            this.btnTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btnAppointment
            // 
            resources.ApplyResources(this.btnAppointment, "btnAppointment");
            this.btnAppointment.Name = "btnAppointment";
            this.btnAppointment.Click += new System.EventHandler(this.btnAppointment_Click);
            // 
            // btnTask
            // 
            resources.ApplyResources(this.btnTask, "btnTask");
            this.btnTask.Name = "btnTask";
            this.btnTask.Click += new System.EventHandler(this.btnTask_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // AppointmentTaskQuestionDialog
            // 
            this.AcceptButton = this.btnAppointment;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTask);
            this.Controls.Add(this.btnAppointment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AppointmentTaskQuestionDialog";
            this.Load += new System.EventHandler(this.AppointmentTastQuestionDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnAppointment;
        private DevExpress.XtraEditors.SimpleButton btnTask;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
