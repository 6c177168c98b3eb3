/*
 * Declares the controller contract for personal data (PBD) handling: settings, classifying fields,
 * the audit trail, delete plans, e-mail and address blacklists, and hooks that run around saving.
 * It hands out the IBlacklistController and IPersonalDataPresenter contracts declared beside it.
 * Init receives a GardatraUnitOfWork, which is the same type that the blacklist controller carries
 * as a property. Many calls come as overloads that name a record by table logical name, table id,
 * TableInfo or ICurrentViewData. Audit calls tag their entries with AuditOperation and AuditArea
 * values.
 */
using System.Collections.Generic;
using ValnoRo.PersonalData.Classes;
using ValnoRo.PersonalData.BusinesObjects;
using ValnoRo.UnitOfWorkManagement;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Opportunity;
using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.SelectionListManager.Enums;
using System.Threading.Tasks;

namespace ValnoRo.PersonalData.Interfaces
{
    public interface IPersonalDataController
    {
        PersonalDataSettings CurrentPersonalDataSettings { get; }
        IEnumerable<FieldInfo> PersonalDataFields { get; }
        IBlacklistController BlacklistController { get; }

					// tool - button at table and/or maintable

					/// <summary>
					/// PbdUser:
                    ///     user has PBD rights,
                    ///     user.PersonalDataMembership.Include = false
					/// </summary>
					bool PbdUser { get; }

        /// <summary>
        /// PbdBlacklistManager:
        ///     user has PBD rights,
        ///     user.PersonalDataMembership.Include = true
        ///  +  PBD-Settings.Blacklist.BlacklistActive
        /// </summary>
        bool PbdBlacklistManager { get; }

        /// <summary>
        /// PbdAdministrator:
        ///     user has PBD rights,
        ///     user.PersonalDataMembership.Include = true
        ///  +  PbdAdministrator set in user field values
        /// </summary>
        bool PbdDataBlockListManager { get; }

        /// <summary>
        /// PbdDeletionPlanManager:
        ///     user has PBD rights,
        ///     user.PersonalDataMembership.Include = true
        ///  +  PbdAdministrator set in user field values
        /// </summary>
        bool PbdDeletionPlanManager { get; }

        bool PbdConfigurationManager { get; }

        // audit

        AuditContext Context { get; set; }
        AuditContextExt ContextExt { get; set; }
        /// <summary>
        /// Settable here, while IPersonalDataControllerUI exposes a Presenter of the same type as
        /// read-only.
        /// </summary>
        IPersonalDataPresenter Presenter { get; set; }

        #region Used in PBDConfigurationControl

        /// <summary>
        /// The methods in this region report their outcome as a bool. Create/update and delete each
        /// exist once for personal data fields and once for blacklist fields, and all four take
        /// lists of PersonalDataFieldInfoConfiguration.
        /// </summary>
        bool CheckDisplayFormatForPbdFields(string tableName);
        bool CreateUpdatePersonalDataFields(List<PersonalDataFieldInfoConfiguration> fields);
        bool CreateUpdateBlacklistFields(List<PersonalDataFieldInfoConfiguration> fields);
        bool DeletePersonalDataFields(List<PersonalDataFieldInfoConfiguration> fields);
        bool DeleteBlacklistFields(List<PersonalDataFieldInfoConfiguration> fields);
        /// <summary>
        /// recordId is an object here, as in GetPbdDataRecords, while the audit methods take it as
        /// a string and the recordID lookups take an int. Convert the key to match each call.
        /// </summary>
        DynamicClass FindAddress(object recordId, TableInfo tableInfo);

        /// <summary>
        /// Returns a DevExpress server-mode source filtered by the criteria; it fetches rows on
        /// demand instead of loading the whole result.
        /// </summary>
        XPServerCollectionSource GetPbdRecords(string tableName, CriteriaOperator criteriaOperator);

        #endregion Used in PBDConfigurationControl

        /// <summary>
        /// One overload is driven by the reload and blackListFields flags, the other by a table
        /// logical name. The next method returns strings instead of FieldInfo objects.
        /// </summary>
        List<FieldInfo> GetPersonalDataFieldInfos(bool reload, bool blackListFields);
        List<FieldInfo> GetPersonalDataFieldInfos(string tableLogicalName);
        List<string> GetPersonalDataFieldInfoLogicalNames(string tableLogicalName);

        List<string> GetTableLogicalNamesWithPersonalDataFields(bool reload);

        /// <summary>
        /// LoadSettings returns the settings object, but SaveSettings takes no argument, so what it
        /// writes comes from the implementation's own state.
        /// </summary>
        PersonalDataSettings LoadSettings();
        bool SaveSettings();
        /// <summary>
        /// These audit queries name a record by table logical name plus a string recordId;
        /// GetAllBlockingHistory takes only the id.
        /// </summary>
        PersonalDataAudit GetFieldAudit(string tableLogicalName, string fieldLogicalName, string recordId);
        List<PersonalDataAudit> GetAllAuditsForEntry(string tableLogicalName, string recordId);
        List<PersonalDataBlockingHistory> GetAllBlockingHistory(string recordId);
        List<PersonalDataAudit> GetAllAuditsWithoutDeletePlanAudits(string tableLogicalName, string recordId);
        List<PersonalDataAuditDetail> GetAllDetailsForEntry(string tableLogicalName, string recordId);
        List<PersonalDataAudit> GetAllAuditsForEntireEntry(string tableLogicalName, string recordId);
        void DeleteAuditEntriesForRecord(string tableLogicalName, string recordId);
        /// <summary>
        /// Takes an SQL text instead of the table and record names that the method above takes.
        /// </summary>
        void DeleteAuditEntriesForRecord2(string sql);
        bool AuditChangePersonalDataEntry(string tableLogicalName, string fieldLogicalName, string recordId, string reason, string source, AuditOperation auditOperation, AuditArea auditArea);
        /// <summary>
        /// Batch form of the single-field audit above. Records arrive as a string-keyed dictionary
        /// of string lists, and the call adds a transfer target and a target country.
        /// </summary>
        bool AuditPersonalDataEntrys(Dictionary<string, List<string>> personalDataRecords,
                                     string reason,
                                     string source,
                                     string transferTarget,
                                     string transferTargetCountry,
                                     AuditOperation auditOperation,
                                     AuditArea auditArea);

        /// <summary>
        /// Deletion audits carry the PersonalDataDeletePlanItem and a user logical name in place of
        /// the source string.
        /// </summary>
        bool AuditDeletePersonalDataEntry(PersonalDataDeletePlanItem deletePlanItem,
                                          string tableLogicalName,
                                          string fieldLogicalName,
                                          string recordId,
                                          string reason,
                                          string userLogicalName,
                                          AuditOperation auditOperation,
                                          AuditArea auditArea);

        Dictionary<string, XPServerCollectionSource> GetPbdDataRecords(string tableName, object recordId);
        /// <summary>
        /// Works like the overload above, but it also returns a string-keyed dictionary of
        /// RelationRoute through out.
        /// </summary>
        Dictionary<string, XPServerCollectionSource> GetPbdDataRecords(string tableName, object recordId, out Dictionary<string, RelationRoute> selectedRoutes);

        bool IsBlacklistField(FieldInfo fieldInfo);
        void Init(GardatraUnitOfWork uow);
        bool IsCandidateForPersonalData(FieldInfo fieldInfo, bool includeYesNo, bool includeVirtualFields, bool blacklistOnly = false);
        bool IsManagementField(FieldInfo fieldInfo);
        bool IsPersonalDataField(FieldInfo fieldInfo);
        bool IsUsedForPbd(FieldInfo fieldinfo);
        bool IsSourceRequired(FieldInfo fieldInfo);
        bool PbdActive();

        FieldInfo GetPbdSourceField(TableInfo tableInfo);

        //Controllerfunctions
        void StartDeleteExpiredPersonalDataDeletePlanItems(GardatraUnitOfWork unitOfWork = null);

        void ClearDeletePlanItemsWithMissedParentEntry(bool checkAll);
        /// <summary>
        /// Task-returning counterpart of StartDeleteExpiredPersonalDataDeletePlanItems, without its
        /// optional unit-of-work argument.
        /// </summary>
        Task StartDeleteExpiredPersonalDataDeletePlanItemsAsync();

        void SendDeletionInfoMail();
        bool CheckIfRecordHasPersonalDataMarkedForDeletion(string tableName, object recordId);

        void Refresh();

        bool DeletePersonalData(XPBaseObject address);

        object GetFieldDeleteValue(FieldInfo fieldInfo);

        /// <summary>
        /// A record is named either through an ICurrentViewData or by table name plus an object id.
        /// SetManagementInfo likewise has a view-data form that returns blocking history and a
        /// DynamicClass form that returns nothing.
        /// </summary>
        PersonalDataManagementInfo GetManagementInfo(ICurrentViewData viewData);
        PersonalDataManagementInfo GetManagementInfo(string tableName, object recordId);
        IList<PersonalDataBlockingHistory> SetManagementInfo(PersonalDataManagementInfo managementInfo, ICurrentViewData viewData);
        void SetManagementInfo(PersonalDataManagementInfo managementInfo, DynamicClass dynamicClass);
        /// <summary>
        /// cv defaults to null in both lock checks, so callers without a current view can still
        /// ask.
        /// </summary>
        bool IsFieldLocked(FieldInfo fieldInfo, object id, ICurrentViewData cv = null);
        bool IsTableLocked(TableInfo tableinfo, object id, ICurrentViewData cv = null);
        /// <summary>
        /// Fully qualified because, inside namespace ValnoRo, the bare name Opportunity binds to
        /// the namespace ValnoRo.Opportunity before the using directive's type is reached.
        /// </summary>
        List<string> GetOppReadOnlyPbdFields(ValnoRo.Opportunity.Opportunity opp);
        string GetAuditOperationUserlevelname(AuditOperation operation);
        string GetAuditAreaUserlevelname(AuditArea area);
        bool IsProcessingTableExists();
        List<string> GetAllProcessingReasons(int addressID);
        XPCollection GetAllProcessingReasonEntry(int addressID);

        void SendDeletionInfoMailForConflict();
        PersonalDataBlacklist GetEMailBlacklistRecord(string emailAddress, string notes, bool create);

        void EditEMailBlacklistRecord(PersonalDataBlacklist personalDataBlacklist, string emailAddress, string notes);

        void DeleteEMailBlacklistRecord(PersonalDataBlacklist personalDataBlacklist);

        /// <summary>
        /// The overloads return different DevExpress types: a server-mode source with no argument,
        /// and an XPCursor when recipient addresses are passed.
        /// </summary>
        XPServerCollectionSource GetEMailBlacklistRecords();

        XPCursor GetEMailBlacklistRecords(IEnumerable<string> eMailRecipients);

        bool IsEMailBlacklisted(string emailAddress);

        void AuditSendToBlacklistedEMail(List<BlacklistedEMailAddress> selectedToSend, AuditArea auditArea);
        List<string> CheckRecordForChanges(ICurrentViewData currentViewData, string snapshotName, FieldMemberShipExt memberShipExtToCheck);
        void DeleteAuditSourceForPbdFieldsChangedToEmpty(ICurrentViewData currentViewData, string snapshotName);
        string GetUserLongName(string userShortName);
        /// <summary>
        /// The UI controller's HandleBlacklistEntry adds an isDeleteAddress flag that defaults to
        /// true.
        /// </summary>
        bool HandleBlacklistEntry(Address address);

        string GetRecordDisplayString(int tableId, string recordId);

        string GetSourceFromChangedSourceField(ICurrentViewData currentViewData, string snapshotName, FieldMemberShipExt memberShipExtToCheck);

        void AuditSourcePbdForReplaceAndAppendFieldValues(string sqlPart);
        /// <summary>
        /// option is a PbdSaveRecordOptions, whose only member is IgnoreSourceRqired; newValue is
        /// the setting to apply.
        /// </summary>
        bool SetSaveRecordOptions(PbdSaveRecordOptions option, bool newValue);
        void DeletePersonalDataAudit(int tableId, int fieldId, string recordId);
        void DeletePersonalDataAudit(int fieldId);
        void DeletePersonalDataDeletePlanItems(int fieldID);
        IList<FieldInfo> GetChangedSourceRequiredFields(ICurrentViewData cv);
        DisplayAsType GetTypeOfSourceField(int tableId);

        /// <summary>
        /// Selection-list lookups come in a table-id form and an ExtendedPbdFunctionFieldType form,
        /// the same two keys that DoF3F8Action accepts in the UI controller.
        /// </summary>
        List<string> GetSelectionListValues(int tableId);

        DisplayAsType GetTypeOfExtendedPbdFunctionField(ExtendedPbdFunctionFieldType fieldType);

        List<string> GetSelectionListValues(ExtendedPbdFunctionFieldType fieldType);

        string GetSelectionListName(ExtendedPbdFunctionFieldType fieldType);

        bool MoveAddressAuditToMaster(int masterId, int slaveId);

        /// <summary>
        /// newRecord defaults to null. AfterSaving returns nothing, so only BeforeSaving can report
        /// a result back to the caller.
        /// </summary>
        bool BeforeSaving(IGardatraDataSource ds, ReadOnlyDynamicClass newRecord = null);

        void AfterSaving(IGardatraDataSource ds);

        bool DisplayFormatContainsPbdFields(ReadOnlyDynamicClass record, TableInfo tableInfo, DisplayFormatScope scope);
        void SetHierarchyFieldChangedByEntrys(string changedIds);

        List<string> GetAllRecords(int recordID, FieldInfo fieldInfo);

        List<string> GetExportAndTransferRecords(int recordID);

        string AnyExportAndTransferTargetCountry(int recordID);

        List<string> GetExportAndTransferTargetCountryRecords(int recordID);

        string IsSourceConcernedPerson(int recordID);
        List<string> FurtherSources(int recordID);
        List<string> AllSources(int recordID);
        List<PersonalDataAudit> GetPersonalAuditList(int recordID, PersonalAuditDetails personalAuditDetails, bool SourceCanBeNull = true);
    }

    public enum PbdSaveRecordOptions
    {
        IgnoreSourceRqired
    }
}
