/*
 * Extends the XPO UnitOfWork with connection details (server, database, login, password,
 * integrated-security flag), the current user's short name and group short names, and a per-user
 * query table name. These values arrive through one of the Init overloads, called directly or by
 * the constructors. They are read back through properties, or passed to GetSQLConnectionString to
 * open a separate SqlConnection for raw SQL in ExecuteScalar, ExecuteReader and ExecuteSql.
 * Connection and ConnectionString instead expose what the XPO provider itself uses. When
 * DynamicClass objects are saved, columns mapped with a CALCULATE prefix are never written, and
 * updates write only modified own members.
 */
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.UserManagement;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ValnoRo.UnitOfWorkManagement {
    /// <summary>
    ///  Custom class of XPO UnitOfWork with additional GARDATRA informations
    /// </summary>
    public sealed class GardatraUnitOfWork : UnitOfWork {
        /// <summary>
        /// Only Init writes these fields, apart from _UnitOfWorkType, which also has a setter, and
        /// _CurrentUser, which CurrentUser fills lazily.
        /// </summary>
        private string _ServerName;
        private string _DatabaseName;
        private bool _TrustedConnection;
        private string _SqlLogin;
        private string _UserShortName;
        private IPrincipalUser _CurrentUser;
        private List<string> _UserGroupShortNames;
        /// <summary>
        /// Becomes true at the end of Init and is never reset; the single-argument constructor
        /// leaves it false.
        /// </summary>
        private bool _IsInitialized;
        /// <summary>
        /// Null until Init runs with UnitOfWorkType.User; a later Init with another type leaves the
        /// previous value in place.
        /// </summary>
        private string _QueryTableName;
        private string _SqlPassword;
        private UnitOfWorkType _UnitOfWorkType;

        /// <summary>
        ///  constructor. Take the custom parameters of Strategy-Interface
        /// </summary>
        /// <param name="dbLayer"></param>
        public GardatraUnitOfWork(IDataLayer dbLayer)
            : base(dbLayer) { }

        /// <summary>
        /// Display name of the unit of work
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Returns the Displayname
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Falls back to XPO's default text when DisplayName is null or empty, so an empty name
            // never shows as blank.
            if (string.IsNullOrEmpty(DisplayName)) return base.ToString();
            return DisplayName;
        }

        /// <summary>
        ///  constructor. Take the custom parameters of Strategy-Interface
        /// </summary>
        /// <param name="dbLayer"></param>
        /// <param name="connectionInfo"></param>
        /// <param name="databaseType"></param>
        public GardatraUnitOfWork(IDataLayer dbLayer, ConnectionInfoBase connectionInfo, GardatraDatabaseType databaseType)
            : base(dbLayer) {
            // Delegates to Init, so the instance is initialized when the constructor returns, with
            // an empty user name and a null group list.
            this.Init(dbLayer, connectionInfo, databaseType);
        }

        /// <summary>
        ///  constructor. Take the custom parameters of Strategy-Interface
        /// </summary>
        /// <param name="dbLayer"></param>
        /// <param name="serverName"></param>
        /// <param name="databaseName"></param>
        /// <param name="login"></param>
        /// <param name="password"></param>
        /// <param name="currentUserName"></param>
        /// <param name="userGroupShortNames"></param>
        /// <param name="type"></param>
        public GardatraUnitOfWork(IDataLayer dbLayer, string serverName, string databaseName, string login, string password, string currentUserName, List<string> userGroupShortNames, UnitOfWorkType type)
            : base(dbLayer) {
            // An empty or null login selects integrated security: login "" gives trustedConnection
            // true, and the password is then left out of every connection string built later.
            this.Init(serverName, databaseName, string.IsNullOrEmpty(login), login, password, currentUserName, userGroupShortNames, type);
        }

        /// <summary>
        ///  load from current Strategy-Entry the GARDATRA specific informations.
        ///  This informations calls by Begin...Transaction()
        /// </summary>
        /// <param name="connectionInfo"></param>
        /// <param name="databaseType"></param>
        public void Init(IDataLayer dbLayer, ConnectionInfoBase connectionInfo, GardatraDatabaseType databaseType) {
            // Passes an empty user name and no group list, so CurrentUser looks up an empty short
            // name, and for GardatraDatabaseType.User the query table name becomes just "QUERY".
            this.Init(connectionInfo.ServerName, connectionInfo.DatabaseName, string.IsNullOrEmpty(connectionInfo.Login), connectionInfo.Login, connectionInfo.Password, string.Empty, null, MapDatabaseType(databaseType));
        }

        /// <summary>
        /// Initialisiert die wichtigsten Daten.
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="databaseName"></param>
        /// <param name="trustedConnection"></param>
        /// <param name="sqlLogin"></param>
        /// <param name="sqlPassword"></param>
        /// <param name="currentUserName"></param>
        /// <param name="userGroupShortNames"></param>
        public void Init(string serverName, string databaseName, bool trustedConnection, string sqlLogin, string sqlPassword, string currentUserName, List<string> userGroupShortNames, UnitOfWorkType type) {
            // Values are stored as given without checks; the group list is kept by reference, so
            // later changes the caller makes to it show through UserGroupShortNames.
            _ServerName = serverName;
            _DatabaseName = databaseName;
            _TrustedConnection = trustedConnection;
            _SqlLogin = sqlLogin;
            _SqlPassword = sqlPassword;
            _UserShortName = currentUserName;
            _UserGroupShortNames = userGroupShortNames;
            _UnitOfWorkType = type;
            // Only user units of work get a query table name; for example short name "ABC" yields
            // "QUERYABC".
            if (type == UnitOfWorkType.User) {
                BuildQueryTableName(currentUserName);
            }
            _IsInitialized = true;
        }

        internal static string GetSQLConnectionString(string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword) {
            // The SqlClient connection-string builder is obtained through the provider factory,
            // which throws if the "System.Data.SqlClient" invariant name is not registered with
            // DbProviderFactories.
            System.Data.Common.DbConnectionStringBuilder connectionBuilder = System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient").CreateConnectionStringBuilder();
            // With the integrated-security flag, login and password are not written at all;
            // otherwise they go in as User ID and Password. The builder quotes values containing
            // separators, so a password with a semicolon does not split the string.
            if (isTrustedConnection) {
                connectionBuilder.Add("Server", serverName);
                connectionBuilder.Add("Initial Catalog", databaseName);
                connectionBuilder.Add("Integrated Security", "SSPI");
            } else {
                connectionBuilder.Add("Server", serverName);
                connectionBuilder.Add("Initial Catalog", databaseName);
                connectionBuilder.Add("User ID", sqlLogin);
                connectionBuilder.Add("Password", sqlPassword);
            }
            return connectionBuilder.ConnectionString;
        }

        /// <summary>
        /// Baut den Namen der Query-Tabelle
        /// </summary>
        /// <param name="userShortName"></param>
        private void BuildQueryTableName(string userShortName) {
            // Plain concatenation without trimming or escaping: a null or empty short name gives
            // "QUERY".
            _QueryTableName = $"QUERY{userShortName}";
        }

        /// <summary>
        /// Liefert den Server-Namen
        /// </summary>
        public string ServerName {
            get { return _ServerName; }
        }

        /// <summary>
        /// Liefert den Datenbank-Namen
        /// </summary>
        public string DatabaseName {
            get { return _DatabaseName; }
        }

        /// <summary>
        /// Liefert den Trusted-ConnectionFlag
        /// </summary>
        public bool TrustedConnection {
            get { return _TrustedConnection; }
        }

        /// <summary>
        /// Liefert den SqlLogin-Name
        /// </summary>
        public string SqlLogin {
            get { return _SqlLogin; }
        }

        /// <summary>
        /// Liefert den Shortnamen des aktuellen Users
        /// </summary>
        public string UserShortName {
            get { return _UserShortName; }
        }

        /// <summary>
        /// Liefert das PrincipalUser-Objekt des aktuellen Users
        /// </summary>
        public IPrincipalUser CurrentUser {
            get {
                if (_CurrentUser == null) {
                    try {
                        // Resolved on first access and cached. If resolution or lookup throws, the
                        // error is logged and null returned. Because the field stays null, the
                        // lookup runs again on the next access, as it also does when FindUser
                        // returns null.
                        IUserManagement userManagement = GardatraMain.Container.ResolveType<IUserManagement>();
                        _CurrentUser = userManagement.FindUser(this.UserShortName, ValnoRo.UserManagement.PrincipalFindOptions.FindByShortname);
                    } catch (Exception ex) {
                        GardatraMain.Logger.Error("Error reading Current User!", ex);
                    }
                }
                return _CurrentUser;
            }
        }

        /// <summary>
        /// Liefert eine Liste der Shortnamen der Gruppen (Rollen) in die der User sich befindet
        /// </summary>
        public List<string> UserGroupShortNames {
            // Null when the instance was initialized from a ConnectionInfoBase.
            get { return _UserGroupShortNames; }
        }

        /// <summary>
        /// Liefert den Status, ab die Initialize-Methode aufgerufen wurde.
        /// </summary>
        public bool IsInitialized {
            get { return _IsInitialized; }
        }

        /// <summary>
        /// Liefert den Namen der vorberechneten Query-Tabelle, welche vom User-ConnectionString
        /// resultiert. Jeder User hat seine eigene Tabelle!
        /// </summary>
        public string QueryTableName {
            get { return _QueryTableName; }
        }

        /// <summary>
        /// Rebuilt from the stored fields on every read. It reflects the values given to Init,
        /// which can differ from ConnectionString, the string the XPO provider actually uses.
        /// </summary>
        public string SQLConnectionString {
            get { return GetSQLConnectionString(_ServerName, _DatabaseName, _TrustedConnection, _SqlLogin, _SqlPassword); }
        }

        internal string SqlPassword {
            get { return _SqlPassword; }
        }

        /// <summary>
        /// Setting this does not rebuild QueryTableName; only Init does that.
        /// </summary>
        public UnitOfWorkType UnitOfWorkType {
            get { return _UnitOfWorkType; }
            set { _UnitOfWorkType = value; }
        }

        /// <summary>
        /// XPO calls this to choose the members written by an INSERT or UPDATE. Objects that are
        /// not DynamicClass get the base list unchanged.
        /// </summary>
        protected override DevExpress.Xpo.Metadata.Helpers.MemberInfoCollection GetPropertiesListForUpdateInsert(object theObject, bool isUpdate, bool addDelayedReference) {
            DevExpress.Xpo.Metadata.Helpers.MemberInfoCollection result = base.GetPropertiesListForUpdateInsert(theObject, isUpdate, addDelayedReference);
            if (!(theObject is DynamicClass dynamicObject)) {
                return result;
            }

            // Materialized once because Contains runs for every member. Inserts use an empty list,
            // since the changed-property filter applies only to updates.
            IEnumerable<string> changedProperties = isUpdate ? GetChangedProperties(dynamicObject).ToList() : new List<string>();

            // A new collection bound to the object's class info collects the kept members, leaving
            // the base result untouched.
            DevExpress.Xpo.Metadata.Helpers.MemberInfoCollection updatedResult = new DevExpress.Xpo.Metadata.Helpers.MemberInfoCollection(GetClassInfo(theObject));
            foreach (DevExpress.Xpo.Metadata.XPMemberInfo member in result) {
                bool inserting = true;
                // virtual columns always should be filtered
                // and we should try to find editable parameters which should be stored in the database
                if (member.MappingField.StartsWith("CALCULATE")) {
                    inserting = false;
                } else if (isUpdate && !changedProperties.Contains(member.Name)) {
                    // Example: an update where only Name changed, over members Name, Street and
                    // one mapped to CALCULATETOTAL, keeps only Name; the same object on insert
                    // keeps Name and Street.
                    inserting = false;
                }
                if (inserting)
                    updatedResult.Add(member);
            }

            return updatedResult;
        }

        // the method gets all of the changed properties since last persistence
        public IEnumerable<string> GetChangedProperties(ReadOnlyDynamicClass changedObject) {
            // Reads XPO's per-object modification tracking. A null store or no modifications gives
            // an empty sequence, and for an update that filters every member out of the written
            // list.
            IXPModificationsStore store = PersistentBase.GetModificationsStore(changedObject);
            if (store == null || !store.HasModifications()) {
                return Enumerable.Empty<string>();
            }
            List<string> modifiedPropertyNames = new List<string>();
            // Only OwnMembers are checked, so members declared on a base class are never reported
            // as changed and are therefore left out of updates by
            // GetPropertiesListForUpdateInsert.
            foreach (DevExpress.Xpo.Metadata.XPMemberInfo mi in changedObject.ClassInfo.OwnMembers) {
                if (store.GetPropertyModified(mi)) {
                    modifiedPropertyNames.Add(mi.Name);
                }
            }
            return modifiedPropertyNames;
        }

        /// <summary>
        /// Erzeuge neue SqlConnection - Objekt
        /// </summary>
        /// <returns></returns>
        public System.Data.SqlClient.SqlConnection CreateNewSqlConnection() {
            // Returns an unopened connection that the caller owns and must dispose. If the
            // constructor throws, for instance on a malformed connection string, the error is
            // logged and null is returned.
            try {
                return new System.Data.SqlClient.SqlConnection(GetSQLConnectionString(_ServerName, _DatabaseName, _TrustedConnection, _SqlLogin, _SqlPassword));
            } catch (Exception ex) {
                GardatraMain.Logger.Error("Error Creating new SQLConnection", ex);
                return null;
            }
        }

        /// <summary>
        /// Liefert den Ziel-DatabaseType fuer die CustomJobs
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static GardatraDatabaseType MapDatabaseType(UnitOfWorkType type) {
            // Any value without its own case, including Addresses, maps to
            // GardatraDatabaseType.Addresses.
            switch (type) {
                case UnitOfWorkType.System:
                    return GardatraDatabaseType.System;
                case UnitOfWorkType.User:
                    return GardatraDatabaseType.User;
                case UnitOfWorkType.Appointment:
                    return GardatraDatabaseType.Appointment;
                default:
                    return GardatraDatabaseType.Addresses;
            }
        }

        /// <summary>
        /// Inverse of the overload above, and unknown values again fall back to Addresses, so
        /// System, User, Appointment and Addresses each round-trip unchanged.
        /// </summary>
        public static UnitOfWorkType MapDatabaseType(GardatraDatabaseType type) {
            switch (type) {
                case GardatraDatabaseType.Appointment:
                    return UnitOfWorkType.Appointment;
                case GardatraDatabaseType.Addresses:
                    return UnitOfWorkType.Addresses;
                case GardatraDatabaseType.User:
                    return UnitOfWorkType.User;
                case GardatraDatabaseType.System:
                    return UnitOfWorkType.System;
                default:
                    return UnitOfWorkType.Addresses;
            }
        }

        /// <summary>
        /// Fuehrt einen Hardcoded-SQL-Befehl aus (Open - Execute - Close).
        /// Returns the FirstColumn - FirstRow
        /// </summary>
        /// <param name="sqlCommand"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sqlCommand) {
            // Opens a fresh connection for this one command and disposes it when the using block
            // ends. Null comes back both on any error and when the query yields no rows, while a
            // NULL in the first cell comes back as DBNull.Value.
            try {
                using (var connection = CreateNewSqlConnection()) {
                    connection.Open();
                    var command = connection.CreateCommand();
                    // Allows 120 seconds instead of the SqlCommand default of 30.
                    command.CommandTimeout = 120;
                    command.CommandText = sqlCommand;
                    return command.ExecuteScalar();
                }
            } catch (Exception ex) {
                GardatraMain.Logger.Error(string.Format("Error on Executing Command: {0}", sqlCommand), ex);
                return null;
            }
        }

        /// <summary>
        /// Fuehrt einen Hardcoded-SQL-Befehl aus (Open - Execute - Close).
        /// </summary>
        /// <param name="sqlCommand"></param>
        /// <returns></returns>
        public System.Data.SqlClient.SqlDataReader ExecuteReader(string sqlCommand) {
            // The open connection is handed to the reader: CommandBehavior.CloseConnection closes
            // it when the reader closes, so the caller must dispose the reader. The command keeps
            // the default timeout, and errors are logged and give null.
            try {
                var connection = CreateNewSqlConnection();
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sqlCommand;
                return command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            } catch (Exception ex) {
                GardatraMain.Logger.Error(string.Format("Error on Executing Command: {0}", sqlCommand), ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike ExecuteSql, this lets errors reach the caller. The timeout is in seconds, default
        /// 60, and the affected-row count from ExecuteNonQuery is discarded.
        /// </summary>
        public void ExecuteSqlWithException(string sqlCommand, int commandTimeOut = 60) {
            using (var connection = CreateNewSqlConnection()) {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sqlCommand;
                command.CommandTimeout = commandTimeOut;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fuehrt einen Hardcoded-SQL-Befehl aus (Open - Execute - Close).
        /// </summary>
        /// <param name="sqlCommand"></param>
        public void ExecuteSql(string sqlCommand, int commandTimeOut = 60) {
            // Every exception is logged with the command text and swallowed, so the caller cannot
            // tell whether the statement ran; ExecuteSqlWithException is the variant that reports
            // failure.
            try {
                ExecuteSqlWithException(sqlCommand, commandTimeOut);
            } catch (Exception ex) {
                GardatraMain.Logger.Error(string.Format("Error on Executing Command: {0}", sqlCommand), ex);
            }
        }

        public System.Data.IDbConnection Connection {
            get {
                // Finds the MSSQL provider behind the XPO data layer, unwrapping the
                // DataCacheNodeCustom that DefaultFactoryStrategy inserts when its cache is on.
                // Null results when the data layer is not a BaseDataLayer or the provider is of
                // another kind. The connection returned belongs to the provider and is not a new
                // one.
                var baseDal = this.DataLayer as DevExpress.Xpo.Helpers.BaseDataLayer;
                DevExpress.Xpo.DB.MSSqlConnectionProvider mSSqlConnectionProvider = null;
                if (baseDal?.ConnectionProvider is DevExpress.Xpo.DB.MSSqlConnectionProvider)
                    mSSqlConnectionProvider = baseDal?.ConnectionProvider as DevExpress.Xpo.DB.MSSqlConnectionProvider;
                else if (baseDal?.ConnectionProvider is DataCacheNodeCustom)
                    mSSqlConnectionProvider = (baseDal?.ConnectionProvider as DataCacheNodeCustom).GetConnectionProvider() as DevExpress.Xpo.DB.MSSqlConnectionProvider;
                return mSSqlConnectionProvider?.Connection;
            }
        }
        public string ConnectionString {
            get {
                // Same provider lookup as Connection, returning the provider's connection string,
                // or null when no MSSQL provider is found.
                var baseDal = this.DataLayer as DevExpress.Xpo.Helpers.BaseDataLayer;
                DevExpress.Xpo.DB.MSSqlConnectionProvider mSSqlConnectionProvider = null;
                if (baseDal?.ConnectionProvider is DevExpress.Xpo.DB.MSSqlConnectionProvider)
                    mSSqlConnectionProvider = baseDal?.ConnectionProvider as DevExpress.Xpo.DB.MSSqlConnectionProvider;
                else if (baseDal?.ConnectionProvider is DataCacheNodeCustom)
                    mSSqlConnectionProvider = (baseDal?.ConnectionProvider as DataCacheNodeCustom).GetConnectionProvider() as DevExpress.Xpo.DB.MSSqlConnectionProvider;
                return mSSqlConnectionProvider?.ConnectionString;
            }
        }
    }
}
