/*
 * Shows e-mail addresses as a radio list and returns the chosen address. SetEMails adds one item
 * per dictionary entry, labelled "key: value" and holding the entry itself, then selects the
 * first. Each selection change copies the entry's value into SelectedEMail, and Select closes the
 * form with DialogResult.OK. The title-bar help button and F1 both open help from the container's
 * help manager, keyed by assembly name and form name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Help.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Gardatra.CommonUI.Properties;

namespace Gardatra.CommonUI.Formats
{
    public class EmailAdressSelectionDialog : XtraForm
    {
        public EmailAdressSelectionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the radio group's selection handler; it can also be assigned from outside before
        /// the dialog is shown.
        /// </summary>
        public string SelectedEMail { get; set; }

        /// <summary>
        /// Items are appended, and nothing here clears earlier ones. A null or empty dictionary
        /// adds nothing and leaves SelectedEMail as it was.
        /// </summary>
        public void SetEMails(Dictionary<string, string> emails)
        {
            if (emails != null)
            {
                foreach (KeyValuePair<string, string> keyValuePair in emails)
                {
                    string title = string.Format("{0}: {1}", keyValuePair.Key,
                        keyValuePair.Value);

                    // The whole pair is stored as the item value so the selection handler can
                    // recover the address.
                    RadioGroupItem rgItem = new RadioGroupItem(keyValuePair, title);
                    emailRadioGroup.Properties.Items.Add(rgItem);
                }

                if (emailRadioGroup.Properties.Items.Count > 0)
                {
                    // Moving the selection to the first item raises SelectedIndexChanged, so
                    // SelectedEMail is filled without any click.
                    emailRadioGroup.SelectedIndex = 0;
                }
            }

            emailRadioGroup.Refresh();
            Refresh();
        }

        private void HelpManager()
        {
            IGardatraHelpManager gardatraHelpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
            // If the container returns no help manager, the null-conditional call skips help. The
            // topic key is the assembly's simple name plus this form's Name.
            gardatraHelpManager?.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, Name);
        }

        private void OnBtnSelectClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void OnEmailAdressSelectionDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops WinForms from switching to the question-mark cursor mode; help is
            // opened directly instead.
            e.Cancel = true;

            HelpManager();
        }

        private void OnEmailAdressSelectionDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }

        private void OnEmailRadioGroupSelectedIndexChanged(object sender, EventArgs e)
        {
            // The item value is the boxed pair added in SetEMails; its Value is the address and
            // its Key is only part of the caption.
            KeyValuePair<string, string> keyValue = (KeyValuePair<string, string>) emailRadioGroup.Properties.Items[emailRadioGroup.SelectedIndex].Value;
            SelectedEMail = keyValue.Value;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmailAdressSelectionDialog));
            btnCancel = new SimpleButton();
            btnSelect = new SimpleButton();
            emailRadioGroup = new RadioGroup();
            labelControl1 = new LabelControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            panelControl2 = new PanelControl();
            panelControl1 = new PanelControl();
            ((ISupportInitialize)(emailRadioGroup.Properties)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // btnSelect
            // 
            resources.ApplyResources(btnSelect, "btnSelect");
            btnSelect.DialogResult = DialogResult.Cancel;
            btnSelect.Name = "btnSelect";
            btnSelect.Click += OnBtnSelectClick;
            // 
            // emailRadioGroup
            // 
            resources.ApplyResources(emailRadioGroup, "emailRadioGroup");
            emailRadioGroup.Name = "emailRadioGroup";
            emailRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            emailRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            emailRadioGroup.Properties.BorderStyle = BorderStyles.NoBorder;
            emailRadioGroup.Properties.Columns = 1;
            emailRadioGroup.SelectedIndexChanged += OnEmailRadioGroupSelectedIndexChanged;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(panelControl2, 0, 0);
            tableLayoutPanel1.Controls.Add(panelControl1, 0, 2);
            tableLayoutPanel1.Controls.Add(emailRadioGroup, 0, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = BorderStyles.NoBorder;
            panelControl2.Controls.Add(labelControl1);
            resources.ApplyResources(panelControl2, "panelControl2");
            panelControl2.Name = "panelControl2";
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(btnCancel);
            panelControl1.Controls.Add(btnSelect);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // EmailAdressSelectionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.Controls.Add(tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailAdressSelectionDialog";
            this.HelpButtonClicked += OnEmailAdressSelectionDialog_HelpButtonClicked;
            this.HelpRequested += OnEmailAdressSelectionDialog_HelpRequested;
            ((ISupportInitialize)(emailRadioGroup.Properties)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            ((ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components = null;
        private SimpleButton btnCancel;
        private SimpleButton btnSelect;
        private RadioGroup emailRadioGroup;
        private LabelControl labelControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
    }
}
