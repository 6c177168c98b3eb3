using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo.Help;
using ValnoRo.Logging;
using ValnoRo.Permissions;
using ValnoRo.Properties;
using ValnoRo.SystemInfo;
using ValnoRo.Types;
using ValnoRo.Utilities;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.Utilities.Classes;
using ValnoRo.Utilities.Interfaces;
using Microsoft.Practices.Unity.Configuration;
using System.Configuration;
using System.Security.AccessControl;
using System.Security.Principal;
using ValnoRo.Exceptions;
using ValnoRo.Help.Interfaces;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo {
    /// <summary>
    /// Der zentrale Einstiegspunkt für Gardatra-Funktionalität
    /// </summary>
    public static class GardatraMain {
        /// <summary>
        /// Die Vergabe von ApiKeys soll derzeit verhindert werden. Erst wenn wir wirklich
        /// einmal loslegen wollen, kann dies dynamisch und dynamischer vor
        /// sich gehen.
        /// </summary>
        private const string API_KEY_INTERNAL = "{8DF3AB60-DA9F-465d-842C-BB90F0487E89}";
        private const string API_KEY_EXTERNAL = "{4C39167B-42BD-46DB-8456-BF1CB8E6BD15}";
        
        private static IGardatraUnityContainer         container;
        private static IUnitOfWorkProvider          unitOfWorkProvider;
        private static IGardatraLogger                 logger;
        private static IGardatraHelpManager            helpManager;
        private static Form                         _mainForm;	
        private static Form                         _currentParentForm;
        private static IntPtr						_currentParentHandle;
        private static GardatraApplicationCode         applicationCode;
        private static UnityScope                   gardatraUnityScope;
        private static string                       modulePath = "";
        private static string                       systemPath = "";
        private static string                       userPath = "";
        private static string                       groupPath = "";
        private static string                       documentationPath = "";
        private static string                       localPath = "";
        private static string                       programPath = "";
        private static string                       exeFullPath = "";
        private static IGardatraSystemInfo             gardatraSystemInfoObject;
        private static IConfigManager               configManager = new ConfigManagerDummy();
        private static readonly IGardatraStatusInfo    gardatraStatusInfoObject;
        private static bool                         cacheProvider;
        private static bool                         isLocalRunning;
        private const string                        ADDRESSPLUS_FILENAME = "gardatra.exe";
        private const string                        WINPLUSSYS_FILENAME = "Winplus.sys";
        private const string                        LOCALPATH_FILENAME = "LocalPath12.ini";
        private const string                        ADDRESSPLUS_SECTION = "gardatra Adress PLUS";
        private const string                        COMMANDLINE_SYSARG = "SYSDIR:";
        

        static GardatraMain() {
            IsRunningAsUnitTest     = false;
            cacheProvider           = true;
            applicationCode         = GardatraApplicationCode.FatClient;
            gardatraUnityScope         = UnityScope.BasicAssemblies | UnityScope.ModuleAssemblies;
            gardatraSystemInfoObject   = new GardatraSystemInfoDummy();
            gardatraStatusInfoObject   = new GardatraStatusInfo();
            _currentParentHandle    = IntPtr.Zero;
        }

        /// <summary>
        /// Standard-Anwendungstitel
        /// </summary>
        public static string MessageBoxTitle {
            get {
                return Resources.MSG_BOXTITLE;
            }
        }

        /// <summary>
        /// Dependency Injection Container
        /// </summary>
        public static UnityScope GardatraUnityScope {
            get {
                return gardatraUnityScope;
            }
            set {
                gardatraUnityScope = value;
            }
        }

        /// <summary>
        /// Der Container selber
        /// </summary>
        public static IGardatraUnityContainer Container {
            get {
                if (container == null) {
#if (DEBUG)
                    var sw = new System.Diagnostics.Stopwatch();
                    sw.Start();
#endif
                    UnityConfigurationSection systemAssemblies              = null;
                    UnityConfigurationSection moduleAssemblies              = null;
                    UnityConfigurationSection basicAssemblies               = null;
                    UnityConfigurationSection olAddinModuleAssemblies       = null;
                    UnityConfigurationSection outlookSynchronizerAssemblies = null;
                    var asm = typeof(GardatraMain);
                    
                    if (Assembly.GetAssembly(asm).Location.ToLower().Contains("asp.net")) {
                        if (gardatraUnityScope.HasFlag(UnityScope.BasicAssemblies)) {
                            basicAssemblies = (UnityConfigurationSection)ConfigurationManager.GetSection("unityBasicAssemblies");
                        }

                        if (gardatraUnityScope.HasFlag(UnityScope.ModuleAssemblies)) {
                            moduleAssemblies = (UnityConfigurationSection)ConfigurationManager.GetSection("unityModuleAssemblies");
                        }    
                        
                        if (gardatraUnityScope.HasFlag(UnityScope.ProgramAssemblies)) {
                            systemAssemblies = (UnityConfigurationSection)ConfigurationManager.GetSection("unityProgramAssemblies");
                        }
                        
                        if (gardatraUnityScope.HasFlag(UnityScope.OlAddinModuleAssemblies)) {
                            olAddinModuleAssemblies = (UnityConfigurationSection)ConfigurationManager.GetSection("unityOlAddinModuleAssemblies");
                        }

                        if (gardatraUnityScope.HasFlag(UnityScope.OutlookSynchronizerProgramAssemblies)) {
                            outlookSynchronizerAssemblies = (UnityConfigurationSection)ConfigurationManager.GetSection("unityOutlookSynchronizerProgramAssemblies");
                        }
                    } else {
                        var configFileMap = new ExeConfigurationFileMap();
                        var directoryName = Path.GetDirectoryName(Assembly.GetAssembly(asm).Location);
                        
                        if (directoryName != null) {
                            var      fileInfo   = new Uri(directoryName);
                            var      configPath = fileInfo.LocalPath;

                            if (configPath.Contains(@"AppData\Local\assembly\dl3\")) {
                                var registryKey = RegUtils.OpenPath(RegArea.LocalMachine, @"SOFTWARE\gardatra", false, RegScope.Bit64);
                                var moduleDir   = registryKey?.GetValue("ModuleDir", null, RegScope.Bit6432) as string;
                                configPath =  moduleDir;
                                registryKey?.Close();
                            }

                            configFileMap.ExeConfigFilename = Path.Combine(configPath, "Unity.config");
                            modulePath = configPath;
                        }
                        
                        var userSettings     = ConfigurationManager.OpenMappedExeConfiguration(configFileMap,  ConfigurationUserLevel.None);
                        try {
                            if (gardatraUnityScope.HasFlag(UnityScope.BasicAssemblies)) {
                                basicAssemblies = (UnityConfigurationSection)userSettings.GetSection("unityBasicAssemblies");
                            }
                            
                            if (gardatraUnityScope.HasFlag(UnityScope.ModuleAssemblies)) {
                                moduleAssemblies = (UnityConfigurationSection)userSettings.GetSection("unityModuleAssemblies");
                            }
                            
                            if (gardatraUnityScope.HasFlag(UnityScope.ProgramAssemblies)) {
                                systemAssemblies = (UnityConfigurationSection)userSettings.GetSection("unityProgramAssemblies");
                            }

                            if (gardatraUnityScope.HasFlag(UnityScope.OlAddinModuleAssemblies)) {
                                olAddinModuleAssemblies = (UnityConfigurationSection)userSettings.GetSection("unityOlAddinModuleAssemblies");
                            }

                            if (gardatraUnityScope.HasFlag(UnityScope.OutlookSynchronizerProgramAssemblies)) {
                                outlookSynchronizerAssemblies = (UnityConfigurationSection)userSettings.GetSection("unityOutlookSynchronizerProgramAssemblies");
                            }

                        } catch (Exception ex) {
                            Logger.Error(ex.Message);
                            throw;
                        }
                    }

                    container = new CustomUnityContainer();
                    try {
                        if (gardatraUnityScope.HasFlag(UnityScope.BasicAssemblies)) {
                            basicAssemblies?.Configure(container);
                        }

                        if (gardatraUnityScope.HasFlag(UnityScope.ModuleAssemblies)) {
                            moduleAssemblies?.Configure(container);
                        }

                        if (gardatraUnityScope.HasFlag(UnityScope.ProgramAssemblies)) {
                            systemAssemblies?.Configure(container);
                        }

                        if (gardatraUnityScope.HasFlag(UnityScope.OlAddinModuleAssemblies)) {
                            olAddinModuleAssemblies?.Configure(container);
                        }

                        if (gardatraUnityScope.HasFlag(UnityScope.OutlookSynchronizerProgramAssemblies)) {
                            outlookSynchronizerAssemblies?.Configure(container);
                        }
                    }
                    catch (Exception ex) {
                        Logger.Error(ex.Message);
                        throw;
                    }
#if (DEBUG)
                    sw.Stop();
                    System.Diagnostics.Debug.WriteLine($@">>>> Unity-Contaier initialisieren: {sw.ElapsedMilliseconds} ms");
#endif
                }
                return container;
            }
            internal set {
                container = null;
            }
        }

        /// <summary>
        /// Logger
        /// </summary>
        public static IGardatraLogger Logger {
            get {
                if (logger == null) {
                    logger = new GardatraLogger();
                }

                return logger;
            }
        }

        public static IUnitOfWorkProvider UnitOfWorkProvider {
            get {
                if (cacheProvider) {
                    if (unitOfWorkProvider == null)
                        unitOfWorkProvider = Container.ResolveType<IUnitOfWorkProvider>();
                } else
                    unitOfWorkProvider = Container.ResolveType<IUnitOfWorkProvider>();
                
                return unitOfWorkProvider;
            }
        }


        /// <summary>
        /// Gibt die Instanz des Hilfesystems zurück
        /// </summary>
        public static IGardatraHelpManager HelpManager {
            get {
                if (helpManager == null) {
                    helpManager = Container.ResolveType<IGardatraHelpManager>();
                }
                return helpManager;
            }
        }

        /// <summary>
        /// Gibt die Anwendungsart an (NET, 2-Schicht, gardatraDrive)
        /// </summary>
        public static GardatraApplicationType ApplicationType {
            get {
                return (GardatraApplicationType)GardatraSystemInfo.AppType;
            }
        }
        
        public static GardatraApplicationType ApplicationTypeReal {
            get {
                return (GardatraApplicationType)GardatraSystemInfo.RealAppType;
            }
        }

        /// <summary>
        /// Der Service, über den Systeminfos für die Anzeige geholt werden
        /// </summary>
        public static IGardatraSystemInfo GardatraSystemInfo {
            get {
                return gardatraSystemInfoObject;
            }
        }

        /// <summary>
        /// Der Service, über den Statusinformationen geholt / gesetzt werden.
        /// </summary>
        public static IGardatraStatusInfo GardatraStatusInfo {
            get {
                return gardatraStatusInfoObject;
            }
        }

        /// <summary>
        /// Gets the configManager.
        /// </summary>
        public static IConfigManager ConfigManager {
            get {
                return configManager;
            }
        }

        /// <summary>
        /// Holt den GardatraApplicationCode, der für die Init des AddressPlusRemote notwendig ist
        /// </summary>
        public static GardatraApplicationCode ApplicationCode {
            get {
                return applicationCode;
            }
        }

        /// <summary>
        /// Gibt die Programmversion zurück
        /// </summary>
        public static string Version {
            get {
                string apVersionDllFile = Path.Combine(ModulePath, "APVersion.dll");
                if (File.Exists(apVersionDllFile)) {
                    return System.Diagnostics.FileVersionInfo.GetVersionInfo(apVersionDllFile).FileVersion;
                }
                return "15.0.0.0000";
            }
        }

        /// <summary>
        /// Aktuelles Hauptformular der Anwendung (meistens AppPlusRibbonMain, der aktuelle erzeugte Ribbon-Form)
        /// </summary>
        public static Form MainForm {
            get {
                return _mainForm;
            }
            set {
                _mainForm = value;
            }
        }

        /// <summary>
        /// Hält das aktuelle Parent-Formular. Derzeit wird das bei der Verwendung von xtraMessageBox verwendet.
        /// Das soll dadurch so toll sein, dass diese Messageboxen dann nicht mehr unter den MDI-Kindformularen
        /// sichtbar sind, sondern immer genau in der Mitte des Ribbon-Formulars angezeigt werden.
        /// </summary>
        public static Form CurrentParent {
            get {
                return _currentParentForm ?? _mainForm;
            }
            set {
                _currentParentForm = value;
            }
        }

        /// <summary>
        /// Hält den aktuellen Parent-Handle. Derzeit wird das bei der Verwendung der Dashboard-Designer-Dialoge verwendet.
        /// </summary>
        public static IntPtr CurrentParentHandle {
            get {
                return _currentParentHandle == IntPtr.Zero ? _mainForm.Handle : _currentParentHandle;
            }
            set {
                _currentParentHandle = value;
            }
        }

        public static bool FormCanBeClosed {
	        get; 
	        set;
        }

        /// <summary>
        /// Gets the current modulePath of the Winplus application.
        /// </summary>
        public static string ModulePath => modulePath;

        /// <summary>
        /// Gets the current userPath of the Winplus application.
        /// </summary>
        public static string UserPath {
            get {
                if (string.IsNullOrEmpty(userPath)) {
                    var directoryInfo = new DirectoryInfo(SystemPath);
                    if (directoryInfo.Parent != null) {
                        userPath = Path.Combine(directoryInfo.Parent.FullName, "Benutzer");
                    }
                }
                return userPath;
            }
        }

        /// <summary>
        /// Gets the current groupPath of the Winplus application.
        /// </summary>
        public static string GroupPath {
            get {
                if (string.IsNullOrEmpty(groupPath)) {
                    var directoryInfo = new DirectoryInfo(SystemPath);
                    if (directoryInfo.Parent != null) {
                        groupPath = Path.Combine(directoryInfo.Parent.FullName, "Gruppen");
                    }
                }
                return groupPath;
            }
        }

        /// <summary>
        /// Documentation-Pfad spezifisch für Winplus.NET und gardatraDrive! (!= Rest) 
        /// </summary>
        public static string DocumentationPath {
            get {
                if (string.IsNullOrEmpty(documentationPath)) {
                    var directoryInfo = new DirectoryInfo(SystemPath);
                    if (directoryInfo.Parent != null) {
                        documentationPath = Path.Combine(directoryInfo.Parent.FullName, "Documentation");
                    }
                }
                return documentationPath;
            }
        }

        /// <summary>
        /// Gets the current SystemPath of the Winplus application.
        /// </summary>
        public static string SystemPath {
            get {
                if (string.IsNullOrEmpty(systemPath)) {
                    systemPath = BuildSystemPath();
                }

                return systemPath;
            }
        }

        /// <summary>
        /// LocalPath der Individualdatenbanken
        /// </summary>
        public static string LocalPath {
            get {
                if (string.IsNullOrEmpty(localPath)) {
                    localPath = GetLocalPath(new IniFile(Path.Combine(ProgramPath, WINPLUSSYS_FILENAME)));
                }

                return localPath;
            }
        }


        /// <summary>
        /// Gets the current ProgramPath of the Winplus application.
        /// </summary>
        public static string ProgramPath {
            get {
                if (string.IsNullOrEmpty(programPath)) {
                    programPath = BuildProgramPath();
                }

                return programPath;
            }
        }

        /// <summary>
        /// Gets the ApplicationExeFullPath of the Winplus application.
        /// </summary>
        public static string ApplicationExeFullPath {
            get {
                if (string.IsNullOrEmpty(exeFullPath)) {
                    exeFullPath = Path.Combine(ProgramPath, ADDRESSPLUS_FILENAME);
                }

                return exeFullPath;
            }
        }

        /// <summary>
        /// Gets the current Status of the SystemPath -> Local or not.
        /// </summary>
        public static bool IsLocalRunning {
            get {
                return isLocalRunning; 
            }
        }

        /// <summary>
        /// Gets or sets the current IsRunningAsUnitTest.
        /// </summary>
        public static bool IsRunningAsUnitTest { get; set; }

        /// <summary>
        /// Gets or sets the current network-sub-type.
        /// </summary>
        public static OperatingSystemDisplayMode OperatingSystemDisplayMode { get; set; }

        /// <summary>
        /// Ermöglicht dem userInterface, dem GardatraWork, dem Controller und dem AddressManagement
        /// die Setzung der SystemInfo. Dadurch gibt es im SystemInfoObjekt keine Dependency 
        /// mehr auf MissingAllele.Data.Interface und alle anderen die MissingAllele.CommonTools
        /// Klassen benötigen.
        /// Der Dependency Injection Container wird nur umkonfiguriert...
        /// </summary>
        /// <param name="apiKey">der ApiKey, ansonsten gibt's ne Ausnahme</param>
        /// <param name="systemInfo">die SystemInfo-Instanz vom UserInterface oder UserInterfaceWinFormsLoader</param>
        public static void SetGardatraSystemInfo(string apiKey, IGardatraSystemInfo systemInfo) {
            if (string.Compare(API_KEY_INTERNAL, apiKey, StringComparison.OrdinalIgnoreCase) == 0) {
                gardatraSystemInfoObject = systemInfo;
            } else {
                throw new GardatraApiAccessDeniedException();
            }
        }

        public static void SetConfigManager(string apiKey, IConfigManager newConfigManager) {
            if (string.Compare(API_KEY_INTERNAL, apiKey, StringComparison.OrdinalIgnoreCase) == 0) {
                configManager = newConfigManager;
            } else {
                throw new GardatraApiAccessDeniedException();
            }
        }

        /// <summary>
        /// Setzt den SystemPath (Pfad für die Ex-Verbindung)
        /// </summary>
        /// <param name="apiKey"></param>
        /// <param name="newSystemPath">der neue Pfad</param>
        public static void SetSystemPath(string apiKey, string newSystemPath) {
            if(string.Compare(apiKey, API_KEY_INTERNAL, StringComparison.OrdinalIgnoreCase)==0) {
                systemPath = newSystemPath;
                userPath   = null;
                groupPath  = null;
            } else {
                throw new GardatraApiAccessDeniedException();
            }
        }

        /// <summary>
        /// Setzt den LocalPath (Pfad für den Local-Betrieb)
        /// </summary>
        /// <param name="apiKey"></param>
        /// <param name="newLocalPath">der neue Pfad</param>
        public static void SetLocalPath(string apiKey, string newLocalPath) {
            if (string.Compare(apiKey, API_KEY_INTERNAL, StringComparison.OrdinalIgnoreCase) == 0) {
                CreateLocalPath(newLocalPath);
            } else {
                throw new GardatraApiAccessDeniedException();
            }
        }

        public static void SetLocalRunning(string apiKey, bool localRunning) {
            if (string.Compare(apiKey, API_KEY_INTERNAL, StringComparison.OrdinalIgnoreCase) == 0) {
                isLocalRunning = localRunning;
            } else {
                throw new GardatraApiAccessDeniedException();
            }
        }

        /// <summary>
        /// Setzt denVerwendeten Anwendungs-Typ. NUR auf CLIENT setzen!
        /// </summary>
        /// <param name="apiKey">der ApiKey, ansonsten gibt's ne Ausnahme</param>
        /// /// <param name="type">der App-Type</param>
        /// <param name="realType">der physische App-Type</param>
        public static void SetApplicationType(string apiKey, GardatraApplicationType type, GardatraApplicationType realType) {
            GardatraSystemInfo.SetAppType(apiKey, false, (AppType)type);
            GardatraSystemInfo.SetAppType(apiKey, true, (AppType)realType);
        }

        public static void SetApplicationType(string apiKey, GardatraApplicationType type) {
            GardatraSystemInfo.SetAppType(apiKey, false, (AppType)type);
            GardatraSystemInfo.SetAppType(apiKey, true, (AppType)type);
        }
        
        /// <summary>
        /// Zum Setzen des ApplicationCodes
        /// </summary>
        /// <param name="apiKey"></param>
        /// <param name="scope"></param>
        public static void SetApplicationCode(string apiKey, GardatraApplicationCode scope) {
            if (string.Compare(apiKey, API_KEY_INTERNAL, StringComparison.OrdinalIgnoreCase) == 0) {
                applicationCode = scope;
            } else {
                throw new GardatraApiAccessDeniedException();
            }
        }

        #region "Helpers"

        /// <summary>
        /// Wird derzeit nur für den Fat-Client benötigt. Web-Client soll eigene Implementierung bekommen
        /// </summary>
        /// <returns></returns>
        public static DateTime GetProductReleaseDate() {
            return ProductReleaseDate.GetProductReleaseDate();
        }

        /// <summary>
        /// Setzt den GardatraMain-Status zurück - u.a. für den WebCRM- Zugriff
        /// </summary>
        public static void Reset() {
            unitOfWorkProvider = null;
        }

        /// <summary>
        /// Erzeugt eine neue externe Session.
        /// ACHTUNG: HIER MUSS DEM ENTWICKLER BEWUSST SEIN, dass die  UnitOfWork-Implementierung, die zu dieser
        /// Session gehört, UNBEDINGT disposed werden muss, also dass externalSesson.DisposeSession() aufgerufen
        /// werden muss. Denn dies ist die Implementierung, die dann die entsprechende objectStore-Verbindung aufräumt.
        /// </summary>
        /// <param name="apiKey">der API-Key, ansonsten gibt es eine Ausnahme</param>
        /// <param name="newSystemPath">der neue System-Pfad</param>
        /// 
        public static void InitNewExternalSession(string apiKey, string newSystemPath) {
            if (string.Compare(apiKey, API_KEY_EXTERNAL, StringComparison.OrdinalIgnoreCase) == 0) {
                cacheProvider = false;
                Container.ResolveType<IPermissionController>().Init(newSystemPath);
            }
        }

        /// <summary>
        /// Erzeugt eine neue externe Session.
        /// ACHTUNG: HIER MUSS DEM ENTWICKLER BEWUSST SEIN, dass die  UnitOfWork-Implementierung, die zu dieser
        /// Session gehört, UNBEDINGT disposed werden muss, also dass externalSesson.DisposeSession() aufgerufen
        /// werden muss. Denn dies ist die Implementierung, die dann die entsprechende objectStore-Verbindung aufräumt.
        /// </summary>
        /// <param name="apiKey">der API-Key, ansonsten gibt es eine Ausnahme</param>
        /// <param name="serverName">der SQL-Server-Name</param>
        /// <param name="userDatabaseName">der SQL-Datenbank-Name</param>
        /// <param name="login">der SQL-Login</param>
        /// <param name="password">das SQL-Password</param>.
        public static void InitNewExternalSession(string apiKey, string serverName, string userDatabaseName, string login, string password) {
            if (string.Compare(apiKey, API_KEY_EXTERNAL, StringComparison.OrdinalIgnoreCase) == 0) {
                cacheProvider = false;
                Container.ResolveType<IPermissionController>().Init(serverName, userDatabaseName, login, password);
            }
        }

        public static void InitNewExternalDatabaseConnection(GardatraDatabaseType databaseType, string serverName, string databaseName, string login, string password) {
            InitNewExternalDatabaseConnection(databaseType, serverName, databaseName, login, password, InitializationFlags.Default);
        }
 
        public static void InitNewExternalDatabaseConnection(GardatraDatabaseType databaseType, string serverName, string databaseName, string login, string password, InitializationFlags flags) {
            var permissionController = Container.ResolveType<IPermissionController>();
            if (databaseType == GardatraDatabaseType.Addresses) {
                var databasePermissionController = Container.ResolveType<IDatabasePermissionController>();
                databasePermissionController.InitDatabasePermissions(permissionController, serverName, databaseName, login, password, InitializationFlags.NoDefaultUnitOfWorkInitialization);
                permissionController.RegisterDatabasePermissionController(databasePermissionController);
                permissionController.SetPrimaryDatabasePermissionController(databasePermissionController.GUID, false);
            }

            ((UnitOfWorkManagement.UnitOfWorkProvider)UnitOfWorkProvider).InitUnitOfWorkExternal(databaseType, serverName, databaseName, login, password);
        }

        /// <summary>
        /// Erzeugt eine neue externe Sitzung unter Verwendung einer Null-Subscription 
        /// </summary>
        public static void InitNewExternalDatabaseConnection(GardatraDatabaseType databaseType, string adlFileName) {
            if (File.Exists(adlFileName)) {
                switch (databaseType) {
                    case GardatraDatabaseType.System:
                        ((UnitOfWorkManagement.UnitOfWorkProvider)UnitOfWorkProvider).CurrentSystemDatabaseFile = adlFileName;
                        break;

                    case GardatraDatabaseType.Addresses:
                        ((UnitOfWorkManagement.UnitOfWorkProvider)UnitOfWorkProvider).CurrentAddressDataBase = adlFileName;
                        break;

                    case GardatraDatabaseType.User:
                        ((UnitOfWorkManagement.UnitOfWorkProvider)UnitOfWorkProvider).CurrentUserDatabaseFile = adlFileName;
                        break;

                    case GardatraDatabaseType.Addresses | GardatraDatabaseType.User:
                    case GardatraDatabaseType.Appointment:
                        break;
                }

                var        adlReader = new AdlReader();
                adlReader.ReadAdl(adlFileName);
                InitNewExternalDatabaseConnection(databaseType, adlReader.ServerName, adlReader.DatabaseName, adlReader.Login, adlReader.Password);
            } else
                throw new FileNotFoundException(adlFileName);
        }

        /// <summary>
        /// Verschlüsselt einen string
        /// </summary>
        /// <param name="inputString"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        public static string EncryptString(string inputString, string keyString) {
            var provider = new ApDesCrypt();
            return provider.EncodeString(inputString, keyString);
        }
        #endregion

        /// <summary>
        /// Ersetzt eckige Klammern für Zentraleinträgen in Bearbeitungsbereichen
        /// </summary>
        /// <param name="area">Bereich</param>
        /// <returns>true:= Zentraleintrag erkannt, false:= kein Zentraleintrag</returns>
        public static bool ReplaceGroupBrackets(ref string area) {

            bool ret = false;
            if (!string.IsNullOrEmpty(area)) {

                //
                // einmaliger Bereich
                ret = area.StartsWith("[");

                area = area.Replace("[", string.Empty);
                area = area.Replace("]", string.Empty);
            }
            return (ret);
        }

        /// <summary>
        /// Build ProgramPath
        /// </summary>
        /// <returns>ProgramPath</returns>
        private static string BuildProgramPath() {
            //
            // WebCrm
            if (ApplicationCode == GardatraApplicationCode.WebCrm) {
                return null;
            }

            string         programPath  = null;
            string         assemblyCode = Assembly.GetAssembly(typeof(GardatraMain)).CodeBase;

            //
            // UNC path ohne sharename (beginnend mit file:///\\); a Unix path keeps its leading '/'
            if (assemblyCode.ToLower().StartsWith("file:///"))
                assemblyCode = assemblyCode.Substring(Path.DirectorySeparatorChar == '/' ? 7 : 8);

            var         directoryName = Path.GetDirectoryName(assemblyCode);
            string         execPath      = null;
            if (!string.IsNullOrEmpty(directoryName)) {
                var fileInfo = new Uri(directoryName);
                if (Directory.GetParent(fileInfo.LocalPath) != null) {
                    programPath = Directory.GetParent(fileInfo.LocalPath).FullName;
                    execPath    = Path.Combine(programPath, ADDRESSPLUS_FILENAME);
                }
            }
            // in der Entwicklung sieht der Pfad anders aus als in SYS (in SYS gibt es keine AddressPlus-Ordner!!)
            if (!string.IsNullOrEmpty(execPath) && !File.Exists(execPath)) {
                programPath = Directory.GetParent(Environment.CurrentDirectory).FullName;
                execPath    = !string.IsNullOrEmpty(programPath) ? Path.Combine(programPath, ADDRESSPLUS_FILENAME) : null;
                if (!File.Exists(execPath))
                    programPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); // the exe's folder (under Mono the main module is the runtime)
            }

            if (!string.IsNullOrEmpty(programPath) && !programPath.EndsWith(@"\")) {
                programPath = programPath.Insert(programPath.Length, @"\");
            }

            return programPath;
        }

        /// <summary>
        /// Liest Local-Path aus Registry und ggfs. aus Winplus.sys und aktualisiert bei Bedarf die Reistry
        /// </summary>
        /// <param name="iniFile">Winplus.sys Instanz, null für WebCrm</param>
        /// <returns>LocalPath</returns>
        private static string GetLocalPath(IniFile iniFile) {

            //
            // WebCrm besitzt keinen LocalPath
            if (ApplicationCode == GardatraApplicationCode.WebCrm) {
                return null;
            }

            string path    = null;

            //
            // Regsitry-Eintrag suchen
            string pathLLocatPath   = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "gardatra"), "LocalPath");
            string regIniFile       = Path.Combine(pathLLocatPath, LOCALPATH_FILENAME);
            bool   hasIni           = File.Exists(regIniFile);
            if (hasIni) {
                var regIni = new IniFile(regIniFile);
                path       = regIni.IniReadValue(ADDRESSPLUS_SECTION, "Local-Path");
            }

            if (iniFile != null) {
                //
                // Wenn nicht im Registry gefunden (Options-Verzeichnis anlegen, wenn nicht vorhanden)
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) {
                    path = iniFile.IniReadValue(ADDRESSPLUS_SECTION, "Local-Path");

                    //
                    // in Registry speichern, wenn gültiger Eintrag vorhanden
                    if (!string.IsNullOrEmpty(path) && Directory.Exists(path)) {
                        if (!Directory.Exists(pathLLocatPath))
                            Directory.CreateDirectory(pathLLocatPath);

                        var regIni = new IniFile(regIniFile);
                        regIni.IniWriteValue(ADDRESSPLUS_SECTION, "Local-Path", path);
                    }
                }
            }

            //
            // Delimiter anhängen, wenn vorhanden und noch nicht enthalten
            if (!string.IsNullOrEmpty(path) && !path.EndsWith(@"\")) {
                path = path.Insert(path.Length, @"\");
            }

            if(path != null && path.Contains( @"""" )) {
                path = path.Replace(@"""", string.Empty);
            }

            return path;
        }


        /// <summary>
        /// Schreibt LocalPath in die LocalPath-Ini-Datei
        /// </summary>
        /// <param name="newLocalPath">neuer LocalPath</param>
        private static void CreateLocalPath(string newLocalPath) {

            //
            // WebCrm besitzt keinen LocalPath
            if (ApplicationCode == GardatraApplicationCode.WebCrm || string.IsNullOrEmpty(newLocalPath)) {
                return;
            }

            //
            // Options-Verzeichnis anlegen, wenn nicht vorhanden
            string localPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "gardatra"), "LocalPath");
            string iniFile   = Path.Combine(localPath, LOCALPATH_FILENAME);
            if (!Directory.Exists(localPath))
                Directory.CreateDirectory(localPath);

            var ini = new IniFile(iniFile);
            ini.IniWriteValue(ADDRESSPLUS_SECTION, "Local-Path", newLocalPath);
            GardatraMain.localPath = newLocalPath;
        }

        /// <summary>
        /// Build SystemPath
        /// </summary>
        /// <returns></returns>
        private static string BuildSystemPath() {

            //
            // WebCrm
            if (ApplicationCode == GardatraApplicationCode.WebCrm) {
                return null;
            }

            string path = null;

            //
            // Commandline (höchste Priorität)
            string commandpath = Environment.CommandLine;
            if (!string.IsNullOrEmpty(commandpath) && commandpath.Contains(COMMANDLINE_SYSARG)) {
                path = commandpath.Substring((commandpath.LastIndexOf(COMMANDLINE_SYSARG, StringComparison.OrdinalIgnoreCase)) + COMMANDLINE_SYSARG.Length );
                if (!string.IsNullOrEmpty(path) && !path.EndsWith(@"\")) {
                    path = path.Insert(path.Length, @"\");
                }

                if (path.Contains(@"""")) {
                    path = path.Replace(@"""",string.Empty);
                }
                return path;
            }

            //
            // Winplus.sys (zweite Priorität)
            string winPlusFile = Path.Combine(ProgramPath, WINPLUSSYS_FILENAME);
            if (File.Exists(winPlusFile)) {
                var winPlus = new IniFile(winPlusFile);
               
                
                string currentLanguage = RegUtils.GetStringValue(RegArea.CurrentUser, @"SOFTWARE\gardatra", "Language", null, RegScope.Bit6432);
                if (string.IsNullOrEmpty(currentLanguage)) {
                    currentLanguage = RegUtils.GetStringValue(RegArea.LocalMachine, @"SOFTWARE\gardatra", "Language", null, RegScope.Bit6432);
                }
                
                if (!string.IsNullOrEmpty(currentLanguage)) {
                    path = winPlus.IniReadValue(ADDRESSPLUS_SECTION, "Sys-Path-"+currentLanguage);
                }
                
                //
                // winplus.sys (dritte Priorität)
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) {
                    path = winPlus.IniReadValue(ADDRESSPLUS_SECTION, "Sys-Path");
                }

                if (!string.IsNullOrEmpty(path) && path.StartsWith("@")) {
                    string drive = Path.GetPathRoot(ProgramPath);
                    if (!string.IsNullOrEmpty(drive)) {
                        path = path.Replace(@"@:\", drive);
                        path = path.Replace("@", drive);
                    }
                }

                //
                // bis Version 1.4020 Winplus.sys (vierte Priorität)
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) {
                    path = winPlus.IniReadValue(ADDRESSPLUS_SECTION, "Sys-Path2");
                }

                //
                // Anwendungspfad ohne Laufwerksbuchstabe suchen
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) {
                    path = winPlus.IniReadValue(ADDRESSPLUS_SECTION, "Sys-PathUNC");
                }

                //
                // nach Version 1.2046 Winplus.sys (fünfte Priorität)
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) {
                    path = winPlus.IniReadValue(ADDRESSPLUS_SECTION, "UNC-PATH");
                }



                //
                // LocalRunning gesetzt, wenn kein Server-Pfad gültig ist
                string locPath = GetLocalPath(winPlus);
                if (!Directory.Exists(path) && !string.IsNullOrEmpty(locPath) && Directory.Exists(locPath)) { 
                    isLocalRunning = true;
                    path = locPath;
                }
            }

            //
            // Letzte verwandte Daten aus Registry holen (fünfte Priorität)
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) {
                path = RegUtils.GetStringValue(RegArea.CurrentUser, @"SOFTWARE\gardatra", "SystemDir", null, RegScope.Bit6432);
                
            }

            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) {
                path = RegUtils.GetStringValue(RegArea.LocalMachine, @"SOFTWARE\gardatra", "SystemDir", null, RegScope.Bit6432);
            }


            //
            // Delimiter anhängen, wenn vorhanden und noch nicht enthalten
            if (!string.IsNullOrEmpty(path) && !path.EndsWith(@"\")) {
                path = path.Insert(path.Length, @"\");
            }

            return path;
        }
    }
}
