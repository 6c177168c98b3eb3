// Stand-in for the native CRM's services that only its CommonUI dialogs (017) call: the route view of the
// relation-route choosers (IRelationRouteControl), the mail assignment (IAssignMailsUIManager), the AI provider
// settings and their test command (IAiSettingsControllerUI, IAICompletionCommand) and the database template of
// the support package (IScriptingEngine); each works on the CRM database or the host's state.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Newtonsoft.Json;
    using ValnoRo;
    using ValnoRo.AiIntegration.DataModels;
    using ValnoRo.AiIntegration.Interfaces;
    using ValnoRo.AssignMails.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.MailProcesses.BusinessObjects;
    using ValnoRo.Scripting.Events;
    using ValnoRo.Scripting.Interaces;
    using ValnoRo.Settings.Interfaces;
    using ValnoRo.UserControlLib.Interfaces;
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
    /// IAICompletionCommand: the host reaches no AI service, so a command gets no answer; each command is kept
    /// with the provider, model and prompt it was given once its settings and key are checked.
    /// </summary>
    public class HostAiCompletion
    {
        private readonly HostAiSettings _settings;

        public HostAiCompletion(HostAiSettings settings)
        {
            _settings = settings;
        }

        /// <summary>The commands given, oldest first.</summary>
        public List<string> Commands { get; } = new List<string>();

        public string AiCommand(string settings, string prompt, ValnoRo.Database.Data.ReadOnlyDynamicClass record, FieldInfo target)
        {
            var model = JsonConvert.DeserializeObject<AiSettingsModel>(settings);
            if (_settings.DecryptKey(model.Key) == null)
            {
                throw new ArgumentException("Der API-Schlüssel ist nicht verschlüsselt.", nameof(settings));
            }
            Commands.Add(model.Provider + " " + model.Model?.Id + ": " + prompt);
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
}
