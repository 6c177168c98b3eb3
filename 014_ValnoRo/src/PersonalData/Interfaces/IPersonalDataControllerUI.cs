/*
 * Declares the WinForms side of personal data handling: configuration, search, export/transfer,
 * deletion-warning and e-mail blacklist dialogs, plus DoF3F8Action, which works on KeyEventArgs.
 * Most dialog methods take an IWin32Window owner. Presenter is exposed read-only.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.ExportManager.Interfaces;
using ValnoRo.PersonalData.Classes;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.PersonalData.Interfaces
{
    public interface IPersonalDataControllerUI
    {
        bool ShowPersonalDataConfigurationDialog(IWin32Window parent);
        bool ShowPersonalDataSearchDialog(IWin32Window parent);
        bool ShowPersonalDataDialog(IWin32Window parent);
        bool ShowPersonalDataDialog(IWin32Window parent, string tableLogicalName, object recordId);
        Result ShowPersonalDataExportTransferDialog(IWin32Window parent, Dictionary<string, List<string>> records, bool canCompliteAuditOnClose, AuditArea area);
        /// <summary>
        /// isDeleteAddress defaults to true; the non-UI controller's version takes only the
        /// address.
        /// </summary>
        bool HandleBlacklistEntry(Address address, bool isDeleteAddress = true);
        bool ShowHandleBlackListedAddresses(IWin32Window parent, List<int> blackListedAddressIds);
        bool ShowPersonalDataDeletionPlanWarning(IWin32Window parent, string tableName, object recordId);
        /// <summary>
        /// The bool return and the out copyPbdData are separate results; C# requires copyPbdData to
        /// be assigned on every normal return.
        /// </summary>
        bool ShowDlgAskPbdCopyFields(IWin32Window parent, out bool copyPbdData);
        bool ProcessBlackListedAddresses(IWin32Window parent, GardatraUnitOfWork unitOfWork, List<int> addressesIds, bool reloadAddresses, bool showDialog);
        AskChageResult AskPbdChangeFieldOption(FieldInfo fieldToChange, Scope adrScope);
        void ShowEMailBlacklistManagerDialog(IWin32Window parent);
        ResultBlacklistedEMailAddresses ShowBlacklistedEMailAddressesDialog(IWin32Window parent, List<DisplayNameAndBlacklistedEMail> blacklisted, AuditArea auditArea);
        List<string> FilterBlacklistedEmailAddresses(List<PersonalDataEMailAddresses> eMailRecipients, AuditArea auditArea = AuditArea.NotDefined);
        OperationMode HandleMissingBlacklistFields(Address address, BlacklistResult result);
        void CheckDatabaseForBlacklistedAddresses(IWin32Window parent);
        /// <summary>
        /// The overloads differ only in the key they take: an ExtendedPbdFunctionFieldType or a
        /// table id.
        /// </summary>
        string DoF3F8Action(KeyEventArgs e, string currentText, ExtendedPbdFunctionFieldType function);
        string DoF3F8Action(KeyEventArgs e, string currentText, int tableId);

        IPersonalDataPresenter Presenter { get; }
    }
}
