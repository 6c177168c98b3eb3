// Stand-in for the native CRM's side of its .NET parts: CreateObject by ProgId over the assemblies beside
// the exe, calls on a class's COM interface, the module manager it hands to Gardatra.APUtil.APModules, and
// the registrations of the CRM parts' services in GardatraMain's container.
namespace GardatraHost
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using APModuleManagerModuleLib;
    using Gardatra.APServiceManager12;
    using ValnoRo;
    using ValnoRo.ConfigurationDialog.Interfaces;
    using ValnoRo.Database;

    /// <summary>The COM classes of the CRM parts beside the exe, found by ProgId as CreateObject finds them.</summary>
    public static class HostComClasses
    {
        private static Dictionary<string, Type> _classes;

        /// <summary>ProgId to class: the [ProgId] given, else the full name of a [ComVisible(true)] class (COM's default).</summary>
        public static IDictionary<string, Type> Classes
        {
            get
            {
                if (_classes == null)
                {
                    _classes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                    // The CRM's own assemblies are the ones registered for COM.
                    foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Gardatra.*.dll"))
                    {
                        Type[] types;
                        try
                        {
                            types = Assembly.LoadFrom(file).GetTypes();
                        }
                        catch (ReflectionTypeLoadException e)
                        {
                            types = e.Types.Where(t => t != null).ToArray();
                        }
                        catch (BadImageFormatException)
                        {
                            continue;
                        }
                        foreach (var type in types.Where(t => t.IsClass && t.IsPublic && !t.IsAbstract))
                        {
                            // A ProgId given wins over a class's default one of the same name.
                            var progId = type.GetCustomAttribute<ProgIdAttribute>()?.Value;
                            if (progId != null)
                            {
                                _classes[progId] = type;
                            }
                            else if (IsComClass(type) && !_classes.ContainsKey(type.FullName))
                            {
                                _classes[type.FullName] = type;
                            }
                        }
                    }
                }
                return _classes;
            }
        }

        /// <summary>
        /// A class regasm registers: [ComVisible(true)], or a public class with a public default constructor that
        /// implements a COM interface, in an assembly that does not switch COM visibility off.
        /// </summary>
        private static bool IsComClass(Type type) =>
            type.GetCustomAttribute<ComVisibleAttribute>()?.Value ?? (type.Assembly.GetCustomAttribute<ComVisibleAttribute>()?.Value != false
                && type.GetConstructor(Type.EmptyTypes) != null && ComInterfaces(type).Any());

        /// <summary>The class's COM interfaces: those of the parts marked [ComImport], [ComVisible(true)] or with a [Guid] (not the framework's).</summary>
        public static IEnumerable<Type> ComInterfaces(Type type) =>
            type.GetInterfaces().Where(i => i.IsPublic && !i.Assembly.GetName().Name.StartsWith("System") && i.Assembly != typeof(object).Assembly
                && (i.IsImport || i.GetCustomAttribute<ComVisibleAttribute>()?.Value == true || i.GetCustomAttribute<GuidAttribute>() != null));

        public static object CreateObject(string progId) =>
            Classes.TryGetValue(progId, out var type) ? Activator.CreateInstance(type) : throw new COMException("ActiveX-Komponente kann nicht erstellt werden: " + progId);

        /// <summary>The methods the CRM calls (property accessors as get_/set_), by signature: the class's own for AutoDual, else those of all its COM interfaces.</summary>
        public static IEnumerable<MethodInfo> Members(Type type)
        {
            var interfaces = ComInterfaces(type).ToList();
            var methods = type.GetCustomAttribute<ClassInterfaceAttribute>()?.Value == ClassInterfaceType.AutoDual || interfaces.Count == 0
                ? type.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.DeclaringType != typeof(object))
                : interfaces.SelectMany(i => i.GetMethods()).Distinct();
            return methods.Where(m => !m.IsGenericMethodDefinition).OrderBy(m => m.Name);
        }

        public static string Signature(MethodInfo method) =>
            method.Name + "(" + string.Join(", ", method.GetParameters().Select(p => p.ParameterType.Name + " " + p.Name)) + ")";

        /// <summary>Calls the member with the arguments in text, as late-bound COM converts them; returns the result and the out values.</summary>
        public static string Call(object target, MethodInfo method, IList<string> arguments)
        {
            var parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                var type = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
                string text = i < arguments.Count ? arguments[i] : null;
                // For an interface the CRM hands in its own module of that name (e.g. "Database" for its database manager).
                values[i] = text == null || parameters[i].IsOut ? (type.IsValueType ? Activator.CreateInstance(type) : null)
                    : type.IsInterface ? HostSetup.ModuleManager.GetModuleByEnum((APModuleEnum)Enum.Parse(typeof(APModuleEnum), text, true))
                    : type.IsEnum ? Enum.Parse(type, text, true)
                    : type == typeof(object) ? text
                    : type == typeof(IntPtr) ? new IntPtr(long.Parse(text))
                    : Convert.ChangeType(text, type);
            }
            object result;
            try
            {
                result = method.Invoke(target, values);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            var shown = method.ReturnType == typeof(void) ? "" : Show(result);
            foreach (var parameter in parameters.Where(p => p.ParameterType.IsByRef))
            {
                shown += Environment.NewLine + parameter.Name + " = " + Show(values[parameter.Position]);
            }
            return shown.Trim();
        }

        private static string Show(object value) =>
            value == null ? "(null)" : value is string || !(value is IEnumerable list) ? value.ToString() : "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]";
    }

    /// <summary>The CRM's module manager as the host hands it to the parts (Gardatra.APUtil.APModules.ModuleManager).</summary>
    public class HostModuleManager : IAPModuleManager, IAPStatusObject
    {
        private readonly Form _mainForm;
        private readonly HostViews _views;
        private readonly SqlConnectionStringBuilder _connection;

        public HostModuleManager(Form mainForm, HostViews views, string adlFile, string connectionString)
        {
            _mainForm = mainForm;
            _views = views;
            _connection = new SqlConnectionStringBuilder(connectionString);
            DataDirectory = Path.GetDirectoryName(adlFile);
            // The database service's direct read opens the record: it becomes the current one of its table's view.
            var database = new APService(APServiceCode.SVC0001_DATABASE, "DATABASE");
            database.Functions.Add(new APFunction(APFunctionCode.FUNC0002_DATABASE_READ_DIRECTLY, "READ_DIRECTLY", (input, output) =>
                output.SetValue("RESULT", _views.ProceedGardatraURL("gardatra://goto/" + Convert.ToString(input.GetValue("TABLE")).TrimStart(',') + "/ID=" + input.GetValue("ID")) ? "OK" : "ERROR")));
            Services.Services.Add(database);
        }

        /// <summary>The CRM's service manager (Gardatra.APServiceManager12.APServiceManager) with the host's services.</summary>
        public APServiceManager Services { get; } = new APServiceManager();

        /// <summary>The messages the modules were sent, newest last.</summary>
        public List<string> Messages { get; } = new List<string>();

        public string DataDirectory { get; set; }

        public string UserDirectory => GardatraMain.UserPath;

        public string SystemDirectory => GardatraMain.SystemPath;

        public string ProgramDirectory => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

        public int MainWindow => (int)_mainForm.Handle;

        public APServerInfo ServerInfo => new APServerInfo { SQLServerName = _connection.DataSource, vbUseNTSecurity = _connection.IntegratedSecurity, LoginName = _connection.UserID };

        /// <summary>The module of that ProgId: the service manager, the database manager, the CRM parts' classes; the other native modules are not in the host.</summary>
        public object GetModule(string progId) =>
            progId == "Gardatra.APServiceManager12.APServiceManager" ? Services : progId == "APDatabaseManagerModule.APDatabaseManager" ? DatabaseManager
            : HostComClasses.Classes.ContainsKey(progId) ? HostComClasses.CreateObject(progId) : null;

        /// <summary>The CRM's database manager module; the host's other native modules are not there.</summary>
        public object GetModuleByEnum(APModuleEnum module) => module == APModuleEnum.Database ? DatabaseManager : null;

        public object DatabaseManager { get; set; }

        public IAPStatusObject GetStatusObject() => this;

        /// <summary>The addresses of the query set.</summary>
        public int GetQueriedAddressesCount() => GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.Data.IQueryInfo>()?.GetQueryCount() ?? 0;

        /// <summary>$SYS_MODMSG_GOTOADDRESS makes the address the current one; every message is kept.</summary>
        public void SendModuleMessage(string module, string message, object parameter)
        {
            Messages.Add(module + " " + message + " " + parameter);
            if (message == "$SYS_MODMSG_GOTOADDRESS")
            {
                _views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + parameter);
            }
        }

        public void SendModuleMessageByEnum(APModuleEnum module, string message, object parameter) => SendModuleMessage(module.ToString(), message, parameter);

        public void CallHelp(string helpFile, string topic) => Messages.Add("Hilfe " + helpFile + " " + topic);

        public void StandardWinHelp(int helpId) => Messages.Add("Hilfe " + helpId);

        public void ActivateApplication() => _mainForm.Activate();
    }

    /// <summary>
    /// ISettings and ISettingsInTable: the CRM's settings by scope, path and node, kept in a file in the user folder
    /// (so they last past a run), and the AP_SETTINGS values of every scope in the database's AP_SETTINGS table, each
    /// row with its scope as 014's Setting maps it (a setting's name is unique).
    /// </summary>
    public class HostSettings
    {
        private readonly string _file;
        private readonly string _connectionString;
        private readonly Dictionary<string, object> _values;

        public HostSettings(string file, string connectionString)
        {
            _file = file;
            _connectionString = connectionString;
            _values = File.Exists(file) ? Load(file) : new Dictionary<string, object>();
        }

        /// <summary>The folder of the users' folders, where the settings file lies.</summary>
        public string UserDirctory => Path.GetDirectoryName(_file);

        public bool ReadValue(ValnoRo.Settings.SettingsScope scope, string path, string node, ref string value) => Read(scope + "/" + path + "/" + node, ref value);

        public bool ReadValue(ValnoRo.Settings.SettingsScope scope, string path, string node, ref int value) => Read(scope + "/" + path + "/" + node, ref value);

        public bool ReadValue(ValnoRo.Settings.SettingsScope scope, string path, string node, ref bool value) => Read(scope + "/" + path + "/" + node, ref value);

        public bool WriteValue(ValnoRo.Settings.SettingsScope scope, string path, string node, string value) => Write(scope + "/" + path + "/" + node, value);

        public bool WriteValue(ValnoRo.Settings.SettingsScope scope, string path, string node, int value) => Write(scope + "/" + path + "/" + node, value);

        public bool WriteValue(ValnoRo.Settings.SettingsScope scope, string path, string node, bool value) => Write(scope + "/" + path + "/" + node, value);

        public bool ReadValueApSettings(SettingsScope scope, string setting, ref string value)
        {
            string stored = ReadApSetting(scope, setting);
            if (stored == null)
            {
                return false;
            }
            value = stored;
            return true;
        }

        public bool ReadValueApSettings(SettingsScope scope, string setting, ref int value)
        {
            if (!int.TryParse(ReadApSetting(scope, setting), out int stored))
            {
                return false;
            }
            value = stored;
            return true;
        }

        /// <summary>A flag is stored as 1/0 (true/false also read).</summary>
        public bool ReadValueApSettings(SettingsScope scope, string setting, ref bool value)
        {
            string stored = ReadApSetting(scope, setting);
            if (stored == null || !(stored == "1" || stored == "0" || bool.TryParse(stored, out _)))
            {
                return false;
            }
            value = stored == "1" || stored.Equals("true", StringComparison.OrdinalIgnoreCase);
            return true;
        }

        public bool WriteValueApSettings(SettingsScope scope, string setting, string value) => WriteApSetting(scope, setting, value);

        public bool WriteValueApSettings(SettingsScope scope, string setting, int value) => WriteApSetting(scope, setting, value.ToString(System.Globalization.CultureInfo.InvariantCulture));

        public bool WriteValueApSettings(SettingsScope scope, string setting, bool value) => WriteApSetting(scope, setting, value ? "1" : "0");

        // The session forms: the host has one database, whichever session the caller has.
        public bool ReadValueApSettings(DevExpress.Xpo.Session session, SettingsScope scope, string setting, ref string value) => ReadValueApSettings(scope, setting, ref value);

        public bool ReadValueApSettings(DevExpress.Xpo.Session session, SettingsScope scope, string setting, ref int value) => ReadValueApSettings(scope, setting, ref value);

        public bool ReadValueApSettings(DevExpress.Xpo.Session session, SettingsScope scope, string setting, ref bool value) => ReadValueApSettings(scope, setting, ref value);

        public bool WriteValueApSettings(DevExpress.Xpo.Session session, SettingsScope scope, string setting, string value) => WriteValueApSettings(scope, setting, value);

        public bool WriteValueApSettings(DevExpress.Xpo.Session session, SettingsScope scope, string setting, int value) => WriteValueApSettings(scope, setting, value);

        public bool WriteValueApSettings(DevExpress.Xpo.Session session, SettingsScope scope, string setting, bool value) => WriteValueApSettings(scope, setting, value);

        private string ReadApSetting(SettingsScope scope, string setting)
        {
            var rows = HostSql.Query(_connectionString, "SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE PROPERTY_NAME = @name", ("@name", setting));
            return rows.Count == 0 ? null : Convert.ToString(rows[0][0]);
        }

        /// <summary>Sets the value and scope of the setting's row (SCOPE as Setting's converter writes it: the scope's name, null for None), or adds it.</summary>
        private bool WriteApSetting(SettingsScope scope, string setting, string value)
        {
            string scopeName = scope == SettingsScope.None ? null : scope.ToString();
            if (HostSql.Execute(_connectionString, "UPDATE AP_SETTINGS SET PROPERTY_VALUE = @value, SCOPE = @scope WHERE PROPERTY_NAME = @name", ("@value", value), ("@scope", scopeName), ("@name", setting)) == 0)
            {
                HostSql.Execute(_connectionString, "INSERT INTO AP_SETTINGS (PROPERTY_NAME, PROPERTY_VALUE, SCOPE) VALUES (@name, @value, @scope)", ("@name", setting), ("@value", value), ("@scope", scopeName));
            }
            return true;
        }

        private bool Read<T>(string key, ref T value)
        {
            if (!_values.TryGetValue(key, out var stored) || !(stored is T typed))
            {
                return false;
            }
            value = typed;
            return true;
        }

        private bool Write(string key, object value)
        {
            _values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            using (var stream = File.Create(_file))
            {
                Serializer().WriteObject(stream, _values);
            }
            return true;
        }

        private static Dictionary<string, object> Load(string file)
        {
            using var stream = File.OpenRead(file);
            return (Dictionary<string, object>)Serializer().ReadObject(stream);
        }

        private static System.Runtime.Serialization.DataContractSerializer Serializer() =>
            new System.Runtime.Serialization.DataContractSerializer(typeof(Dictionary<string, object>));
    }

    /// <summary>IGardatraDatabaseSessionInfo of the address database, with its settings (IDatabaseSettings: the group and hierarchy settings) in AP_SETTINGS.</summary>
    public class HostDatabaseInfo
    {
        private readonly HostSettings _settings;

        public HostDatabaseInfo(HostSettings settings)
        {
            _settings = settings;
        }

        public ValnoRo.Database.Interfaces.IDatabaseSettings Settings => HostService.Create<ValnoRo.Database.Interfaces.IDatabaseSettings>(this);

        public ValnoRo.Database.Interfaces.IGroupSettings GroupSettings => HostService.Create<ValnoRo.Database.Interfaces.IGroupSettings>(this);

        public ValnoRo.Database.Interfaces.IHierarchySettings HierarchySettings => HostService.Create<ValnoRo.Database.Interfaces.IHierarchySettings>(this);

        public bool GroupAddressesEnabled => Flag(nameof(GroupAddressesEnabled));

        public int UserGroupCount
        {
            get
            {
                int count = 0;
                _settings.ReadValueApSettings(SettingsScope.Database, nameof(UserGroupCount), ref count);
                return count;
            }
        }

        public bool ForeignGroupAddressesReadOnly => Flag(nameof(ForeignGroupAddressesReadOnly));

        public bool PrivateAddressesEnabled => Flag(nameof(PrivateAddressesEnabled));

        public bool HierarchyActive
        {
            get => Flag(nameof(HierarchyActive));
            set => _settings.WriteValueApSettings(SettingsScope.Database, nameof(HierarchyActive), value);
        }

        private bool Flag(string name)
        {
            bool value = false;
            _settings.ReadValueApSettings(SettingsScope.Database, name, ref value);
            return value;
        }
    }

    /// <summary>The CRM parts' services in GardatraMain's container, as the CRM's Unity.config maps them.</summary>
    public static class HostCrmServices
    {
        /// <summary>Service, implementation and registration name (settings tabs, pages and fields are named by their place).</summary>
        public static readonly (Type Service, string Implementation, string Name)[] Registrations =
        {
            (typeof(ValnoRo.ConfigurationDialog.Interfaces.IDialogManager), "Gardatra.CommonUI.ConfigurationDialog.DialogManager, Gardatra.CommonUI", null),
            (typeof(ValnoRo.Styles.Interfaces.IStyleController), "Gardatra.CommonUI.Styles.StyleController, Gardatra.CommonUI", null),
            (typeof(ValnoRo.UserControlLib.Interfaces.IUserControlManager), "Gardatra.CommonUI.Manager.Classes.UserControlManager, Gardatra.CommonUI", null),
            (typeof(ValnoRo.Logging.Interfaces.ISupportLoggerController), "Gardatra.CommonUI.Support.SupportLoggerController, Gardatra.CommonUI", null),
            (typeof(ValnoRo.Logging.Interfaces.ISupportLoggerUI), "Gardatra.CommonUI.Support.SupportLoggerUI, Gardatra.CommonUI", null),
            (typeof(ValnoRo.Utilities.Interfaces.IColumnFormatter), "Gardatra.APUtil.GardatraDataFormatter, Gardatra.APUtil", null),
            (typeof(ValnoRo.SerialLetter.Interfaces.ISerialLetterCreatorBridge), "Gardatra.BririZa.Serialletter.SerialLetterCreatorBridge, Gardatra.BririZa", null),
            (typeof(ValnoRo.APServices.Interfaces.IAPEventManager), "ValnoRo.APServices.Classes.ServiceManager, ValnoRo", null),
            // One support logger per process it collects for: 014's is the CRM's own ("gardatra").
            (typeof(ValnoRo.Logging.Interfaces.ISupportLogger), "ValnoRo.Logging.Classes.SupportLogger, ValnoRo", "gardatra"),
            (typeof(ITabControl), "Gardatra.CommonUI.ConfigurationDialog.TabSystemGeneric, Gardatra.CommonUI", "SystemSettings.Generic"),
            (typeof(IPageControl), "Gardatra.CommonUI.ConfigurationDialog.PageSystemSettings, Gardatra.CommonUI", "SystemSettings.Generic.Settings"),
            (typeof(IInputControl), "BririZa.Config.SystemSettings.UcSystemSettingsEmail, Gardatra.BririZa", "SystemSettings.Generic.Settings.Email"),
            (typeof(IPageControl), "Gardatra.CommonUI.ConfigurationDialog.PageSystemSettings2, Gardatra.CommonUI", "SystemSettings.Generic.Advanced"),
            (typeof(ITabControl), "BririZa.Config.SystemSettings.TabSystemSqlServer, Gardatra.BririZa", "SystemSettings.SqlServer"),
            (typeof(IPageControl), "BririZa.Config.SystemSettings.PageSystemSqlServer, Gardatra.BririZa", "SystemSettings.SqlServer.Page"),
            (typeof(IInputControl), "BririZa.Config.SystemSettings.UcSystemSettingsData, Gardatra.BririZa", "SystemSettings.SqlServer.Page.Data"),
            (typeof(ITabControl), "BririZa.Config.SystemSettings.TabSystemView, Gardatra.BririZa", "SystemSettings.View"),
            (typeof(IPageControl), "BririZa.Config.SystemSettings.PageSystemView, Gardatra.BririZa", "SystemSettings.View.Page"),
            (typeof(ITabControl), "BririZa.Config.SystemSettings.TabSystemContacts, Gardatra.BririZa", "SystemSettings.Contacts"),
            (typeof(IPageControl), "BririZa.Config.SystemSettings.PageSystemContacts, Gardatra.BririZa", "SystemSettings.Contacts.Page"),
            (typeof(IInputControl), "BririZa.Config.SystemSettings.UcContactTypes, Gardatra.BririZa", "SystemSettings.Contacts.Page.ContactTypes"),
        };

        /// <summary>Registers the CRM parts' services and hands the module manager to Gardatra.APUtil.</summary>
        public static void Register(IGardatraUnityContainer container, IAPModuleManager moduleManager)
        {
            // The system info and config manager GardatraMain holds (014's own classes) are the ones the container hands out.
            container.RegisterInstance(typeof(ValnoRo.SystemInfo.IGardatraSystemInfo), null, GardatraMain.GardatraSystemInfo);
            container.RegisterInstance(typeof(ValnoRo.SystemInfo.IConfigManager), null, GardatraMain.ConfigManager);
            foreach (var (service, implementation, name) in Registrations)
            {
                // Services are one per CRM; settings controls are made anew for each dialog.
                container.RegisterType(service, Type.GetType(implementation, true), name, name == null);
            }
            Gardatra.APUtil.APModules.ModuleManager = moduleManager;
        }
    }
}

namespace GardatraHost
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using ValnoRo;
    using ValnoRo.ConfigurationDialog.Interfaces;

    /// <summary>The "CRM" tab: creates a CRM part's COM class by ProgId and calls a member of its COM interface, as the native CRM does; opens the settings.</summary>
    public class HostCrmPage : TabPage
    {
        private readonly ComboBox _progIds = new ComboBox { Width = 320, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox _members = new ComboBox { Width = 420, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox _arguments = new TextBox { Width = 420 };
        private readonly TextBox _result = new TextBox { Width = 860, ReadOnly = true };
        private object _object;

        public HostCrmPage() : base("CRM")
        {
            var create = new Button { Text = "Erstellen", AutoSize = true };
            var call = new Button { Text = "Aufrufen", AutoSize = true };
            var settings = new ComboBox { Width = 160, DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(DialogType)) };
            var open = new Button { Text = "Einstellungen", AutoSize = true };
            _progIds.Items.AddRange(HostComClasses.Classes.Keys.OrderBy(k => k).Cast<object>().ToArray());
            _progIds.SelectedIndexChanged += (sender, e) =>
            {
                _object = null;
                _members.DisplayMember = "Text";
                _members.ValueMember = "Method";
                _members.DataSource = HostComClasses.Members(HostComClasses.Classes[(string)_progIds.SelectedItem]).Select(m => new { Text = HostComClasses.Signature(m), Method = m }).ToList();
            };
            create.Click += (sender, e) => Run(() =>
            {
                _object = HostComClasses.CreateObject((string)_progIds.SelectedItem);
                // A control (the CRM's embedded views) is shown in a window of the host, as the CRM embeds it.
                if (_object is Control control && !(control is Form))
                {
                    var window = new Form { Text = (string)_progIds.SelectedItem, Size = new System.Drawing.Size(640, 420) };
                    control.Dock = DockStyle.Fill;
                    window.Controls.Add(control);
                    window.Show(FindForm());
                }
                return _object.GetType().FullName;
            });
            // Arguments are separated by ';', as the CRM's scripts pass them in order.
            call.Click += (sender, e) => Run(() => HostComClasses.Call(_object ??= HostComClasses.CreateObject((string)_progIds.SelectedItem), (MethodInfo)_members.SelectedValue,
                _arguments.Text.Length == 0 ? new string[0] : _arguments.Text.Split(';')));
            open.Click += (sender, e) => Run(() => GardatraMain.Container.ResolveType<IDialogManager>().ShowDialog((DialogType)settings.SelectedItem, FindForm()).ToString());
            var rows = new FlowLayoutPanel { Dock = DockStyle.Fill };
            rows.Controls.AddRange(new Control[] { new Label { Text = "ProgId:", AutoSize = true }, _progIds, create, _members, new Label { Text = "Argumente (;):", AutoSize = true }, _arguments, call, settings, open, _result });
            Controls.Add(rows);
        }

        private void Run(Func<string> action)
        {
            try
            {
                _result.Text = action().Replace(Environment.NewLine, " | ");
            }
            catch (Exception e)
            {
                _result.Text = e.GetType().Name + ": " + e.Message;
            }
        }
    }
}
