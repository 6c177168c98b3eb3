  using System;
using System.Collections.Generic;
using ValnoRo.DocumentManagement;
using ValnoRo.DocumentManagement.Classes;
using ValnoRo.DatabaseReorganization.BusinessObjects;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.UserManagement;
using ValnoRo.DocumentManagement.Interfaces;
using ValnoRo.Database.BusinessObjects.Data.TaskManagement;
using ValnoRo.TableTemplates;
using ValnoRo.TaskManagement;
using ValnoRo.TaskManagement.Interfaces;
using ValnoRo.Types;
using DevExpress.Xpo;

namespace ValnoRo.DatabaseReorganization.BusinessObjects {

  #region Enums
  /// <summary>
  /// Every member has an explicit number, so adding a newer server version at the end leaves
  /// existing values unchanged. Unknown is 0, which is what an unassigned field of this type holds.
  /// </summary>
  public enum DatabaseType {
    Unknown = 0,
    SQLServer2000 = 1,
    SQLServer2005 = 2,
    SQLServer2005Express = 3,
    SQLServer2008 = 4,
    SQLServer2008Express = 5,
    SQLServer2008R2 = 6,
    SQLServer2008R2Express = 7,
    SQLServer2012 = 8,
    SQLServer2012Express = 9,
    SQLServer2014 = 10,
    SQLServer2014Express = 11,
    SQLServer2016 = 12,
    SQLServer2016Express = 13,
    SQLServer2017 = 14,
    SQLServer2017Express = 15,
  }

  /// <summary>
  /// Started is 0, so a progress argument with no status set reads as Started.
  /// </summary>
  public enum ProgressStatus {
    Started = 0,
    Finished = 1,
  }

  [Flags]
  public enum ReorganizationSupports {
    DatabaseInReplication = 0,
    DisabledInCurrentConfiguration = 1,
  }

  /// <summary>
  /// None is 0 and is the default for a result that was never set. The other values rise from
  /// Succeed through Warning to Error. If results are ever combined by taking the maximum, the
  /// worst status wins.
  /// </summary>
  public enum ResultStatus {
    None = 0,
    Succeed = 1,
    Warning = 2,
    Error = 3,
  }
  #endregion
}

namespace ValnoRo.DatabaseReorganization.Interfaces {

  #region Interfaces
  /// <summary>
  /// A single verify/repair step. The controller runs registered modules; ExecutionLevel is an
  /// integer that places this module relative to the others. Verify and Reorganize both return a
  /// sequence of results and may yield none.
  /// </summary>
  public interface IDatabaseReorganization {
    string DisplayName { get; }
    Int32 ExecutionLevel { get; }

    /// <summary>
    /// Asks whether this module handles the given condition. ReorganizationSupports is declared
    /// with the Flags attribute, so the argument may carry combined values.
    /// </summary>
    bool Supports(ReorganizationSupports feature);

    IEnumerable<ReorganizationResult> Verify();
    IEnumerable<ReorganizationResult> Reorganize();
  }

  /// <summary>
  /// Holds the registered modules and runs verification or repair on either one module or a set of
  /// them. Progress is reported through ProgressChanged.
  /// </summary>
  public interface IDatabaseReorganizationController {
    IEnumerable<IDatabaseReorganization> GetRegisteredModules();
    void RegisterModule(IDatabaseReorganization module);
    void UnRegisterModule(IDatabaseReorganization module);
    IEnumerable<ReorganizationResults> Verify(IEnumerable<IDatabaseReorganization> modules);
    IEnumerable<ReorganizationResults> Verify(IDatabaseReorganization module);
    IEnumerable<ReorganizationResults> Reorganize(IEnumerable<IDatabaseReorganization> modules);
    IEnumerable<ReorganizationResults> Reorganize(IDatabaseReorganization module);

    ReorganizationInfo GetReorganizationInfo();

    event EventHandler<ReorganizationProgessChangedArgs> ProgressChanged;

    Int32 DefaultExecutionLevel { get; }

    /// <summary>
    /// Compares the schema of an XPO persistent class with the database. Reorganization below is
    /// the matching repair call for the same type.
    /// </summary>
    SchemaResult VerifyXpoSchema(Type xpBaseObject);
    SchemaResult ReorganizationXpoSchema(Type xpBaseObject);
    
    bool VerifyTable(string tableName);
    bool VerifyColumn(string tableName, string columnName);
    /// <summary>
    /// dataTypes is a params array. The check can accept any one of several type names, and a
    /// caller may pass none.
    /// </summary>
    bool VerifyColumnDataType(string tableName, string columnName, params string[] dataTypes);
    bool VerifyColumnDataSize(string tableName, string columnName, Int32 dataSize);

    bool RepairColumnDataSize(String tableName, String columnName, Int32 dataSize);
    /// <summary>
    /// size is optional. Leaving it null changes only the data type, without a length argument.
    /// </summary>
    bool RepairColumnDataType(String tableName, String columnName, String dataType, Int32? size = null);

    bool CreateColumn(String tableName, String columnName, String dataType, Int32 dataSize);

    DatabaseType GetDatabaseType();
  }

  public interface IDatabaseReorganizationUI {
	  void ShowDatabaseReorganizationUI();
  }
  #endregion
}
namespace ValnoRo.Database.Interfaces.Schema {

  /// <summary>
  /// CreationSuccessfull is the first member, so it has the value 0. It is also what an
  /// uninitialised result reads as. Callers should not treat a default value as proof that a
  /// constraint was created.
  /// </summary>
  public enum UniqueConstraintCreateError {
    CreationSuccessfull,
    NoFieldsDefined,
    WrongTable,
    ConstraintAlreadyExists,
    CreateErrorExecuteSql,
    DuplicateKeyWasFound,
    UnknownError
  }

  public interface IUniqueConstraints {
    IUniqueConstraint GetUniqueConstraint(string uniqueConstraintName);
    UniqueConstraintCreateError CreateUniqueConstraint(string uniqueConstraintName, IEnumerable<FieldInfo> fieldInfos, string description, bool useFilteredIndex);
    Boolean DeleteUniqueConstraint(IUniqueConstraint uniqueConstraint);
    Boolean DeleteUniqueConstraint(string uniqueConstraintName);

    IEnumerable<IUniqueConstraint> UniqueConstraintList { get; }
    String LastErrorMessage { get; }
  }

  public interface IUniqueConstraint {
    TableInfo TableInfo { get; }
    String ConstraintName { get; }
    IEnumerable<FieldInfo> Fields { get; }
    String Description { get; set; }
    String LastErrorMessage { get; }
  }
}

namespace  ValnoRo.Database.Interfaces.Data {

  #region [+] Enums

  /// <summary>
  /// The numbers are explicit, so reordering members keeps their values. Undefined is 5 and is not
  /// the default; a QueryMode field left uninitialised reads as DeleteExisting (0).
  /// </summary>
  public enum QueryMode {
    /// <summary>
    /// identisch mit EXISTING
    /// </summary>
    DeleteExisting = 0,
    /// <summary>
    /// identisch mit CURRENT
    /// </summary>
    AddToExisting = 1,
    /// <summary>
    /// identisch mit NOTINNERNEW
    /// </summary>
    RemoveFromExisting = 2,

    QueryInQuery = 3,
    DeleteExistingQbe = 4,
    Undefined = 5,
    Linked
  }

  /// <summary>
  /// Only Quick has an explicit value, and the rest count up from it. ContactsQuery is 10, Clear
  /// 12, QueryFilter 14 and Undefined 15. Inserting a member anywhere above shifts all later
  /// numbers. Undefined is kept last so it stays the highest value.
  /// </summary>
  public enum QueryType {
    /// <summary>
    /// Query Schnellsuche
    /// </summary>
    Quick = 0,
    /// <summary>
    /// Query Stichwort
    /// </summary>
    Keywords,
    /// <summary>
    /// Query FullText
    /// </summary>
    FullText,
    /// <summary>
    /// Query Hirarchie
    /// </summary>
    Hierarchy,
    /// <summary>
    /// Query Invertieren
    /// </summary>
    Invert,
    /// <summary>
    /// Query Adressen
    /// </summary>
    Contacts,
    /// <summary>
    /// Query Adressgruppen
    /// </summary>
    AdrGroups,
    /// <summary>
    /// Query Kontakte
    /// </summary>
    Documents,
    /// <summary>
    /// Query Sql-Direkt
    /// </summary>
    SqlDirect,
    /// <summary>
    /// Query Adressengruppen (etwas anderer als DoEditAdrGroups)
    /// </summary>
    AdressGroups,
    ContactsQuery,
    /// <summary>
    /// Query Adress_Links 
    /// </summary>
    AdressLinks,

    Clear,

    /// <summary>
    /// Ergebnismenge einer InfoRmationsgruppe wird angezeigt
    /// </summary>
    ByExample,
    QueryFilter,

    Undefined

  }

  public enum QueryManagerExecutionMode {
    Standard,
    Record,
    Play,
    PlaySingleStep,
    UpdateWithFixedRestrictions
  }

  /// <summary>
  /// Each member is a distinct power of two, so several modes can be suppressed at once. For
  /// example, DeleteExisting | RemoveFromExisting is 5. The names mirror QueryMode but the numbers
  /// do not: QueryMode.AddToExisting is 1 here and RemoveFromExisting is 2. A plain cast between
  /// the two enums therefore picks the wrong member.
  /// </summary>
  [Flags]
  public enum SuppressQueryMode {
    None = 0,
    DeleteExisting = 1,
    AddToExisting = 2,
    RemoveFromExisting = 4,
    QueryInQuery = 8
  }

  #endregion

  #region [+]Interfaces

  /// <summary>
  /// Keeps the current query result set for one table. Query, QueryBySubTable and DoQueryBySql each
  /// take a QueryMode that decides how new hits combine with the existing set. Undo and Redo step
  /// through earlier states; check CanUndo and CanRedo first.
  /// </summary>
  public interface IQueryManager {
    int Count { get; }
    int QueryDataSourceId { get; set; }
    string QueryTableName { get; }  

    #region  [+]Propertys
    IQueryPresenter QueryPresenter { get; }
    bool CanUndo();
    bool CanRedo();


    bool IsQueried(int nId);
    bool IsQueryActive { get; }

    QueryMode LastQueryMode { get; }

    QueryManagerExecutionMode QueryExecutionMode { get; }



    #endregion

    #region  [+]Methods

    bool Undo();
    bool Redo();

    void TurnQueryOn(QueryViewFlags queryFlags);
    void TurnQueryOff(QueryViewFlags queryFlags);

    void Refresh(bool keepFocusOnCurrentRecord = true, bool localReload = true);

    /// <summary>
    /// askQueryCancel is a bool-returning callback that lets the caller be asked during execution.
    /// undoParamter is passed alongside so the step can be undone. The result is an int count.
    /// </summary>
    int Query(string bstrCrit, QueryMode eMode, Func<bool> askQueryCancel, string undoParamter);



    /// <summary>
    /// Führt eine Abfrage auf Duplikate durch
    /// </summary>
    /// <returns></returns>
    int QueryDuplicates();
    /// <summary>
    /// Führt eine Fulltextsuche durch
    /// </summary>
    /// <param name="queryMode"></param>
    /// <param name="tmpFulltextTableExists"></param>
    /// <param name="selTables"></param>
    /// <param name="searchText"></param>
    /// <returns></returns>
    int QueryFulltext(QueryMode queryMode, bool tmpFulltextTableExists, List<string> selTables, string searchText);


    int QueryBySubTable(TableInfo subTableInfo, bool allRecordsFromMaster, string criteriaString, string bstrGroupBy, QueryMode eMode, Func<bool> askQueryCancel);

    /// <summary>
    /// searchBackward selects the direction. curId is the starting record within the data source
    /// given by datasourceId.
    /// </summary>
    int GetNextQueriedID(int datasourceId, int curId, bool searchBackward);

    void MovePrevious();
    void MoveNext();

    void ResetCachedState();

    /// <summary>
    /// Must be called with a presenter and table before querying. privateWhere is an extra filter
    /// string for this manager's table.
    /// </summary>
    bool Open(IQueryPresenter queryPresenter, string tableName, string privateWhere);
    bool Close();
    bool Clear();
    bool Invert();
    bool Add(int addressRecordId);
    bool Remove(int addressRecordId);

    bool CreateQueryTable();

    /// <summary>
    /// OnQueryStart
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="inputMask"></param>
    void OnQueryQbe(string tableName, AP_INPUTMASK inputMask = null);
    void StopQueryMode();

    void AddAddressIds(List<int> addressIds);

    int GetActiveAddressesCount(ValnoRo.Database.BusinessObjects.Data.InactiveScope scope);

    string TranslateSQL(string sqlWithUserLevelName, string tableLogicalName, bool addTableName);

    ICurrentViewData CurrentQueryDataContainer { get; }

    Object GetQueryDataValue(String fieldName);
    void SetQueryDataValue(String fieldName, Object value);

    Int32 ExecuteQueryCommand(QueryType eQueryType);
    Boolean ProcessQueryDialog(ValnoRo.Queries.Interfaces.ISavedQueryDialog sqDlg, QueryType eQueryType);
    
    bool DoQueryBySql(string bstrSQLStatement, QueryMode eMode, string undoParameter);
    Boolean DoSavedQuery();

    /// <summary>
    /// Switches between standard execution, recording and playback of query steps. StopRecording
    /// ends a recording session.
    /// </summary>
    void SetQueryExecutionMode(QueryManagerExecutionMode mode);
    Boolean StopRecording();

    void StartQbe(String tableName);
    /// <summary>
    /// askRepeatOnEmptyQuery controls whether the user may retry when the query by example returns
    /// nothing.
    /// </summary>
    void FinishQbe(Boolean askRepeatOnEmptyQuery);
    Boolean ExecuteSavedQuery(String area, String name);

    Boolean DoFieldQuery(FieldInfo field, String fieldValue, Boolean useLike);

    void CreateQueryViewDataFromContact(Contact newContact, ref ICurrentViewData queryData);

    void ResetCount();

    bool CanExecuteQuery(TableInfo tableToQueryFrom);

    void CreateContactFromQueryView(Contact newContact, ICurrentViewData queryData);
    #endregion
  }

  /// <summary>
  /// Task operations mostly take an XPO UnitOfWork (nuow). Changes made through the same unit of
  /// work are persisted together when that unit of work is committed, for example through
  /// DoWholeCommit.
  /// </summary>
  public interface ITaskManager {
    bool IsGardatraTaskManager { get; }
    bool IsTaskConfigurationManager { get; }
    bool IsFilterManager { get; }

    UnitOfWork UnitOfWork { get; set; }

    void AddAddressToTask(IGardatraTask task, Address address, UnitOfWork nuow);
    IGardatraTask AddChildTask(IGardatraTask parentTask, int childTaskId, UnitOfWork nuow);
    IGardatraTask AddChildTask(IGardatraTask parentTask, string childTask, UnitOfWork nuow);
    IGardatraTask AddChildTask(IGardatraTask parentTask, IGardatraTask childTask, UnitOfWork nuow);
    void AddRecordToTask(IGardatraTask task, Object recordId, int tableId, UnitOfWork nuow);
    /// <summary>
    /// ordinal sets the position of the new priority among the existing ones.
    /// AddTaskManagementStatus takes the same parameter.
    /// </summary>
    GardatraTaskPriority AddTaskManagementPriority(string name, int ordinal, UnitOfWork nuow);
    GardatraTaskStatus AddTaskManagementStatus(string name, int ordinal, UnitOfWork nuow);
    /// <summary>
    /// setParents defaults to true, so by default the user link also extends to the task's parents.
    /// </summary>
    void AddUserToTask(IGardatraTask task, string userShortName, TaskRole taskRole, UnitOfWork nuow, bool setParents = true);
    void ClearSerialTask(IGardatraTask gardatraTask, UnitOfWork nuow);
    /// <summary>
    /// remindDate is nullable, so a task can be created with no reminder. A null parentTask creates
    /// a top-level task.
    /// </summary>
    IGardatraTask CreateTask(string name, string description, DateTime startDate, DateTime expirationDate, DateTime? remindDate, UnitOfWork nuow, IGardatraTask parentTask = null);
    /// <summary>
    /// Both arguments are optional. With no unit of work passed, the implementation must supply its
    /// own.
    /// </summary>
    IGardatraTask CreateTask(UnitOfWork nuow = null, IGardatraTask parentTask = null);
    void DeleteTask(IGardatraTask task, UnitOfWork nuow);
    /// <summary>
    /// newParent receives the children of toDelete, so they are not removed along with it.
    /// </summary>
    void DeleteTaskAndMoveChildTasks(IGardatraTask toDelete, IGardatraTask newParent, UnitOfWork nuow);
    bool DeleteTaskManagementPriority(GardatraTaskPriority priority, UnitOfWork nuow);
    bool DeleteTaskManagementStatus(GardatraTaskStatus status, UnitOfWork nuow);
    void DeleteWholeSerialTask(IGardatraTask gardatraTask, UnitOfWork nuow);
    void DoWholeCommit(UnitOfWork uow);
    IGardatraTask EditTask(string name, IGardatraTask task, string description, DateTime startDate, DateTime expirationDate, DateTime remindDate, UnitOfWork nuow);
    bool EditTaskManagementPriority(GardatraTaskPriority priority, string name, UnitOfWork nuow);
    bool EditTaskManagementStatus(GardatraTaskStatus status, string name, UnitOfWork nuow);
    /// <summary>
    /// With createIfNotExists set, a missing child is created instead of a null result being
    /// returned.
    /// </summary>
    IGardatraTask FindChildTask(IGardatraTask gardatraTask, string task, bool createIfNotExists, UnitOfWork nuow);
    IGardatraTask FindChildTask(IGardatraTask gardatraTask, int taskId, bool createIfNotExists, UnitOfWork nuow);
    IGardatraTask FindTaskById(int taskId, UnitOfWork nuow);
    List<IGardatraTask> FindTasksByDescription(string taskName, UnitOfWork nuow);
    List<IGardatraTask> FindTasksByName(string taskName, UnitOfWork nuow);
    IEnumerable<int> GetAddressesFromTask(IGardatraTask task);
    List<IGardatraTask> GetAllChildrenFromTask(IGardatraTask task, UnitOfWork nuow);
    List<IGardatraTask> GetAllParentTasksFromTasks(IGardatraTask tasksForRecord, UnitOfWork nuow);
    XPCollection<GardatraTask> GetAllSerialParts(IGardatraTask pattern, UnitOfWork nuow);
    XPCollection<GardatraTaskStatus> GetAllStatus(UnitOfWork nuow);
    int GetCanceledTasksId();
    string GetChildrenIdsFromTask(IGardatraTask task, UnitOfWork nuow);
    List<string> GetCurrentUserGroups();
    List<IGardatraTask> GetDirectChildrenFromTask(IGardatraTask task, UnitOfWork nuow);
    List<IGardatraTask> GetDirectParentTasksFromTask(IGardatraTask task, UnitOfWork nuow);
    int GetDoneTasksId();
    string GetFilterCriteria(string itemCaption, UnitOfWork nuow);
    string GetFilterCriteriaDescription(string itemCaption, UnitOfWork nuow);
    Dictionary<string, string> GetFilterNames(UnitOfWork nuow);
    int GetInProgressTasksId();
    int GetNotStartedTasksId();
    int GetNumberOfMissedTasks(UnitOfWork nuow);
    IGardatraTask GetPattern(IGardatraTask gardatraTask, UnitOfWork nuow);
    System.Collections.ICollection GetRecordFromTask(IGardatraTask task, int tableId, UnitOfWork nuow);
    TableInfo GetTableInfo();
    List<TaskToRecordLink> GetTaskLinksBetweenRecordAndTask(IGardatraTask task, UnitOfWork nuow);
    List<IGardatraTask> GetTasks(string filterCriteria, UnitOfWork nuow);
    List<UserLinkDisplayHelper> GetUsersFromTask(IGardatraTask task, TaskRole taskRole, UnitOfWork nuow);
    List<UserLinkDisplayHelper> GetUsersForTasks(List<IGardatraTask> tasks, TaskRole taskRole, UnitOfWork nuow);
    void Init();
    void InitNewTask(IGardatraTask gardatraTask, IGardatraTask parentTask, string name, string description, DateTime startDate, DateTime expirationDate, DateTime? remindDate, UnitOfWork uow);
    List<GardatraTaskPriority> LoadPriorities(UnitOfWork nuow);
    List<GardatraTaskStatus> LoadStatus(UnitOfWork nuow);
    bool RecordAlreadyExists(int tableId, Object recordID, IGardatraTask task, UnitOfWork nuow);
    void RemoveAddressFromTask(IGardatraTask task, Address address, UnitOfWork nuow);
    IGardatraTask RemoveChildTask(IGardatraTask parentTask, int childTaskId, UnitOfWork nuow);
    IGardatraTask RemoveChildTask(IGardatraTask parentTask, string childTask, UnitOfWork nuow);
    IGardatraTask RemoveChildTask(IGardatraTask childTask, UnitOfWork nuow);
    void RemoveRecordFromTask(IGardatraTask task, Object recordId, int tableId, UnitOfWork nuow);
    void RemoveUserFromTask(IGardatraTask task, string userShortName, TaskRole taskRole, UnitOfWork nuow);
    List<IGardatraTask> GetAllTasks(List<TaskFilter> filters, TaskManagementFilterController taskManagementFilterController, UnitOfWork nuow);
    IGardatraTask GetException(IGardatraTask task);
    void CopyUserToTask(IGardatraTask gardatraTask, UserLink userLink, UnitOfWork nuow);
    IGardatraTask GetFirstMissedTask(UnitOfWork nuow);
  }


  #endregion

}

namespace ValnoRo.DocumentManagement {
  #region [+]Enums
  public enum DmsKeywordType {
    FieldValue = 0,
    UserAttribute,
    DocumentFieldName,
    Mandator,
    Project,
    UserGroups,
    DocumentType,

    FixText,
    DynamicText,

    DatabaseFileName = 9,
    DatabaseID,
    gardatraLink,
    UserName,
    Date,
    UserShortName,
    UserGroupsShortName,
    /// <summary>
    /// The explicit 9 matches what the implicit count would give (FixText is 7, DynamicText is 8).
    /// The following members carry on from it: DatabaseID is 10, gardatraLink 11, UserName 12, Date
    /// 13, UserShortName 14, UserGroupsShortName 15, UserGroupsOnlyKeyword 16 and
    /// UserGroupsShortNameOnlyKeyword 17. Inserting a member above them shifts every later value.
    /// </summary>
    UserGroupsOnlyKeyword, // Will be appended only to first substituted keyword (index == 0)
    UserGroupsShortNameOnlyKeyword, // Will be appended only to first substituted keyword (index == 0)
  }

  /// <summary>
  /// AlwaysDelete is 0, so an unset SelectedDeleteOption means deleting without asking.
  /// </summary>
  public enum DmsDeleteOption {
    AlwaysDelete,
    AskBefore,
    DontDelete
  }
  #endregion

  #region [+]Interfaces
  /// <summary>
  /// OnConfigurationChanging runs before the base settings are copied back, and
  /// OnConfigurationChanged runs after a successful copy. A provider that keeps extra settings must
  /// save them in the first call.
  /// </summary>
  public interface IDmsConfiguration {
    Boolean ShowConfigDialog();

    IDmsSettings Settings { get; set; }

    /// <summary>
    /// Called by the gardatra base configuration before 
    /// the base configuration copied all the settings from the document management settings
    /// back to the current settings.
    /// The provider can store extra settings here, like the external document or folder insert settings.
    /// </summary>
    /// <param name="settings"></param>
    void OnConfigurationChanging(IDmsSettings settings);
    /// <summary>
    /// Called by the gardatra base configuration after
    /// the settings where successfully copied back to the current settings.
    /// </summary>
    /// <param name="settings"></param>
    void OnConfigurationChanged(IDmsSettings settings);
  }

  public interface IDmsDocumentStream {
    /// <summary>
    /// Wenn der Provider in der Lage ist, eine Stream Zugriff durch die GetStream
    /// Methode zu bieten, dann muss diese Eigenschaft auf true stehen. Falls ein
    /// Provider diese Funktionalität nicht unterstützt, ist diese eigenschaft auf
    /// false.
    /// Wenn diese Eigenschaft auf true steht, muss die GetStream-Methode einen gültigen
    /// Stream-Objekt-Pointer zurückliefern.
    /// </summary>
    Boolean SupportsGetFilename { get; }

    /// <summary>
    /// Diese Methode liefert eine Stream Objekt, das es erlaubt den Dokumentinhalt zu lesen.
    /// Die Verwendung dieser Funktionalität ist zunächst vorwiegend für den Windows Web Client
    /// eingeführt worden.
    /// </summary>
    /// <param name="identifier"></param>
    /// <returns></returns>
    System.IO.Stream GetStream(String identifier);

    /// <summary>
    /// Liefert den Dateinamen eines DMS Dokumentes.
    /// </summary>
    /// <param name="identifier">Identifikation des gewünschten Dokuments</param>
    /// <returns></returns>
    /// <remarks>Web Client Spezifisch, nur falls SupportsGetFilename True ist.</remarks>
    String GetFileName(string identifier);
  }

  /// <summary>
  /// Builds document lists and their SQL for an address scope. The providerName overloads restrict
  /// the results to one provider.
  /// </summary>
  public interface IDmsSearchService {
    IEnumerable<FieldInfo> GetAllDocumentsFields();
    IEnumerable<FieldInfo> GetDocumentsFields(String tableName);
    IEnumerable<FieldInfo> GetDocumentsFields(ValnoRo.Database.Schema.TableInfo TableInfo);
    /// <summary>
    /// Generiert die Datenbank-Abfrage für die Liste der Dokumente innerhalb einer
    /// bestimmten Auswahl (Adress-Abfrage)
    /// </summary>
    /// <param name="scope"></param>
    /// <returns></returns>
    List<DocumentSearchDescriptor> GetDocumentDescriptors(AdressScope scope);
    List<DocumentSearchDescriptor> GetDocumentDescriptors(AdressScope scope, IEnumerable<ValnoRo.Database.Schema.FieldInfo> documentFields);
    List<DocumentSearchDescriptor> GetDocumentDescriptors(AdressScope scope, IEnumerable<ValnoRo.Database.Schema.FieldInfo> documentFields, String providerName);

    string GetDocumentDescriptorsSql(AdressScope scope, IEnumerable<FieldInfo> documentFields, string providerName);
  }

  public interface IDmsSettings {
    Boolean OptionExternalDocument { get; set; }

    Boolean OptionAlwaysExternalDocument { get; set; }

    Boolean OptionFolderInsertAllowed { get; set; }

    OptionsContactDocument OptionsContact { get; set; }

    string OptionTempFileNameTemplate { get; set; }
    IEnumerable<ValnoRo.Database.Schema.FieldInfo> DocumentFieldInfos { get; }

    SearchItemCollection SearchItemCollection { get; set; }

    string ProviderSettings { get; set; }

    DmsDeleteOption SelectedDeleteOption { get; set; }
  }

  public interface IDmsInfo {
    string Name { get; }
    string Caption { get; }
    string ProviderVersion { get; }
  }

  /// <summary>
  /// Product version, current user and group principals handed to a provider through the set-only
  /// gardatraContext property.
  /// </summary>
  public interface IcobraInfo {
    string gardatraVersionNumber { get; }
    GardatraApplicationType gardatraVersion { get; }
    IPrincipal CurrentUser { get; }
    IEnumerable<IPrincipal> GroupsOfUser { get; }
    IEnumerable<IPrincipal> AllGroups { get; }
  }

  public interface IDmsSearch {

    /// <summary>
    /// The from/to overload restricts hits to a date span. It applies to search items flagged with
    /// SearchItemOptions.DatespanSearch.
    /// </summary>
    IQueryResult Query(SearchItem search, AdressScope scope, DateTime from, DateTime to, ICurrentViewData addressInfo, IEnumerable<Address> addresses);
    IQueryResult Query(SearchItem search, AdressScope scope, ICurrentViewData addressInfo, IEnumerable<Address> addresses);

    /// <summary>
    /// Liefert eine Liste der DMS Aktionen die über ein Kontextmenü aufgerufen werden können.
    /// Die Menüeinträge beziehen sich auf die Dokumente, die in der Dokumentenliste ausgewählt wurden.
    /// </summary>
    /// <param name="searchResult"></param>
    /// <returns></returns>
    IEnumerable<MenuItem> GetContextMenu(ISearchResultItem searchResult);
    ///<summary>
    /// Alle ToolBar items für die Dokumentenverwaltung (für die erlaubte Suche)
    ///</summary>
    IEnumerable<MenuItem> ToolbarItems { get; }

    /// <summary>
    /// menuItemName must match an item returned by GetContextMenu or ToolbarItems for the same
    /// result.
    /// </summary>
    void ExecuteMenuItem(String menuItemName, ISearchResultItem searchResult);
  }

  public interface IQueryResult {
    /// <summary>
    /// Liste der gefundenen Dokumente
    /// </summary>
    IList<ISearchResultItem> SearchResultItems { get; }
    /// <summary>
    /// Spaltennamen der durchsuchten Tabelle (u.a. bei leerem Suchen blatt)
    /// </summary>
    IEnumerable<string> ResultColumnNames { get; }
    IEnumerable<String> DefaultVisibleColumnNames { get; }
    System.Type GetColumnTyp(string columnName);
  }

  /// <summary>
  /// Identifier is the provider's reference to the document. Column values are read by name through
  /// GetValue and match IQueryResult.ResultColumnNames.
  /// </summary>
  public interface ISearchResultItem {
    string Identifier { get; }
    string Suffix { get; }
    Object GetValue(string columnName);
  }

  public interface IDocumentReference {
    // Identifikation für das Dokument
    String Identifier { get; }
    // Dateiname des Dokuments
    string Filename { get; }
  }

  public interface IDmsSerialDocument {
    /// <summary>
    /// Nimmt einen Dateinamen entgegen und scannt den Inhalt der
    /// Datei nach Serianbrief-Makros. Die gefundenen Makros werden ausgewertet
    /// und liefern die Zuordnung zu der Serienbrief-Datei.
    /// Falls die Datei eine Steuerdatei für mehrere Serienbrief-Dokumente ist,
    /// dann werden ein DocumentReference-Objekt für die Hauptserienbrief-Datei
    /// und mehrere DocumentReference-Dateien, für die Dateien mit den Anschreiben
    /// erzeugt. Diese Funktion liefert auf diese Weise mehrere einzelne Referenzen
    /// auf Dokumente zurück. Die Funktion SaveDocumentReferenceFiles sorgt dann noch
    /// für das dazugehörige Sichern der Dateien selbst in der Datenbank.
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    IDocumentReference AddDocumentReference(String fileName, FieldInfo documentField);

    DocumentItem AssignDocumentReference(IDocumentReference reference,
      FieldInfo documentField, IEnumerable<DmsKeyword> keywords);

    IDocumentReference GetReference(DocumentItem documentItem);

    Boolean SaveDocumentReferenceFiles(IDocumentReference reference, String destinationPath);
  }

  /// <summary>
  /// Each option is a separate bit, and a provider reports any combination through Supports. For
  /// example, Search | SerialDocuments is 12. Test single options with a bitwise AND rather than
  /// equality.
  /// </summary>
  [Flags]
  public enum DmsOption {
    Replication = 1,
    Configuration = 2,
    Search = 4,
    SerialDocuments = 8,
    AddFolders = 16,
  }

  /// <summary>
  /// Independent bits, so a provider can support both reference kinds at once (value 3).
  /// </summary>
  [Flags]
  public enum SerialMailOption {
    DocumentReference = 1,
    MultiDocumentReferences = 2
  }

  /// <summary>
  /// None is 0, the default scope. The other members widen in order from a single address to a
  /// hierarchy, a query result and finally all records.
  /// </summary>
  public enum AdressScope {
    None,
    CurrentAddress,
    Hierarchy,
    Query,
    All
  }

  public enum DmsUpgradeSate {
    NoUpgradeNeeded,
    UpgradeNeeded,
    UpgradeInProgress,
    UpgradeCanceled,
    UpgradeDone
  }

  /// <summary>
  /// The two options are independent bits. A search item that supports both has the value 3.
  /// </summary>
  [Flags]
  public enum SearchItemOptions {
    DatespanSearch = 1,
    AdressScopeSearch = 2
  }

  /// <summary>
  /// A desktop document-management provider. Gardatra sets gardatraContext and calls Initialize before
  /// use. Supports tells Gardatra which optional DmsOption features to offer.
  /// </summary>
  public interface IDmsAddIn {
    /// <summary>
    /// Anzeigename des Browsers
    /// </summary>
    string Caption { get; }
    /// <summary>
    /// Browser Name
    /// </summary>
    string Name { get; }
    /// <summary>
    /// Service Pack Name + Versionsnummer
    /// </summary>
    string ProviderVersion { get; }

    /// <summary>
    /// This property is write-only. The provider must keep its own copy, because the interface
    /// offers no way to read the context back.
    /// </summary>
    IcobraInfo gardatraContext { set; }
    DmsOption Supports { get; }
    bool Initialize();
    /// <summary>
    /// Während des Upload prüft Gardatra ob der Provider einen Dateinamen verlangt.
    /// Falls ja, dann wird Gardatra einen oder mehrere Dateinamen an die AddDocument-Methode liefern,
    /// sofern die Dateninhalte für die gegebenen Schlagworte vorhanden sind.
    /// </summary>
    /// <param name="documentField"></param>
    /// <param name="keywords"></param>
    /// <returns></returns>
    bool RequiresFilename(FieldInfo documentField, IEnumerable<DmsKeyword> keywords);

    /// <summary>
    /// Hier erfolgt der Upload der Dokumentendatei
    /// Reference ist eine DocumentItem-Klasse die eine Identifier-Eigenschaft besitzt
    /// mit der der Provider eine Referenz auf sein Dokument innerhalb des DMS setzen muss.
    /// Falls der Provider keinen Dateinamen braucht (RequiresFilename) dann ist der fileName
    /// NULL.
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="documentField"></param>
    /// <param name="keywords"></param>
    /// <returns>Reference item</returns>
    DocumentItem AddDocument(String fileName, FieldInfo documentField, IEnumerable<DmsKeyword> keywords);

    DocumentItem GetDocumentItem(string identifier);
    void OpenDocument(String identifier);
    bool DeleteDocument(string identifier);

    /// <summary>
    /// Wird aufgerufen wenn in Gardatra ein Dokument gelöscht wird und wenn in der Konfiguration
    /// eingestellt ist, dass die Dokumente im DMS verschoben werden.
    /// </summary>
    /// <param name="documentsToDelete"></param>
    void OnDeleteDocumentItem(FieldInfo field, IEnumerable<DocumentItem> documentsToDelete);

    /// <summary>
    /// Das Schlagwort wurde durch ein anderes ersetzt.
    /// Es soll hier angezeigt werden welches Schlagwort wohin verschoben wurde.
    /// Wenn das alte Schlagwort leer war, dann ist das Dokument gerde verschoben worden
    /// Wenn das neue Schlagwort leer ist, dann ist das Dokument gelöscht worden.
    /// </summary>
    /// <param name="field"></param>
    /// <param name="document"></param>
    /// <param name="newKeyword"></param>
    void OnKeywordChanged(FieldInfo field, DocumentItem document, DmsKeyword newKeyword);
  }

  /// <summary>
  /// The web variant of a provider. It receives document content as a byte array instead of a local
  /// file path.
  /// </summary>
  public interface IDmsAddInWeb {

    /// <summary>
    /// Anzeigename des Browsers
    /// </summary>
    string Caption { get; }
    /// <summary>
    /// Browser Name
    /// </summary>
    string Name { get; }
    /// <summary>
    /// Service Pack Name + Versionsnummer
    /// </summary>
    string ProviderVersion { get; }

    IcobraInfo gardatraContext { set; }
    DmsOption Supports { get; }
    bool Initialize();
    /// <summary>
    /// Während des Upload prüft Gardatra ob der Provider einen Dateinamen verlangt.
    /// Falls ja, dann wird Gardatra einen oder mehrere Dateinamen an die AddDocument-Methode liefern,
    /// sofern die Dateninhalte für die gegebenen Schlagworte vorhanden sind.
    /// </summary>
    /// <param name="documentField"></param>
    /// <param name="keywords"></param>
    /// <returns></returns>
    bool RequiresFilename(FieldInfo documentField, IEnumerable<DmsKeyword> keywords);

    /// <summary>
    /// Hier erfolgt der Upload der Dokumentendatei
    /// Reference ist eine DocumentItem-Klasse die eine Identifier-Eigenschaft besitzt
    /// mit der der Provider eine Referenz auf sein Dokument innerhalb des DMS setzen muss.
    /// Falls der Provider keinen Dateinamen braucht (RequiresFilename) dann ist der fileName
    /// NULL.
    /// </summary>
    /// <param name="fileBytes"></param>
    /// <param name="fileName"></param>
    /// <param name="documentField"></param>
    /// <param name="keywords"></param>
    /// <returns>Reference item</returns>
    DocumentItem UploadDocument(Byte[] fileBytes, String fileName, FieldInfo documentField, IEnumerable<DmsKeyword> keywords);

    DocumentItem GetDocumentItem(String identifier);
    /// <summary>
    /// Returns an open FileStream. The caller owns it and must dispose it to release the file
    /// handle.
    /// </summary>
    System.IO.FileStream OpenDocumentStreamForDownload(String identifier);
    Boolean DeleteDocument(String identifier);

    IDmsSettings Settings { get; set; }
  }

  #endregion

}
namespace ValnoRo.DocumentManagement.Interfaces {
  /// <summary>
  /// The values are explicit, from 0 to 3. ExternalIfPossible is 0 and is what an unset option
  /// reads as.
  /// </summary>
  public enum ExternalDocumentOption {
    /// <summary>
    /// immer Verwaltung in DMS wenn möglich
    /// </summary>
    ExternalIfPossible = 0,
    /// <summary>
    /// Verwaltung nie im DMS =? herkömmlich
    /// </summary>
    NeverExternal = 1,
    /// <summary>
    /// Abfrage was gemacht werden soll
    /// </summary>
    AksForExpernal = 2,
    /// <summary>
    /// nur DMS und es soll kein Schlagwort gesetzt werden
    /// </summary>
    AlwaysExternal = 3,
    PushToBottom
  }
}
