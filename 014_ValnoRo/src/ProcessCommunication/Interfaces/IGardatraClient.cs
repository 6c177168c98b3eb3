/*
 * Declares the in-process contract for driving a running Gardatra application. It covers starting
 * the application and checking its state, reading the current user, querying and selecting
 * addresses and table records, phone, e-mail and DMS actions, mail assignment, mail-process tasks
 * and permission checks. Nearly every member has a twin of the same name in IGardatraService, and
 * the two signatures are kept in step. The exceptions are the StartApplication overloads,
 * GetApplicationVersion and the four UnitOfWork getters, which exist only here, and seven calls
 * that IGardatraLongTermService carries instead. StartupSettings is the flags enum passed to
 * StartApplication; its values name what the start should wait for.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ValnoRo.AssignMails.BusinessObjects;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Messaging;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Types;
using DevExpress.Xpo;

namespace ValnoRo.ProcessCommunication.Interfaces
{
	/// <summary>
	/// Interface which defines all methods availabe on processes that does NOT host a WCF service.
	/// </summary>
	public interface IGardatraClient
	{
		#region Methods
		/// <summary>
		/// There are four overloads: parameterless, settings alone, settings with a timeout, and a
		/// full form that also takes user name, password and an adl file name. IGardatraService has
		/// none of them, so only this interface can start the application.
		/// </summary>
		bool StartApplication();
		bool StartApplication(StartupSettings settings, int timeOut);
		bool StartApplication(StartupSettings settings);
		bool StartApplication(string userName, string password, string adlFileName, StartupSettings settings, int timeOut);
		/// <summary>
		/// IGardatraService has no counterpart, so the version can only be read through this
		/// interface.
		/// </summary>
		string GetApplicationVersion();
		bool IsApplicationActive();
		void SetApplicationToForeground();
		GardatraApplicationType GetApplicationType();
		IntPtr GetApplicationWindowHandle();
		int GetApplicationProcesssId();

		bool IsDatabaseLoaded();
		string GetSystemPath();
		string GetDatabaseFileName(GardatraDatabaseType databaseType);
		bool IsViewCreated();
		bool ReloadModifiedView(string viewFileName);
		bool GardatraMainFormHasOpenDialog();
		bool SendAllowed(IntPtr parent, string emailAddress, string entryCaption);

        /// <summary>
        /// Generic entry point. The command string selects the action and values carries its
        /// arguments as untyped objects. The argument types and the object result are therefore an
        /// agreement between caller and implementation that this signature does not check.
        /// </summary>
        object Command(string command, params object[] values);
        bool ExecuteHyperlink(string link);

		string GetCurrentUserShortname();
		string GetCurrentUserLongname();
		Dictionary<string, string> GetCurrentUserGroups();
		string GetCurrentUserEncryptedPassword();

        bool QueryAddresses(List<int> addressIds);
		/// <summary>
		/// The result is typed object, like the recordId of SelectTableDataById, so a table's
		/// record key is not assumed to be an int.
		/// </summary>
		object GetCurrentTableDataId(int tableId);
		/// <summary>
		/// queryActive defaults to false. C# inserts that default at each call site that omits the
		/// argument, so changing it here only affects callers once they are recompiled.
		/// </summary>
		void ToggleQuery(bool queryActive = false);
		/// <summary>
		/// There are three reload variants: by table id or by table name, each with
		/// keepFocusedRecord, or by table name narrowed to one record id.
		/// </summary>
		void ReloadTableDataSourcesById(int tableId, bool keepFocusedRecord);
		void ReloadDataSourcesByTableName(string tableName, bool keepFocusedRecord);
		void ReloadDataSourcesByTableNameAndId(string tableName, int recordId);

		/// <summary>
		/// SelectAddress takes a list of strings for the FieldMemberShip. CanSelectAddress,
		/// SearchAddresss and GetAllAdressesIds each take a single object value for it.
		/// </summary>
		bool SelectAddress(FieldMemberShip membership, List<string> value);
		bool CanSelectAddress(FieldMemberShip membership, object value);
		bool SelectAddressId(int addressId);
		bool SelectTableDataById(int tableId, object recordId);
		List<int> GetQueriedAddressIds();
		int GetCurrentAddressId();
		int GetAddressIdByGuid(Guid guid);
		int SearchAddresss(FieldMemberShip membership, object value);
		List<int> GetAllAdressesIds(FieldMemberShip membership, object value);

		/// <summary>
		/// XPO units of work are returned as live objects, one per database type, so this member
		/// can only be used in process and has no counterpart in IGardatraService.
		/// </summary>
		UnitOfWork GetDefaultUnitOfWork();
		UnitOfWork GetAppointmentUnitOfWork();
		UnitOfWork GetSystemUnitOfWork();
		UnitOfWork GetUserUnitOfWork();

		void CreateSerialMailOrder(Guid mailProfileId, Guid formatId, int addressId, string mailAddress, bool createContact, bool addMailtToContact, string serializedContact, bool hidePopup, List<string> attachments);
        void ShowRecordsTableView(List<int> recordIds, int tableInfoId);

		/// <summary>
		/// IGardatraLongTermService declares this too, but IGardatraService does not.
		/// </summary>
		OutlookTemplateObject GetEMailFormats(int addressId);
		bool CheckForUseableTemplates();

		bool MakeCall(int addressId, string phoneNumber);
		Dictionary<string, string> GetPhoneFieldsAndNumbers(int addressId);
		bool ShowCall(int addressId, Guid adressActivityID);
		bool IsTapiActive();
		bool IsDmsActive();

		/// <summary>
		/// The Ex forms identify the record by a gotoPart string. The plain forms, here and in
		/// CreateAddressToSaveAndDisplay, take an addressId.
		/// </summary>
		string GetDisplayStringEx(string gotoPart, DisplayFormatScope scope, bool singleLine);
		string GetDisplayString(DisplayFormatScope scope, bool singleLine, int addressId);
		string CreateAddressToSaveAndDisplayEx(string gotoPart);
		string CreateAddressToSaveAndDisplay(int addressId);
		List<string> GetQueriedAddressToSaveAndDisplay();
		List<GardatraLinkTable> GetGardatraLinks();
        /// <summary>
        /// When the argument is omitted, scope is MessagingSystem, filled in at the C# call site.
        /// </summary>
        DataRecordInfo GetSelectedRecord(string logicalName, DisplayFormatScope scope=DisplayFormatScope.MessagingSystem);

		Dictionary<string, string> GetEMailFieldsAndAddresses(int addressId);
		Dictionary<string, string> GetEMailFields();
		bool SendMail(string emailaddress, int addressId, string subject, string fileName);
		string GetAddressInfo(int addressId, bool multiline = false);

		bool CanGoToAddress(string gotoPart, Guid guid);
		void SetSchedulerLink(SchedulerLinkTransfer schedulerLinkTemplate, SchedulerOperation operation);
		int GetTableID(string tableName);
		int GetAddressMainID(int id);
		Guid GetAddressGUID(int id);
		void DataChanged(bool reload);
		void RefreshSchedulerControl();
		bool EmbeddedSchedulerViewAvailable();

		bool CurrentUserIsTempSysAdmin();

		int CreateContact(int addressId, string notes);
		/// <summary>
		/// Lists OutlookEntryIdentifier as a type that the elements of the object-typed parentIds
		/// may hold when the call is serialized. IGardatraService repeats the attribute on its
		/// counterpart.
		/// </summary>
		[ServiceKnownType(typeof(OutlookEntryIdentifier))]
		void CreateContactWithParentIds(int addressId, string notes, IEnumerable<object> parentIds);
		void ReloadSchedulerReminderOption();
		string DisplayFormatContainsPbdFieldsInAllScopes(string dataRecordInfo);
		/// <summary>
		/// Six members are declared on IGardatraLongTermService instead of IGardatraService: this
		/// one, AssignMail, ShowMailProcessWizard, ShowAppendToTask, MailImportCreateNewFormat and
		/// MailImportEditFormat. GetEMailFormats joins them there, so seven in all. Their
		/// signatures have to match that contract.
		/// </summary>
		bool HandleExportedPbds(Dictionary<string, List<string>> exportedEntryIdsWithPbd, IntPtr hwnd);
		/// <summary>
		/// Synchronous batch form that returns one result per run. AssignMailAsync below handles a
		/// single item instead.
		/// </summary>
		IEnumerable<AssignMailResult> AssignMail(IEnumerable<AssignMailItem> assignMailItems, bool showResult, bool assignToCurrent, bool assignManually, IntPtr hwnd);
		bool CheckIfMailIsAlreadyAssigned(AssignMailItem mailItem);
		/// <summary>
		/// Results come back through the callback and not as a return value; IGardatraService exposes
		/// the same call as a Begin/End pair.
		/// </summary>
		void AssignMailAsync(AssignMailItem mailItem, string mailProvider, AsyncCallback callback);
		/// <summary>
		/// When the argument is omitted, id is 0, inserted by the C# compiler at the call site.
		/// </summary>
		int ShowMailProcessWizard(IntPtr hwnd, int id = 0);
		string ShowAppendToTask(IntPtr hwnd) ;
		bool MailImportCreateNewFormat(string area, bool isGroup, string formatTemplateKey, IntPtr hwnd);
		bool MailImportDeleteFormat(string key);
		bool MailImportEditFormat(string key, IntPtr hwnd);
		/// <summary>
		/// Returns void here, while IGardatraService.MailImportExecuteFormat returns bool, so that
		/// result is dropped at this layer.
		/// </summary>
		void MailImportExecuteFormat(string key, IntPtr hwnd, string messageId = null);
		IEnumerable<MailImportFormatInfo> MailImportGetMailFormatNames();
		void ShowCreateContact(int addressId);
		/// <summary>
		/// Returns an int. The asynchronous CreateMailProcessTaskAsync is reported through its
		/// callback, and IGardatraService's matching End method returns AssignMailResult.
		/// </summary>
		int CreateMailProcessTask(int mailProcessId, int addressId, Dictionary<EmailAttribute.Pattern, string> mailItem, string fileName, bool addtoDms);
		/// <summary>
		/// The MailAssignReturn this produces is the type AddMailToDms takes, so the two calls can
		/// be chained.
		/// </summary>
		MailAssignReturn AssignMailProcessTask(int mailProcessId, int taskId, Dictionary<EmailAttribute.Pattern, string> mailItem, string fileName, bool addtoDms, bool useInBoxContactType);
		void AddMailToDms(MailAssignReturn mailReturn, string filename);
		bool MailProcessTaskExists(int mailProcessId, int taskId);
		IEnumerable<int> GetAvailableMailProcessIds();
		int ShowAssignMailProcessManually(IntPtr hwnd, string mailAddress, string messageId);
		int FindMailProcessAddress(int mailProcessId, int taskId);
		bool AssignMailAfterExcutingFormat(string key);
		/// <summary>
		/// Unlike CreateMailProcessTask, this takes no addressId but adds entryId and storeId. Its
		/// result arrives through callback rather than as a return value.
		/// </summary>
		void CreateMailProcessTaskAsync(int mailProcessId, Dictionary<EmailAttribute.Pattern, string> mailItem, string fileName, bool addtoDms, bool useInBoxContactType, string entryId, string storeId, AsyncCallback callback);
		string CreateMailProcessTaskErrorMessage();

		bool HasSystemPermission(SysPermission permisison, int permissionLevel);
		bool HasDatabasePermission(DBPermission permisison, int permissionLevel);
		void AddAddressesToCampaign(IEnumerable<int> addressIds, Guid campaignId);
		List<string> GetEMailAddressesFromQuery (string firstEmailField, string alternateEmailField);
		/// <summary>
		/// Named differently from IGardatraService.GetBlockedEMailAddressesCount; whatever implements
		/// both has to map one onto the other.
		/// </summary>
		int GetBlockedEMailAddressesCountFromQuery();
		bool ShouldUseGardatraAuthentication();
		#endregion // Methods
	}

    /// <summary>
    /// Start settings
    /// </summary>
    [Flags]
    public enum StartupSettings
	{
		[EnumMember]
		None = 0,
		/// <summary>
		/// The values are powers of two so they can be combined. For example,
		/// WaitUntilDatabaseWasLoaded | WaitUntilViewWasCreated is 3. A test for one flag therefore
		/// needs a bitwise AND, not equality.
		/// </summary>
		[EnumMember]
		WaitUntilDatabaseWasLoaded = 1,
		/// <summary>
		/// A new flag would have to take the next free bit, 4, so it does not overlap 1 or 2.
		/// </summary>
		[EnumMember]
		WaitUntilViewWasCreated = 2
	}
}
