// Stand-in for the CRM host: the container services the add-ins resolve (the current database, the
// users, the views with their current records, the gardatra:// links, the record window), each plain.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using DevExpress.Data.Db;
    using log4net;
    using log4net.Appender;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;
    using ValnoRo;
    using ValnoRo.Database.Classes;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Interfaces.Data;
    using ValnoRo.Database.Schema;
    using ValnoRo.GridControls.Classes;
    using ValnoRo.GridControls.Interfaces;
    using ValnoRo.Permissions.Interfaces;
    using ValnoRo.ProtocolParser.Interfaces;
    using ValnoRo.Settings.Interfaces;
    using ValnoRo.HistoryList;
    using ValnoRo.TableTemplates;
    using SortingInfo = ValnoRo.Database.Classes.SortingInfo;
    using ValnoRo.UnitOfWorkManagement;
    using ValnoRo.UserManagement;

    public static class HostSetup
    {
        /// <summary>The module manager the host hands to the CRM parts.</summary>
        public static HostModuleManager ModuleManager { get; private set; }

        /// <summary>The CRM's log, in the temp folder where its support logger collects gardatra*.log.</summary>
        public static string LogFile { get; } = Path.Combine(Path.GetTempPath(), "gardatra.log");

        /// <summary>
        /// Makes the form the CRM's main form and registers the host's services in GardatraMain's
        /// container, on the database of the .adl file; the first user is the one logged in.
        /// </summary>
        public static HostViews Configure(Form mainForm, string adlFile, IList<string> userNames)
        {
            var reader = new AdlReader();
            if (!reader.ReadAdl(adlFile))
            {
                throw new InvalidOperationException("Die ADL-Datei '" + adlFile + "' konnte nicht gelesen werden.");
            }

            // As the CRM does at its start: its log. The application type is the licence's, which the native CRM sets
            // through 010's SystemInfoBridge; the host has none, so the unlicensed default stands.
            ConfigureLog();
            // The CRM's status after its login: the user logged in.
            GardatraMain.GardatraStatusInfo.CurrentUserShortName = userNames[0];
            GardatraMain.MainForm = mainForm;
            // The settings file lies in the user folder (beside the .adl while the CRM has no system folder).
            string userFolder = string.IsNullOrEmpty(GardatraMain.SystemPath) ? Path.GetDirectoryName(adlFile) : GardatraMain.UserPath;
            var settings = new HostSettings(Path.Combine(userFolder, userNames[0] + ".settings.xml"), reader.ConnectionString);
            // The logged-in user's own folder, where the parts keep his files (the serial letter's settings).
            Directory.CreateDirectory(Path.Combine(userFolder, userNames[0]));
            var views = new HostViews(reader.ConnectionString, settings);
            mainForm.Shown += (sender, e) => views.OnViewCreated();
            var container = GardatraMain.Container;
            container.RegisterInstance(typeof(IUnitOfWorkProvider), null, HostService.Create<IUnitOfWorkProvider>(new HostUnitOfWorkProvider(adlFile, reader.ConnectionString)));
            // The .adl's database is open.
            GardatraMain.GardatraStatusInfo.DatabaseOpen = true;
            var users = new HostUsers(userNames, reader.ConnectionString);
            GardatraMain.GardatraStatusInfo.CurrentUserLongName = users.CurrentUser.Longname;
            var schema = new HostSchema();
            container.RegisterInstance(typeof(IUserManagement), null, HostService.Create<IUserManagement>(users));
            container.RegisterInstance(typeof(IDatabaseSchema), null, HostService.Create<IDatabaseSchema>(schema));
            container.RegisterInstance(typeof(IPermissionController), null, HostService.Create<IPermissionController>(new HostPermissions(users)));
            container.RegisterInstance(typeof(ISettings), null, HostService.Create<ISettings>(settings));
            container.RegisterInstance(typeof(ISettingsInTable), null, HostService.Create<ISettingsInTable>(settings));
            container.RegisterInstance(typeof(IHistoryListController), null, HostService.Create<IHistoryListController>(new HostHistoryList(views)));
            var query = new HostQuery(schema);
            container.RegisterInstance(typeof(IQueryInfo), null, HostService.Create<IQueryInfo>(query));
            container.RegisterInstance(typeof(IQueryPresenter), null, HostService.Create<IQueryPresenter>(query));
            container.RegisterInstance(typeof(IKeywordManager), null, HostService.Create<IKeywordManager>(new HostKeywords(schema, query)));
            container.RegisterInstance(typeof(ValnoRo.SelectionListManager.Interfaces.ISelectionListManager), null, HostService.Create<ValnoRo.SelectionListManager.Interfaces.ISelectionListManager>(new HostSelectionLists(schema)));
            container.RegisterInstance(typeof(ValnoRo.FormatManager.Interfaces.IFormatManager), null, HostService.Create<ValnoRo.FormatManager.Interfaces.IFormatManager>(new HostFormats(users, Path.GetDirectoryName(adlFile))));
            container.RegisterInstance(typeof(IRecordServiceProvider), null, HostService.Create<IRecordServiceProvider>(new HostRecordServices(views)));
            container.RegisterInstance(typeof(IGridControllerUI), null, HostService.Create<IGridControllerUI>(new HostGridControllerUI(views)));
            // Each view control gets its own settings.
            container.RegisterType(typeof(ValnoRo.Settings.UserControlConfig.Interfaces.IUserControlSettings), typeof(HostUserControlSettings), null, false);
            container.RegisterInstance(typeof(ValnoRo.MailManager.Interfaces.IMailManagerControllerBridge), null, HostService.Create<ValnoRo.MailManager.Interfaces.IMailManagerControllerBridge>(new HostMail()));
            var personalData = new HostPersonalData(settings);
            container.RegisterInstance(typeof(ValnoRo.PersonalData.Interfaces.IPersonalDataController), null, HostService.Create<ValnoRo.PersonalData.Interfaces.IPersonalDataController>(personalData));
            container.RegisterInstance(typeof(ValnoRo.PersonalData.Interfaces.IPersonalDataControllerUI), null, HostService.Create<ValnoRo.PersonalData.Interfaces.IPersonalDataControllerUI>(personalData));
            container.RegisterInstance(typeof(IAddressLinkManager), null, HostService.Create<IAddressLinkManager>(new HostAddressLinks(query)));
            container.RegisterInstance(typeof(ValnoRo.DocumentManagement.Interfaces.IDmsController), null, HostService.Create<ValnoRo.DocumentManagement.Interfaces.IDmsController>(new HostDms()));
            foreach (var service in new[] { typeof(IGridController), typeof(IDatabaseController), typeof(IDatabaseViewModel), typeof(IRecordViewPresenter), typeof(IGardatraProtocolParser) })
            {
                // The CRM's database controller is also its internal one (the parts cast to it).
                container.RegisterInstance(service, null, HostService.Create(service == typeof(IDatabaseController) ? typeof(IDatabaseControllerIntern) : service, views));
            }
            ModuleManager = new HostModuleManager(mainForm, views, adlFile, reader.ConnectionString);
            HostCrmServices.Register(container, ModuleManager);
            HostApUtilServices.Register(container, views, reader.ConnectionString);
            HostCommonUIServices.Register(container, views);
            HostBririZaServices.Register(container, ModuleManager);
            return views;
        }

        /// <summary>log4net's root logger writes the CRM's log file (the parts log through GardatraMain.Logger and log4net).</summary>
        private static void ConfigureLog()
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository(typeof(GardatraMain).Assembly);
            if (hierarchy.Root.GetAppender("gardatra") != null)
            {
                return;
            }
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
            layout.ActivateOptions();
            var appender = new RollingFileAppender
            {
                Name = "gardatra",
                File = LogFile,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = 2,
                MaximumFileSize = "1MB",
                StaticLogFileName = true,
                LockingModel = new FileAppender.MinimalLock(),
                Layout = layout,
            };
            appender.ActivateOptions();
            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = log4net.Core.Level.Info;
            hierarchy.Configured = true;
        }
    }

    /// <summary>
    /// IUnitOfWorkProvider: the address database opened from the .adl file and the system database (on the SQL Server
    /// stand-in the same database). Their units of work carry the connection (server, database, login) and read and
    /// write the CRM's persistent classes, whose dictionary also holds the table fields of AP_FIELDINFOS and a class made
    /// at run time for each table of AP_TABLES that no persistent class maps.
    /// </summary>
    public class HostUnitOfWorkProvider
    {
        private readonly AdlReader _adl = new AdlReader();
        private readonly IDataLayer _dataLayer;
        private GardatraUnitOfWork _defaultUnitOfWork;
        private GardatraUnitOfWork _unitOfWorkSystemDb;

        public HostUnitOfWorkProvider(string adlFile, string connectionString)
        {
            CurrentAddressDataBase = adlFile;
            _adl.ReadAdl(adlFile);
            var dictionary = new DevExpress.Xpo.Metadata.ReflectionDictionary();
            dictionary.CollectClassInfos(typeof(GardatraMain).Assembly);
            _dataLayer = XpoDefault.GetDataLayer(connectionString, dictionary, DevExpress.Xpo.DB.AutoCreateOption.None);
            AddFieldMembers(connectionString);
        }

        public string CurrentAddressDataBase { get; set; }

        /// <summary>The address database's unit of work, for the user logged in.</summary>
        public GardatraUnitOfWork DefaultUnitOfWork => _defaultUnitOfWork ?? (_defaultUnitOfWork = GetNewUnitOfWork(UnitOfWorkType.Addresses));

        /// <summary>The system database's unit of work.</summary>
        public GardatraUnitOfWork UnitOfWorkSystemDB => _unitOfWorkSystemDb ?? (_unitOfWorkSystemDb = GetNewUnitOfWork(UnitOfWorkType.System));

        /// <summary>A new unit of work on the database of the type, initialized as the CRM does (the system database's without a user).</summary>
        public GardatraUnitOfWork GetNewUnitOfWork(UnitOfWorkType unitOfWorkType)
        {
            string user = unitOfWorkType == UnitOfWorkType.System ? null : GardatraMain.Container.ResolveType<IUserManagement>()?.CurrentUser?.Shortname;
            return new GardatraUnitOfWork(_dataLayer, _adl.ServerName, _adl.DatabaseName, _adl.Login, _adl.Password, user, null, unitOfWorkType);
        }

        /// <summary>
        /// Gives the classes of the schema's tables (Address, Contact ...) a member for each field of AP_FIELDINFOS that they
        /// do not declare and that is a column of their table, typed as the column (an FK/GFK field as a reference to its
        /// parent table's class) and shown under the field's user-level name, as the CRM builds its dynamic classes. A table no
        /// class maps gets one made at run time first, as the CRM does: a DynamicClass named as the table, its key ID.
        /// </summary>
        private void AddFieldMembers(string connectionString)
        {
            using (var session = new Session(_dataLayer))
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                foreach (var table in new XPCollection<ValnoRo.Database.Schema.TableInfo>(session))
                {
                    var classInfo = table.GetXPClassInfo();
                    if (classInfo == null)
                    {
                        classInfo = new DevExpress.Xpo.Metadata.XPDataObjectClassInfo(session.GetClassInfo<ValnoRo.Database.Data.DynamicClass>(), table.LogicalName,
                            new PersistentAttribute(table.LogicalName));
                        classInfo.CreateMember("ID", typeof(int), new KeyAttribute(true));
                    }
                    if (!typeof(ValnoRo.Database.Data.ReadOnlyDynamicClass).IsAssignableFrom(classInfo.ClassType))
                    {
                        continue;
                    }

                    var columns = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                    try
                    {
                        using (var command = new SqlCommand("SELECT * FROM [" + classInfo.TableName + "] WHERE 1 = 0", connection))
                        using (var reader = command.ExecuteReader(System.Data.CommandBehavior.KeyInfo))
                        {
                            foreach (System.Data.DataRow column in reader.GetSchemaTable().Rows)
                            {
                                var type = (Type)column["DataType"];
                                bool nullable = !(column["AllowDBNull"] is bool allow) || allow;
                                columns[(string)column["ColumnName"]] = nullable && type.IsValueType ? typeof(Nullable<>).MakeGenericType(type) : type;
                            }
                        }
                    }
                    catch (SqlException e)
                    {
                        // a table the schema describes but the database lacks: its class keeps the members it declares
                        GardatraMain.Logger.Warn("Table " + classInfo.TableName + " of AP_TABLES is not in the database: " + e.Message);
                        continue;
                    }

                    foreach (var field in table.AllFieldsCollection)
                    {
                        bool declared = classInfo.Members.Any(m => string.Equals(m.Name, field.LogicalName, StringComparison.OrdinalIgnoreCase)
                                                                || m.IsPersistent && string.Equals(m.MappingField, field.LogicalName, StringComparison.OrdinalIgnoreCase));
                        if (!declared && columns.TryGetValue(field.LogicalName, out var columnType))
                        {
                            // an FK or GFK field refers to a record of its parent field's table: a reference to that table's class
                            var parent = field.Type == ValnoRo.Database.BusinessObjects.Schema.FieldType.FK || field.Type == ValnoRo.Database.BusinessObjects.Schema.FieldType.GFK
                                ? field.ParentField?.Table?.GetXPClassInfo() : null;
                            classInfo.CreateMember(field.LogicalName, parent?.ClassType ?? columnType, new PersistentAttribute(field.LogicalName),
                                new System.ComponentModel.DisplayNameAttribute(field.DisplayName));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// IUserManagement: the users given to the host; the first one is logged in. Their groups and user attributes
    /// come from the CRM's user tables (Users, Groups, GroupAssigns, UserAttrib, UserAttribItem).
    /// </summary>
    public class HostUsers
    {
        private readonly List<IPrincipalUser> _users;
        private readonly string _connectionString;

        public HostUsers(IEnumerable<string> names, string connectionString)
        {
            _connectionString = connectionString;
            _users = names.Select(name => HostService.Create<IPrincipalUser>(new HostUser(name, this))).ToList();
        }

        public IPrincipalUser CurrentUser => _users[0];

        public IEnumerable<IPrincipalUser> Users => _users;

        /// <summary>A user of the host by his short or long name (the same here) or his Id in Users; null for anybody else.</summary>
        public IPrincipalUser FindUser(string name, PrincipalFindOptions option)
        {
            if (option == PrincipalFindOptions.FindByUserId)
            {
                name = Convert.ToString(HostSql.Query(_connectionString, "SELECT Sign FROM Users WHERE Id = @id", ("@id", name)).FirstOrDefault()?[0]);
            }
            return _users.FirstOrDefault(u => string.Equals(u.Shortname, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A group of the CRM by its short name, its long name, or either as the option says; null for none.</summary>
        public IPrincipalGroup FindGroup(string name, PrincipalFindOptions option) => GroupsOf(null).FirstOrDefault(g =>
            option != PrincipalFindOptions.FindByLongname && string.Equals(g.Shortname, name, StringComparison.OrdinalIgnoreCase)
            || option != PrincipalFindOptions.FindByShortname && string.Equals(g.Longname, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>Every group of the CRM, each with the host's users that are its members.</summary>
        public IEnumerable<IPrincipalGroup> Groups => GroupsOf(null);

        /// <summary>The attributes set for the logged-in user.</summary>
        public IEnumerable<IUserAttribute> UserAttributes => Attributes(CurrentUser.Shortname, false);

        /// <summary>Every attribute defined, with the logged-in user's value (empty where he has none).</summary>
        public IEnumerable<IUserAttribute> GetAllUserAttributes() => Attributes(CurrentUser.Shortname, true);

        /// <summary>The attribute definitions, as the CRM keeps them in its system database.</summary>
        public IEnumerable<UserAttribute> GetUserAttributeDefinitions() => new XPCollection<UserAttribute>(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB).ToList();

        /// <summary>The users flagged as mobile (external) users in LoggedIn.</summary>
        public int GetMobileUserCount() =>
            Convert.ToInt32(HostSql.Query(_connectionString, "SELECT COUNT(*) FROM Users WHERE (LoggedIn & @flag) = @flag AND Deleted = 0", ("@flag", User.VALUE_APPCODE_EXTERNUSER))[0][0]);

        /// <summary>The groups (all, or those of one user), each with its members among the host's users.</summary>
        internal List<IPrincipalGroup> GroupsOf(string userShortname)
        {
            var rows = HostSql.Query(_connectionString, userShortname == null ? "SELECT Id, Sign, Name FROM Groups ORDER BY Sign"
                : "SELECT g.Id, g.Sign, g.Name FROM Groups g JOIN GroupAssigns a ON a.GroupRecId = g.Id JOIN Users u ON u.Id = a.UserRecId WHERE u.Sign = @user ORDER BY g.Sign", ("@user", userShortname));
            return rows.Select(row =>
            {
                var members = HostSql.Query(_connectionString, "SELECT u.Sign FROM Users u JOIN GroupAssigns a ON a.UserRecId = u.Id WHERE a.GroupRecId = @group", ("@group", row[0])).Select(m => Convert.ToString(m[0])).ToList();
                return HostService.Create<IPrincipalGroup>(new HostGroup(Convert.ToString(row[1]), Convert.ToString(row[2]), _users.Where(u => members.Contains(u.Shortname, StringComparer.OrdinalIgnoreCase)).ToList()));
            }).ToList();
        }

        private List<IUserAttribute> Attributes(string shortname, bool allDefined) =>
            HostSql.Query(_connectionString, allDefined
                    ? "SELECT d.Logical, d.Userlevel, i.Val FROM UserAttrib d LEFT JOIN UserAttribItem i ON i.AttribID = d.AttribID AND i.FK_USER = (SELECT Id FROM Users WHERE Sign = @user) ORDER BY d.AttribID"
                    : "SELECT d.Logical, d.Userlevel, i.Val FROM UserAttrib d JOIN UserAttribItem i ON i.AttribID = d.AttribID JOIN Users u ON u.Id = i.FK_USER WHERE u.Sign = @user ORDER BY d.AttribID", ("@user", shortname))
                .Select(row => HostService.Create<IUserAttribute>(new HostUserAttribute(Convert.ToString(row[0]), Convert.ToString(row[1]), Convert.ToString(row[2])))).ToList();
    }

    public class HostUser
    {
        private readonly HostUsers _users;

        public HostUser(string name, HostUsers users)
        {
            Shortname = name;
            _users = users;
        }

        public string Shortname { get; }

        public string Longname => Shortname;

        public bool IsGroup => false;

        public IEnumerable<IPrincipalGroup> Groups => _users.GroupsOf(Shortname);

        /// <summary>The same user, whichever proxy stands for him (the parts compare users with Contains).</summary>
        public override bool Equals(object obj) => obj is IPrincipal other && !other.IsGroup && other.Shortname == Shortname;

        public override int GetHashCode() => Shortname.GetHashCode();

        public override string ToString() => Shortname;
    }

    /// <summary>A group of the CRM's user management with its members among the host's users.</summary>
    public class HostGroup
    {
        public HostGroup(string shortname, string longname, IEnumerable<IPrincipalUser> users)
        {
            Shortname = shortname;
            Longname = string.IsNullOrEmpty(longname) ? shortname : longname;
            Users = users;
        }

        public string Shortname { get; }

        public string Longname { get; }

        public bool IsGroup => true;

        public IEnumerable<IPrincipalUser> Users { get; }

        public override bool Equals(object obj) => obj is IPrincipal other && other.IsGroup && other.Shortname == Shortname;

        public override int GetHashCode() => Shortname.GetHashCode();

        public override string ToString() => Shortname;
    }

    /// <summary>A user attribute: its logical name, caption and the user's value.</summary>
    public class HostUserAttribute
    {
        public HostUserAttribute(string name, string caption, string value)
        {
            Name = name;
            Caption = caption;
            Value = value;
        }

        public string Name { get; }

        public string Caption { get; }

        public string Value { get; }

        public override string ToString() => Caption;
    }

    /// <summary>Statements on the CRM database with their values as parameters.</summary>
    public static class HostSql
    {
        /// <summary>Whether the text is a plain table or column name, as the schema names them, that may go into SQL text.</summary>
        public static bool IsName(string name) => Regex.IsMatch(name ?? "", @"^\w+$");

        /// <summary>A table or column name as the schema names it, checked before it goes into SQL text.</summary>
        public static string Name(string name) => IsName(name) ? name : throw new ArgumentException("Ungültiger Name: " + name);

        /// <summary>The columns of the table's record with the ID, in their order, their values null for NULL; null when there is no such record.</summary>
        public static List<(string Name, object Value)> Record(string connectionString, string tableName, object id)
        {
            using var connection = new SqlConnection(connectionString);
            using var command = new SqlCommand("SELECT * FROM [" + Name(tableName) + "] WHERE ID = @id", connection);
            command.Parameters.AddWithValue("@id", id);
            connection.Open();
            using var reader = command.ExecuteReader();
            return reader.Read() ? Enumerable.Range(0, reader.FieldCount).Select(i => (reader.GetName(i), reader.IsDBNull(i) ? null : reader.GetValue(i))).ToList() : null;
        }

        public static List<object[]> Query(string connectionString, string sql, params (string Name, object Value)[] parameters)
        {
            using var connection = new SqlConnection(connectionString);
            using var command = new SqlCommand(sql, connection);
            foreach (var (name, value) in parameters)
            {
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            connection.Open();
            using var reader = command.ExecuteReader();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row.Select(v => v == DBNull.Value ? null : v).ToArray());
            }
            return rows;
        }

        public static int Execute(string connectionString, string sql, params (string Name, object Value)[] parameters)
        {
            using var connection = new SqlConnection(connectionString);
            using var command = new SqlCommand(sql, connection);
            foreach (var (name, value) in parameters)
            {
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            connection.Open();
            return command.ExecuteNonQuery();
        }
    }

    /// <summary>The WHERE text of the host's own statements on criteria: each value of the criteria is a parameter.</summary>
    public class HostWhereGenerator : MsSqlWhereGenerator
    {
        public HostWhereGenerator() : base(new MsSqlFormatterHelper.MSSqlServerVersion(false, true, null))
        {
        }

        public List<SqlParameter> Parameters { get; } = new List<SqlParameter>();

        protected override string FormatOperandValue(OperandValue theOperand)
        {
            if (theOperand.Value == null)
            {
                return base.FormatOperandValue(theOperand);
            }
            var parameter = new SqlParameter("@w" + Parameters.Count, theOperand.Value is Enum e ? Convert.ToInt64(e) : theOperand.Value);
            Parameters.Add(parameter);
            return parameter.ParameterName;
        }
    }

    /// <summary>
    /// A data source of the host (IGardatraDataSource, ICurrentViewData): a table's records under the filter template
    /// of its DataSourceInfo ("SUPERID=?" for a table under the addresses, its ? the current address), the filters set
    /// on it and its sort order, with its current record.
    /// </summary>
    public class HostRecord
    {
        private readonly HostViews _views;
        private readonly Dictionary<Guid, (Dictionary<DataSourceFilterType, CriteriaOperator> Filters, string Sort, bool Descending, Dictionary<DatasourceOption, object> Options)> _savedOptions =
            new Dictionary<Guid, (Dictionary<DataSourceFilterType, CriteriaOperator>, string, bool, Dictionary<DatasourceOption, object>)>();
        private readonly Dictionary<DatasourceOption, object> _options = new Dictionary<DatasourceOption, object>();
        private string _sortField = "ID";
        private bool _sortDescending;
        private DynamicClass _newRecord;

        public HostRecord(string tableName, int dataSourceIndex, HostViews views = null, string filterCriteriaTemplate = null)
        {
            TableName = tableName;
            DataSourceIndex = dataSourceIndex;
            _views = views;
            FilterCriteriaTemplate = filterCriteriaTemplate ?? new DataSourceInfo(tableName, DataSourceInfo.DefaultFilterTemplate).FilterCriteriaTemplate ?? "";
        }

        public string TableName { get; }

        /// <summary>The table of the records, as the schema describes it.</summary>
        public TableInfo Table => GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByLogicalName(TableName);

        /// <summary>Whether the current record has changes not written yet: a new record, or one changed in the unit of work (SetValue writes at once).</summary>
        public bool IsChanged => _newRecord != null || CurrentRecord is ReadOnlyDynamicClass record && record.Session.IsObjectToSave(record);

        /// <summary>Whether the field (its member, by name or column) of the current record has a change not written yet: set on a new record, or changed in the unit of work.</summary>
        public bool IsFieldChanged(string fieldname) => CurrentRecord is ReadOnlyDynamicClass record
            && (record.ClassInfo.FindMember(fieldname) ?? record.ClassInfo.GetPersistentMember(fieldname)) is DevExpress.Xpo.Metadata.XPMemberInfo member
            && PersistentBase.GetModificationsStore(record)?.GetPropertyModified(member) == true;

        public int DataSourceIndex { get; }

        public int DataSourceId => DataSourceIndex;

        public object CurrentId { get; set; }

        public object RecordId => CurrentId;

        public GardatraDatabaseType DatabaseType => GardatraDatabaseType.Addresses;

        /// <summary>The template's ? stands for the parent record: the current address unless set.</summary>
        public string FilterCriteriaTemplate { get; set; }

        public object ParentRecordId { get; set; }

        /// <summary>Each filter type, null while it is not set.</summary>
        public Dictionary<DataSourceFilterType, CriteriaOperator> Filters { get; } =
            Enum.GetValues(typeof(DataSourceFilterType)).Cast<DataSourceFilterType>().ToDictionary(type => type, type => (CriteriaOperator)null);

        /// <summary>The field of the template's ? (the parent's key, e.g. SUPERID); empty without one.</summary>
        public string RelationFieldName => Regex.Match(FilterCriteriaTemplate ?? "", @"^\[?(\w+)\]?\s*=\s*\?$").Groups[1].Value;

        /// <summary>The template (its ? filled) and every filter set, joined.</summary>
        public CriteriaOperator Filter
        {
            get
            {
                CriteriaOperator template = null;
                if (!string.IsNullOrEmpty(FilterCriteriaTemplate))
                {
                    var parent = ParentRecordId ?? (TableName == "ADDRESSES" ? null : _views?.View("ADDRESSES").CurrentId);
                    template = FilterCriteriaTemplate.Contains("?") ? CriteriaOperator.Parse(FilterCriteriaTemplate, parent ?? 0) : CriteriaOperator.Parse(FilterCriteriaTemplate);
                }
                return CriteriaOperator.And(Filters.Select(f => f.Key == DataSourceFilterType.Query ? AddressViewFilter(f.Value) : f.Value).Where(f => !ReferenceEquals(f, null)).Prepend(template).ToArray());
            }
        }

        /// <summary>
        /// The query filter of the addresses (010 sets QUERIED_ID != 0) names the columns of the address view ADDRESSVIEW,
        /// made with the user's query table: on the address table it is the IDs of the view's records that fit it.
        /// </summary>
        private CriteriaOperator AddressViewFilter(CriteriaOperator filter)
        {
            if (ReferenceEquals(filter, null) || TableName != "ADDRESSES" || GardatraMain.Container.ResolveType<IQueryInfo>()?.QueryTableName == null)
            {
                return filter;
            }
            var where = new HostWhereGenerator();
            string sql = "SELECT [ID] FROM [ADDRESSVIEW] WHERE " + where.Process(filter);
            return new InOperator("ID", HostSql.Query(_views.ConnectionString, sql, where.Parameters.Select(p => (p.ParameterName, p.Value)).ToArray()).Select(row => row[0]));
        }

        public SortingInfo SortingInfo => new SortingInfo(new[] { new DataSourceColumnInfo(_sortField, _sortField, !_sortDescending) });

        public void SetSortOrder(string sortOrder, bool sortDescending)
        {
            _sortField = HostSql.IsName(sortOrder) ? sortOrder : "ID";
            _sortDescending = sortDescending;
        }

        /// <summary>The ids of the records, in the sort order.</summary>
        public List<object> Ids() => _views.Select(this, "ID", null).Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToList();

        public string OrderBy => _sortField + (_sortDescending ? " DESC" : "");

        public int GetRecordCount() => Ids().Count;

        /// <summary>The current record's place among the records; -1 without one.</summary>
        public int Position
        {
            get => CurrentId == null ? -1 : Ids().FindIndex(id => Equals(Convert.ToString(id), Convert.ToString(CurrentId)));
            set
            {
                var ids = Ids();
                if (value >= 0 && value < ids.Count)
                {
                    _views.SetCurrentRecord(DataSourceIndex, ids[value]);
                }
            }
        }

        public bool MoveFirst() => Move(0);

        public bool MoveLast() => Move(GetRecordCount() - 1);

        public bool MoveNext() => Move(Position + 1);

        public bool MovePrevious() => Move(Position - 1);

        public void SetCurrentRecord(object id) => _views.SetCurrentRecord(DataSourceIndex, id);

        /// <summary>The current record as the CRM's XPO object of its table, read in the address database; a new one until it is committed.</summary>
        public ReadOnlyDynamicClass CurrentRecord => _newRecord ?? (CurrentId == null ? null : GetRecord(CurrentId));

        public object InnerDataSource => this;

        /// <summary>A new record of the table in the address database's unit of work; it is the current one until Commit writes it.</summary>
        public DynamicClass CreateNewRecord()
        {
            var classInfo = ClassInfo();
            _newRecord = classInfo == null ? null : (DynamicClass)classInfo.CreateNewObject(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork);
            return _newRecord;
        }

        public void DeleteRecord(object recordId) => DeleteRecord(GetRecord(recordId));

        /// <summary>Marks the record deleted in the unit of work; Commit removes it from the database.</summary>
        public void DeleteRecord(ReadOnlyDynamicClass record)
        {
            if (record == _newRecord)
            {
                _newRecord = null;
            }
            record?.Session.Delete(record);
        }

        /// <summary>Writes the changes of the address database's unit of work; a new record becomes the current one, a deleted current one gives way to the next.</summary>
        public void Commit()
        {
            int position = Position;
            GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
            var current = CurrentId;
            var ids = Ids();
            if (_newRecord != null)
            {
                current = _newRecord.GetMemberValue(_newRecord.ClassInfo.KeyProperty.Name);
                _newRecord = null;
            }
            else if (current != null && !ids.Any(id => Convert.ToString(id) == Convert.ToString(current)))
            {
                current = ids.Count == 0 ? null : ids[Math.Min(Math.Max(position, 0), ids.Count - 1)];
            }
            _views.SetCurrentRecord(DataSourceIndex, current);
        }

        /// <summary>Reads the record again from the database.</summary>
        public void ReloadRecord(object recordId) => GetRecord(recordId)?.Reload();

        public T GetDatasourceOption<T>(DatasourceOption option) => _options.TryGetValue(option, out var value) ? (T)value : default;

        public void SetDatasourceOption(DatasourceOption option, object value) => _options[option] = value;

        public ReadOnlyDynamicClass GetRecord(object recordId)
        {
            var classInfo = ClassInfo();
            return classInfo == null ? null : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey(classInfo, Convert.ToInt32(recordId)) as ReadOnlyDynamicClass;
        }

        private DevExpress.Xpo.Metadata.XPClassInfo ClassInfo() =>
            GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.Dictionary.Classes.Cast<DevExpress.Xpo.Metadata.XPClassInfo>().FirstOrDefault(c => string.Equals(c.TableName, TableName, StringComparison.OrdinalIgnoreCase));

        /// <summary>The address database's unit of work, as the data source's session.</summary>
        public IGardatraDatabaseSession Session
        {
            get => HostService.Create<IGardatraDatabaseSession>(new HostDatabaseSession(this));
            set { }
        }

        public void Reload(bool keepCurrentRecord = false) => Reload(null, keepCurrentRecord);

        /// <summary>Reads the records again; a new filter criteria replaces the user-defined one.</summary>
        public void Reload(CriteriaOperator newFilterCriteria, bool keepCurrentRecord = false)
        {
            if (!ReferenceEquals(newFilterCriteria, null))
            {
                Filters[DataSourceFilterType.UserDefined] = newFilterCriteria;
            }
            var ids = Ids();
            _views.SetCurrentRecord(DataSourceIndex, keepCurrentRecord && Position >= 0 ? CurrentId : ids.FirstOrDefault());
        }

        /// <summary>Keeps the filters, sort order and options under the key, for RestoreDatasourceOptions.</summary>
        public void SaveDatasourceOptions(Guid key) => _savedOptions[key] = (new Dictionary<DataSourceFilterType, CriteriaOperator>(Filters), _sortField, _sortDescending, new Dictionary<DatasourceOption, object>(_options));

        public bool RestoreDatasourceOptions(Guid key, bool clearSavedOptions)
        {
            if (!_savedOptions.TryGetValue(key, out var options))
            {
                return false;
            }
            Filters.Clear();
            foreach (var filter in options.Filters)
            {
                Filters[filter.Key] = filter.Value;
            }
            (_sortField, _sortDescending) = (options.Sort, options.Descending);
            _options.Clear();
            foreach (var option in options.Options)
            {
                _options[option.Key] = option.Value;
            }
            if (clearSavedOptions)
            {
                _savedOptions.Remove(key);
            }
            return true;
        }

        public object GetInnerObject() => this;

        /// <summary>ICurrentViewData: the current record changed (another record, or the same read again).</summary>
        public event System.ComponentModel.ListChangedEventHandler ListChanged;

        public void OnCurrentChanged() => ListChanged?.Invoke(this, new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));

        /// <summary>A field of the current record as the database holds it; null without a current record.</summary>
        public object GetValue(string fieldName)
        {
            HostSql.Name(fieldName);
            return CurrentId == null ? null : HostSql.Query(_views.ConnectionString, "SELECT [" + fieldName + "] FROM " + TableName + " WHERE ID = @id", ("@id", CurrentId)).FirstOrDefault()?[0];
        }

        /// <summary>No field (a table without it) has no value.</summary>
        public object GetValue(FieldInfo field) => field == null ? null : GetValue(field.LogicalName);

        /// <summary>Writes the field of the current record.</summary>
        public void SetValue(string fieldName, object value)
        {
            HostSql.Name(fieldName);
            if (CurrentId != null)
            {
                HostSql.Execute(_views.ConnectionString, "UPDATE " + TableName + " SET [" + fieldName + "] = @value WHERE ID = @id", ("@value", value), ("@id", CurrentId));
            }
        }

        /// <summary>The view stays with the host: a caller's handle on its current record holds nothing to release.</summary>
        public void Dispose()
        {
        }

        private bool Move(int position)
        {
            var ids = Ids();
            if (position < 0 || position >= ids.Count)
            {
                return false;
            }
            _views.SetCurrentRecord(DataSourceIndex, ids[position]);
            return true;
        }
    }

    /// <summary>IGardatraDatabaseSession of a host data source: the address database's unit of work.</summary>
    public class HostDatabaseSession
    {
        private readonly HostRecord _dataSource;

        public HostDatabaseSession(HostRecord dataSource)
        {
            _dataSource = dataSource;
        }

        public IGardatraDataSource DataSource => HostService.Create<IGardatraDataSource>(_dataSource);

        public GardatraUnitOfWork InnerSession => GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
    }

    /// <summary>
    /// IGridController, IDatabaseController, IDatabaseViewModel, IRecordViewPresenter and
    /// IGardatraProtocolParser of the host: the default view of each table with its current record
    /// (the host has no grids and no filters), gardatra://goto links and a window showing a record.
    /// </summary>
    public class HostViews
    {
        private readonly string _connectionString;
        private readonly List<HostRecord> _views = new List<HostRecord>();

        private readonly Dictionary<string, string> _layouts = new Dictionary<string, string>();
        private readonly HashSet<HostRecord> _registered = new HashSet<HostRecord>();
        private readonly List<IGridControl> _grids = new List<IGridControl>();
        private readonly HostSettings _settings;

        public HostViews(string connectionString, HostSettings settings = null)
        {
            _connectionString = connectionString;
            _settings = settings;
        }

        public string ConnectionString => _connectionString;

        /// <summary>Raised when a current record changes or is reloaded.</summary>
        public event EventHandler Changed;

        /// <summary>IGridController: a data source's current record changed.</summary>
        public event ValnoRo.GridControls.Events.RecordChangedEventHandler RecordChanged;

        /// <summary>IGridController: a grid was shown on a data source or left it.</summary>
        public event ValnoRo.GridControls.Events.DataSourceChangedEventHandler GridDataSourceChanged;

        /// <summary>IGridController: a grid is leaving the view; the controls that follow it name themselves.</summary>
        public event ValnoRo.GridControls.Events.ControlRemoveEventHandler BeforeGridRemove;

        /// <summary>IGridController: the view (the main window) has been created.</summary>
        public event EventHandler ViewCreated;

        /// <summary>IGridController: whether the view (the main window) has been created: it was shown.</summary>
        public bool IsViewCreated { get; private set; }

        /// <summary>IDatabaseController.RecordChanged (beside IGridController's event of that name): a data source's current record changed.</summary>
        private ValnoRo.Database.Events.DataSource.RecordChangedEventHandler _recordChanged;

        public void add_RecordChanged(ValnoRo.Database.Events.DataSource.RecordChangedEventHandler handler) => _recordChanged += handler;

        public void remove_RecordChanged(ValnoRo.Database.Events.DataSource.RecordChangedEventHandler handler) => _recordChanged -= handler;

        /// <summary>The main window, the host's view, was shown.</summary>
        public void OnViewCreated()
        {
            IsViewCreated = true;
            ViewCreated?.Invoke(this, EventArgs.Empty);
        }

        public HostRecord View(string tableName)
        {
            var view = _views.FirstOrDefault(v => v != null && !_registered.Contains(v) && v.TableName == tableName.ToUpperInvariant());
            if (view == null)
            {
                view = new HostRecord(tableName.ToUpperInvariant(), _views.Count + 1, this);
                _views.Add(view);
            }
            return view;
        }

        public DataSourceInfo GetDefaultDataSourceInfo(string tableName) => new DataSourceInfo(tableName) { ID = View(tableName).DataSourceIndex };

        /// <summary>The grids shown (made by the host's grid controller UI), until they are unregistered.</summary>
        public IEnumerable<IGridControl> GetRegisteredGridControls() => _grids.ToList();

        public void ReloadTableDataSources(string tableLogicalName, int newFocusId) => Select(View(tableLogicalName), newFocusId);

        public void TurnAllFiltersOff()
        {
        }

        public ICurrentViewData GetViewRecord(int dataSourceId, bool reload) => ViewById(dataSourceId) is HostRecord view ? HostService.Create<ICurrentViewData>(view) : null;

        /// <summary>The current record of the table's default view.</summary>
        public ICurrentViewData GetViewRecord(TableInfo table, bool reload) => table == null ? null : GetViewRecord(View(table.LogicalName).DataSourceIndex, reload);

        public void SetCurrentRecord(int dataSourceId, object recordId)
        {
            if (ViewById(dataSourceId) is HostRecord view)
            {
                Select(view, recordId);
            }
        }

        public void SetCurrentRecord(string tableName, object recordId) => Select(View(tableName), recordId);

        /// <summary>The data source of that id; null for an id the host does not have.</summary>
        public IGardatraDataSource GetDataSource(int dataSourceId) => ViewById(dataSourceId) is HostRecord view ? HostService.Create<IGardatraDataSource>(view) : null;

        public T GetDatasourceOption<T>(int datasourceId, DatasourceOption option) => ViewById(datasourceId) is HostRecord view ? view.GetDatasourceOption<T>(option) : default;

        public void SetDatasourceOption(int datasourceId, DatasourceOption option, object value) => ViewById(datasourceId)?.SetDatasourceOption(option, value);

        public DynamicClass CreateNewRecord(int dataSourceId) => ViewById(dataSourceId)?.CreateNewRecord();

        public HostRecord ViewById(int dataSourceId) => dataSourceId >= 1 && dataSourceId <= _views.Count ? _views[dataSourceId - 1] : null;

        public IGardatraDataSource GetDefaultDataSource(string tableName) => string.IsNullOrEmpty(tableName) ? null : HostService.Create<IGardatraDataSource>(View(tableName.TrimStart(',')));

        public IGardatraDataSource GetDefaultDataSource(TableInfo tableInfo) => tableInfo == null ? null : GetDefaultDataSource(tableInfo.LogicalName);

        /// <summary>A new data source of the table with the DataSourceInfo's filter template; it gets the next id.</summary>
        public IGardatraDataSource RegisterDataSource(GardatraDatabaseType databaseType, DataSourceInfo dataSourceInfo, SortingInfo sortingInfo = null, bool loadDataSource = false)
        {
            var view = new HostRecord(dataSourceInfo.TableLogicalName.ToUpperInvariant(), _views.Count + 1, this, dataSourceInfo.FilterCriteriaTemplate);
            _views.Add(view);
            _registered.Add(view);
            dataSourceInfo.ID = view.DataSourceIndex;
            var sort = sortingInfo?.SortColumns?.FirstOrDefault();
            if (sort != null)
            {
                view.SetSortOrder(sort.ColumnName, !sort.Ascending);
            }
            if (loadDataSource)
            {
                view.Reload();
            }
            return HostService.Create<IGardatraDataSource>(view);
        }

        /// <summary>A registered data source is no longer handed out; the default views stay.</summary>
        public bool UnregisterDataSource(IGardatraDataSource dataSource)
        {
            var view = dataSource == null ? null : ViewById(dataSource.DataSourceId);
            if (view == null || !_registered.Remove(view))
            {
                return false;
            }
            _views[view.DataSourceIndex - 1] = null;
            return true;
        }

        public int ExecuteSql(GardatraDatabaseType databaseType, string sqlStatement, SqlParameter[] parameters = null, int commandTimeOut = 120)
        {
            using var connection = new SqlConnection(_connectionString);
            using var command = Command(connection, sqlStatement, parameters);
            command.CommandTimeout = commandTimeOut;
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar(GardatraDatabaseType databaseType, string sqlStatement, SqlParameter[] parameters = null)
        {
            using var connection = new SqlConnection(_connectionString);
            using var command = Command(connection, sqlStatement, parameters);
            return command.ExecuteScalar();
        }

        /// <summary>The reader closes its connection when it is closed.</summary>
        public System.Data.IDataReader ExecuteReader(GardatraDatabaseType databaseType, string sqlStatement, SqlParameter[] parameters = null, System.Data.CommandBehavior commandBehavior = System.Data.CommandBehavior.Default)
        {
            var connection = new SqlConnection(_connectionString);
            return Command(connection, sqlStatement, parameters).ExecuteReader(commandBehavior | System.Data.CommandBehavior.CloseConnection);
        }

        /// <summary>The WHERE text of the table's default view (its template and filters) and the extra criteria.</summary>
        public string GetSqlWhereStatement(string tableLogicalName, bool ignoreReadOnlyRecords, CriteriaOperator extraCriteriaOperator = null)
        {
            var criteria = CriteriaOperator.And(View(tableLogicalName).Filter, extraCriteriaOperator);
            return ReferenceEquals(criteria, null) ? "" : CriteriaToWhereClauseHelper.GetMsSqlWhere(criteria);
        }

        /// <summary>IDatabaseControllerIntern: the host's units of work keep no table between queries, each query reads it again.</summary>
        public void ResetDataLayerCache(string tableLogicalName)
        {
        }

        /// <summary>The address database: its .adl and its settings in AP_SETTINGS.</summary>
        public IGardatraDatabaseSessionInfo GetDatabaseConnectionInfo(GardatraDatabaseType databaseType) => HostService.Create<IGardatraDatabaseSessionInfo>(new HostDatabaseInfo(_settings));

        /// <summary>The records of a data source: the columns asked for, under its filter and the extra criteria, in its order.</summary>
        public System.Data.DataTable Select(HostRecord view, string columns, CriteriaOperator extra)
        {
            var criteria = CriteriaOperator.And(view.Filter, extra);
            var table = new System.Data.DataTable(view.TableName);
            var where = new HostWhereGenerator();
            using var adapter = new SqlDataAdapter("SELECT " + columns + " FROM " + view.TableName
                + (ReferenceEquals(criteria, null) ? "" : " WHERE " + where.Process(criteria)) + " ORDER BY " + view.OrderBy, _connectionString);
            adapter.SelectCommand.Parameters.AddRange(where.Parameters.ToArray());
            adapter.Fill(table);
            return table;
        }

        // IGridController

        public DataSourceInfo GetDataSourceInfo(int dataSourceHandle) =>
            ViewById(dataSourceHandle) is HostRecord view ? new DataSourceInfo(view.TableName, view.FilterCriteriaTemplate) { ID = view.DataSourceIndex } : null;

        public DataSourceInfo GetDataSourceInfo(string tableLogicalName, string filterCriteriaTemplate) =>
            new DataSourceInfo(tableLogicalName, filterCriteriaTemplate) { ID = View(tableLogicalName).DataSourceIndex };

        public int GetRecordCount(DataSourceInfo dataSourceInfo) => ViewById(dataSourceInfo.ID)?.GetRecordCount() ?? 0;

        public void ReloadTableDataSource(DataSourceInfo dataSourceInfo) => ReloadTableDataSource(dataSourceInfo, null);

        public void ReloadTableDataSource(DataSourceInfo dataSourceInfo, CriteriaOperator newFilterCriteria) => ViewById(dataSourceInfo.ID)?.Reload(newFilterCriteria, true);

        public int GetExactRecordCount(DataSourceInfo dataSourceInfo, bool recalculate) => GetRecordCount(dataSourceInfo);

        public void Register(IGridControl gridControl)
        {
            _grids.Add(gridControl);
            GridDataSourceChanged?.Invoke(this, new ValnoRo.GridControls.Events.DataSourceChangedEventArgs(gridControl, gridControl.DataSourceInfo));
        }

        public void Unregister(IGridControl gridControl)
        {
            if (_grids.Contains(gridControl))
            {
                BeforeGridRemove?.Invoke(this, new ValnoRo.GridControls.Events.ControlRemoveEventArgs(gridControl));
            }
            if (_grids.Remove(gridControl))
            {
                GridDataSourceChanged?.Invoke(this, new ValnoRo.GridControls.Events.DataSourceChangedEventArgs(gridControl, null));
            }
        }

        /// <summary>A new data source of the reference's table and filter template, in the order given; each registration gets its own.</summary>
        public DataSourceInfo RegisterDataSource(DataSourceInfo referenceSourceInfo, ValnoRo.GridControls.Classes.SortingInfo sortingInfo) => RegisterDataSource(referenceSourceInfo, sortingInfo, true);

        public DataSourceInfo RegisterDataSource(DataSourceInfo referenceSourceInfo, ValnoRo.GridControls.Classes.SortingInfo sortingInfo, bool forceCreateNew)
        {
            var info = new DataSourceInfo(referenceSourceInfo.TableLogicalName, referenceSourceInfo.FilterCriteriaTemplate);
            var sort = sortingInfo?.SortColumns.Select(c => new DataSourceColumnInfo(c.ColumnName, c.ColumnName, c.Ascending));
            RegisterDataSource(GardatraDatabaseType.Addresses, info, sort == null ? null : new SortingInfo(sort), true);
            return info;
        }

        public void UnRegisterDataSource(DataSourceInfo referenceSourceInfo) => UnRegisterDataSource(referenceSourceInfo.ID);

        public void UnRegisterDataSource(int dataSourceIndex) => UnregisterDataSource(GetDataSource(dataSourceIndex));

        /// <summary>The data source's current record; null when it has none.</summary>
        public GridRecordInfo GetCurrentRecord(DataSourceInfo dataSourceInfo) => GetCurrentRecord(dataSourceInfo, false);

        public GridRecordInfo GetCurrentRecord(DataSourceInfo dataSourceInfo, bool includeDataObject) =>
            ViewById(dataSourceInfo.ID) is HostRecord view && view.CurrentId != null
                ? new GridRecordInfo(dataSourceInfo, view.CurrentId) { Record = includeDataObject ? view.CurrentRecord : null } : null;

        /// <summary>The data source's sort order.</summary>
        public ValnoRo.GridControls.Classes.SortingInfo GetCurrentSortInfo(DataSourceInfo referenceSourceInfo) =>
            ViewById(referenceSourceInfo.ID) is HostRecord view
                ? new ValnoRo.GridControls.Classes.SortingInfo(referenceSourceInfo, view.SortingInfo.SortColumns.Select(c => new GridColumnInfo(referenceSourceInfo, c.ColumnName, c.ColumnDisplayName) { Ascending = c.Ascending })) : null;

        /// <summary>The layout saved for the grid's place in this run; null when none was.</summary>
        public System.IO.MemoryStream GetGridLayout(IGridControl gridControl) =>
            _layouts.TryGetValue(gridControl.ViewControlIdentifier + "/" + gridControl.TableLogicalName, out var layout) ? new System.IO.MemoryStream(Encoding.UTF8.GetBytes(layout)) : null;

        /// <summary>Keeps the grid's layout for its place (view control and table) for the run.</summary>
        public void SaveGridLayout(IGridControl gridControl)
        {
            if (gridControl is IGridLayout layout && layout.GetLayoutAsString() is string text)
            {
                _layouts[gridControl.ViewControlIdentifier + "/" + gridControl.TableLogicalName] = text;
            }
        }

        private SqlCommand Command(SqlConnection connection, string sql, SqlParameter[] parameters)
        {
            var command = new SqlCommand(sql, connection);
            if (parameters != null)
            {
                command.Parameters.AddRange(parameters);
            }
            connection.Open();
            return command;
        }

        /// <summary>The record window changes nothing, so there is nothing to write.</summary>
        public bool Save(IGardatraDataSource dataSource) => true;

        public void ReloadViewRecord(IGardatraDataSource dataSource) => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>gardatra://goto/TABLE/ID=n makes record n the current one of the table's view.</summary>
        public bool ProceedGardatraURL(string URL)
        {
            var match = Regex.Match(URL ?? "", @"^gardatra://goto/(\w+)/ID=(\d+)$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return false;
            }
            Select(View(match.Groups[1].Value), int.Parse(match.Groups[2].Value));
            return true;
        }

        /// <summary>Shows the record's fields in a window; OK runs the save and reload actions.</summary>
        public void ShowEditDialog(IGardatraDatasource record, AP_INPUTMASK inputMask, Action<IGardatraDatasource> saveAction, Action reloadAction)
        {
            var view = (HostRecord)record.GetInnerObject();
            var form = new Form { Text = view.TableName + " " + view.CurrentId + (inputMask == null ? "" : " – " + inputMask.Name), Size = new System.Drawing.Size(420, 360), StartPosition = FormStartPosition.CenterParent };
            var fields = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Text = Describe(view.TableName, view.CurrentId) };
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (sender, e) =>
            {
                saveAction(record);
                reloadAction();
                form.Close();
            };
            form.Controls.Add(fields);
            form.Controls.Add(ok);
            form.Show(GardatraMain.MainForm);
        }

        /// <summary>The record's filled fields, one "FIELD: value" per line; empty when there is none.</summary>
        public string Describe(string tableName, object id)
        {
            if (id == null || !HostSql.IsName(tableName))
            {
                return "";
            }
            var text = new StringBuilder();
            foreach (var (name, value) in HostSql.Record(_connectionString, tableName, id)?.Where(c => c.Value != null) ?? Enumerable.Empty<(string, object)>())
            {
                text.AppendLine(name + ": " + value);
            }
            return text.ToString();
        }

        private void Select(HostRecord view, object recordId)
        {
            object oldId = view.CurrentId;
            view.CurrentId = recordId;
            view.OnCurrentChanged();
            Changed?.Invoke(this, EventArgs.Empty);
            RecordChanged?.Invoke(this, new ValnoRo.GridControls.Events.RecordChangedEventArgs(null, new GridRecordInfo(GetDataSourceInfo(view.DataSourceIndex), recordId)));
            _recordChanged?.Invoke(this, new ValnoRo.Database.Events.DataSource.RecordChangedEventArgs(HostService.Create<IGardatraDataSource>(view), oldId, recordId));
        }
    }
}
