/*
 * Drives a five-page wizard (welcome, applications, output file, extensions, completion) that
 * edits the settings of the support logger controller, which is resolved from
 * GardatraMain.Container when the form loads. Load fills the pages from the controller: every
 * known logger is listed checked, both extension boxes start unchecked, and the output box shows
 * the controller's current file name. The Next handler keeps the user on a page until at least one
 * application is checked and the output name passes its validation rule. Nothing is written back
 * until the form closes with DialogResult.OK, when CommitChanges pushes the extensions, file name
 * and checked processes to the controller.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Logging.Interfaces;
using Gardatra.CommonUI.Properties;
using ValnoRo.Utilities;

namespace Gardatra.CommonUI.Support
{
    public partial class SupportLoggerConfig : XtraForm
    {
        /// <summary>
        /// Set in DlgSupportConfig_Load, so every method that reads it assumes Load has already
        /// run.
        /// </summary>
        private ISupportLoggerController _SupportLoggerController;

        public SupportLoggerConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens help for the page now shown, keyed by this assembly's name and the selected page's
        /// caption; if no help manager is registered, the null-conditional call does nothing.
        /// </summary>
        private void HelpManager()
        {
            var manager = GardatraMain.Container.ResolveType<ValnoRo.Help.Interfaces.IGardatraHelpManager>();
            manager?.CallHelp(System.Reflection.Assembly.GetAssembly(GetType()).GetName().Name, VistaWizardControl.SelectedPage.Text);
        }

        /// <summary>
        /// Reads a flag stored under the form's Text as the value name and returns false when it is
        /// absent; checkShowWelcome_CheckedChanged writes the same value.
        /// </summary>
        private bool HideWelcomePage()
        {
            return RegUtils.ReadBool(RegArea.LocalMachine, @"Software\gardatra\HiddenWelcomePages", Text, false);
        }

        private void ShowSaveFileDialog(string fullFileName = null)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = string.Format("{0} (*.zip)|*.zip", "Zip Dateien");
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;
                if (!string.IsNullOrEmpty(fullFileName))
                {
                    dlg.FileName = fullFileName;
                }
                // Only OK copies the chosen path into the read-only output box, so cancelling
                // keeps the previous name; this dialog is the only way the user can set it.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ManageOutputFileName(dlg.FileName);
                }
            }
        }

        private void ManageSupports(IEnumerable<string> toSelect = null)
        {
            checkApps.Items.Clear();
            foreach (ISupportLogger support in _SupportLoggerController.CurrentlyKnownSupportLoggers)
            {
                CheckState state = CheckState.Checked;
                if (toSelect != null && toSelect.Any())
                {
                    state = toSelect.Any(s => string.CompareOrdinal(s, support.ProcessName) == 0) ? CheckState.Checked : CheckState.Unchecked;
                }
                checkApps.Items.Add(support, support.Caption, state, true);
            }
        }

        private void ShowAllSupportLoggersSelected()
        {
            checkApps.Items.Clear();
            foreach (var logger in _SupportLoggerController.CurrentlyKnownSupportLoggers)
            {
                checkApps.Items.Add(logger, logger.Caption, CheckState.Checked, true);
            }
        }

        private void ManageExtensions(Extensions checkedExtensions = Extensions.None)
        {
            // Each box is checked only when its flag is fully set in checkedExtensions; Load
            // passes None, so both start unchecked.
            checkView.Checked = ((checkedExtensions & Extensions.CurrentView) == Extensions.CurrentView);
            checkAddressDatabaseTemplate.Checked = ((checkedExtensions & Extensions.CurrentDatabasTemplate) == Extensions.CurrentDatabasTemplate);
            string name = Path.GetFileNameWithoutExtension(GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase);
            // Long database names are cut to keep the caption short: a 30-character name becomes
            // its first 27 characters plus "...", while names of 27 characters or fewer stay
            // whole.
            if (!string.IsNullOrEmpty(name) && name.Length > 27)
            {
                name = string.Format("{0}...", name.Substring(0, 27));
            }
            checkAddressDatabaseTemplate.Text = string.Format("{0} ({1})", Resources.GardatraSupportDatabaseName, name);
        }

        private void ManageOutputFileName(string fileName = null)
        {
            btnChooseFile.Text = fileName;
        }

        private void CommitChanges()
        {
            // The flags are OR-ed from the two boxes: both checked gives CurrentView |
            // CurrentDatabasTemplate, and neither gives None.
            Extensions extensions = Extensions.None;
            if (checkView.Checked)
            {
                extensions |= Extensions.CurrentView;
            }
            if (checkAddressDatabaseTemplate.Checked)
            {
                extensions |= Extensions.CurrentDatabasTemplate;
            }
            _SupportLoggerController.SetActivatedExtensions(extensions);
            _SupportLoggerController.OutputLogFileName = btnChooseFile.Text;
            // Item values hold the ISupportLogger objects added in ShowAllSupportLoggersSelected,
            // so the cast recovers each checked logger's process name.
            List<string> processesToActivate = checkApps.CheckedItems.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Select(item => ((ISupportLogger)item.Value).ProcessName).ToList();
            _SupportLoggerController.SetActivatedProcesses(processesToActivate);
            // Commit runs last so that it sees the extensions, file name and processes set just
            // above.
            _SupportLoggerController.Commit();
        }

        private void OnVistaWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }

        private void OnVistaWizard_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the form from entering its default context-help mode, and help is
            // shown directly instead.
            e.Cancel = true;
            HelpManager();
        }

        private void checkShowWelcome_CheckedChanged(object sender, EventArgs e)
        {
            RegUtils.SetValue(RegArea.LocalMachine, @"Software\gardatra\HiddenWelcomePages", Text, checkShowWelcome.Checked, true);
        }

        private void DlgSupportConfig_Load(object sender, EventArgs e)
        {
            _SupportLoggerController = GardatraMain.Container.ResolveType<ISupportLoggerController>();
            // When the welcome page is to be hidden, the wizard moves straight past it to the next
            // page.
            checkShowWelcome.Checked = HideWelcomePage();
            if (checkShowWelcome.Checked)
            {
                VistaWizardControl.SetNextPage();
            }
            ShowAllSupportLoggersSelected();
            ManageExtensions(Extensions.None);
            ManageOutputFileName(_SupportLoggerController.OutputLogFileName);
        }

        private void btnChooseFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowSaveFileDialog();
        }

        private void SupportLoggerConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Selections are committed only for an OK result; any other close discards them.
            if (DialogResult == DialogResult.OK)
            {
                CommitChanges();
            }
        }

        private void VistaWizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {

            if (VistaWizardControl.SelectedPage == WizardPageApps)
            {
                // Setting Handled keeps the wizard on the current page, so Next cannot leave the
                // applications page while nothing is checked.
                if (checkApps.CheckedItemsCount==0)
                {
                    XtraMessageBox.Show(this, Resources.NoAppsSelected, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Handled = true;
                }
            }

            if (VistaWizardControl.SelectedPage == WizardPageOutput)
            {
                // The IsNotBlank rule set up in the designer blocks Next while the output file
                // name is empty.
                if (!dxValidationProvider1.Validate())
                {
                    e.Handled = true;
                    return;
                }
                e.Handled = false;
            }
        }

        private void btnChooseFile_EditValueChanged(object sender, EventArgs e)
        {
            // Clears the error mark left by a failed Validate once a file has been chosen.
            dxValidationProvider1.RemoveControlError(btnChooseFile);
        }
    }
}
