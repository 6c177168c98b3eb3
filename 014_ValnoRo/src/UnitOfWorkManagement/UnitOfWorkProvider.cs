/*
 * Keeps one registered database session and one shared XPO data layer for each of four database
 * kinds (addresses, system, user, appointment), and builds extra units of work on top of those
 * shared data layers. The constructor subscribes to the database controller's events. An opened
 * database registers a session and stores its data layer. A database about to close raises Closing
 * and unregisters its session, and Closed is raised once the controller reports the close.
 * GetNewUnitOfWork copies its settings from the registered session of the same kind, so that kind
 * must be opened first. Separate plain SqlClient commands read and write version rows in
 * AP_SETTINGS and probe the merge replication tables, which classifies a database as publication,
 * subscription or no replication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using DevExpress.Xpo.DB;
using DevExpress.Xpo;
using System.Data.Common;
using System.Data;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.UnitOfWorkManagement
{
    /// <summary>
    /// Each database kind has its own group of parallel fields (strategy, data layer, file,
    /// session, replication type). Every switch below selects one member of each group, so adding a
    /// kind means extending all of these switches together.
    /// </summary>
    public class UnitOfWorkProvider : IUnitOfWorkProvider
    {
        /// <summary>
        /// Resolved separately from the container for each kind in the constructor, so each field
        /// holds whatever instance the container hands out on that call.
        /// </summary>
        IFactoryStrategy _FactoryStrategyAddresses;
        IFactoryStrategy _FactoryStrategySystem;
        IFactoryStrategy _FactoryStrategyUsers;
        IFactoryStrategy _FactoryStrategyAppointments;
        /// <summary>
        /// These data layers are shared by every unit of work that GetNewUnitOfWork creates for the
        /// kind. They are set either from the registered session in InitDefaultUnitOfWork or as a
        /// new ThreadSafeDataLayer in InitUnitOfWorkExternal. CloseUnitOfWorkIntern nulls only the
        /// session, so the data layer stays set after a close.
        /// </summary>
        private IDataLayer _DBLayerAddressDB;
        private IDataLayer _DBLayerSystemDB;
        private IDataLayer _DBLayerUserDB;
        private IDataLayer _DBLayerAppointmentDB;

        /// <summary>
        /// File paths for each kind, written only through the Current… properties;
        /// ConvertReplication reads them to choose the file it passes to the replication converter.
        /// </summary>
        private string _CurrentAddressDatabaseFile;
        private string _CurrentSystemDatabaseFile;
        private string _CurrentUserDatabaseFile;
        private string _CurrentAppointmentDatabaseFile;

        /// <summary>
        /// Sessions registered with the database controller, one for each kind. Each is null until
        /// its database opens and becomes null again after CloseUnitOfWorkIntern, and the
        /// UnitOfWork… properties below return null in those states.
        /// </summary>
        private ValnoRo.Database.Interfaces.IGardatraDatabaseSession _DefaultDatabaseSession;
        private ValnoRo.Database.Interfaces.IGardatraDatabaseSession _DefaultDatabaseSessionSystem;
        private ValnoRo.Database.Interfaces.IGardatraDatabaseSession _DefaultDatabaseSessionUser;
        private ValnoRo.Database.Interfaces.IGardatraDatabaseSession _DefaultDatabaseSessionAppointment;

        /// <summary>
        /// Replication type for each kind, starting as NoReplication. On open it can be written
        /// twice: first from the controller's SessionInfo in OnDatabaseInitializing, before the
        /// data layer exists, and then from the registered session in InitDefaultUnitOfWork, whose
        /// value wins.
        /// </summary>
        private ReplicationType _replTypeAddressDb = ReplicationType.NoReplication;
        private ReplicationType _replicationTypeUserDb = ReplicationType.NoReplication;
        private ReplicationType _replicationTypeAppointmentDb = ReplicationType.NoReplication;
        private ReplicationType _replicationTypeSystemDb = ReplicationType.NoReplication;

        /// <summary>
        /// Returns the inner unit of work of the address session, or null when no address session
        /// is registered.
        /// </summary>
        public virtual GardatraUnitOfWork DefaultUnitOfWork
        {
            get
            {
                if (_DefaultDatabaseSession != null)
                    return _DefaultDatabaseSession.InnerSession;
                else return null;
            }
            // Assigned values are discarded. What the getter returns changes only when
            // _DefaultDatabaseSession is registered or cleared.
            set
            { }
        }
        /// <summary>
        /// Same null guard as DefaultUnitOfWork, applied to the system session; GetNewUnitOfWork
        /// reads its connection settings from here.
        /// </summary>
        public GardatraUnitOfWork UnitOfWorkSystemDB
        {
            get
            {
                if (_DefaultDatabaseSessionSystem != null)
                    return _DefaultDatabaseSessionSystem.InnerSession;
                else return null;
            }
        }
        public GardatraUnitOfWork UnitOfWorkUserDB
        {
            get
            {
                if (_DefaultDatabaseSessionUser != null)
                    return _DefaultDatabaseSessionUser.InnerSession;
                else return null;
            }
        }
        public GardatraUnitOfWork UnitOfWorkAppointmentDB
        {
            get
            {
                if (_DefaultDatabaseSessionAppointment != null)
                    return _DefaultDatabaseSessionAppointment.InnerSession;
                else return null;
            }
        }
        /// <summary>
        /// Plain storage with no check that the file exists; the value only matters when
        /// ConvertReplication picks a path for the Addresses kind.
        /// </summary>
        public string CurrentAddressDataBase
        {
            get { return _CurrentAddressDatabaseFile; }
            set { _CurrentAddressDatabaseFile = value; }
        }
        public string CurrentSystemDatabaseFile
        {
            get { return _CurrentSystemDatabaseFile; }
            set { _CurrentSystemDatabaseFile = value; }
        }
        public string CurrentUserDatabaseFile
        {
            get { return _CurrentUserDatabaseFile; }
            set { _CurrentUserDatabaseFile = value; }
        }
        public string CurrentAppointmentDatabaseFile
        {
            get { return _CurrentAppointmentDatabaseFile; }
            set { _CurrentAppointmentDatabaseFile = value; }
        }

        
        /// <summary>
        /// UpdateDatabaseVersion writes this number into AP_SETTINGS. ConvertReplication compares a
        /// stored version with it, so a stored value of 0, or a value from 7 up to 10, is below 11
        /// and is checked for replication conversion.
        /// </summary>
        public int CurrentDatabaseVersion { get { return 11; } }

        //Dieser Wert muss angepasst werden, sobald im Model (Typen, Spalten, usw) Änderungen sind.
        public int DatabaseSchemaVersionAddresses { get { return 87; } }
        /// <summary>
        /// UpdateDatabaseSchemaVersion writes these per-kind targets. PerformModuleDatabaseUpdate
        /// compares the stored schema version with them, so a System database that stores 6 is
        /// below its target of 7.
        /// </summary>
        public int DatabaseSchemaVersionSystem { get { return 7; } }
        public int DatabaseSchemaVersionUser { get { return 7; } }
        public int DatabaseSchemaVersionAppointments { get { return 7; } }

        /// <summary>
        /// The property without a suffix reports the address database's replication type; the other
        /// three report one kind each.
        /// </summary>
        public ReplicationType ReplicationType { get { return _replTypeAddressDb; } }
        public ReplicationType ReplicationTypeUserDb { get { return _replicationTypeUserDb; } }
        public ReplicationType ReplicationTypeAppointmentDb { get { return _replicationTypeAppointmentDb; } }
        public ReplicationType ReplicationTypeSystemDb { get { return _replicationTypeSystemDb; } }


        /// <summary>
        /// Opened is raised after InitDefaultUnitOfWork or InitUnitOfWorkExternal completes.
        /// Closing is raised before the session is unregistered and Closed after it. Closing reuses
        /// UnitOfWorkClosedEventArgs.
        /// </summary>
        public event EventHandler<UnitOfWorkOpenedEventArgs> UnitOfWorkOpened;
        public event EventHandler<UnitOfWorkClosedEventArgs> UnitOfWorkClosed;
        public event EventHandler<UnitOfWorkClosedEventArgs> UnitOfWorkClosing;

        /// <summary>
        /// On the MobileServer application code no controller events are subscribed. In that case,
        /// within this class, sessions are registered only through explicit calls such as
        /// ReloadDefaultUnitOfWork.
        /// </summary>
        public UnitOfWorkProvider()
        {
            _FactoryStrategyAddresses = GardatraMain.Container.ResolveType<IFactoryStrategy>();
            _FactoryStrategySystem = GardatraMain.Container.ResolveType<IFactoryStrategy>();
            _FactoryStrategyUsers = GardatraMain.Container.ResolveType<IFactoryStrategy>();
            _FactoryStrategyAppointments = GardatraMain.Container.ResolveType<IFactoryStrategy>();

            if (GardatraMain.ApplicationCode != ValnoRo.Types.GardatraApplicationCode.MobileServer)
            {
                ValnoRo.Database.Interfaces.IDatabaseController databaseController = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseController>();
                databaseController.DatabaseOpend += new ValnoRo.Database.Events.Database.DatabaseOpenedEventHandler(OnDatabaseController_DatabaseOpend);
                databaseController.BeforeDatabaseClose += new ValnoRo.Database.Events.Database.BeforeDatabaseCloseEventHandler(OnDatabaseController_BeforeDatabaseClose);
                databaseController.DatabaseClosed += new ValnoRo.Database.Events.Database.DatabaseClosedEventHandler(OnDatabaseController_DatabaseClosed);
                // DatabaseInitializing exists only on the internal controller interface. If the
                // resolved controller does not implement it, replication types are picked up only
                // from the registered session in InitDefaultUnitOfWork.
                ValnoRo.Database.Interfaces.IDatabaseControllerIntern controllerIntern = databaseController as ValnoRo.Database.Interfaces.IDatabaseControllerIntern;
                if (controllerIntern != null)
                    controllerIntern.DatabaseInitializing += new ValnoRo.Database.Events.Database.DatabaseInitializingEventHandler(OnDatabaseInitializing);
            }
        }
        /// <summary>
        /// Acts only in the BeforeDatalayerCreated phase and only when SessionInfo is present; any
        /// other phase, or a null SessionInfo, leaves the stored replication type unchanged. A
        /// database type outside the four cases is ignored.
        /// </summary>
        private void OnDatabaseInitializing(object sender, ValnoRo.Database.Events.Database.DatabaseInitializingEventArgs e)
        {
            if (e.InitializeState == ValnoRo.Database.Classes.InitializeState.BeforeDatalayerCreated && e.SessionInfo != null)
            {
                switch (e.DatabaseType)
                {
                    case GardatraDatabaseType.Addresses:
                        _replTypeAddressDb = e.SessionInfo.ReplicationType;
                        break;
                    case GardatraDatabaseType.User:
                        _replicationTypeUserDb = e.SessionInfo.ReplicationType;
                        break;
                    case GardatraDatabaseType.Appointment:
                        _replicationTypeAppointmentDb = e.SessionInfo.ReplicationType;
                        break;
                    case GardatraDatabaseType.System:
                        _replicationTypeSystemDb = e.SessionInfo.ReplicationType;
                        break;
                }
            }
        }

        /// <summary>
        /// If keepUnitOfWorkOpen is false, the current session is closed first, which raises
        /// Closing and Closed. If it is true, the new registration replaces the field reference and
        /// the previous session is not passed to UnregisterSession here.
        /// </summary>
        public void ReloadDefaultUnitOfWork(UnitOfWorkType unitOfWorkType, bool keepUnitOfWorkOpen)
        {
            if (!keepUnitOfWorkOpen)
                CloseUnitOfWork(unitOfWorkType);

            InitDefaultUnitOfWork(unitOfWorkType);
        }
        /// <summary>
        /// Resolves the controller through its internal interface and throws if that cast fails. It
        /// then reads the connection info for the mapped database type, registers a session, keeps
        /// its data layer for GetNewUnitOfWork, initializes it with the stored credentials and
        /// takes over the session's replication type. Every exception is logged and rethrown, so
        /// Opened is raised only on success.
        /// </summary>
        private void InitDefaultUnitOfWork(UnitOfWorkType unitOfWorkType)
        {
            try
            {
                ValnoRo.Database.Interfaces.IDatabaseControllerIntern dbCtrl = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseController>() as ValnoRo.Database.Interfaces.IDatabaseControllerIntern;
                if (dbCtrl == null)
                    throw new InvalidOperationException("Cannot instantiate DatabaseController");

                ValnoRo.Permissions.Interfaces.IPermissionController permController = GardatraMain.Container.ResolveType<ValnoRo.Permissions.Interfaces.IPermissionController>();
                // The connection info is fetched before the switch. An unrecognised UnitOfWorkType
                // maps to Addresses here, falls into the empty default branch, and still reaches
                // FireUnitOfWorkOpenedEvent without registering a session.
                ValnoRo.Database.Interfaces.IGardatraDatabaseSessionInfo sessionInfo = dbCtrl.GetDatabaseConnectionInfo(MapDbType(unitOfWorkType));
                
                switch (unitOfWorkType)
                {
                    case UnitOfWorkType.Addresses:
                        _DefaultDatabaseSession = dbCtrl.RegisterSession(GardatraDatabaseType.Addresses);
                        // The data layer is taken from the freshly registered session before Init
                        // runs, so later units from GetNewUnitOfWork share this layer.
                        this._DBLayerAddressDB = _DefaultDatabaseSession.InnerSession.DataLayer;
                        // The trusted flag is derived from the login: a null or empty Login gives
                        // true (integrated security), and any non-empty login gives false. Address
                        // sessions also receive the current user name and group names from the
                        // permission controller.
                        _DefaultDatabaseSession.InnerSession.Init(sessionInfo.ConnectionInfo.ServerName, sessionInfo.ConnectionInfo.DatabaseName, string.IsNullOrEmpty(sessionInfo.ConnectionInfo.Login), sessionInfo.ConnectionInfo.Login, sessionInfo.ConnectionInfo.Password, permController.CurrentUserName, permController.CurrentUserGroupNames, unitOfWorkType);
                        _replTypeAddressDb = _DefaultDatabaseSession.ReplicationType;
                        break;
                    case UnitOfWorkType.Appointment:
                        _DefaultDatabaseSessionAppointment = dbCtrl.RegisterSession(GardatraDatabaseType.Appointment);
                        this._DBLayerAppointmentDB = _DefaultDatabaseSessionAppointment.InnerSession.DataLayer;
                        _DefaultDatabaseSessionAppointment.InnerSession.Init(sessionInfo.ConnectionInfo.ServerName, sessionInfo.ConnectionInfo.DatabaseName, String.IsNullOrEmpty(sessionInfo.ConnectionInfo.Login), sessionInfo.ConnectionInfo.Login, sessionInfo.ConnectionInfo.Password, permController.CurrentUserName, permController.CurrentUserGroupNames, unitOfWorkType);
                        _replicationTypeAppointmentDb = _DefaultDatabaseSessionAppointment.ReplicationType;
                        break;
                    case UnitOfWorkType.System:
                        _DefaultDatabaseSessionSystem = dbCtrl.RegisterSession(GardatraDatabaseType.System);
                        this._DBLayerSystemDB = _DefaultDatabaseSessionSystem.InnerSession.DataLayer;
                        // System and User sessions receive null for the user name and group names,
                        // unlike the Addresses and Appointment sessions.
                        _DefaultDatabaseSessionSystem.InnerSession.Init(sessionInfo.ConnectionInfo.ServerName, sessionInfo.ConnectionInfo.DatabaseName, String.IsNullOrEmpty(sessionInfo.ConnectionInfo.Login), sessionInfo.ConnectionInfo.Login, sessionInfo.ConnectionInfo.Password, null, null, unitOfWorkType);
                        _replicationTypeSystemDb = _DefaultDatabaseSessionSystem.ReplicationType;
                        break;
                    case UnitOfWorkType.User:
                        _DefaultDatabaseSessionUser = dbCtrl.RegisterSession(GardatraDatabaseType.User);
                        this._DBLayerUserDB = _DefaultDatabaseSessionUser.InnerSession.DataLayer;
                        _DefaultDatabaseSessionUser.InnerSession.Init(sessionInfo.ConnectionInfo.ServerName, sessionInfo.ConnectionInfo.DatabaseName, String.IsNullOrEmpty(sessionInfo.ConnectionInfo.Login), sessionInfo.ConnectionInfo.Login, sessionInfo.ConnectionInfo.Password, null, null, unitOfWorkType);
                        _replicationTypeUserDb = _DefaultDatabaseSessionUser.ReplicationType;
                        break;
                    default:
                        break;
                }

                FireUnitOfWorkOpenedEvent(unitOfWorkType);
            }
            catch (Exception err)
            {
                GardatraMain.Logger.Error("Can't initialize XPO-Database-Connection", err);
                throw;
            }
        }

        /// <summary>
        /// The order is fixed: Closing is raised while the session is still registered, then the
        /// session is unregistered, then Closed is raised. Errors inside CloseUnitOfWorkIntern are
        /// swallowed, so Closed follows even after a failed unregister, while exceptions thrown by
        /// event handlers propagate to the caller.
        /// </summary>
        public void CloseUnitOfWork(UnitOfWorkType unitOfWorkType)
        {
            FireUnitOfWorkClosingEvent(unitOfWorkType);
            CloseUnitOfWorkIntern(unitOfWorkType);
            FireUnitOfWorkClosedEvent(unitOfWorkType);
        }

        /// <summary>
        /// Unregisters the session of the given kind and clears the field. If UnregisterSession
        /// throws, the catch logs the error and the null assignment after it is skipped, so the
        /// field keeps the old session.
        /// </summary>
        private void CloseUnitOfWorkIntern(UnitOfWorkType unitOfWorkType)
        {
            try
            {
                ValnoRo.Database.Interfaces.IDatabaseControllerIntern dbCtrl = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseController>() as ValnoRo.Database.Interfaces.IDatabaseControllerIntern;
                if (dbCtrl == null)
                    throw new InvalidOperationException("Cannot instantiate DatabaseController");

                switch (unitOfWorkType)
                {
                    case UnitOfWorkType.Addresses:
                        dbCtrl.UnregisterSession(_DefaultDatabaseSession);
                        _DefaultDatabaseSession = null;
                        break;
                    case UnitOfWorkType.System:
                        dbCtrl.UnregisterSession(_DefaultDatabaseSessionSystem);
                        _DefaultDatabaseSessionSystem = null;
                        break;
                    case UnitOfWorkType.User:
                        dbCtrl.UnregisterSession(_DefaultDatabaseSessionUser);
                        _DefaultDatabaseSessionUser = null;
                        break;
                    case UnitOfWorkType.Appointment:
                        dbCtrl.UnregisterSession(_DefaultDatabaseSessionAppointment);
                        _DefaultDatabaseSessionAppointment = null;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                GardatraMain.Logger.Error("Error closing DefaultUnitOfWork", err);
            }
        }

        /// <summary>
        /// Maps the controller's database type to the matching unit-of-work type and registers the
        /// session. A failure rethrown by InitDefaultUnitOfWork propagates back into the
        /// controller's event raise.
        /// </summary>
        private void OnDatabaseController_DatabaseOpend(object sender, ValnoRo.Database.Events.Database.DatabaseOpenedEventArgs e)
        {
            InitDefaultUnitOfWork(MapDbType(e.DatabaseType));
        }

        /// <summary>
        /// Closing is raised and the session is unregistered while the database is still open.
        /// Closed is deferred to OnDatabaseController_DatabaseClosed, which the controller raises
        /// afterwards.
        /// </summary>
        private void OnDatabaseController_BeforeDatabaseClose(object sender, ValnoRo.Database.Events.Database.BeforeDatabaseCloseEventArgs e)
        {
            FireUnitOfWorkClosingEvent(MapDbType(e.DatabaseType));
            CloseUnitOfWorkIntern(MapDbType(e.DatabaseType));
        }

        private void OnDatabaseController_DatabaseClosed(object sender, ValnoRo.Database.Events.Database.DatabaseClosedEventArgs e)
        {
            FireUnitOfWorkClosedEvent(MapDbType(e.DatabaseType));
        }

        /// <summary>
        /// Builds a standalone unit of work on its own data layer from XpoDefault.GetDataLayer
        /// rather than on a shared layer, and the provider keeps no reference to it. The unit is
        /// always typed Addresses and carries the current user's name and groups. A non-empty login
        /// selects SQL authentication, with the trusted flag false; an empty login selects
        /// integrated security.
        /// </summary>
        public GardatraUnitOfWork CreateNewUnitOfWork(string serverName, string databaseName, string login, string password)
        {
            string _ConnectionString;
            bool _TrustedConnection = true;
            if (!String.IsNullOrEmpty(login))
            {
                _ConnectionString = DevExpress.Xpo.DB.MSSqlConnectionProvider.GetConnectionString(serverName, login, password, databaseName);
                _TrustedConnection = false;
            }
            else
            {
                _ConnectionString = DevExpress.Xpo.DB.MSSqlConnectionProvider.GetConnectionString(serverName, databaseName);
                _TrustedConnection = true;
            }

            try
            {
                // AutoCreateOption.SchemaOnly lets XPO create missing tables in the existing
                // database; it does not create the database itself. Connection failures are logged
                // and rethrown.
                GardatraUnitOfWork db = new GardatraUnitOfWork(XpoDefault.GetDataLayer(_ConnectionString, AutoCreateOption.SchemaOnly));

                ValnoRo.Permissions.Interfaces.IPermissionController permController = GardatraMain.Container.ResolveType<ValnoRo.Permissions.Interfaces.IPermissionController>();

                db.Init(serverName, databaseName, _TrustedConnection, login, password, permController.CurrentUserName, permController.CurrentUserGroupNames, UnitOfWorkType.Addresses);

                return db;
            }
            catch (Exception err)
            {
                GardatraMain.Logger.Error("Can't create new UnitOfWork", err);
                throw;
            }
        }

        /// <summary>
        /// For each of the four kinds the method throws InvalidOperationException if the shared
        /// data layer is not set yet. It then creates a unit on that layer, copies the server,
        /// database, credentials and user data from the registered session of the same kind, and
        /// connects. Because those values are read from the session, a kind whose layer survived a
        /// close but whose session is now null cannot be used here.
        /// </summary>
        public GardatraUnitOfWork GetNewUnitOfWork(UnitOfWorkType unitOfWorkType)
        {
            GardatraUnitOfWork unitOfWork = null;
            switch (unitOfWorkType)
            {
                case UnitOfWorkType.Addresses:
                    if (this._DBLayerAddressDB == null)
                        throw new InvalidOperationException("DataLayer of AddressDB not initialized! Call InitDefaultUnitOfWork with type 'Addresses' first");
                    unitOfWork = new GardatraUnitOfWork(this._DBLayerAddressDB);
                    // DefaultUnitOfWork is read for every argument, so the address session must be
                    // registered at this point, not only _DBLayerAddressDB.
                    unitOfWork.Init(this.DefaultUnitOfWork.ServerName, this.DefaultUnitOfWork.DatabaseName, this.DefaultUnitOfWork.TrustedConnection,
                                    this.DefaultUnitOfWork.SqlLogin, this.DefaultUnitOfWork.SqlPassword, this.DefaultUnitOfWork.UserShortName,
                                    this.DefaultUnitOfWork.UserGroupShortNames, unitOfWorkType);
                    unitOfWork.Connect();
                    break;
                case UnitOfWorkType.System:
                    if (this._DBLayerSystemDB == null)
                        throw new InvalidOperationException("DataLayer of SystemDB not initialized! Call InitDefaultUnitOfWork with type 'System' first");
                    unitOfWork = new GardatraUnitOfWork(this._DBLayerSystemDB);
                    unitOfWork.Init(this.UnitOfWorkSystemDB.ServerName, this.UnitOfWorkSystemDB.DatabaseName, this.UnitOfWorkSystemDB.TrustedConnection,
                                    this.UnitOfWorkSystemDB.SqlLogin, this.UnitOfWorkSystemDB.SqlPassword, this.UnitOfWorkSystemDB.UserShortName,
                                    this.UnitOfWorkSystemDB.UserGroupShortNames, unitOfWorkType);
                    unitOfWork.Connect();
                    break;
                case UnitOfWorkType.User:
                    if (this._DBLayerUserDB == null)
                        throw new InvalidOperationException("DataLayer of UserDB not initialized! Call InitDefaultUnitOfWork with type 'Users' first");
                    unitOfWork = new GardatraUnitOfWork(this._DBLayerUserDB);
                    unitOfWork.Init(this.UnitOfWorkUserDB.ServerName, this.UnitOfWorkUserDB.DatabaseName, this.UnitOfWorkUserDB.TrustedConnection,
                                    this.UnitOfWorkUserDB.SqlLogin, this.UnitOfWorkUserDB.SqlPassword, this.UnitOfWorkUserDB.UserShortName,
                                    this.UnitOfWorkUserDB.UserGroupShortNames, unitOfWorkType);
                    unitOfWork.Connect();
                    break;
                case UnitOfWorkType.Appointment:
                    if (this._DBLayerAppointmentDB == null)
                        throw new InvalidOperationException("DataLayer of ApointmentDB not initialized! Call InitDefaultUnitOfWork with type 'Appointment' first");
                    unitOfWork = new GardatraUnitOfWork(this._DBLayerAppointmentDB);
                    unitOfWork.Init(this.UnitOfWorkAppointmentDB.ServerName, this.UnitOfWorkAppointmentDB.DatabaseName, this.UnitOfWorkAppointmentDB.TrustedConnection,
                                    this.UnitOfWorkAppointmentDB.SqlLogin, this.UnitOfWorkAppointmentDB.SqlPassword, this.UnitOfWorkAppointmentDB.UserShortName,
                                    this.UnitOfWorkAppointmentDB.UserGroupShortNames, unitOfWorkType);
                    unitOfWork.Connect();
                    break;
                default:
                    break;
            }
            // The type is set again after Init, and every unit returned by this method has
            // property modification tracking switched on.
            unitOfWork.UnitOfWorkType = unitOfWorkType;
            unitOfWork.TrackPropertiesModifications = true;
            return unitOfWork;
        }

        /// <summary>
        /// Any value not listed falls back to Addresses. Together with the reverse overload below,
        /// the four kinds map one to one in both directions.
        /// </summary>
        private static GardatraDatabaseType MapDbType(UnitOfWorkType type)
        {
            switch (type)
            {
                case UnitOfWorkType.System: return GardatraDatabaseType.System;
                case UnitOfWorkType.User: return GardatraDatabaseType.User;
                case UnitOfWorkType.Appointment: return GardatraDatabaseType.Appointment;
                default: return GardatraDatabaseType.Addresses;
            }
        }

        private static UnitOfWorkType MapDbType(GardatraDatabaseType type)
        {
            switch (type)
            {
                case GardatraDatabaseType.User: return UnitOfWorkType.User;
                case GardatraDatabaseType.Appointment: return UnitOfWorkType.Appointment;
                case GardatraDatabaseType.System: return UnitOfWorkType.System;
                default: return UnitOfWorkType.Addresses;
            }
        }

        /// <summary>
        /// The event arguments are built only when there are subscribers. The server, database and
        /// login are read again from the controller at raise time, and the last argument is always
        /// empty.
        /// </summary>
        private void FireUnitOfWorkOpenedEvent(UnitOfWorkType type)
        {
            if (UnitOfWorkOpened != null)
            {
                ValnoRo.Database.Interfaces.IGardatraDatabaseSessionInfo sessionInfo = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseController>().GetDatabaseConnectionInfo(MapDbType(type));
                UnitOfWorkOpened(this, new UnitOfWorkOpenedEventArgs(type, sessionInfo.ConnectionInfo.ServerName, sessionInfo.ConnectionInfo.DatabaseName, sessionInfo.ConnectionInfo.Login, String.Empty));
            }
        }

        /// <summary>
        /// Unlike Closing, the Closed arguments carry only the type; all four string fields are
        /// empty.
        /// </summary>
        private void FireUnitOfWorkClosedEvent(UnitOfWorkType type)
        {
            if (UnitOfWorkClosed != null)
            {
                UnitOfWorkClosed(this, new UnitOfWorkClosedEventArgs(type, String.Empty, String.Empty, String.Empty, String.Empty));
            }
        }

        /// <summary>
        /// Reads the controller's connection info for the kind at raise time, so the arguments
        /// carry the server, database and login just like Opened.
        /// </summary>
        private void FireUnitOfWorkClosingEvent(UnitOfWorkType type)
        {
            if (UnitOfWorkClosing != null)
            {
                ValnoRo.Database.Interfaces.IGardatraDatabaseSessionInfo sessionInfo = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseController>().GetDatabaseConnectionInfo(MapDbType(type));
                UnitOfWorkClosing(this, new UnitOfWorkClosedEventArgs(type, sessionInfo.ConnectionInfo.ServerName, sessionInfo.ConnectionInfo.DatabaseName, sessionInfo.ConnectionInfo.Login, String.Empty));
            }
        }

        /// <summary>
        /// Selects the stored file path for the kind. It consults the converter only for a
        /// replicated database whose version is 0 or lies in the range from 7 up to, but not
        /// including, CurrentDatabaseVersion. For example, 0, 7 and 10 are checked, while 5 and 11
        /// are skipped. A conversion that is needed but returns false raises
        /// InvalidOperationException.
        /// </summary>
        private void ConvertReplication(UnitOfWorkType unitOfWorkType, bool isInReplication, int databaseVersion)
        {
            string adlFileName = "";

            switch (unitOfWorkType)
            {
                case UnitOfWorkType.Addresses:
                    adlFileName = _CurrentAddressDatabaseFile;
                    break;
                case UnitOfWorkType.System:
                    adlFileName = _CurrentSystemDatabaseFile;
                    break;
                case UnitOfWorkType.User:
                    adlFileName = _CurrentUserDatabaseFile;
                    break;
                case UnitOfWorkType.Appointment:
                    adlFileName = _CurrentAppointmentDatabaseFile;
                    break;
                default:
                    break;
            }

            if (isInReplication)
            {
                //nur Datenbanken seit Replikationsunterstützung konvertiert // dBVersion >= 7
                if ((databaseVersion == 0) || ((databaseVersion >= 7) && (databaseVersion < CurrentDatabaseVersion)))
                {
                    ValnoRo.Replication.Interfaces.IReplicationConverter iConverter = GardatraMain.Container.ResolveType<ValnoRo.Replication.Interfaces.IReplicationConverter>();
                    // A null converter from the container, or a NeedsConversion result of false,
                    // ends the method quietly.
                    if ((iConverter != null) && (iConverter.NeedsConversion(adlFileName, databaseVersion)))
                    {
                        if (!iConverter.ConvertReplication(adlFileName, databaseVersion))
                            throw new InvalidOperationException("Datenbank befindet sich in Replikation. Datenbank kann nicht geöffnet werden, da Subscriber");
                    }
                }
            }
        }

        /// <summary>
        /// Opens a new SqlConnection through GetConnection just for this query and passes it to the
        /// overload below.
        /// </summary>
        public int GetDatabaseVersion(UnitOfWorkType unitOfWorkType, string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword)
        {
            return GetDatabaseVersion(unitOfWorkType, GetConnection(serverName, databaseName, isTrustedConnection, sqlLogin, sqlPassword));
        }

        /// <summary>
        /// Looks up the kind's key in AP_SETTINGS. The key is compared case-insensitively through
        /// UPPER, so a row written as 'DatabaseVersion' matches 'DATABASEVERSION'. A stored '11'
        /// returns 11. No row gives null, which converts to 0, and a DBNull or non-numeric value
        /// throws into the catch, which also returns 0. A result of 0 therefore covers a missing
        /// value, an unreadable value and a failed query alike.
        /// </summary>
        public int GetDatabaseVersion(UnitOfWorkType unitOfWorkType, SqlConnection connection)
        {
            try
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();

                string sqlCommand = "";
                switch (unitOfWorkType)
                {
                    case UnitOfWorkType.Addresses:
                        sqlCommand = @"SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE UPPER(PROPERTY_NAME)= N'DATABASEVERSION'";
                        break;
                    case UnitOfWorkType.System:
                        sqlCommand = @"SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE UPPER(PROPERTY_NAME)= N'DATABASEVERSIONSYSTEM'";
                        break;
                    case UnitOfWorkType.User:
                        sqlCommand = @"SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE UPPER(PROPERTY_NAME)= N'DATABASEVERSIONUSER'";
                        break;
                    case UnitOfWorkType.Appointment:
                        sqlCommand = @"SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE UPPER(PROPERTY_NAME)= N'DATABASEVERSIONAPPOINTMENTS'";
                        break;
                    default:
                        break;
                }

                if (!String.IsNullOrEmpty(sqlCommand))
                {
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = sqlCommand;
                    return Convert.ToInt32(command.ExecuteScalar());
                }
                else
                    return 0;
            }
            catch (Exception err)
            {
                GardatraMain.Logger.Error(string.Format("Error reading Database Version"), err);
                return 0;
            }
        }

        public void UpdateDatabaseVersion(UnitOfWorkType unitOfWorkType, string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword)
        {
            UpdateDatabaseVersion(unitOfWorkType, GetConnection(serverName, databaseName, isTrustedConnection, sqlLogin, sqlPassword));
        }

        /// <summary>
        /// Writes CurrentDatabaseVersion, read through GardatraMain.UnitOfWorkProvider rather than
        /// this instance, under the kind's key. The row is updated if it exists and inserted
        /// otherwise. Unlike the schema version writer, this method does not open the connection,
        /// and a failed command is only logged.
        /// </summary>
        public void UpdateDatabaseVersion(UnitOfWorkType unitOfWorkType, SqlConnection connection)
        {

            using (SqlCommand command = connection.CreateCommand())
            {
                string propertyName = "";
                switch (unitOfWorkType)
                {
                    case UnitOfWorkType.Addresses:
                        propertyName = @"DatabaseVersion";
                        break;
                    case UnitOfWorkType.Appointment:
                        propertyName = @"DatabaseVersionAppointments";
                        break;
                    case UnitOfWorkType.System:
                        propertyName = @"DatabaseVersionSystem";
                        break;
                    case UnitOfWorkType.User:
                        propertyName = @"DatabaseVersionUser";
                        break;
                    default:
                        break;
                }

                if (!String.IsNullOrEmpty(propertyName))
                {
                    // Example for Appointment: the row named DatabaseVersionAppointments gets
                    // PROPERTY_VALUE N'11'. The value is stored as text, and GetDatabaseVersion
                    // converts it back to an int.
                    command.CommandText = String.Format("if exists(Select * from AP_SETTINGS where PROPERTY_NAME = N'{0}') UPDATE AP_SETTINGS SET PROPERTY_VALUE = N'{1}' where PROPERTY_NAME = N'{0}' else INSERT INTO AP_SETTINGS (PROPERTY_NAME,PROPERTY_VALUE) VALUES (N'{0}', N'{1}')", propertyName, GardatraMain.UnitOfWorkProvider.CurrentDatabaseVersion);
                    try
                    {
                        command.ExecuteScalar();
                    }
                    catch (Exception err)
                    {
                        GardatraMain.Logger.Error(@"Error Updating DatabaseVersion", err);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as GetDatabaseVersion: opens a fresh connection and delegates to the
        /// overload that takes a connection.
        /// </summary>
        public int GetDatabaseSchemaVersion(UnitOfWorkType unitOfWorkType, string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword)
        {
            return GetDatabaseSchemaVersion(unitOfWorkType, GetConnection(serverName, databaseName, isTrustedConnection, sqlLogin, sqlPassword));
        }

        /// <summary>
        /// Mirrors GetDatabaseVersion with the schema keys. A missing row, an unparseable value or
        /// any failure yields 0, and 0 is below every target schema version.
        /// </summary>
        public int GetDatabaseSchemaVersion(UnitOfWorkType unitOfWorkType, SqlConnection connection)
        {
            try
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();

                string sqlCommand = "";
                switch (unitOfWorkType)
                {
                    case UnitOfWorkType.Addresses:
                        sqlCommand = @"SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE UPPER(PROPERTY_NAME)= N'DATABASESCHEMAVERSION'";
                        break;
                    case UnitOfWorkType.System:
                        sqlCommand = @"SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE UPPER(PROPERTY_NAME)= N'DATABASESCHEMAVERSIONSYSTEM'";
                        break;
                    case UnitOfWorkType.User:
                        sqlCommand = @"SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE UPPER(PROPERTY_NAME)= N'DATABASESCHEMAVERSIONUSER'";
                        break;
                    case UnitOfWorkType.Appointment:
                        sqlCommand = @"SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE UPPER(PROPERTY_NAME)= N'DATABASESCHEMAVERSIONAPPOINTMENTS'";
                        break;
                    default:
                        break;
                }

                if (!String.IsNullOrEmpty(sqlCommand))
                {
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = sqlCommand;
                    return Convert.ToInt32(command.ExecuteScalar()); ;
                }
                else
                    return 0;
            }
            catch (Exception err)
            {
                GardatraMain.Logger.Error(string.Format("Error Reading Database Schema Version"), err);
                return 0;
            }
        }

        /// <summary>
        /// Opens a fresh connection and delegates, like the other string-argument overloads.
        /// </summary>
        public void UpdateDatabaseSchemaVersion(UnitOfWorkType unitOfWorkType, string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword)
        {
            UpdateDatabaseSchemaVersion(unitOfWorkType, GetConnection(serverName, databaseName, isTrustedConnection, sqlLogin, sqlPassword));
        }

        /// <summary>
        /// Writes the constant target for the kind, for example 87 for Addresses. An unknown kind
        /// writes nothing. The connection is opened if needed, but Open sits outside the try and
        /// its failures propagate, while command failures are only logged.
        /// </summary>
        public void UpdateDatabaseSchemaVersion(UnitOfWorkType unitOfWorkType, SqlConnection connection)
        {
            string propertyName = "";
            int version = 0;
            switch (unitOfWorkType)
            {
                case UnitOfWorkType.Addresses:
                    propertyName = @"DatabaseSchemaVersion";
                    version = DatabaseSchemaVersionAddresses;
                    break;
                case UnitOfWorkType.System:
                    propertyName = @"DatabaseSchemaVersionSystem";
                    version = DatabaseSchemaVersionSystem;
                    break;
                case UnitOfWorkType.User:
                    propertyName = @"DatabaseSchemaVersionUser";
                    version = DatabaseSchemaVersionUser;
                    break;
                case UnitOfWorkType.Appointment:
                    propertyName = @"DatabaseSchemaVersionAppointments";
                    version = DatabaseSchemaVersionAppointments;
                    break;
                default:
                    break;
            }
            if (!String.IsNullOrEmpty(propertyName))
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();

                SqlCommand command = connection.CreateCommand();
                command.CommandText = String.Format("if exists(Select * from AP_SETTINGS where PROPERTY_NAME = N'{0}') UPDATE AP_SETTINGS SET PROPERTY_VALUE = N'{1}' where PROPERTY_NAME = N'{0}' else INSERT INTO AP_SETTINGS (PROPERTY_NAME,PROPERTY_VALUE) VALUES (N'{0}', N'{1}')",propertyName, version);
                try
                {
                    command.ExecuteScalar();

                }
                catch (Exception err)
                {
                    GardatraMain.Logger.Error(@"Error Updating DatabaseVersion", err);
                }
            }
        }

        /// <summary>
        /// Builds the connection string with GardatraUnitOfWork.GetSQLConnectionString, not with
        /// the private builder in this class, and returns an already opened connection. Open
        /// failures propagate to the caller.
        /// </summary>
        private SqlConnection GetConnection(string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword)
        {
            SqlConnection connection = new SqlConnection(GardatraUnitOfWork.GetSQLConnectionString(serverName, databaseName, isTrustedConnection, sqlLogin, sqlPassword));
            connection.Open();

            return connection;
        }

        public ReplicationType GetReplicationType(string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword, UnitOfWorkType unitOfWorkType)
        {
            return GetReplicationType(GetConnection(serverName, databaseName, isTrustedConnection, sqlLogin, sqlPassword), unitOfWorkType);
        }

        /// <summary>
        /// Runs three probes. The first asks whether SYSMERGEPUBLICATIONS exists and has rows. The
        /// second asks whether the first publication's publisher is this server and database. The
        /// third asks whether the kind's table is a merge article. For example, with a publication
        /// present, a matching publisher and one article row, the result is Publication; with no
        /// article row, the result is NoReplication. Each failed probe falls back to false or 0,
        /// and any other error is logged and gives NoReplication.
        /// </summary>
        public ReplicationType GetReplicationType(SqlConnection connection, UnitOfWorkType unitOfWorkType)
        {
            try
            {
                ReplicationType replicationType = ReplicationType.NoReplication;

                if (connection.State != ConnectionState.Open)
                    connection.Open();
                using (SqlCommand command = connection.CreateCommand())
                {
                    // If the table is missing, the batch returns no result set, ExecuteScalar
                    // gives null, and the int test below leaves isInReplication false.
                    command.CommandText = "IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SYSMERGEPUBLICATIONS'))" +
                        " BEGIN SELECT COUNT(*) FROM SYSMERGEPUBLICATIONS END";
                    bool isInReplication = false;
                    try
                    {
                        object exec = command.ExecuteScalar();
                        // COUNT(*) comes back as an int, so only a real count passes this type
                        // test, and a count of 0 still means no replication.
                        if (exec is int)
                            isInReplication = Convert.ToInt32(exec) > 0;
                    }
                    catch (Exception)
                    {
                        isInReplication = false;
                    }

                    if (isInReplication)
                    {
                        // ExecuteScalar reads only the first row, so when several publications
                        // exist, only the first decides whether this database counts as the
                        // publisher.
                        command.CommandText = @"SELECT CASE PUBLISHER WHEN CONVERT(CHAR(128), SERVERPROPERTY('SERVERNAME')) THEN CASE PUBLISHER_DB WHEN DB_NAME() THEN 1 ELSE 0 END ELSE 0 END AS ISPUBLISHER FROM SYSMERGEPUBLICATIONS";
                        bool isPublisher = false;
                        try
                        {
                            isPublisher = (int)command.ExecuteScalar() > 0;
                        }
                        catch (Exception)
                        {
                            isPublisher = false;
                        }

                        // One fixed table name for each kind is looked up among the merge articles
                        // to decide whether that kind's data takes part in the replication.
                        string tableName = "";
                        switch (unitOfWorkType)
                        {
                            case UnitOfWorkType.Addresses:
                                tableName = "ADDRESSES";
                                break;
                            case UnitOfWorkType.System:
                                tableName = "AUSWAHLLISTEN";
                                break;
                            case UnitOfWorkType.User:
                                tableName = "USERS";
                                break;
                            case UnitOfWorkType.Appointment:
                                tableName = "APPOINTMENTS";
                                break;
                            default:
                                break;
                        }
                        
                        int result = 0;
                        if (tableName != "")
                        {
                            command.CommandText = String.Format("SELECT COUNT(*) FROM SYSMERGEARTICLES WHERE NAME='{0}'", tableName); ;
                            try
                            {
                                result = (int)command.ExecuteScalar();
                            }
                            catch (Exception)
                            {
                                result = 0;
                            }
                        }


                        // Zero articles gives NoReplication even though publications exist;
                        // otherwise the publisher flag chooses between Publication and
                        // Subscription.
                        if (result == 0)
                            replicationType = ReplicationType.NoReplication;
                        else
                            replicationType = (isPublisher) ? ReplicationType.Publication : ReplicationType.Subscription;
                    }
                }
                return replicationType;
            }
            catch (Exception exc)
            {
                GardatraMain.Logger.Error(exc);
                return ReplicationType.NoReplication;
            }
        }

        /// <summary>
        /// The publication name is the default database's name with quotes doubled plus "_Publ"; a
        /// database named Sales'DB, for example, gives 'Sales''DB_Publ'. The method returns true
        /// when replicate_ddl is 1 and false for any other value. It returns null when
        /// sp_helpmergepublication yields no row. DefaultUnitOfWork must be set.
        /// </summary>
        public bool? GetReplicationDDLOption()
        {
            string cmd = String.Format(@"DECLARE @publicationName AS sysname SET @publicationName = N'{0}'; exec sp_helpmergepublication @publication=@publicationName", EscapeSqlLiteral(this.DefaultUnitOfWork.DatabaseName) + "_Publ");

            using (SqlDataReader sqlReader = this.DefaultUnitOfWork.ExecuteReader(cmd))
            {
                if ((sqlReader != null) && (sqlReader.HasRows) && (sqlReader.Read()))
                {
                    return sqlReader.GetInt32(sqlReader.GetOrdinal("replicate_ddl")) == 1;
                }
            }
            return null;
        }

        public bool SetReplicationDDLOption()
        {
            // The script walks every merge article and adds its columns with snapshot invalidation
            // and subscription reinitialisation. It then switches the publication's replicate_ddl
            // property on and starts the snapshot job. The FETCH_STATUS check comes after @CMD is
            // built but before EXEC, so the failed last fetch executes nothing.
            string cmd = String.Format(@"--ACHTUNG: Vorher Ausführung alle Abonnenten synchronisieren um Datenverlust zu vermeiden
 DECLARE @database AS sysname;
 DECLARE @mergepublication AS sysname;
 --ANPASSEN ==================================================
 --Name der Publikation======================================
 SET @mergepublication = '{0}';
 --Datenbank, für die die Publikation eingerichtet wurde.
 SET @database = '{1}';
 --==========================================================
 EXEC('USE [' + @database + ']')
 DECLARE @ALLMERGEARTICLES TABLE(
 [ARTICLENAME] NVARCHAR(255) );
 INSERT INTO @ALLMERGEARTICLES SELECT NAME FROM dbo.sysmergearticles
 DECLARE @CURRENTARTICLENAME nvarchar(255)
 DECLARE ARTICLECURSOR CURSOR FOR SELECT A.ARTICLENAME FROM @ALLMERGEARTICLES A ORDER BY A.ARTICLENAME
 DECLARE @CMD NVARCHAR(4000)
 --Für alle MergeArtikel die fehlenden Spalten aktivieren.
 OPEN ARTICLECURSOR
 WHILE 1 = 1
 BEGIN
 FETCH ARTICLECURSOR INTO @CURRENTARTICLENAME
 SET @CMD = N'sp_mergearticlecolumn @publication =[' + @mergepublication + '],
 @article = '+@CURRENTARTICLENAME+',
 @column = NULL,
 @operation = N''add'',
 @force_invalidate_snapshot = 1,
 @force_reinit_subscription = 1'
 IF @@FETCH_STATUS != 0 BREAK
 EXEC(@CMD)
 END
 CLOSE ARTICLECURSOR
 DEALLOCATE ARTICLECURSOR
 --Option 'Replicate Schema Changes' der Publikation aktivieren
 EXEC sp_changemergepublication @publication = @mergepublication,
 @property = N'replicate_ddl',
 @value = 1,
 @force_invalidate_snapshot = 1,
 @force_reinit_subscription = 1;
 --Snapshot JOB starten
 exec sys.sp_startpublication_snapshot @publication = @mergepublication"
,EscapeSqlLiteral(this.DefaultUnitOfWork.DatabaseName) + "_Publ", EscapeSqlLiteral(this.DefaultUnitOfWork.DatabaseName));

            // The result is only whether ExecuteNonQuery reports a count above zero; the method
            // does not read replicate_ddl back. GetReplicationDDLOption does that.
            return this.DefaultUnitOfWork.ExecuteNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, for example a'b
        /// becomes a''b. A null value stays null, and String.Format then renders it as an empty
        /// string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Builds an ADO.NET connection string through the System.Data.SqlClient provider factory.
        /// A trusted connection adds Integrated Security=SSPI; otherwise the User ID and Password
        /// keys carry the given SQL login. InitUnitOfWorkExternal uses this string next to the
        /// XPO-format one.
        /// </summary>
        private string GetSQLConnectionString(string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SqlClient");
            DbConnectionStringBuilder builder = factory.CreateConnectionStringBuilder();

            if (isTrustedConnection)
            {
                builder.Add("Server", serverName);
                builder.Add("Initial Catalog", databaseName);
                builder.Add("Integrated Security", "SSPI");
            }
            else
            {
                builder.Add("Server", serverName);
                builder.Add("Initial Catalog", databaseName);
                builder.Add("User ID", sqlLogin);
                builder.Add("Password", sqlPassword);
            }

            return builder.ConnectionString;
        }

        /// <summary>
        /// Acts only for the Addresses kind. It drops AP_RELATIONS when that table exists but has
        /// no ID column, and leaves the table alone when the column is present or the table is
        /// absent. Failures are logged as warnings and never thrown.
        /// </summary>
        private void PerformPreOpenActions(UnitOfWorkType dbType, string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword)
        {
            try
            {
                if (dbType == UnitOfWorkType.Addresses)
                {
                    using (SqlConnection sqlConnection = new SqlConnection(GardatraUnitOfWork.GetSQLConnectionString(serverName, databaseName, isTrustedConnection, sqlLogin, sqlPassword)))
                    {
                        sqlConnection.Open();
                        using (SqlCommand Cmdb = sqlConnection.CreateCommand())
                        {
                            Cmdb.CommandText = @"IF NOT EXISTS ( SELECT * FROM INFORMATION_SCHEMA.COLUMNS
                  WHERE  UPPER(TABLE_NAME)='AP_RELATIONS' AND UPPER(COLUMN_NAME)='ID') 
                  AND EXISTS ( SELECT * FROM INFORMATION_SCHEMA.TABLES
                  WHERE  UPPER(TABLE_NAME)='AP_RELATIONS')
                  DROP TABLE [AP_RELATIONS]";
                            Cmdb.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GardatraMain.Logger.Warn(@"Error Performing PreOpen Actions: ", err);
            }
        }

        /// <summary>
        /// Selects every registered IDatabaseUpdate whose DatabaseType flags include this kind, so
        /// an update marked Addresses|User is picked for both kinds. It returns false when the user
        /// declines the conversion or when anything throws. Otherwise it returns true, including
        /// when no update applies.
        /// </summary>
        private bool PerformModuleDatabaseUpdate(GardatraDatabaseType databaseType, string connectionString, ValnoRo.Database.Interfaces.UpdatePoint updatePoint, int databaseSchemaVersion)
        {

            try
            {
                IEnumerable<ValnoRo.Database.Interfaces.IDatabaseUpdate> databaseUpdates = GardatraMain.Container.ResolveAll<ValnoRo.Database.Interfaces.IDatabaseUpdate>().Where(du => du.DatabaseType.HasFlag(databaseType));
                IEnumerable<ValnoRo.Database.Interfaces.IDatabaseUpdate> updates = null;

                int currentSchemaVersion = 0;
                switch (databaseType)
                {
                    case GardatraDatabaseType.Addresses:
                        currentSchemaVersion = DatabaseSchemaVersionAddresses;
                        break;
                    case GardatraDatabaseType.User:
                        currentSchemaVersion = DatabaseSchemaVersionUser;
                        break;
                    case GardatraDatabaseType.Appointment:
                        currentSchemaVersion = DatabaseSchemaVersionAppointments;
                        break;
                    case GardatraDatabaseType.System:
                        currentSchemaVersion = DatabaseSchemaVersionSystem;
                        break;
                    default:
                        break;
                }

                if (databaseUpdates.Any())
                {
                    // The prompt appears only at BeforeXPOInitialization and only when the stored
                    // version is below the target. For example, a stored 85 against a target of 87
                    // for Addresses prompts, while a stored 87 skips the prompt but still runs the
                    // updates registered for this point that report NeedUpdate.
                    if ((databaseSchemaVersion < currentSchemaVersion) && (updatePoint == ValnoRo.Database.Interfaces.UpdatePoint.BeforeXPOInitialization))
                    {
                        using (SqlConnection Con = new SqlConnection(connectionString))
                        {
                            Con.Open();
                            ValnoRo.Database.Interfaces.IDatabaseUpdateUI updateUI = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseUpdateUI>();
                            // The query is deferred, so each enumeration, through Count() or
                            // inside AksForConversion, calls NeedUpdate again on the open
                            // connection.
                            IEnumerable<ValnoRo.Database.Interfaces.IDatabaseUpdate> convertUpdates = databaseUpdates
                                .Where(upd => upd.ReportsProgress && (upd.UpdateSteps != null) && (upd.UpdateSteps.Count() > 0) && upd.NeedUpdate(Con, databaseSchemaVersion));

                            if (convertUpdates != null && convertUpdates.Count() > 0 && !updateUI.AksForConversion(convertUpdates))
                            {
                                return false;
                            }
                        }
                    }
                    // Only updates registered for the requested UpdatePoint run. If no update
                    // matches the kind at all, updates stays null and the method returns true.
                    updates = databaseUpdates.Where(upd => upd.UpdatePoint == updatePoint);
                }

                if (updates != null && updates.Count() > 0)
                {
                    using (SqlConnection Con = new SqlConnection(connectionString))
                    {
                        Con.Open();
                        // Progress-reporting updates with at least one step that say they need
                        // updating are collected for the UI batch that runs last.
                        IEnumerable<ValnoRo.Database.Interfaces.IDatabaseUpdate> reportingUpdates = updates.Where(upd => upd.ReportsProgress && (upd.UpdateSteps != null) && (upd.UpdateSteps.Count() > 0));
                        List<ValnoRo.Database.Interfaces.IDatabaseUpdate> UIreportingUpdates = new List<ValnoRo.Database.Interfaces.IDatabaseUpdate>();
                        if (reportingUpdates.Count() > 0)
                        {
                            foreach (ValnoRo.Database.Interfaces.IDatabaseUpdate upd in reportingUpdates)
                            {
                                if (upd.NeedUpdate(Con, databaseSchemaVersion))
                                {
                                    UIreportingUpdates.Add(upd);
                                }
                            }
                        }

                        // Updates without progress reporting run first and directly. Updates with
                        // ReportsProgress never run in this loop, even those that have no steps
                        // and so are not in the UI list.
                        foreach (ValnoRo.Database.Interfaces.IDatabaseUpdate upd in updates)
                        {
                            if (!upd.ReportsProgress && !UIreportingUpdates.Contains(upd) && upd.NeedUpdate(Con, databaseSchemaVersion))
                                upd.DoUpdate(Con);
                        }
                        // The UI-driven updates run in one batch on the same open connection,
                        // after all direct updates.
                        if (UIreportingUpdates.Count > 0)
                            GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseUpdateUI>().DoUpdate(UIreportingUpdates, Con);

                    }
                }
                return true;
            }
            catch (Exception err)
            {
                GardatraMain.Logger.Warn(@"Error Performing PerformModuleDatabaseUpdate: ", err);
                return false;
            }
        }

        #region "Reflection on types"
        /// <summary>
        /// Yields every type in the assembly of GardatraMain that carries the database attribute
        /// with this database type. Lazy: the assembly is scanned when the result is enumerated.
        /// </summary>
        public IEnumerable<Type> GetObjectsByAttribute(GardatraDatabaseType databaseType)
        {
            // Only the assembly that defines GardatraMain is scanned; attribute-marked types in
            // other assemblies are not found.
            var assembly = System.Reflection.Assembly.GetAssembly(typeof(GardatraMain));
            System.Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException e)
            {

                // When some types fail to load, e.Types still lists the ones that loaded and holds
                // null for each failure; the filter below skips the nulls, so a partial list is
                // returned instead of an exception.
                types = e.Types;

            }
            foreach (Type t in types.Where(t => t != null))
            {
                // With inherit set to true, an attribute on a base class also marks its
                // subclasses. A type carrying several attributes with this database type is
                // yielded once for each of them.
                var attributes = t.GetCustomAttributes(typeof(GardatraDatabaseAttribute), true);
                if (attributes.Length == 0) continue;
                foreach (GardatraDatabaseAttribute att in attributes)
                {
                    if (att != null && att.DatabaseType == databaseType)
                        yield return t;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads BACKWARD_COMP_LEVEL of the publication on this server and database whose name is
        /// the database name plus _Publ, compared against its uppercased form. The connection must
        /// already be open. An empty result converts to 0, and any error also returns 0.
        /// </summary>
        public int GetPublicationCompatibilityLevel(SqlConnection connection)
        {

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = @"Select BACKWARD_COMP_LEVEL from SYSMERGEPUBLICATIONS WHERE PUBLISHER = CONVERT(CHAR(128), SERVERPROPERTY('SERVERNAME')) AND PUBLISHER_DB = DB_NAME() AND NAME = UPPER(DB_NAME()+N'_Publ')";
                try
                {
                    return Convert.ToInt32(command.ExecuteScalar());

                }
                catch
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// Passes the file path to the replication converter; when the container returns no
        /// converter, the call does nothing.
        /// </summary>
        public void ShowRemoveReplicationDialog(string adlFileName)
        {
            ValnoRo.Replication.Interfaces.IReplicationConverter iConverter = GardatraMain.Container.ResolveType<ValnoRo.Replication.Interfaces.IReplicationConverter>();
            if (iConverter != null)
                iConverter.ShowRemoveReplicationDialog(adlFileName);
        }

        /// <summary>
        /// Sets XpoDefault.Session to null, then builds a fresh ReflectionDictionary from the
        /// attribute-marked types of this kind. For Addresses it also adds dynamic classes, so the
        /// dictionary is complete before the ThreadSafeDataLayer is built from it. The method then
        /// replaces the kind's data layer, asks the controller to initialise the database only if
        /// no session is registered for the kind yet, and raises Opened.
        /// </summary>
        internal void InitUnitOfWorkExternal(GardatraDatabaseType databaseType, string serverName, string databaseName, string login, string password)
        {
            XpoDefault.Session = null;
            ReflectionDictionary dict = new ReflectionDictionary();

            string _ConnectionString = string.Empty;
            string _SQLConnectionString = string.Empty;
            bool _TrustedConnection = true;
            if (!string.IsNullOrEmpty(login))
            {
                _ConnectionString = DevExpress.Xpo.DB.MSSqlConnectionProvider.GetConnectionString(serverName, login, password, databaseName);
                _TrustedConnection = false;
            }
            else
            {
                _ConnectionString = DevExpress.Xpo.DB.MSSqlConnectionProvider.GetConnectionString(serverName, databaseName);
                _TrustedConnection = true;
            }
            // Two connection strings are produced: the XPO format for the data store, and the
            // plain SqlClient format passed to the dynamic class creator.
            _SQLConnectionString = GetSQLConnectionString(serverName, databaseName, _TrustedConnection, login, password);

            System.Type[] xpAssemblyTypes = GardatraMain.UnitOfWorkProvider.GetObjectsByAttribute(databaseType).ToArray();
            // Registers class infos for every type found; the returned list is not kept.
            dict.CollectClassInfos(xpAssemblyTypes).ToList();
            if (databaseType == GardatraDatabaseType.Addresses)
            {
                GardatraMain.Container.ResolveType<IDynamicClassCreator>().CreateDynamicClasses(dict, UnitOfWorkType.Addresses, _ConnectionString, _SQLConnectionString, serverName, databaseName, login, password);

                IFactoryStrategy iFactoryStrategy = GardatraMain.Container.ResolveType<IFactoryStrategy>();
            }
            Database.Interfaces.IDatabaseController dbCtrl = GardatraMain.Container.ResolveType<Database.Interfaces.IDatabaseController>();
            // SchemaAlreadyExists tells XPO not to change the schema, so the tables must already
            // match the dictionary.
            IDataStore ds = XpoDefault.GetConnectionProvider(_ConnectionString, AutoCreateOption.SchemaAlreadyExists);
            // Starts as Addresses. A database type outside the four cases sets no data layer, yet
            // Opened is still raised for Addresses.
            UnitOfWorkType type = UnitOfWorkType.Addresses;
            switch (databaseType)
            {
                case GardatraDatabaseType.Addresses:
                    _DBLayerAddressDB = new ThreadSafeDataLayer(dict, ds);
                    // When a session is already registered, only the data layer is replaced. Later
                    // GetNewUnitOfWork calls use the new layer, while the registered session keeps
                    // its own.
                    if(_DefaultDatabaseSession == null)
                        dbCtrl.InitDatabase(databaseType, new Database.Classes.SqlServerConnectionInfo(serverName, databaseName, login, password));
                    type = UnitOfWorkType.Addresses;
                    break;
                case GardatraDatabaseType.System:
                    _DBLayerSystemDB = new ThreadSafeDataLayer(dict, ds);
                    if (_DefaultDatabaseSessionSystem == null)
                        dbCtrl.InitDatabase(databaseType, new Database.Classes.SqlServerConnectionInfo(serverName, databaseName, login, password));
                    type = UnitOfWorkType.System;
                    break;
                case GardatraDatabaseType.User:
                    _DBLayerUserDB = new ThreadSafeDataLayer(dict, ds);
                    if (_DefaultDatabaseSessionUser == null)
                        dbCtrl.InitDatabase(databaseType, new Database.Classes.SqlServerConnectionInfo(serverName, databaseName, login, password));
                    type = UnitOfWorkType.User;
                    break;
                case GardatraDatabaseType.Appointment:
                    _DBLayerAppointmentDB = new ThreadSafeDataLayer(dict, ds);
                    if (_DefaultDatabaseSessionAppointment == null)
                        dbCtrl.InitDatabase(databaseType, new Database.Classes.SqlServerConnectionInfo(serverName, databaseName, login, password));
                    type = UnitOfWorkType.Appointment;
                    break;
                default:
                    break;
            }
            // Raised even when InitDatabase was skipped because a session already existed.
            FireUnitOfWorkOpenedEvent(type);
        }
    }
}
