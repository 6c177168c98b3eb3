// Stand-in for the CRM host: the services that only Gardatra.APUtil (010) resolves from GardatraMain's container
// (and IGroupFilterSettings, which 015 and 017 resolve too): session start, filters of a table, lock flags and
// inactive records, group-filter plug-ins, default/auto/sequence values, table templates, record collections by
// table, going to a task, the ZIP controllers, contact windows, the LocalDB attach, the memo-field update, the
// replication converter and the view editor's link to the running CRM. Each is a plain object behind HostService.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Serialization;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using ValnoRo;
    using ValnoRo.Contacts;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.BusinessObjects.Schema;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Interfaces.Data;
    using ValnoRo.Database.Schema;
    using ValnoRo.Filters.Interfaces;
    using ValnoRo.FormatManager.Interfaces;
    using ValnoRo.GridControls.Interfaces;
    using ValnoRo.ProcessCommunication.Interfaces;
    using ValnoRo.ProtocolParser.Interfaces;
    using ValnoRo.Replication.Interfaces;
    using ValnoRo.Database.BusinessObjects.Data.TaskManagement;
    using ValnoRo.SessionManagement.Interfaces;
    using ValnoRo.SessionManagment.BusinessObjects;
    using ValnoRo.Settings.Interfaces;
    using ValnoRo.TableTemplates;
    using ValnoRo.Types;
    using ValnoRo.UserManagement;
    using ValnoRo.Utilities;
    using ValnoRo.Zip.Classes;
    using ValnoRo.Zip.Interfaces;
    using FieldInfo = ValnoRo.Database.Schema.FieldInfo;
    using Filter = ValnoRo.Database.Filter;

    /// <summary>Registers the services of Gardatra.APUtil's jobs in GardatraMain's container, as the CRM's Unity.config maps them.</summary>
    public static class HostApUtilServices
    {
        public static void Register(IGardatraUnityContainer container, HostViews views, string connectionString)
        {
            var zip = new HostZip(connectionString);
            var viewEditor = new HostViewEditor();
            var templates = new HostTableTemplates();
            var tasks = new HostTasks();
            var services = new (Type Service, string Name, object Target)[]
            {
                (typeof(ISessionManagement), null, new HostSessions()),
                (typeof(IFilterManager), null, new HostFilters()),
                (typeof(IBlockingInfo), null, new HostBlockingInfo(views, connectionString)),
                (typeof(IGroupFilterSettings), null, new HostGroupFilters(connectionString)),
                (typeof(IAutoValueManager), null, new HostAutoValues(connectionString)),
                (typeof(ITableTemplateController), null, templates),
                (typeof(ITableTemplateControllerBridge), null, templates),
                (typeof(IDataSourceProvider), null, new HostDataSourceProvider()),
                (typeof(ITaskManagerUI), null, tasks),
                (typeof(ITaskManager), null, tasks),
                (typeof(IZipController), null, zip),
                (typeof(IZipViewController), null, zip),
                (typeof(IContactController), null, new HostContacts()),
                (typeof(IDatabaseCreator), null, new HostDatabaseCreator(connectionString)),
                (typeof(IDatabaseUpdate), "MemoFieldUpdater", new HostMemoFieldUpdater()),
                (typeof(IReplicationConverter), null, new HostReplicationConverter(connectionString)),
                (typeof(IGardatraClient), null, viewEditor),
                (typeof(IViewManagerBridge), null, viewEditor),
                (typeof(IAPDatabaseStructureUI), null, new HostDatabaseStructureUI()),
                (typeof(IDataAccessLayerUI), null, new HostDataAccessLayerUI()),
                (typeof(IPrintFormatManager), null, new HostPrintFormats(views)),
            };
            foreach (var (service, name, target) in services)
            {
                container.RegisterInstance(service, name, HostService.Create(service, target));
            }
            // DataSourceBridge.IsQueried reads the address view: from the start it is the logged-in user's, made with his query table.
            try
            {
                GardatraMain.Logger.Info("Abfragetabelle: " + container.ResolveType<IQueryInfo>().QueryTableName);
            }
            catch (InvalidOperationException e)
            {
                GardatraMain.Logger.Error("Keine Abfragetabelle", e);
            }
        }

        /// <summary>The CRM's schema service (the host's IDatabaseSchema).</summary>
        internal static IDatabaseSchema Schema => GardatraMain.Container.ResolveType<IDatabaseSchema>();
    }

    /// <summary>ISessionManagement: the session manager the CRM starts before its login, and the session of the user logged in at the host's start.</summary>
    public class HostSessions
    {
        public bool IsInitialized { get; private set; }

        /// <summary>The logged-in user's session (the host has no licence to count).</summary>
        public IGardatraSession CurrentSession { get; } = new GardatraSessionBase(GardatraMain.Container.ResolveType<IUserManagement>().CurrentUser, 0);

        public void InitSessionManager(GardatraApplicationType type, GardatraApplicationType typeReal, GardatraApplicationCode scope, string systemDirectory) => IsInitialized = true;
    }

    /// <summary>
    /// IFilterManager: the stored filters of a table (AP_FILTERS). The host has no system permissions, so every
    /// user sees every filter; it runs no query, so there is no last-query filter.
    /// </summary>
    public class HostFilters
    {
        public IEnumerable<IFilter> GetCurrentUserFilters(string tableName, bool includeLastQueryFilter)
        {
            var table = HostApUtilServices.Schema.GetTableByName(tableName);
            if (table == null)
            {
                return Enumerable.Empty<IFilter>();
            }
            return new XPCollection<Filter>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).Where(f => f.Table != null && f.Table.ID == table.ID).OrderBy(f => f.Name).Cast<IFilter>().ToList();
        }
    }

    /// <summary>
    /// IBlockingInfo: an address's lock flag is the address field whose MembershipExt carries it (mail, letter,
    /// phone, inactive record) being set; which uses leave inactive records out is kept per table in AP_SETTINGS
    /// as 014's InactiveSettings.
    /// </summary>
    public class HostBlockingInfo
    {
        private readonly HostViews _views;
        private readonly string _connectionString;

        public HostBlockingInfo(HostViews views, string connectionString)
        {
            _views = views;
            _connectionString = connectionString;
        }

        /// <summary>The AP_SETTINGS name of a table's inactive-record settings.</summary>
        public static string SettingName(string tableLogicalName) => "InactiveSettings_" + tableLogicalName.TrimStart(',').ToUpperInvariant();

        /// <summary>A table's inactive-record settings (the address table has its own kind), new ones where none are stored.</summary>
        public static InactiveSettings ReadInactiveSettings(string tableLogicalName)
        {
            string table = tableLogicalName.TrimStart(',').ToUpperInvariant();
            var type = table == TableInfo.Addresses.LogicalName ? typeof(InactiveSettingsAddresses) : typeof(InactiveSettings);
            string xml = null;
            GardatraMain.Container.ResolveType<ISettings>().ReadValueApSettings(ValnoRo.Database.SettingsScope.Database, SettingName(table), ref xml);
            var settings = string.IsNullOrEmpty(xml) ? (InactiveSettings)Activator.CreateInstance(type) : (InactiveSettings)new XmlSerializer(type).Deserialize(new StringReader(xml));
            settings.TableName = table;
            return settings;
        }

        public static void WriteInactiveSettings(InactiveSettings settings)
        {
            var text = new StringWriter();
            new XmlSerializer(settings.GetType()).Serialize(text, settings);
            GardatraMain.Container.ResolveType<ISettings>().WriteValueApSettings(ValnoRo.Database.SettingsScope.Database, SettingName(settings.TableName), text.ToString());
        }

        /// <summary>Records of the table are left out of that use when its settings say so and the table has an inactive-record field.</summary>
        public bool IsInactive(InactiveScope inactiveScope, string tableLogicalName, Session session) =>
            InactiveField(tableLogicalName) != null && ReadInactiveSettings(tableLogicalName)[inactiveScope];

        /// <summary>The inactive records of the table, where that use leaves them out.</summary>
        public CriteriaOperator GetInactiveFilterCriteria(InactiveScope inactiveScope, string tableLogicalName) =>
            IsInactive(inactiveScope, tableLogicalName, null) ? new BinaryOperator(InactiveField(tableLogicalName).LogicalName, 0, BinaryOperatorType.NotEqual) : null;

        public string GetInactiveFilterSql(InactiveScope inactiveScope, string tableLogicalName)
        {
            var criteria = GetInactiveFilterCriteria(inactiveScope, tableLogicalName);
            return ReferenceEquals(criteria, null) ? string.Empty : FilterCriteriaToSQLConverter.GetSQLSyntax(criteria);
        }

        public bool AddressHasLockFlag(FieldMemberShipExt flag, int addressId) => AddressesWithLockFlag(flag).Contains(addressId);

        public bool CurrentAddressHasLockFlag(FieldMemberShipExt flag)
        {
            var current = _views.View(TableInfo.Addresses.LogicalName).CurrentId;
            return current != null && AddressHasLockFlag(flag, Convert.ToInt32(current));
        }

        public bool QueriedAddressesHasLockFlag(FieldMemberShipExt flag) => GetQueriedAddressesWithLockFlag(flag).Any();

        public bool AllAddressesHasLockFlag(FieldMemberShipExt flag) => AddressesWithLockFlag(flag).Any();

        public IEnumerable<int> GetQueriedAddressesWithLockFlag(FieldMemberShipExt flag)
        {
            var queried = GardatraMain.Container.ResolveType<IQueryInfo>()?.GetQueriedAddressIds() ?? new List<int>();
            return AddressesWithLockFlag(flag).Intersect(queried).ToList();
        }

        public IEnumerable<int> GetAllAddressesWithLockFlag(FieldMemberShipExt flag) => AddressesWithLockFlag(flag);

        private static FieldInfo InactiveField(string tableLogicalName)
        {
            var table = HostApUtilServices.Schema.GetTableByName(tableLogicalName.TrimStart(','));
            return table == null ? null : HostApUtilServices.Schema.GetBlockingInfo(table, FieldMemberShipExt.BlockingInactiveRecord);
        }

        private List<int> AddressesWithLockFlag(FieldMemberShipExt flag)
        {
            var field = HostApUtilServices.Schema.GetBlockingInfo(TableInfo.Addresses, flag);
            if (field == null)
            {
                return new List<int>();
            }
            return HostSql.Query(_connectionString, "SELECT ID FROM " + HostSql.Name(TableInfo.Addresses.LogicalName) + " WHERE "
                + HostSql.Name(field.LogicalName) + " <> @p0", ("@p0", 0)).Select(row => Convert.ToInt32(row[0])).ToList();
        }
    }

    /// <summary>
    /// IGroupFilterSettings: group addresses are on where the licence leaves the feature on and the address table
    /// has its ISFOREIGN field; the group-filter plug-ins are the classes beside the exe that implement
    /// IGroupFilterPlugin, and the active one is kept in AP_SETTINGS (none: the standard group filter).
    /// </summary>
    public class HostGroupFilters
    {
        /// <summary>The AP_SETTINGS name of the active group-filter plug-in.</summary>
        public const string ActivePluginSetting = "GroupFilterPlugin";

        private readonly string _connectionString;
        private List<IGroupFilterPlugin> _plugins;

        public HostGroupFilters(string connectionString)
        {
            _connectionString = connectionString;
        }

        public bool GroupAddressesEnabled =>
            !GardatraMain.GardatraSystemInfo.DisabledFeatures.HasFlag(ValnoRo.SystemInfo.Features.GroupAddresses)
            && HostApUtilServices.Schema.GetFieldByLogicalName(TableInfo.Addresses, "ISFOREIGN") != null;

        public IEnumerable<IGroupFilterPlugin> GroupFilterPlugins
        {
            get
            {
                if (_plugins == null)
                {
                    _plugins = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Gardatra.*.dll").SelectMany(PluginTypes)
                        .Select(type => (IGroupFilterPlugin)Activator.CreateInstance(type)).ToList();
                    foreach (var plugin in _plugins)
                    {
                        var user = GardatraMain.Container.ResolveType<IUserManagement>().CurrentUser;
                        plugin.Init(user.Shortname, user.Groups.Select(g => g.Shortname).ToArray(), _connectionString);
                    }
                }
                return _plugins;
            }
        }

        public IGroupFilterPlugin ActiveGroupFilterPlugin
        {
            get
            {
                string name = null;
                GardatraMain.Container.ResolveType<ISettings>().ReadValueApSettings(ValnoRo.Database.SettingsScope.Database, ActivePluginSetting, ref name);
                return string.IsNullOrEmpty(name) ? null : GroupFilterPlugins.FirstOrDefault(p => p.Name == name);
            }
        }

        public bool GroupFilterPluginActive => ActiveGroupFilterPlugin != null;

        /// <summary>Makes the plug-in of that name the active one; any other name (the standard filter's) makes none active.</summary>
        public void SetGroupFilterPlugin(string pluginName, UnitOfWork uow)
        {
            var plugin = GroupFilterPlugins.FirstOrDefault(p => p.Name == pluginName);
            GardatraMain.Container.ResolveType<ISettings>().WriteValueApSettings(uow, ValnoRo.Database.SettingsScope.Database, ActivePluginSetting, plugin?.Name ?? string.Empty);
        }

        private static IEnumerable<Type> PluginTypes(string file)
        {
            try
            {
                return Assembly.LoadFrom(file).GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.IsPublic && typeof(IGroupFilterPlugin).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null);
            }
            catch (Exception e) when (e is BadImageFormatException || e is ReflectionTypeLoadException || e is FileLoadException)
            {
                return Enumerable.Empty<Type>();
            }
        }
    }

    /// <summary>
    /// IAutoValueManager: the values a field definition gives a record: default values of a new record, auto
    /// values on saving, counter fields from the saved ID and sequence fields, all from the $…$ tokens of
    /// AP_FIELDINFOS (DEFAULT_VALUE, AUTOVALUE); a contact gets the user's default contact type and group.
    /// </summary>
    public class HostAutoValues
    {
        private const string AutoIncrement = "$AutoIncrement$";
        private readonly string _connectionString;

        public HostAutoValues(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>The user's default contact type (the setting XpoBridge.SaveDefaultContactType writes).</summary>
        public string DefaultContactType => UserSetting("DefaultContactTyp");

        /// <summary>The user's default contact group (the setting XpoBridge.SaveDefaultContactGroup writes).</summary>
        public string DefaultContactGroup => UserSetting("DefaultContactsGroup");

        public void ResolveDefaultValues(DynamicClass record) => ResolveDefaultValues(record, IgnoreDynamicClassOptions.None);

        public void ResolveDefaultValues(DynamicClass record, IgnoreDynamicClassOptions ignoreOptions)
        {
            if (ignoreOptions.HasFlag(IgnoreDynamicClassOptions.All))
            {
                return;
            }
            var table = record.GetTableDefintion();
            if (table == null)
            {
                return;
            }
            if (!ignoreOptions.HasFlag(IgnoreDynamicClassOptions.DefaultValues))
            {
                foreach (var field in table.FieldCollection.Where(f => !string.IsNullOrEmpty(f.DefaultValue) && f.Type != FieldType.Counter && record.HasMember(f.LogicalName)))
                {
                    Set(record, field, ResolveValue(record, field, field.DefaultValue));
                }
            }
            if (table.GetTableType == TableType.Contact)
            {
                if (!ignoreOptions.HasFlag(IgnoreDynamicClassOptions.StandardContactArt) && record.HasMember("ART") && !string.IsNullOrEmpty(DefaultContactType))
                {
                    record.SetMemberValue("ART", DefaultContactType);
                }
                if (!ignoreOptions.HasFlag(IgnoreDynamicClassOptions.DefaultContactGroup) && record.HasMember("USERGROUP") && !string.IsNullOrEmpty(DefaultContactGroup))
                {
                    record.SetMemberValue("USERGROUP", DefaultContactGroup);
                }
            }
        }

        /// <summary>Fields with an auto value are set each time the record is saved (e.g. DATEMODIFIED, MODIFIEDBY).</summary>
        public void ResolveAutoValues(DynamicClass record)
        {
            var table = record.GetTableDefintion();
            foreach (var field in table?.FieldCollection.Where(f => !string.IsNullOrEmpty(f.AutoValue) && record.HasMember(f.LogicalName)) ?? Enumerable.Empty<FieldInfo>())
            {
                Set(record, field, ResolveValue(record, field, field.AutoValue));
            }
        }

        public bool ResolveCounterFields(DynamicClass record) => ResolveCounterFields(record, IgnoreDynamicClassOptions.None);

        /// <summary>
        /// A counter field "$AutoIncrement$start,steps,next" numbers the records by their ID as 006's counter
        /// dialog rebases it: (ID - start) * steps + next. True when one was set.
        /// </summary>
        public bool ResolveCounterFields(DynamicClass record, IgnoreDynamicClassOptions ignoreOptions)
        {
            var table = record.GetTableDefintion();
            bool resolved = false;
            foreach (var field in table?.FieldCollection.Where(f => f.Type == FieldType.Counter && record.HasMember(f.LogicalName)) ?? Enumerable.Empty<FieldInfo>())
            {
                var (start, steps, next) = Increment(field.DefaultValue);
                record.SetMemberValue(field.LogicalName, (record.GetMemberValue<int>("ID") - start) * steps + next);
                resolved = true;
            }
            return resolved;
        }

        /// <summary>The value of a default or auto value: the next sequence number, else the $…$ placeholders replaced (dates as the database writes them).</summary>
        public string ResolveValue(DynamicClass record, FieldInfo field, string fieldVal)
        {
            if (fieldVal != null && fieldVal.StartsWith(AutoIncrement, StringComparison.Ordinal))
            {
                return field.Type == FieldType.Sequence ? ResolveSequenceField(field) : null;
            }
            return GardatraHelper.ReplaceFilterPlaceholders(fieldVal, true);
        }

        /// <summary>
        /// The next number of a sequence field ("$AutoIncrement$start,steps,next" in its default value), at least
        /// one step above the highest number in the table; the field's definition then holds the number after it.
        /// </summary>
        public string ResolveSequenceField(FieldInfo field)
        {
            var (start, steps, next) = Increment(field.DefaultValue);
            var highest = HostSql.Query(_connectionString, "SELECT MAX(" + HostSql.Name(field.LogicalName) + ") FROM " + HostSql.Name(field.Table.LogicalName))[0][0];
            if (highest != null)
            {
                next = Math.Max(next, Convert.ToInt32(highest) + steps);
            }
            string definition = AutoIncrement + start + "," + steps + "," + (next + steps);
            HostSql.Execute(_connectionString, "UPDATE AP_FIELDINFOS SET DEFAULT_VALUE = @p0 WHERE ID = @p1", ("@p0", definition), ("@p1", field.ID));
            field.DefaultValue = definition;
            return next.ToString();
        }

        /// <summary>The parts of "$AutoIncrement$start,steps,next"; missing ones are 0, 1, 1.</summary>
        private static (int Start, int Steps, int Next) Increment(string definition)
        {
            var parts = (definition ?? "").StartsWith(AutoIncrement, StringComparison.Ordinal) ? definition.Substring(AutoIncrement.Length).Split(',') : new string[0];
            int Part(int i, int missing) => i < parts.Length && int.TryParse(parts[i], out int value) ? value : missing;
            return (Part(0, 0), Part(1, 1), Part(2, 1));
        }

        private static void Set(DynamicClass record, FieldInfo field, string value)
        {
            if (value == null)
            {
                return;
            }
            var member = record.ClassInfo.FindMember(field.LogicalName);
            var type = Nullable.GetUnderlyingType(member.MemberType) ?? member.MemberType;
            record.SetMemberValue(field.LogicalName, value.Length == 0 && type != typeof(string) ? null : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture));
        }

        private static string UserSetting(string name)
        {
            string value = string.Empty;
            GardatraMain.Container.ResolveType<ISettings>().ReadValueApSettings(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB, ValnoRo.Database.SettingsScope.User,
                name + "_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName, ref value);
            return value;
        }
    }

    /// <summary>
    /// ITableTemplateController and ITableTemplateControllerBridge: the table templates (input masks) stored in AP_TEMPLATE,
    /// and the user's last chosen template per table, kept in his settings.
    /// </summary>
    public class HostTableTemplates
    {
        private IOnlyUserSettings _userSettings;

        public List<AP_TEMPLATE> GetTemplates(int tableID) =>
            new XPCollection<AP_TEMPLATE>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse("TableID = ?", tableID)).ToList();

        /// <summary>The table's templates by name; only the active ones when asked.</summary>
        public List<AP_TEMPLATE> GetTemplates(int tableID, bool onlyActive) =>
            GetTemplates(tableID).Where(t => t.Active || !onlyActive).OrderBy(t => t.Name, StringComparer.CurrentCultureIgnoreCase).ToList();

        public IOnlyUserSettings UserSettings => _userSettings ??= HostService.Create<IOnlyUserSettings>(new HostTemplateUserSettings());
    }

    /// <summary>IOnlyUserSettings: the template last chosen for each table, as XML in the user's settings.</summary>
    public class HostTemplateUserSettings
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(SerializableDictionary<int, Guid>));

        public HostTemplateUserSettings()
        {
            string xml = null;
            if (GardatraMain.Container.ResolveType<ISettings>().ReadValue(ValnoRo.Settings.SettingsScope.User, "TableTemplates", nameof(LastSelectedTemplates), ref xml) && !string.IsNullOrEmpty(xml))
            {
                LastSelectedTemplates = (SerializableDictionary<int, Guid>)Serializer.Deserialize(new StringReader(xml));
            }
        }

        public SerializableDictionary<int, Guid> LastSelectedTemplates { get; } = new SerializableDictionary<int, Guid>();

        public void Save()
        {
            var text = new StringWriter();
            Serializer.Serialize(text, LastSelectedTemplates);
            GardatraMain.Container.ResolveType<ISettings>().WriteValue(ValnoRo.Settings.SettingsScope.User, "TableTemplates", nameof(LastSelectedTemplates), text.ToString());
        }
    }

    /// <summary>IDataSourceProvider: the records of a table that fit a criteria, as a collection of the table's class.</summary>
    public class HostDataSourceProvider
    {
        public XPCollection GetXPCollection(string tableLogicalName, CriteriaOperator criteria, Session session, SortProperty[] sortProperties)
        {
            var table = HostApUtilServices.Schema.GetTableByName(tableLogicalName) ?? throw new ArgumentException("Tabelle nicht gefunden: " + tableLogicalName);
            return new XPCollection(session ?? GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, table.GetXPClassInfo(), criteria, sortProperties ?? new SortProperty[0]);
        }

        public XPCollection GetXPCollection(TableInfo table, CriteriaOperator criteria, Session session, SortProperty[] sortProperties) => GetXPCollection(table.LogicalName, criteria, session, sortProperties);

        public XPCollection<T> GetXPCollection<T>(CriteriaOperator criteria, Session session, SortProperty[] sortProperties) where T : PersistentBase =>
            new XPCollection<T>(session ?? GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, criteria, sortProperties ?? new SortProperty[0]);

        /// <summary>The IDs of the table's records that fit the criteria.</summary>
        public IEnumerable<int> GetTableIds(TableInfo table, CriteriaOperator criteria) =>
            GetXPCollection(table, criteria, null, null).Cast<ReadOnlyDynamicClass>().Select(r => Convert.ToInt32(r.GetMemberValue("ID"))).ToList();

        /// <summary>A view over the records of the class that fit the criteria; its properties as the caller adds them (or as named, separated by ';' as the displayable properties are).</summary>
        public XPView GetXPView(DevExpress.Xpo.Metadata.XPClassInfo classInfo, CriteriaOperator criteria, Session session, string properties)
        {
            var view = new XPView(session ?? GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, classInfo, criteria);
            foreach (var property in (properties ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                view.Properties.Add(new ViewProperty(property, SortDirection.None, property, false, true));
            }
            return view;
        }
    }

    /// <summary>
    /// ITaskManagerUI and ITaskManager: a task (COBRATASK) is opened as any record, through the gardatra:// link; the
    /// task statuses and priorities are the rows of COBRATASK_STATUS and COBRATASK_PRIORITY.
    /// </summary>
    public class HostTasks
    {
        /// <summary>The statuses in their order, from the unit of work given (else the address database's).</summary>
        public List<GardatraTaskStatus> LoadStatus(UnitOfWork nuow) =>
            new XPCollection<GardatraTaskStatus>(nuow ?? GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).OrderBy(s => s.Ordinal).ToList();

        /// <summary>The priorities in their order, from the unit of work given (else the address database's).</summary>
        public List<GardatraTaskPriority> LoadPriorities(UnitOfWork nuow) =>
            new XPCollection<GardatraTaskPriority>(nuow ?? GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).OrderBy(p => p.Ordinal).ToList();

        public void GotoGardatraTask(string recordId)
        {
            if (!GardatraMain.Container.ResolveType<IGardatraProtocolParser>().ProceedGardatraURL("gardatra://goto/COBRATASK/ID=" + recordId))
            {
                throw new ArgumentException("Keine Aufgabe: " + recordId);
            }
        }
    }

    /// <summary>
    /// IZipController and IZipViewController: the ZIP configuration of the run (the client's country codes) and the
    /// values a ZIP field resolves to from the records of its table.
    /// </summary>
    public class HostZip
    {
        private readonly string _connectionString;
        private ZipConfiguration _configuration;

        public HostZip(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>Made with the defaults on first use, as the CRM's controller does.</summary>
        public ZipConfiguration CurrentConfiguration => _configuration ??= new ZipConfiguration { ClientSettings = new ZipClientSettings() };

        /// <summary>The host offers nothing by the ZIP field that has the focus.</summary>
        public void FocusChanged(string tableName, string fieldName, string selectionList, bool focusSet)
        {
        }

        /// <summary>The distinct values of the field in its table that begin with the text typed.</summary>
        public IEnumerable<string> GetResolvedList(string tableName, string fieldName, string fieldValue) =>
            HostSql.Query(_connectionString, "SELECT DISTINCT " + HostSql.Name(fieldName) + " FROM " + HostSql.Name(tableName) + " WHERE "
                + HostSql.Name(fieldName) + " LIKE @p0 ORDER BY 1", ("@p0", (fieldValue ?? "") + "%")).Select(row => Convert.ToString(row[0])).ToList();
    }

    /// <summary>IContactController: the host opens no contact windows, so none is open.</summary>
    public class HostContacts
    {
        public bool IsContactWindowOpen(int contactId) => false;
    }

    /// <summary>IDatabaseCreator: the host's local server is the SQL Server stand-in; attaching makes sure the database of the .adl answers there.</summary>
    public class HostDatabaseCreator
    {
        private readonly string _connectionString;

        public HostDatabaseCreator(string connectionString)
        {
            _connectionString = connectionString;
        }

        public void AttachDatabasesToLocalDb() => HostSql.Query(_connectionString, "SELECT COUNT(*) FROM AP_TABLES");
    }

    /// <summary>
    /// IDatabaseUpdate "MemoFieldUpdater": memo fields (notes and RTF memos, 014's UnicodeMemo) still stored in an old
    /// text column type are turned into nvarchar(max), the type 014's field definitions give them.
    /// </summary>
    public class HostMemoFieldUpdater
    {
        public GardatraDatabaseType DatabaseType => GardatraDatabaseType.Addresses;

        public UpdatePoint UpdatePoint => UpdatePoint.AfterSchemaUpdate;

        public string Caption => "Memofelder";

        public bool NeedUpdate(SqlConnection connection, int databaseSchemaVersion) => OldMemoColumns(connection).Any();

        public bool DoUpdate(SqlConnection connection)
        {
            foreach (var (table, column) in OldMemoColumns(connection))
            {
                using var command = new SqlCommand("ALTER TABLE " + HostSql.Name(table) + " ALTER COLUMN " + HostSql.Name(column) + " nvarchar(max)", connection);
                command.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>Table and column of each memo field whose column is of type text or ntext.</summary>
        private static List<(string Table, string Column)> OldMemoColumns(SqlConnection connection)
        {
            using var command = new SqlCommand("SELECT t.LOGICAL_NAME, f.LOGICAL_NAME, c.DATA_TYPE FROM AP_FIELDINFOS f JOIN AP_TABLES t ON t.ID = f.TABLE_ID "
                + "JOIN INFORMATION_SCHEMA.COLUMNS c ON c.TABLE_NAME = t.LOGICAL_NAME AND c.COLUMN_NAME = f.LOGICAL_NAME WHERE f.TYPE IN (@notes, @rtf)", connection);
            command.Parameters.AddWithValue("@notes", (int)FieldType.Notes);
            command.Parameters.AddWithValue("@rtf", (int)FieldType.MemoRtf);
            var result = new List<(string, string)>();
            using var reader = command.ExecuteReader();
            while (reader.Read())
            {
                if (Regex.IsMatch(reader.GetString(2), @"^n?text$", RegexOptions.IgnoreCase))
                {
                    result.Add((reader.GetString(0), reader.GetString(1)));
                }
            }
            return result;
        }
    }

    /// <summary>
    /// IReplicationConverter: made when the CRM initialises it. A database in replication carries the SQL Server
    /// catalogue of its publications (sysmergepublications); the stand-in's database has none.
    /// </summary>
    public class HostReplicationConverter
    {
        private readonly string _connectionString;

        public HostReplicationConverter(string connectionString)
        {
            _connectionString = connectionString;
        }

        public bool NeedsConversion(string adlFileName, int databaseVersion) =>
            Convert.ToInt32(HostSql.Query(_connectionString, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @p0", ("@p0", "sysmergepublications"))[0][0]) > 0;
    }

    /// <summary>
    /// IGardatraClient and IViewManagerBridge towards the view editor: whether the CRM (the host's main window)
    /// is running and the view file it shows (reloaded when the editor saved it); the host runs no view commands.
    /// </summary>
    public class HostViewEditor
    {
        /// <summary>The view file the host shows, as last reloaded.</summary>
        public string CurrentViewName { get; private set; }

        public bool IsApplicationActive() => GardatraMain.MainForm != null && !GardatraMain.MainForm.IsDisposed && GardatraMain.MainForm.IsHandleCreated;

        /// <summary>Reads the edited view file again; false when it is missing or no view XML.</summary>
        public bool ReloadModifiedView(string viewFileName)
        {
            if (!File.Exists(viewFileName))
            {
                return false;
            }
            try
            {
                new XmlDocument().Load(viewFileName);
            }
            catch (XmlException)
            {
                return false;
            }
            CurrentViewName = viewFileName;
            return true;
        }

        public string GetCurrentViewName() => CurrentViewName;

        /// <summary>A command of the old external modules: the host has no view manager to run it.</summary>
        public void ExecuteCommand(int commandId) => GardatraMain.Logger.Info("Der Host führt keine Befehle des View-Managers aus: " + commandId);
    }
}
