/*
 * Declares the main COM contract between the host and the data layer. It covers display formats,
 * relations, filters, lock-flag queries, foreign keys, message boxes, typed settings storage, user
 * attributes, group filter plugins, record deletion and navigation, and raw SQL execution. It also
 * covers inactive-record scopes, Pbd checks with audit entries and a blacklist, selection lists
 * and logging. Most calls name tables by logical name and records by an integer id or data source
 * id. Several results come back through out or ref parameters.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("CDFC7E39-FBE3-4354-84B1-BDA2C2BB2298")]
	public interface IXpoBridge
	{
	    // => Verwendet in alter APUtil
	    bool IsContactDialogOpen(int dataSourceID); //Wird im Analyzer verwendet.
        string GetDisplayFormat(string logicalName, bool singleLine);
		/// <summary>
		/// Returns the relation names as an array and also reports their count through arrayCount,
		/// which is passed by ref so that the caller receives it after the call.
		/// </summary>
		string[] GetRelationsToAddress(string logicalName, ref int arrayCount);
		string GetRelationSqlToAddress(string tableName);
		IXpoFilter[] GetFilters(string tableName);
		string GetBlockingInfo(int tableId, int blockingMode);
		/// <summary>
		/// Lock-flag checks come at four levels: one address by id, the current address, the
		/// queried addresses and all addresses, with count variants for the last two.
		/// </summary>
		bool AddressHasLockFlag(int flag, int addressID);
		bool CurrentAddressHasLockFlag(int flag);
		bool QueriedAddressesHasLockFlag(int flag);
		int QueriedAddressesWithLockFlagCount(int flag);
		bool AllAddressesHasLockFlag(int flag);
		int GetAllAddressesWithLockFlagCount(int flag);
		int GetForeignKeyValue(string tableLogicalName, string fieldLogicalName, int dataSourceId);
		void FillForeignKeyValues(int dataSourceId);
		void UpdateMemoField();
		void ShowFilterDialog(string tableLogicalName);
		void AttachDatabasesToLocalDB();
		void ShowDatabaseStructureDialog(out bool needRecalcFieldValues);

		/// <summary>
		/// All three boxes return an int; ShowMessageBoxEx takes a button count and three button
		/// texts instead of a buttons type.
		/// </summary>
		int ShowMessageBox(string messageText, string messageCaption, int buttonsType);
		int ShowMessageBoxEx(string messageText, string messageCaption, int buttonCount, string button1Text, string button2Text,
			string button3Text);
		int ShowErrorBoxEx(string messageText, string errorMessage, int buttonsType);

		bool ConfigUILanguage();
		int GetFieldmembershipExt(string tableLogicalName, string fieldLogicalName);
		string GetFieldValue(string tableLogicalName, string fieldLogicalName, int recordId);
		/// <summary>
		/// These are the scoped variants of GetDisplayFormat; they take an APDisplayFormatScope
		/// between the logical name and the singleLine flag.
		/// </summary>
		string GetDisplayFormatStringForScope(string logicalName, APDisplayFormatScope scope, bool singleLine);
		string GetDisplayFormatForScope(string logicalName, APDisplayFormatScope scope, bool singleLine);
		bool InitUserAttributes();
		int GetUserAttributesCount();
		string GetUserAttributeDisplayName(int attributeIndex);
		string GetUserAttributeLogicalName(int attributeIndex);
		string GetUserAttributeValue(int attributeIndex);
		bool IsForeign(int adressId);
		int GetGroupFilterCount();
		bool GetGroupFilterPluginActive();
		string GetGroupFilterPluginName(int index);
		string GetActiveGroupFilterPluginName();
		void SetGroupFilterPlugin(string pluginName);
		int GetCountChildEntrysToDeleteByParentDelete(string tableLogicalName, int recordId);
		string GetFieldName(int fieldId, bool userLevelName);
		string GetRelationFirstParentName(string fromTable, string toTable);
		string GetRelationFirstParentField(string fromTable, string toTable);
		void DeleteRecordTableName(string tableName);
		void EditRecordTableName(string tableName);

		void DeleteRecord(int dataSourceId);
		string GetDocumentField(string tableLogicalName);
		string ResolveSequenceField(string tableLogicalName, string fieldLogicalName);
		string ChangeParent(string tableName, string fieldName, int oldParentId, int newParentId, string whereFilter);
		/// <summary>
		/// Settings are typed: bool, string and int each have a put and get pair, and
		/// useSystemDatabase selects the database that holds the property.
		/// </summary>
		void ApSettingsPutValueBool(bool useSystemDatabase, string propertyName, bool value);
		void ApSettingsPutValueString(bool useSystemDatabase, string propertyName, string value);
		void ApSettingsPutValueInt(bool useSystemDatabase, string propertyName, int value);
		bool ApSettingsGetValueBool(bool useSystemDatabase, string propertyName);
		string ApSettingsGetValueString(bool useSystemDatabase, string propertyName);
		int ApSettingsGetValueInt(bool useSystemDatabase, string propertyName);
		int GetOpportunityAddress(string opportunityGuid);
		void ShowInactiveRecordConfigurationDialog();
		/// <summary>
		/// The inactive-record calls take an APInactiveScope together with the table's logical
		/// name; ShowInactiveRecordMessage lists the table first, while the other two list the
		/// scope first.
		/// </summary>
		bool IsInactive(APInactiveScope scope, string tableLogicalName);
		string GetInactiveFilterSql(APInactiveScope scope, string tableLogicalName);
		bool ShowInactiveRecordMessage(string tableLogicalName, APInactiveScope scope);
		void InitializeDevExpressSkin();
		bool TableTemplatesActive(string tableName);
		/// <summary>
		/// Accepts either a file name or the XML itself, as chosen by loadFromString, and reports
		/// through changesMade whether anything was changed.
		/// </summary>
		string LoadViewXml(string viewFileNameOrString, bool loadFromString, bool viewEditor, bool loadComponent, out bool changesMade);
		int GetDefaultDataSourceId(string tableName);

        // => ENDE Verwendet in alter APUtil
        #region Move to ISystemInfoBridge
		bool GetDatabaseSettings(bool systemDatabase, string propertyName, out string propertyValue);
		/// <summary>
		/// Both database settings calls return bool; GetDatabaseSettings, just above, hands its
		/// value back through an out string, unlike the ApSettings getters, which return the value
		/// directly.
		/// </summary>
		bool SetDatabaseSettings(bool systemDatabase, string propertyName, string propertyValue);
		#endregion
		// => Verwendet in 64 Bit APUtil
		bool CheckIfRecordExists(string tableName, int recordId);
		/// <summary>
		/// The answer is one of the four CheckCreationOptionsResults values, GoOn through Cancel.
		/// </summary>
		CheckCreationOptionsResults CheckCreationOptions(string tableName, int adressId, bool beforeCreate);
		/// <summary>
		/// The SQL entry points differ by result: ExecuteScalar and ExecuteNonQuery return an int,
		/// ExecuteSql returns nothing, and ExecuteSqlReader hands back an object through an out
		/// parameter plus a bool.
		/// </summary>
		int ExecuteScalar(string sqlString);
		void ExecuteSql(string sqlString);
		int ExecuteNonQuery(string sqlString);
		bool ExecuteSqlReader(string strSql, out object result);
		void ExecuteSqlSystemDB(string sqlString);
		string GetContactTypes(bool activeOnly);
		string GetDefaultContactType();
		void SaveDefaultContactType(string defaultContactType);
		void DeleteDefaultContactType();
		string GetDefaultContactGroup();
		void SaveDefaultContactGroup(string defaultContactType);
		void DeleteDefaultContactGroup();
		bool GetContactDialogEscapeBehaviour(out int behaviourMode);
		bool SetContactDialogEscapeBehaviour(int behaviourMode);
		bool OverwriteBlacklist();
		string GetDefaultAddressGroup();
		void DeleteDefaultAddressGroup();
		void SaveDefaultAddressGroup(string defaultAddressGroup);
		bool AddToBlackList(int adrId);
		bool CheckIfRecordHasPersonalDataMarkedForDeletion(string tableName, int recordId);
		bool ShowPersonalDataDeletionPlanWarning(string tableName, int recordId);
		bool IsPbdActive();
		bool IsPbdBlacklistActive();
		bool IsPbdDeletePlanActive();
		bool RemovePbdDataOnCopy(string tableName, bool askForPbdDuplicate, out bool copyPbdData);
		int AskPbdChangeFieldOption(string tableName, string fieldToChange, int adrScope);
		bool CheckPbdLockFlag(string tableName, string fieldName, int recordId);
		/// <summary>
		/// Record arguments such as singleRecord are typed as object, so the caller passes its
		/// record without a shared interface type.
		/// </summary>
		bool AllPbdFieldsEmpty(object singleRecord);
		void DeleteAuditEntriesOnDeleteRecord(string tableLogicalName, int recordId);
		void DeleteAuditEntriesOnDeleteRecord2(string sql);
		/// <summary>
		/// Returns the source through an out string, which can then be passed to WriteAuditEntries
		/// together with the same record.
		/// </summary>
		bool GetSourceForChanges(object singleRecord, string tableName, out string source);
		void SetSourceForChange(object spSingleRecord, string sourceForPbdData);
		void WriteAuditEntries(object singleRecord, string source);
		void SetAuditContext(bool newAdress, bool editAdress);
		bool AskSingleLetterPbdSource(int adressId, string formatFileName);
		string GetMailContentAsText(string fileName);
		string GetAnyField(string fieldLogicalNameBase, string tableName);
		/// <summary>
		/// A two-step pair: AddCollectedAddressesToBlackList takes no arguments and adds the
		/// addresses gathered by this call.
		/// </summary>
		bool CollectQueriedAddressesForBlackList();
		void AddCollectedAddressesToBlackList();
		bool HandlePbdBlockingInfo(bool showDialog, object singleRecord);
		bool HandleSourcePbdForReplaceAndAppendFieldValues(string tableName, string fieldName, bool useForReplace);
		void AuditSourcePbdForReplaceAndAppendFieldValues(string sqlPart);
		bool IsDragDropAllowed(string tableName, string documentField, int adressId);
		void CreateNewAdress();
		bool NewAdrAllowed();
		/// <summary>
		/// These are the same three logging methods that ISystemInfoBridge declares.
		/// </summary>
		void LogInfo(string infoMessage);
		void LogDebug(string debugMessage);
		void LogError(string errorMessage);
		void SetDefaultCountryCode(string userStdCountryCode);
		string ConvertToIdInFilter(string tableName, string filterString);
		bool DoesFieldExist(string tableName, string fieldName);
		bool GotoRecord(string tableLogicalName, int recordId);
        void GotoGardatraTask(string tableLogicalName, string recordId);
		/// <summary>
		/// Returns the mandator manager as an IMandatorManagerBridge; no other method in this
		/// document returns that interface.
		/// </summary>
		IMandatorManagerBridge GetMandatorManagerBridge();
		/// <summary>
		/// Takes a table, a field and a value; the item count and the item getter below then read
		/// the list by index.
		/// </summary>
		bool InitSelectionListArray(string tableName, string fieldName, string fieldValue);
		int GetSelectionListArrayItemCount();
		string GetSelectionListArrayItem(int index);
		bool SelectionListResolveAutoComplete(string newText, out string resolvedText);
		void FocusChanged(string tableName, string fieldName, string selectionList, bool focusSet);
		void SetKeyboardNavigationMode(bool isKeyboardNavigationModeActive);
		void ShowUnsupportedComponentsDialog();
    }
}
