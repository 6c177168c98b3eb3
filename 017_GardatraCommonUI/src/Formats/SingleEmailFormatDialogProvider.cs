/*
 * Supplies the serial-mail format configuration dialog with its title, description, formats,
 * settings and the combo list of send accounts. GetDescription records the dialog mode, and
 * InitDialog and FillMailAccounts read it, so GetDescription has to run before InitDialog. In
 * Normal mode InitDialog embeds the mail manager's send type control, whose callbacks refill the
 * account list, flag changes and record the selected default send type; Save later runs the save
 * action that control handed back. In Admin mode no such control is added, and only system or
 * group accounts are offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.MailAccounts.BusinessObjects;
using ValnoRo.MailAccounts.Interfaces;
using ValnoRo.MailManager.Interfaces;
using ValnoRo.OutlookSecurity.Interfaces;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.SystemInfo;
using Gardatra.CommonUI.Properties;

namespace Gardatra.CommonUI.Formats
{
    public class SingleEmailFormatDialogProvider : IFormatConfigurationDialogProvider
    {
        /// <summary>
        /// Set only by GetDescription; read by InitDialog and FillMailAccounts.
        /// </summary>
        FormatConfigurationDialog.DialogMode _mode;
        Action _mySaveAction;
        /// <summary>
        /// Kept for the callbacks, which do nothing until InitDialog has stored a dialog.
        /// </summary>
        FormatConfigurationDialog _dialog;

        #region IFormatConfigurationDialogProvider Members

        public string GetDescription(FormatConfigurationDialog.DialogMode mode)
        {
            _mode = mode;
            if (mode == FormatConfigurationDialog.DialogMode.Admin)
            {
                return Resources.SingleLetterFormatDialogProvider_GetDescription_Admin;
            }
            return Resources.SingleLetterFormatDialogProvider_GetDescription_Normal;
        }

        public ValnoRo.FormatManager.Types.FormatType GetFormatType()
        {
            return ValnoRo.FormatManager.Types.FormatType.SerialMail;
        }

        public IEnumerable<FormatConfigurationDisplayHelper> GetFormatsForArea(string areaName)
        {
            return SingleEmailFormatHelper.GetDisplayFormatsExt(areaName);
        }

        public ValnoRo.FormatManager.Interfaces.IFormatConfigurationSettings GetSettingsInterface()
        {
            // Settings come from the config manager for the SerialMail format type, the same type
            // GetFormatType reports.
            return GardatraMain.Container.ResolveType<IConfigManager>().GetFormatConfigurationSettings(ValnoRo.FormatManager.Types.FormatType.SerialMail, false);
        }

        public string GetTitle()
        {
            return Resources.DlgCaptionSingleMailConfiguration;
        }

        public void InitDialog(FormatConfigurationDialog dialog)
        {
            _dialog = dialog;

            // Pretty ugly to show/hide like this, but it's the simplest solution right now.
            dialog.gridColumnSendType.Visible = true;
            dialog.buttonFormatManager.Visible = true;

            if (_mode == FormatConfigurationDialog.DialogMode.Normal)
            {
                IMailManagerControllerBridge mailManager = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();
                // The mail manager fills _mySaveAction through out, and Save runs it later.
                // AccountAdded refreshes accounts. MadeChanges also marks the dialog changed and
                // reloads formats. The last callback stores the selected default send type.
                Control control = mailManager.GetSendTypeControl(out _mySaveAction, AccountAdded, MadeChanges, SetCurrentSelectedDefaultSendType);
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                dialog.panelControlSendType.Controls.Add(control);
                dialog.layoutControlItemOutlook.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                dialog.panelControlSendType.Visible = true;
            }

            FillMailAccounts(dialog);
        }

        private void SetCurrentSelectedDefaultSendType(string s)
        {
            this.CurrentSelectedDefaultSendType = s;
        }

        /// <summary>
        /// Filled by the send type control's callback and read by FlatConfigurationFormat.Save to
        /// decide whether Parameter1 is cleared.
        /// </summary>
        public string CurrentSelectedDefaultSendType
        {
            get; set;
        }

        public string HelpId 
        { 
            get
            {
                return "5419";
            }
        }

        void MadeChanges()
        {
            if (_dialog != null)
            {
                FillMailAccounts(_dialog);
                _dialog.ReportChanges(true);
                _dialog.NeedUpdateFormats();
            }
        }

        private void AccountAdded()
        {
            if (_dialog != null)
            {
                FillMailAccounts(_dialog);
            }
        }

        public void Save(FormatConfigurationDialog dialog)
        {
            // This is set only when InitDialog ran in Normal mode and the mail manager supplied an
            // action; otherwise Save does nothing.
            if (_mySaveAction != null)
            {
                _mySaveAction();
            }
        }

        public void ShowFormatManager(IWin32Window owner)
        {
            var ui = GardatraMain.Container.ResolveType<ISerialMailUI>();
            ui.ShowFormatsDialog(owner);
        }

        #endregion

        private void FillMailAccounts(FormatConfigurationDialog dialog)
        {
            List<EmailAccountDisplayHelper> allNames = new List<EmailAccountDisplayHelper>();

            IMailAccountController accountController = GardatraMain.Container.ResolveType<IMailAccountController>();
            var currentMailProvider = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>().CurrentMailProvider;
            Guid mapi = new Guid("B40AA1EA-FA4C-4B17-B0E9-D14643EC483C");
            // The current provider gets an entry unless it is null or named SMTP
            // (case-insensitive). LOTUS uses its own fixed id, and every other provider shares the
            // id that the Outlook entry below also uses.
            if (currentMailProvider != null && string.Compare(currentMailProvider.Name, "SMTP", StringComparison.OrdinalIgnoreCase) != 0)
            {
                if (string.Compare(currentMailProvider.Name, "LOTUS", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    Guid notesAccountId = new Guid("E1F3E911-891E-4B75-BDB6-7DA0EE209E59");
                    allNames.Add(new EmailAccountDisplayHelper() { AccountName = currentMailProvider.ToString(), Id = notesAccountId });
                }
                else
                {
                    allNames.Add(new EmailAccountDisplayHelper() { AccountName = currentMailProvider.ToString(), Id = mapi });
                }
            }


            // An extra "Outlook" entry is added when Outlook security is available, unless the
            // current provider is itself OUTLOOK. Example: provider OUTLOOK gives one entry from
            // the provider, while provider SMTP with Outlook available gives only the "Outlook"
            // entry; the accounts follow in both cases.
            if (currentMailProvider == null || string.Compare(currentMailProvider.Name, "OUTLOOK", StringComparison.OrdinalIgnoreCase) != 0)
            {
                if (GardatraMain.Container.ResolveType<IOutlookSecurity>().IsAvailable)
                {
                    allNames.Add(new EmailAccountDisplayHelper() { AccountName = "Outlook", Id = mapi });
                }
            }

            List<MailAccount> accounts = accountController.GetAvailableMailAccounts().Cast<MailAccount>().ToList();
            // dialog.Accounts receives every available account, while the combo box list below is
            // filtered by mode.
            dialog.Accounts = accounts;
            var memberships = SingleEmailFormatHelper.GetMemberships().ToList();
            foreach (MailAccount account in accounts)
            {
                if (_mode == FormatConfigurationDialog.DialogMode.Admin)
                {
                    // In Admin mode only accounts whose Membership is "System" or that are groups
                    // are listed.
                    if (account.Membership != "System" && !account.IsGroup)
                        continue;
                }
                allNames.Add(new EmailAccountDisplayHelper() { AccountName = SingleEmailFormatHelper.GetMailAccountDisplayText(account, memberships), Id = account.ID });
            }

            // Clearing first lets AccountAdded and MadeChanges call this again without duplicating
            // entries.
            dialog.repositoryItemComboBoxSendType.Items.Clear();
            allNames.ForEach(p => { dialog.repositoryItemComboBoxSendType.Items.Add(p); });
        }
    }
}
