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
    using DevExpress.Xpo;
    using log4net;
    using log4net.Appender;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;
    using ValnoRo;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.GridControls.Classes;
    using ValnoRo.GridControls.Interfaces;
    using ValnoRo.Permissions.Interfaces;
    using ValnoRo.ProtocolParser.Interfaces;
    using ValnoRo.TableTemplates;
    using ValnoRo.Types;
    using ValnoRo.UnitOfWorkManagement;
    using ValnoRo.UserManagement;

    public static class HostSetup
    {
        /// <summary>The module manager the host hands to the CRM parts.</summary>
        public static HostModuleManager ModuleManager { get; private set; }

        /// <summary>The CRM's log, in the temp folder where its support logger collects gardatra*.log.</summary>
        public static string LogFile { get; } = Path.Combine(Path.GetTempPath(), "gardatra.log");

        /// <summary>The CRM's passport for GardatraMain's internal calls (as 010's SystemInfoBridge holds it).</summary>
        private const string Passport = "{8DF3AB60-DA9F-465d-842C-BB90F0487E89}";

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

            // As the CRM does at its start: its log, then its application type (the desktop CRM).
            ConfigureLog();
            GardatraMain.SetApplicationType(Passport, GardatraApplicationType.Classic);
            GardatraMain.MainForm = mainForm;
            var views = new HostViews(reader.ConnectionString);
            var container = GardatraMain.Container;
            container.RegisterInstance(typeof(IUnitOfWorkProvider), null, HostService.Create<IUnitOfWorkProvider>(new HostUnitOfWorkProvider(adlFile, reader.ConnectionString)));
            var users = new HostUsers(userNames, reader.ConnectionString);
            container.RegisterInstance(typeof(IUserManagement), null, HostService.Create<IUserManagement>(users));
            container.RegisterInstance(typeof(IDatabaseSchema), null, HostService.Create<IDatabaseSchema>(new HostSchema()));
            container.RegisterInstance(typeof(IPermissionController), null, HostService.Create<IPermissionController>(new HostPermissions(users)));
            foreach (var service in new[] { typeof(IGridController), typeof(IDatabaseController), typeof(IDatabaseViewModel), typeof(IRecordViewPresenter), typeof(IGardatraProtocolParser) })
            {
                container.RegisterInstance(service, null, HostService.Create(service, views));
            }
            ModuleManager = new HostModuleManager(mainForm, views, adlFile, reader.ConnectionString);
            HostCrmServices.Register(container, ModuleManager);
            HostApUtilServices.Register(container, views, reader.ConnectionString);
            HostCommonUIServices.Register(container, views);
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

    /// <summary>IUnitOfWorkProvider: the address database opened from the .adl file.</summary>
    public class HostUnitOfWorkProvider
    {
        public HostUnitOfWorkProvider(string adlFile, string connectionString)
        {
            CurrentAddressDataBase = adlFile;
            DefaultUnitOfWork = new GardatraUnitOfWork(XpoDefault.GetDataLayer(connectionString, DevExpress.Xpo.DB.AutoCreateOption.None));
        }

        public string CurrentAddressDataBase { get; set; }

        public GardatraUnitOfWork DefaultUnitOfWork { get; }

        /// <summary>A new unit of work on the address database (the host has only that one).</summary>
        public GardatraUnitOfWork GetNewUnitOfWork(UnitOfWorkType unitOfWorkType) => new GardatraUnitOfWork(DefaultUnitOfWork.DataLayer);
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

        /// <summary>Every group of the CRM, each with the host's users that are its members.</summary>
        public IEnumerable<IPrincipalGroup> Groups => GroupsOf(null);

        /// <summary>The attributes set for the logged-in user.</summary>
        public IEnumerable<IUserAttribute> UserAttributes => GetUserAttributes(CurrentUser.Shortname);

        public IEnumerable<IUserAttribute> GetUserAttributes(string shortname) => Attributes(shortname, false);

        /// <summary>Every attribute defined, with the logged-in user's value (empty where he has none).</summary>
        public IEnumerable<IUserAttribute> GetAllUserAttributes() => Attributes(CurrentUser.Shortname, true);

        public IEnumerable<IUserAttribute> AllUserAttributes => GetAllUserAttributes();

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

        public bool IsMemberOf(string groupShortName) => Groups.Any(g => string.Equals(g.Shortname, groupShortName, StringComparison.OrdinalIgnoreCase));

        public bool IsMemberOf(IPrincipalGroup group) => IsMemberOf(group.Shortname);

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

    /// <summary>One view per table as the host shows it: the data source and its current record.</summary>
    public class HostRecord
    {
        public HostRecord(string tableName, int dataSourceIndex)
        {
            TableName = tableName;
            DataSourceIndex = dataSourceIndex;
        }

        public string TableName { get; }

        public int DataSourceIndex { get; }

        public object CurrentId { get; set; }

        public object GetInnerObject() => this;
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

        public HostViews(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>Raised when a current record changes or is reloaded.</summary>
        public event EventHandler Changed;

        public HostRecord View(string tableName)
        {
            var view = _views.FirstOrDefault(v => v.TableName == tableName.ToUpperInvariant());
            if (view == null)
            {
                view = new HostRecord(tableName.ToUpperInvariant(), _views.Count + 1);
                _views.Add(view);
            }
            return view;
        }

        public DataSourceInfo GetDefaultDataSourceInfo(string tableName) => new DataSourceInfo(tableName) { ID = View(tableName).DataSourceIndex };

        public IEnumerable<IGridControl> GetRegisteredGridControls() => Enumerable.Empty<IGridControl>();

        public void ReloadTableDataSources(string tableLogicalName, int newFocusId) => Select(View(tableLogicalName), newFocusId);

        public void TurnAllFiltersOff()
        {
        }

        public ICurrentViewData GetViewRecord(int dataSourceId, bool reload) => HostService.Create<ICurrentViewData>(_views[dataSourceId - 1]);

        public void SetCurrentRecord(int dataSourceId, object recordId) => Select(_views[dataSourceId - 1], recordId);

        public IGardatraDataSource GetDataSource(int dataSourceId) => HostService.Create<IGardatraDataSource>(_views[dataSourceId - 1]);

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
            if (id == null || !Regex.IsMatch(tableName, @"^\w+$"))
            {
                return "";
            }
            using var connection = new SqlConnection(_connectionString);
            using var command = new SqlCommand("SELECT * FROM " + tableName + " WHERE ID = @id", connection);
            command.Parameters.AddWithValue("@id", id);
            connection.Open();
            using var reader = command.ExecuteReader();
            var text = new StringBuilder();
            if (reader.Read())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (!reader.IsDBNull(i))
                    {
                        text.AppendLine(reader.GetName(i) + ": " + reader.GetValue(i));
                    }
                }
            }
            return text.ToString();
        }

        private void Select(HostRecord view, object recordId)
        {
            view.CurrentId = recordId;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
