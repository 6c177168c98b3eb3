/*
 * Declares the modal prompts: blocked-record and blacklist warnings answer with an
 * OverwritePreference, while the source, blacklist-entry and message dialogs answer with a
 * DlgResult.
 */
using System;
using System.Collections.Generic;
using ValnoRo.PersonalData.Classes;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;

namespace ValnoRo.PersonalData.Interfaces
{
    public interface IPersonalDataPresenter
    {
        OverwritePreference ShowOnEditBlockedDialog(bool useDefaultParent, OverwritePreferenceDialogHelper overwritePreferenceDialogHelper);
        /// <summary>
        /// pbdSource is passed by ref, so the caller's value goes in and may come back changed; the
        /// last three parameters are optional.
        /// </summary>
        DlgResult ShowDlgPbdSourceForRecordChanged(bool useDefaultParent, ref string pbdSource, int tableId, AuditArea auditArea = AuditArea.NotDefined,
                                                   bool useDefaultMode = true, string recordDisplaytext = "");
        OverwritePreference ShowBlacklistWarning(bool useDefaultParent, bool useForAllOthers, bool showCancelButton = true);
        /// <summary>
        /// blacklistFields is an out parameter returned alongside the DlgResult.
        /// </summary>
        DlgResult EditBlackListEntry(bool useDefaultParent, List<FieldInfo> fieldInfos, DynamicClass address, bool blacklistFieldMissing, out Dictionary<string, Object> blacklistFields);
        bool HandleSourcePbdForReplaceAndAppendFieldValues(string tableName, string fieldName, bool useForReplace);
        bool AskIfAddressIsBlocked(FieldInfo field, int recordId, int addressId, Database.Interfaces.ICurrentViewData curView = null);
        DlgResult ShowMessageBoxOk(string message);
    }
}
