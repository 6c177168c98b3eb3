/*
 * Declares the WCF contract that exposes a running Gardatra application's operations; each member
 * is marked as an operation. Compared with IGardatraClient, it leaves out StartApplication,
 * GetApplicationVersion, the four UnitOfWork getters and the seven operations of
 * IGardatraLongTermService. It also turns the two callback-based async calls into Begin/End pairs.
 * Everything passed crosses a WCF channel, so parameters and results are serialized rather than
 * shared between the processes.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using ValnoRo.AssignMails.BusinessObjects;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Messaging;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Types;

namespace ValnoRo.ProcessCommunication.Service
{
    /// <summary>
    /// WCF contract for the same operations as IGardatraClient; the signatures must match, apart from
    /// the differences noted here.
    /// </summary>
    [ServiceContract]
	public interface IGardatraService
	{
		#region Methods
		/// <summary>
		/// Each operation is named after its method unless a Name is given. Renaming a method here
		/// therefore changes the operation name callers send.
		/// </summary>
		[OperationContract]
		bool IsApplicationActive();
		[OperationContract]
		void SetApplicationToForeground();
		[OperationContract]
		GardatraApplicationType GetApplicationType();
		[OperationContract]
		IntPtr GetApplicationWindowHandle();
		[OperationContract]
		int GetApplicationProcesssId();

		[OperationContract]
		bool IsDatabaseLoaded();
		[OperationContract]
		string GetSystemPath();
		[OperationContract]
		string GetDatabaseFileName(GardatraDatabaseType databaseType);
		[OperationContract]
		void ReloadDataSourcesByTableName(string tableName, bool keepFocusedRecord);
		[OperationContract]
		void ReloadDataSourcesByTableNameAndId(string tableName, int recordId);
		[OperationContract]
		bool IsViewCreated();
		[OperationContract]
		bool ReloadModifiedView(string viewFileName);
		[OperationContract]
		bool GardatraMainFormHasOpenDialog();
		[OperationContract]
		bool SendAllowed(IntPtr parent, string emailAddress, string entryCaption);

        [OperationContract]
        bool ExecuteHyperlink(string link);
		/// <summary>
		/// Arguments and result are typed object, so each runtime type sent must be one the WCF
		/// serializer recognises.
		/// </summary>
		[OperationContract]
		object Command(string command, params object[] values);

		[OperationContract]
		string GetCurrentUserShortname();
		[OperationContract]
		string GetCurrentUserLongname();
		[OperationContract]
		Dictionary<string, string> GetCurrentUserGroups();
		[OperationContract]
		string GetCurrentUserEncryptedPassword();

		[OperationContract]
		bool QueryAddresses(List<int> addressIds);
		[OperationContract]
		object GetCurrentTableDataId(int tableId);
		/// <summary>
		/// The false default only applies to C# code calling through this interface. The WCF
		/// message carries whatever value the caller sends.
		/// </summary>
		[OperationContract]
		void ToggleQuery(bool queryActive = false);
		[OperationContract]
		void ReloadTableDataSourcesById(int tableId, bool keepFocusedRecord);

		[OperationContract]
		List<int> GetQueriedAddressIds();
		[OperationContract]
		int GetCurrentAddressId();
		[OperationContract]
		bool SelectAddress(FieldMemberShip membership, List<string> value);
		[OperationContract]
		bool CanSelectAddress(FieldMemberShip membership, object value);
		[OperationContract]
		bool SelectAddressId(int addressId);
		[OperationContract]
		bool SelectTableDataById(int tableId, object recordId);
		[OperationContract]
		int GetAddressIdByGuid(Guid guid);
		[OperationContract]
		int SearchAddresss(FieldMemberShip membership, object value);
		[OperationContract]
		List<int> GetAllAdressesIds(FieldMemberShip membership, object value);

		[OperationContract]
		void CreateSerialMailOrder(Guid mailProfileId, Guid formatId, int addressId, string mailAddress, bool createContact, bool addMailtToContact, string serializedContact, bool hidePopup, List<string> attachments);
		/// <summary>
		/// The same parameter is named tableInfoId in IGardatraClient; the name here is what WCF uses
		/// in the message.
		/// </summary>
		[OperationContract]
		void ShowRecordsTableView(List<int> recordIds, int tableInfo);

		[OperationContract]
		bool CheckForUseableTemplates();

		[OperationContract]
		bool MakeCall(int addressId, string phoneNumber);
		[OperationContract]
		Dictionary<string, string> GetPhoneFieldsAndNumbers(int addressId);
		[OperationContract]
		bool ShowCall(int addressId, Guid adressActivityID);
		[OperationContract]
		bool IsTapiActive();
		[OperationContract]
		bool IsDmsActive();

		[OperationContract]
		string GetDisplayStringEx(string gotoPart, DisplayFormatScope scope, bool singleLine);
		[OperationContract]
		string GetDisplayString(DisplayFormatScope scope, bool singleLine, int addressId);
		[OperationContract]
		string CreateAddressToSaveAndDisplayEx(string gotoPart);
		[OperationContract]
		string CreateAddressToSaveAndDisplay(int addressId);
		[OperationContract]
		List<string> GetQueriedAddressToSaveAndDisplay();
		[OperationContract]
		List<GardatraLinkTable> GetGardatraLinks();
        [OperationContract]
        DataRecordInfo GetSelectedRecord(string logicalName, DisplayFormatScope scope = DisplayFormatScope.MessagingSystem);

		[OperationContract]
		Dictionary<string, string> GetEMailFieldsAndAddresses(int addressId);
		[OperationContract]
		Dictionary<string, string> GetEMailFields();
		[OperationContract]
		bool SendMail(string emailaddress, int addressId, string subject, string fileName);
		[OperationContract]
		string GetAddressInfo(int addressId, bool multiline = false);

		[OperationContract]
		bool CanGoToAddress(string gotoPart, Guid guid);
		[OperationContract]
		void SetSchedulerLink(SchedulerLinkTransfer schedulerLinkTemplate, SchedulerOperation operation);
		[OperationContract]
		int GetTableID(string tableName);
		[OperationContract]
		int GetAddressMainID(int id);
		[OperationContract]
		Guid GetAddressGUID(int id);
		[OperationContract]
		void DataChanged(bool reload);
		[OperationContract]
		void RefreshSchedulerControl();
		[OperationContract]
		bool EmbeddedSchedulerViewAvailable();

		[OperationContract]
		bool CurrentUserIsTempSysAdmin();

		[OperationContract]
		int CreateContact(int addressId, string notes);
		/// <summary>
		/// Lets the serializer accept OutlookEntryIdentifier instances inside the object-typed
		/// parentIds. Without it, such elements are an unknown type to the data contract
		/// serializer.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(OutlookEntryIdentifier))]
		void CreateContactWithParentIds(int addressId, string notes, IEnumerable<object> parentIds);
		[OperationContract]
		void ReloadSchedulerReminderOption();
		[OperationContract]
		string DisplayFormatContainsPbdFieldsInAllScopes(string dataRecordInfo);
		[OperationContract]
		bool CheckIfMailIsAlreadyAssigned(AssignMailItem mailItem);
		/// <summary>
		/// AsyncPattern makes WCF treat this and EndAssignMailAsync as one operation, named
		/// AssignMailAsync once the Begin prefix is dropped. Its reply is the AssignMailResult
		/// returned by End, while callback and asyncState stay local and are not part of the
		/// message.
		/// </summary>
		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginAssignMailAsync(AssignMailItem mailItem, string mailProvider, AsyncCallback callback, Object asyncState);
		/// <summary>
		/// Carries no OperationContract of its own; WCF pairs it with BeginAssignMailAsync by name,
		/// so the two names must stay matched.
		/// </summary>
		AssignMailResult EndAssignMailAsync(IAsyncResult result);
		[OperationContract]
		bool MailImportDeleteFormat(string key);
		/// <summary>
		/// Returns bool, while IGardatraClient returns void for the same call.
		/// </summary>
		[OperationContract]
		bool MailImportExecuteFormat(string key, IntPtr hwnd, string messageId = null);
		[OperationContract]
		bool AssignMailAfterExcutingFormat(string key);
		[OperationContract]
		IEnumerable<MailImportFormatInfo> MailImportGetMailFormatNames();
		[OperationContract]
		void ShowCreateContact(int addressId);
		/// <summary>
		/// The synchronous form returns an int. The async pair below returns AssignMailResult for
		/// the same kind of work.
		/// </summary>
		[OperationContract]
		int CreateMailProcessTask(int mailProcessId, int addressId, Dictionary<EmailAttribute.Pattern, string> mailItem, string fileName, bool addtoDms);
		[OperationContract]
		MailAssignReturn AssignMailProcessTask(int mailProcessId, int taskId, Dictionary<EmailAttribute.Pattern, string> mailItem, string fileName, bool addtoDms, bool useInBoxContactType);
		[OperationContract]
        string CreateMailProcessTaskErrorMessage() ;
		[OperationContract]
		void AddMailToDms(MailAssignReturn mailReturn, string filename);
		[OperationContract]
		bool MailProcessTaskExists(int mailProcessId, int taskId);
		[OperationContract]
        IEnumerable<int> GetAvailableMailProcessIds() ;
		[OperationContract]
		int ShowAssignMailProcessManually(IntPtr hwnd, string mailAddress, string messageId) ;
		[OperationContract]
		int FindMailProcessAddress(int mailProcessId, int taskId);
		/// <summary>
		/// Same Begin/End pattern: the operation is CreateMailProcessTaskAsync and its message
		/// holds the parameters before callback. Unlike CreateMailProcessTask, these include
		/// entryId and storeId but no addressId.
		/// </summary>
		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginCreateMailProcessTaskAsync(int mailProcessId, Dictionary<EmailAttribute.Pattern, string> mailItem, string fileName, bool addtoDms, bool useInBoxContactType, string entryId, string storeId, AsyncCallback callback, Object asyncState);
		AssignMailResult EndCreateMailProcessTaskAsync(IAsyncResult result);

		/// <summary>
		/// Declared in the reverse order from IGardatraClient; the order of operations in a
		/// contract does not affect calls.
		/// </summary>
		[OperationContract]
		bool HasDatabasePermission(DBPermission permissison, int permissionLevel);
		[OperationContract]
		bool HasSystemPermission(SysPermission permissison, int permissionLevel);
		[OperationContract]
		void AddAddressesToCampaign(IEnumerable<int> addressIds, Guid campaignId);
		[OperationContract]
		List<string> GetEMailAddressesFromQuery(string firstEmailField, string alternateEmailField);
		/// <summary>
		/// This name is what the wire uses; IGardatraClient calls the same call
		/// GetBlockedEMailAddressesCountFromQuery.
		/// </summary>
		[OperationContract]
		int GetBlockedEMailAddressesCount();
		[OperationContract]
		bool ShouldUseGardatraAuthentication();
		#endregion // Methods
	}
}
