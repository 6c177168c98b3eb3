// Stand-in for the native CRM's services that only its CommonUI dialogs (017) call: the route view of the
// relation-route choosers (IRelationRouteControl), the mail assignment (IAssignMailsUIManager), the AI provider
// settings and their test command (IAiSettingsControllerUI, IAICompletionCommand) and the database template of
// the support package (IScriptingEngine), the format configurations the config manager hands out
// (IFormatConfigurationSettings), the single e-mail's formats (also listed in a window), mail accounts and filled-in
// texts (ISerialMailController, IMailAccountController, ISerialMailUI, IOutlookSecurity) and which letter formats
// are WYSIWYG documents (ISingleLetterController); each works on the CRM database, its format files or the host's state.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using DevExpress.XtraEditors;
    using Newtonsoft.Json;
    using ValnoRo;
    using ValnoRo.AiIntegration.DataModels;
    using ValnoRo.AiIntegration.Interfaces;
    using ValnoRo.AssignMails.Interfaces;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.FormatManager.BusinessObjects;
    using ValnoRo.FormatManager.Interfaces;
    using ValnoRo.FormatManager.Types;
    using ValnoRo.MailAccounts.BusinessObjects;
    using ValnoRo.MailAccounts.Interfaces;
    using ValnoRo.OutlookSecurity.Interfaces;
    using ValnoRo.PersonalData.Classes;
    using ValnoRo.SerialMailer.BusinessObjects;
    using ValnoRo.SerialMailer.Interfaces;
    using ValnoRo.MailProcesses.BusinessObjects;
    using ValnoRo.Scripting.Events;
    using ValnoRo.Scripting.Interaces;
    using ValnoRo.Settings.Interfaces;
    using ValnoRo.SystemInfo;
    using ValnoRo.UnitOfWorkManagement;
    using ValnoRo.UserControlLib.Interfaces;
    using ValnoRo.UserManagement;
    using ValnoRo.Utilities;
    using ValnoRo.Utilities.Classes;

    /// <summary>The registrations of the CommonUI services in GardatraMain's container.</summary>
    public static class HostCommonUIServices
    {
        public static void Register(IGardatraUnityContainer container, HostViews views)
        {
            // A route view is a control of its own for each route shown.
            container.RegisterType(typeof(IRelationRouteControl), typeof(HostRelationRouteControl), null, false);
            container.RegisterInstance(typeof(IAssignMailsUIManager), null, HostService.Create<IAssignMailsUIManager>(new HostAssignMails(views)));
            var ai = new HostAiSettings();
            container.RegisterInstance(typeof(IAiSettingsControllerUI), null, HostService.Create<IAiSettingsControllerUI>(ai));
            container.RegisterInstance(typeof(IAICompletionCommand), null, HostService.Create<IAICompletionCommand>(new HostAiCompletion(ai)));
            container.RegisterInstance(typeof(IScriptingEngine), null, HostService.Create<IScriptingEngine>(new HostScriptingEngine()));
            container.RegisterInstance(typeof(ISerialMailController), null, HostService.Create<ISerialMailController>(new HostSerialMailFormats()));
            container.RegisterInstance(typeof(IMailAccountController), null, HostService.Create<IMailAccountController>(new HostMailAccounts()));
            container.RegisterInstance(typeof(ISerialMailUI), null, HostService.Create<ISerialMailUI>(new HostSerialMailTexts()));
            container.RegisterInstance(typeof(IOutlookSecurity), null, HostService.Create<IOutlookSecurity>(new HostOutlookSecurity()));
            container.RegisterInstance(typeof(ValnoRo.SingleLetter.Interfaces.ISingleLetterController), null,
                HostService.Create<ValnoRo.SingleLetter.Interfaces.ISingleLetterController>(new HostSingleLetters()));
            // The config manager registered (014's until the CRM sets its own) with the format configurations it leaves out.
            var configManager = container.ResolveType<IConfigManager>() ?? GardatraMain.ConfigManager;
            container.RegisterInstance(typeof(IConfigManager), null, new HostFormatConfigurationManager(configManager).GetTransparentProxy());
        }
    }

    /// <summary>
    /// IConfigManager: the config manager registered before, which answers every call; where it hands out no
    /// format configuration settings, the host's for that format type are handed out.
    /// </summary>
    internal class HostFormatConfigurationManager : RealProxy
    {
        private readonly IConfigManager _configManager;
        private readonly Dictionary<(FormatType, bool), object> _settings = new Dictionary<(FormatType, bool), object>();

        public HostFormatConfigurationManager(IConfigManager configManager) : base(typeof(IConfigManager))
        {
            _configManager = configManager;
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            try
            {
                object[] args = call.Args;
                object result = call.MethodBase.Invoke(_configManager, args);
                if (result == null && call.MethodName == nameof(IConfigManager.GetFormatConfigurationSettings))
                {
                    var key = ((FormatType)args[0], (bool)args[1]);
                    if (!_settings.TryGetValue(key, out result))
                    {
                        // One per format type, so the dialogs and the assignment share what is not saved yet.
                        result = _settings[key] = HostService.Create<IFormatConfigurationSettings>(new HostFormatConfigurationSettings(key.Item1, key.Item2));
                    }
                }
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }

    /// <summary>
    /// IFormatConfigurationSettings: the named format menu configurations of one format type (AP_SETTINGS, as XML),
    /// each user's own configuration (AP_SETTINGS) and which configuration each user has (FORMAT_ASSIGNMENT).
    /// Changes to the configurations are kept until SaveFormatConfigurations.
    /// </summary>
    public class HostFormatConfigurationSettings
    {
        private readonly FormatType _formatType;
        private readonly bool _isSerialLetter;
        private readonly Dictionary<string, FormatConfiguration> _userConfigurations = new Dictionary<string, FormatConfiguration>(StringComparer.OrdinalIgnoreCase);
        private FormatConfigurations _configurations;

        public HostFormatConfigurationSettings(FormatType formatType, bool isSerialLetter)
        {
            _formatType = formatType;
            _isSerialLetter = isSerialLetter;
        }

        private string SettingName => "FORMAT_CONFIGURATIONS_" + _formatType + (_isSerialLetter ? "_SERIALLETTER" : "");

        private static ISettings Settings => GardatraMain.Container.ResolveType<ISettings>();

        private static string CurrentUser => GardatraMain.Container.ResolveType<IUserManagement>().CurrentUser.Shortname;

        public bool IsSerialLetter() => _isSerialLetter;

        /// <summary>The configurations, with the user's own one first when asked for and there is one.</summary>
        public IEnumerable<FormatConfiguration> GetFormatConfigurations(bool forceReload, bool includeUserConfiguration, string userShortName)
        {
            var result = new List<FormatConfiguration>();
            var own = includeUserConfiguration ? GetUserConfiguration(forceReload, userShortName) : null;
            if (own != null)
            {
                result.Add(own);
            }
            result.AddRange(Load(forceReload).Configurations);
            return result;
        }

        /// <summary>The configuration the user has: the assigned one, the own one, else the default configuration.</summary>
        public FormatConfiguration GetCurrentUserConfiguration(bool forceReload, string userShortName)
        {
            var configurations = Load(forceReload).Configurations;
            using (var uow = GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses))
            {
                var assignment = FindAssignment(uow, userShortName);
                if (assignment != null)
                {
                    return assignment.ConfigurationId == null ? GetUserConfiguration(forceReload, userShortName) : configurations.FirstOrDefault(c => c.Id == assignment.ConfigurationId);
                }
            }
            return configurations.FirstOrDefault(c => c.IsDefaultConfiguration);
        }

        /// <summary>The user's own configuration (Id null), or null when the user has none.</summary>
        public FormatConfiguration GetUserConfiguration(bool forceReload, string userShortName)
        {
            if (forceReload || !_userConfigurations.ContainsKey(userShortName))
            {
                string xml = null;
                Settings.ReadValueApSettings(ValnoRo.Database.SettingsScope.Database, SettingName + "_USER_" + userShortName, ref xml);
                _userConfigurations[userShortName] = string.IsNullOrEmpty(xml) ? null : FormatConfiguration.LoadFromString(xml);
            }
            return _userConfigurations[userShortName];
        }

        /// <summary>The current user gets the configuration (null: the own one).</summary>
        public void SetUserConfiguration(Guid? configId) => Assign(new[] { CurrentUser }, configId);

        public void SetUserConfiguration(string[] userShortName, Guid configId) => Assign(userShortName, configId);

        public bool AddConfiguration(FormatConfiguration configurationToAdd)
        {
            Load(false).Configurations.Add(configurationToAdd);
            return true;
        }

        public bool DeleteConfiguration(Guid configurationId) => Load(false).Configurations.RemoveAll(c => c.Id == configurationId) > 0;

        /// <summary>The configuration becomes the user's own one (a copy) and the one the user has.</summary>
        public bool CopyToUserConfiguration(string userShortName, Guid configId)
        {
            var source = Load(false).Configurations.FirstOrDefault(c => c.Id == configId);
            if (source == null)
            {
                return false;
            }
            var own = new FormatConfiguration { Id = null, Name = source.Name };
            CopyConfiguration(source, own);
            _userConfigurations[userShortName] = own;
            Assign(new[] { userShortName }, null);
            return true;
        }

        /// <summary>Copies the groups and their formats (only the visible ones when asked).</summary>
        public bool CopyConfiguration(FormatConfiguration source, FormatConfiguration destination, bool onlyVisible = false)
        {
            destination.Groups.Clear();
            foreach (var group in source.Groups)
            {
                var copy = new ConfigurationGroup { DisplayName = group.DisplayName };
                copy.Formats.AddRange(group.Formats.Where(f => !onlyVisible || f.IsVisible).Select(f => new ConfigurationFormat
                {
                    OrderNumber = f.OrderNumber, Name = f.Name, DisplayName = f.DisplayName, Parameter1 = f.Parameter1, IsVisible = f.IsVisible, DefaultMailAccount = f.DefaultMailAccount,
                }));
                destination.Groups.Add(copy);
            }
            return true;
        }

        public bool SetDefaultConfiguration(Guid configId)
        {
            var configurations = Load(false).Configurations;
            configurations.ForEach(c => c.IsDefaultConfiguration = c.Id == configId);
            return configurations.Any(c => c.IsDefaultConfiguration);
        }

        /// <summary>Writes the configurations; with userConfigurationChanged also the users' own ones.</summary>
        public bool SaveFormatConfigurations(bool userConfigurationChanged)
        {
            bool saved = Settings.WriteValueApSettings(ValnoRo.Database.SettingsScope.Database, SettingName, Load(false).SaveToString());
            if (userConfigurationChanged)
            {
                foreach (var own in _userConfigurations.Where(u => u.Value != null))
                {
                    saved &= Settings.WriteValueApSettings(ValnoRo.Database.SettingsScope.Database, SettingName + "_USER_" + own.Key, own.Value.SaveToString());
                }
            }
            return saved;
        }

        private FormatConfigurations Load(bool forceReload)
        {
            if (_configurations == null || forceReload)
            {
                string xml = null;
                Settings.ReadValueApSettings(ValnoRo.Database.SettingsScope.Database, SettingName, ref xml);
                _configurations = string.IsNullOrEmpty(xml) ? new FormatConfigurations() : FormatConfigurations.LoadFromString(xml);
            }
            return _configurations;
        }

        private FormatAssignment FindAssignment(Session session, string userShortName) =>
            new XPCollection<FormatAssignment>(session, CriteriaOperator.Parse("UserShortName = ? And Type = ?", userShortName, (int)_formatType)).FirstOrDefault();

        private void Assign(IEnumerable<string> userShortNames, Guid? configId)
        {
            using (var uow = GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses))
            {
                foreach (var user in userShortNames)
                {
                    var assignment = FindAssignment(uow, user) ?? new FormatAssignment(uow) { UserShortName = user, Type = (int)_formatType };
                    assignment.ConfigurationId = configId;
                    assignment.Save();
                }
                uow.CommitChanges();
            }
        }
    }

    /// <summary>
    /// IRelationRouteControl: one route of a relation-route chooser as a check box with the route's steps
    /// ("Adressen.ID → Kontakte.Adress-ID") and its description below.
    /// </summary>
    public class HostRelationRouteControl : XtraUserControl, IRelationRouteControl
    {
        private readonly CheckEdit _check = new CheckEdit { Dock = DockStyle.Top };
        private readonly LabelControl _description = new LabelControl { Dock = DockStyle.Top, AutoSize = true };
        private bool _showOnlyText;
        private bool _allInfo;

        public HostRelationRouteControl()
        {
            Controls.Add(_description);
            Controls.Add(_check);
            _check.CheckedChanged += (sender, e) =>
                CheckChanged?.Invoke(this, new ItemCheckEventArgs(0, _check.Checked ? CheckState.Checked : CheckState.Unchecked, _check.Checked ? CheckState.Unchecked : CheckState.Checked));
        }

        public event EventHandler<ItemCheckEventArgs> CheckChanged;

        public RelationRoute Route { get; private set; }

        public bool Checked
        {
            get => _check.Checked;
            set => _check.Checked = value;
        }

        /// <summary>An inactive route is shown but cannot be chosen.</summary>
        public bool RouteActive
        {
            get => _check.Enabled;
            set => _check.Enabled = value;
        }

        /// <summary>Shows the description alone in place of the route's steps.</summary>
        public bool ShowOnlyText
        {
            get => _showOnlyText;
            set
            {
                _showOnlyText = value;
                ShowRoute();
            }
        }

        public string DescriptionText
        {
            get => _description.Text;
            set
            {
                _description.Text = value;
                ShowRoute();
            }
        }

        /// <summary>Shows the route within the width given; with allInfo the start and end tables are named too.</summary>
        public void Init(RelationRoute route, Size maxSize, bool allInfo = false, DialogMode mode = DialogMode.Normal)
        {
            Route = route;
            _allInfo = allInfo;
            Width = maxSize.Width;
            _description.MaximumSize = new Size(maxSize.Width, 0);
            RouteActive = route.Active;
            _showOnlyText = route.ShowOnlyText;
            DescriptionText = route.DescriptionText;
            Height = _check.Height + _description.Height;
        }

        private void ShowRoute()
        {
            if (Route == null)
            {
                return;
            }
            string steps = string.Join("; ", Route.Select(p => FieldName(p.From) + " → " + FieldName(p.To)));
            if (_allInfo && Route.Count > 0)
            {
                steps = Route[0].From?.Table?.DisplayName + ": " + steps + " :" + Route[Route.Count - 1].To?.Table?.DisplayName;
            }
            _check.Text = _showOnlyText && !string.IsNullOrEmpty(_description.Text) ? _description.Text : steps;
            _description.Visible = !_showOnlyText;
        }

        private static string FieldName(FieldInfo field) => field == null ? "?" : field.Table?.DisplayName + "." + field.DisplayName;
    }

    /// <summary>IAssignMailsUIManager: the task a sent mail is assigned to is the current record of the mail process's table.</summary>
    public class HostAssignMails
    {
        private readonly HostViews _views;

        public HostAssignMails(HostViews views)
        {
            _views = views;
        }

        /// <summary>The current record of the process's task table in the host's view; 0 when there is none.</summary>
        public int GetCurrentSelectedMailProcessId(MailProcess mailProcess)
        {
            var table = mailProcess?.Table;
            return table == null ? 0 : Convert.ToInt32(_views.View(table.LogicalName).CurrentId ?? 0);
        }
    }

    /// <summary>
    /// IAiSettingsControllerUI: the AI provider settings of the database, kept in AP_SETTINGS with the API key
    /// encrypted (an encrypted key ends with '@'), and the models each provider offers.
    /// </summary>
    public class HostAiSettings
    {
        private const string ProviderSettings = "AI_PROVIDER_SETTINGS";
        private const string AiEnabled = "AI_ENABLED";

        /// <summary>The models of the OpenAI interface (also served by OpenRouter).</summary>
        private static readonly ReadOnlyCollection<AiModel> OpenAiModels = new ReadOnlyCollection<AiModel>(new[]
        {
            new AiModel("GPT-4o", "gpt-4o", 16384, false),
            new AiModel("GPT-4o mini", "gpt-4o-mini", 16384, false),
            new AiModel("o3-mini", "o3-mini", 100000, true),
            new AiModel("Llama 3.3 70B instruct", "meta-llama/llama-3.3-70b-instruct", 8192, false),
        });

        /// <summary>The models of IONOS' AI model hub.</summary>
        private static readonly ReadOnlyCollection<AiModel> IonosModels = new ReadOnlyCollection<AiModel>(new[]
        {
            new AiModel("Llama 3.3 70B instruct", "meta-llama/Llama-3.3-70B-Instruct", 8192, false),
            new AiModel("Mistral Small 24B instruct", "mistralai/Mistral-Small-24B-Instruct", 8192, false),
        });

        public ReadOnlyCollection<AiModel> GetOpenAiModels() => OpenAiModels;

        public ReadOnlyCollection<AiModel> GetIonosModels() => IonosModels;

        /// <summary>Encrypts the key with the CRM's cryptography; '@' marks it as encrypted.</summary>
        public string EncryptKey(string key) => CryptographyUtility.EncryptString(key) + "@";

        /// <summary>The key in plain text again; null when it was not encrypted by EncryptKey.</summary>
        public string DecryptKey(string key)
        {
            if (string.IsNullOrEmpty(key) || !key.EndsWith("@"))
            {
                return null;
            }
            try
            {
                return CryptographyUtility.DecryptString(key.Substring(0, key.Length - 1));
            }
            catch (FormatException)
            {
                return null;
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return null;
            }
        }

        /// <summary>Saves the settings with the key encrypted; a key without settings is refused.</summary>
        public bool SaveProviderSettings(AiSettingsModel providerSettings, bool isAiEnabled)
        {
            if (string.IsNullOrEmpty(providerSettings?.Key))
            {
                return false;
            }
            if (DecryptKey(providerSettings.Key) == null)
            {
                providerSettings.Key = EncryptKey(providerSettings.Key);
            }
            var settings = GardatraMain.Container.ResolveType<ISettings>();
            return settings.WriteValueApSettings(ValnoRo.Database.SettingsScope.Database, ProviderSettings, JsonConvert.SerializeObject(providerSettings))
                & settings.WriteValueApSettings(ValnoRo.Database.SettingsScope.Database, AiEnabled, isAiEnabled);
        }

        /// <summary>The saved settings, or new ones when none are saved.</summary>
        public AiSettingsModel LoadProviderSettings()
        {
            string json = null;
            GardatraMain.Container.ResolveType<ISettings>().ReadValueApSettings(ValnoRo.Database.SettingsScope.Database, ProviderSettings, ref json);
            return string.IsNullOrEmpty(json) ? new AiSettingsModel() : JsonConvert.DeserializeObject<AiSettingsModel>(json);
        }
    }

    /// <summary>
    /// IAICompletionCommand: the host reaches no AI service, so a command gets no answer; once its settings and key
    /// are checked, the command is logged with the provider, model and prompt it was given.
    /// </summary>
    public class HostAiCompletion
    {
        private readonly HostAiSettings _settings;

        public HostAiCompletion(HostAiSettings settings)
        {
            _settings = settings;
        }

        public string AiCommand(string settings, string prompt, ValnoRo.Database.Data.ReadOnlyDynamicClass record, FieldInfo target)
        {
            var model = JsonConvert.DeserializeObject<AiSettingsModel>(settings);
            if (_settings.DecryptKey(model.Key) == null)
            {
                throw new ArgumentException("Der API-Schlüssel ist nicht verschlüsselt.", nameof(settings));
            }
            GardatraMain.Logger.Info("Kein KI-Dienst im Host: " + model.Provider + " " + model.Model?.Id + ": " + prompt);
            return null;
        }
    }

    /// <summary>IScriptingEngine: the database template is the database's tables with their columns, written as a script.</summary>
    public class HostScriptingEngine
    {
        public event ScriptingStatusEventHandler StatusChanged;

        /// <summary>Writes CREATE TABLE statements for every base table of the database to the template file.</summary>
        public void CreateDatabaseTemplate(SqlServerInfo serverInfo, string templateFileName)
        {
            var script = new StringBuilder();
            // The connection comes open.
            using (var connection = serverInfo.GetSqlConnection())
            {
                var columns = new List<(string Table, string Column, string Type, string Nullable)>();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT c.TABLE_NAME, c.COLUMN_NAME, c.DATA_TYPE, c.IS_NULLABLE FROM INFORMATION_SCHEMA.COLUMNS c "
                        + "JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_NAME = c.TABLE_NAME WHERE t.TABLE_TYPE = 'BASE TABLE' ORDER BY c.TABLE_NAME, c.ORDINAL_POSITION";
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            columns.Add((reader.GetString(0), reader.GetString(1), reader.GetString(2), reader.GetString(3)));
                        }
                    }
                }
                var tables = columns.GroupBy(c => c.Table).ToList();
                for (int i = 0; i < tables.Count; i++)
                {
                    script.AppendLine("CREATE TABLE [" + tables[i].Key + "] (" + string.Join(", ", tables[i].Select(c => "[" + c.Column + "] " + c.Type + (c.Nullable == "NO" ? " NOT NULL" : " NULL"))) + ");");
                    StatusChanged?.Invoke(this, new ScriptingStatusEventArgs(ScriptingStatus.CurrentProgress, (i + 1) * 100 / tables.Count));
                }
            }
            File.WriteAllText(templateFileName, script.ToString());
        }
    }

    /// <summary>Whether a format or mail account of a membership (a user, a group or "System") is the current user's to use.</summary>
    internal static class HostMembership
    {
        public static bool Allows(string membership, bool isGroup)
        {
            var users = GardatraMain.Container.ResolveType<IUserManagement>();
            string user = users.CurrentUser.Shortname;
            return isGroup
                ? users.Groups.Any(g => string.Equals(g.Shortname, membership, StringComparison.OrdinalIgnoreCase) && g.Users.Any(u => u.Shortname == user))
                : string.Equals(membership, "System", StringComparison.OrdinalIgnoreCase) || string.Equals(membership, user, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>ISerialMailController: the e-mail formats (SERIALMAIL_FORMAT) of a table the current user may use.</summary>
    public class HostSerialMailFormats
    {
        public XPCollection<Format> GetAvailableFormats(TableInfo currentTableInfo)
        {
            var session = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            var formats = new XPCollection<Format>(session).Where(f => f.TableInfoId == currentTableInfo.ID && HostMembership.Allows(f.Membership, f.IsGroup)).ToList();
            return new XPCollection<Format>(session, formats);
        }
    }

    /// <summary>IMailAccountController: the mail accounts (MAILACCOUNT_ACCOUNTS) the current user may send from.</summary>
    public class HostMailAccounts
    {
        public List<IMailAccount> GetAvailableMailAccounts() =>
            new XPCollection<MailAccount>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).Where(a => HostMembership.Allows(a.Membership, a.IsGroup)).Cast<IMailAccount>().ToList();
    }

    /// <summary>IOutlookSecurity: Outlook is not installed beside the host.</summary>
    public class HostOutlookSecurity
    {
        public bool IsAvailable => false;
    }

    /// <summary>
    /// ISerialMailUI: an e-mail format's subject and body for one record, its data fields ({Tabelle:Feld} by the
    /// names the user sees or the logical ones) filled in from the record in the CRM database; the formats of a table
    /// the user may use shown in a window (the CRM's format editor is not in the host).
    /// </summary>
    public class HostSerialMailTexts
    {
        public DialogResult ShowFormatsDialog(IWin32Window owner) => ShowFormatsDialog(owner, null);

        /// <summary>The e-mail formats of the table (the addresses without one) that the user may use, with subject and membership.</summary>
        public DialogResult ShowFormatsDialog(IWin32Window owner, TableInfo tableInfo)
        {
            var table = tableInfo ?? GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByLogicalName("ADDRESSES");
            using (var window = new Form { Text = "E-Mail-Formate: " + table.DisplayName, Size = new Size(560, 360), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false })
            {
                var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
                list.Columns.Add("Format", 180);
                list.Columns.Add("Betreff", 220);
                list.Columns.Add("Bereich", 120);
                foreach (Format format in new HostSerialMailFormats().GetAvailableFormats(table))
                {
                    list.Items.Add(new ListViewItem(new[] { format.Caption, format.Subject, format.Membership }));
                }
                var close = new Button { Text = "Schließen", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                window.Controls.Add(list);
                window.Controls.Add(close);
                window.AcceptButton = window.CancelButton = close;
                return window.ShowDialog(owner);
            }
        }

        public IReceivedFormat GetReceivedFormat(Format format, int entryId, AuditArea auditArea)
        {
            var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            var table = schema.GetTableById(format.TableInfoId);
            var fields = table.AllFieldsCollection.ToList();
            var reader = new AdlReader();
            reader.ReadAdl(GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase);
            var record = HostSql.Record(reader.ConnectionString, table.LogicalName, entryId);
            if (record == null)
            {
                return null;
            }
            var values = record.ToDictionary(c => c.Name, c => c.Value, StringComparer.OrdinalIgnoreCase);
            string Fill(string text) => System.Text.RegularExpressions.Regex.Replace(text ?? "", @"\{([^{}:]+):([^{}]+)\}", m =>
            {
                var field = fields.FirstOrDefault(f => string.Equals(f.DisplayName, m.Groups[2].Value, StringComparison.OrdinalIgnoreCase) || string.Equals(f.LogicalName, m.Groups[2].Value, StringComparison.OrdinalIgnoreCase));
                bool ofTable = string.Equals(table.DisplayName, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase) || string.Equals(table.LogicalName, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase);
                return ofTable && field != null && values.TryGetValue(field.LogicalName, out var value) ? Convert.ToString(value) : m.Value;
            });
            return HostService.Create<IReceivedFormat>(new HostReceivedFormat
            {
                Subject = Fill(format.Subject),
                Body = Fill(format.Body),
                // The format's attachments as files, as the mail is sent with them.
                Attachments = format.Attachments.Select(a =>
                {
                    string file = Path.Combine(Path.GetTempPath(), Path.HasExtension(a.Name) ? a.Name : a.Name + "." + a.Extension?.TrimStart('.'));
                    File.WriteAllBytes(file, a.Stream ?? new byte[0]);
                    return file;
                }).ToList(),
                SerializedContact = format.SerializedContact,
            });
        }
    }

    /// <summary>IReceivedFormat: the texts of a format filled in for one record.</summary>
    public class HostReceivedFormat
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> Attachments { get; set; }

        public string SerializedContact { get; set; }

        public Dictionary<string, List<string>> PbdExportDictionary { get; set; }

        public string PbdExportReason { get; set; } = "";

        public string PbdTransferTarget { get; set; } = "";

        public string PbdTransferTargetCountry { get; set; } = "";

        public bool PbdTransferPlanned { get; set; }
    }

    /// <summary>
    /// ISingleLetterController: a letter format is a WYSIWYG one when its format file holds the letter document itself
    /// (RTF or DOCX, as the CRM's letter editor saves it), not a reference to a word processor's template.
    /// </summary>
    public class HostSingleLetters
    {
        public bool IsWysiwygFormat(string area, string name)
        {
            string file = GardatraMain.Container.ResolveType<IFormatManager>().GetFormatController(FormatManagerModes.NormalSourceAreas).GetFormatFileName(FormatType.Letter, area, name);
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return false;
            }
            var start = new byte[5];
            using (var stream = File.OpenRead(file))
            {
                stream.Read(start, 0, start.Length);
            }
            return Encoding.ASCII.GetString(start) == "{\\rtf" || start[0] == (byte)'P' && start[1] == (byte)'K' && start[2] == 3 && start[3] == 4;
        }
    }
}
