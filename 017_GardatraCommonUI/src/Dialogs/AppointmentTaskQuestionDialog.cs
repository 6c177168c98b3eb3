/*
 * Asks whether to create an appointment or a task and reports the answer through DialogResult: Yes
 * for appointment, No for task, and Cancel from the cancel button. Each choice is written to the
 * global setting Contacts/LastSelectionWasTask. On load, that setting decides which button is the
 * accept button and has focus, so pressing Enter repeats the last choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Dialogs
{
    public partial class AppointmentTaskQuestionDialog : XtraForm
    {
        #region Constructors

        /// <exclude/>
        public AppointmentTaskQuestionDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void btnAppointment_Click(object sender, EventArgs e)
        {
            SaveLastSelection(false);
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnTask_Click(object sender, EventArgs e)
        {
            SaveLastSelection(true);
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        #endregion

        bool LoadLastSelection()
        {
            bool res = false;
            try
            {
                string value = string.Empty;
                // value starts empty, and if ReadValue leaves it that way, Convert.ToBoolean
                // throws FormatException. The catch swallows that and any read failure, so the
                // result stays false and appointment becomes the default.
                GardatraMain.Container.ResolveType<ISettings>().ReadValue(SettingsScope.Global, "Contacts", "LastSelectionWasTask", ref value);
                res = Convert.ToBoolean(value);
            }
            catch (Exception)
            {
            }
            return res;
        }

        void SaveLastSelection(bool lastSelectionWasTask)
        {
            try
            {
                // bool.ToString writes "True" or "False", which Convert.ToBoolean in
                // LoadLastSelection reads back.
                GardatraMain.Container.ResolveType<ISettings>().WriteValue(SettingsScope.Global, "Contacts", "LastSelectionWasTask", lastSelectionWasTask.ToString());
            }
            catch (Exception)
            {
            }
        }

        private void AppointmentTastQuestionDialog_Load(object sender, EventArgs e)
        {
            bool lastSelectionWasTask = LoadLastSelection();
            this.AcceptButton = lastSelectionWasTask ? (IButtonControl)btnTask : btnAppointment;
            this.ActiveControl = lastSelectionWasTask ? btnTask : btnAppointment;
        }
    }
}
