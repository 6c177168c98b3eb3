/*
 * Asks how one mail should be tied to a mail process: assign it to the currently selected process,
 * add a new one, or make no assignment. The constructor keeps the process. On Load the description
 * gets the process name, and the assign-mails UI manager from the container is asked for the
 * selected process id. The OK handler turns the checked radio option into MailProcessOption and
 * closes with DialogResult.OK, so callers read that property after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.AssignMails.Interfaces;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.MailProcesses.BusinessObjects;
using Gardatra.CommonUI.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Gardatra.CommonUI.Formats
{
    public class DlgAskSingleMailProcess : XtraForm
    {
        /// <summary>
        /// Written only by the constructor and the OK handler, so its value is meaningful only
        /// after the dialog has closed.
        /// </summary>
        public SingleMailProcessOption MailProcessOption { get; private set; }

        /// <summary>
        /// May be null; Load then fills the description without a name and skips the lookup of the
        /// selected process.
        /// </summary>
        private readonly MailProcess _mailProcess;

        public DlgAskSingleMailProcess(MailProcess mailProcess)
        {            
            InitializeComponent();

            _mailProcess = mailProcess;
            // Stays None if the dialog is cancelled, because only OK assigns an option.
            MailProcessOption = SingleMailProcessOption.None;
        }

        /// <summary>
        /// Maps the radio choice to the result. "No assignment" and no selection both yield
        /// None, but DialogResult is still OK.
        /// </summary>
        private void OnButtonOkClick(object sender, EventArgs e)
        {
            // All three check edits share RadioGroupIndex 0 and act as one radio group, so at most
            // one of them is checked here.
            if (checkEditCurrentTask.Checked)
            {
                MailProcessOption = SingleMailProcessOption.AssignToSelected;
            }
            else if (checkEditNewTask.Checked)
            {
                MailProcessOption = SingleMailProcessOption.AddNew;
            }
            else
            {
                MailProcessOption = SingleMailProcessOption.None;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnDlgAskSingleMailProcessLoad(object sender, EventArgs e)
        {
            // With no process, `_mailProcess?.Name` is null, and string.Format renders a null
            // argument as empty text.
            labelControlDescription.Text = 
                string.Format(Resources.DlgAskSingleMailProcess_AssignMailToProcessDescription, _mailProcess?.Name);

            // look for current selected mail process (task) found and activate checkEditCurrentTask accordingly
            if (_mailProcess != null)
            {
                IAssignMailsUIManager mum = GardatraMain.Container.ResolveType<IAssignMailsUIManager>();
                // An id of zero or less counts as no current selection, and the current-task
                // option stays as the designer left it: disabled and unchecked.
                int currentMailTaskId = mum.GetCurrentSelectedMailProcessId(_mailProcess);
                if (currentMailTaskId > 0)
                {
                    // Enabling, checking and captioning happen together, so the current-task
                    // option is preselected only when there is a real id to show, for example 42
                    // formatted into the caption resource.
                    checkEditCurrentTask.Enabled = true;
                    checkEditCurrentTask.Checked = true;
                    checkEditCurrentTask.Text = string.Format(Resources.DlgAskSingleMailProcess_AssignMailToSelectedProcess, currentMailTaskId);
                }
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgAskSingleMailProcess));
            labelControlDescription = new LabelControl();
            buttonCancel = new SimpleButton();
            buttonOK = new SimpleButton();
            checkEditCurrentTask = new CheckEdit();
            checkEditNewTask = new CheckEdit();
            checkEditNoAssignment = new CheckEdit();
            ((ISupportInitialize)(checkEditCurrentTask.Properties)).BeginInit();
            ((ISupportInitialize)(checkEditNewTask.Properties)).BeginInit();
            ((ISupportInitialize)(checkEditNoAssignment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDescription
            // 
            resources.ApplyResources(labelControlDescription, "labelControlDescription");
            labelControlDescription.Name = "labelControlDescription";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.Click += OnButtonOkClick;
            // 
            // checkEditCurrentTask
            // 
            resources.ApplyResources(checkEditCurrentTask, "checkEditCurrentTask");
            checkEditCurrentTask.Name = "checkEditCurrentTask";
            checkEditCurrentTask.Enabled = false;
            checkEditCurrentTask.Properties.AutoWidth = true;
            checkEditCurrentTask.Properties.Caption = resources.GetString("checkEditCurrentTask.Properties.Caption");
            checkEditCurrentTask.Properties.CheckStyle = (CheckStyles)(-1);
            checkEditCurrentTask.Properties.RadioGroupIndex = 0;
            checkEditCurrentTask.TabStop = false;
            // 
            // checkEditNewTask
            // 
            resources.ApplyResources(checkEditNewTask, "checkEditNewTask");
            checkEditNewTask.Name = "checkEditNewTask";
            checkEditNewTask.Properties.AutoWidth = true;
            checkEditNewTask.Properties.Caption = resources.GetString("checkEditNewTask.Properties.Caption");
            checkEditNewTask.Properties.CheckStyle = (CheckStyles)(-1);
            checkEditNewTask.Properties.RadioGroupIndex = 0;
            // 
            // checkEditNoAssignment
            // 
            resources.ApplyResources(checkEditNoAssignment, "checkEditNoAssignment");
            checkEditNoAssignment.Name = "checkEditNoAssignment";
            checkEditNoAssignment.Properties.AutoWidth = true;
            checkEditNoAssignment.Properties.Caption = resources.GetString("checkEditNoAssignment.Properties.Caption");
            checkEditNoAssignment.Properties.CheckStyle = (CheckStyles)(-1);
            checkEditNoAssignment.Properties.RadioGroupIndex = 0;
            checkEditNoAssignment.TabStop = false;
            // 
            // DlgAskSingleMailProcess
            // 
            this.AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = buttonCancel;
            this.Controls.Add(checkEditNoAssignment);
            this.Controls.Add(checkEditNewTask);
            this.Controls.Add(checkEditCurrentTask);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(labelControlDescription);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAskSingleMailProcess";
            this.ShowIcon = false;
            this.Load += OnDlgAskSingleMailProcessLoad;
            ((ISupportInitialize)(checkEditCurrentTask.Properties)).EndInit();
            ((ISupportInitialize)(checkEditNewTask.Properties)).EndInit();
            ((ISupportInitialize)(checkEditNoAssignment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private IContainer components = null;
        private LabelControl labelControlDescription;
        private SimpleButton buttonCancel;
        private SimpleButton buttonOK;
        private CheckEdit checkEditCurrentTask;
        private CheckEdit checkEditNewTask;
        private CheckEdit checkEditNoAssignment;
    }
}
