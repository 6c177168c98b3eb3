// Stand-in for the native CRM's services that only its BririZa dialogs (006) call: its settings store
// (ISettingsController, kept in a file of the user or system folder), its configuration window that hosts
// IControlConfigPage pages (IControlConfig), the copy rules of a table (ICopyRuleController) and the chooser of a
// relation route for them (IDatabaseUI), the web-search settings (IWebSearchUI), the users' long names
// (IDynamicUserLongNameHelper), the document management's provider (IDmsProviderController), its text export as the
// serial letter runs it (IExportManagerController, IExportManagerUI), its database manager module as the CRM
// hands it to a COM call (IAPDatabaseManager), and 006's selection-list dialogs as the CRM's
// ISelectionListManagerUI. Each works on the CRM database or the host's state.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using APDatabaseManagerModuleLib;
    using DevExpress.Xpo;
    using ValnoRo;
    using ValnoRo.Database.BusinessObjects.Schema;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Interfaces.Data;
    using ValnoRo.Database.Schema;
    using ValnoRo.DocumentManagement;
    using ValnoRo.DocumentManagement.Interfaces;
    using ValnoRo.ExportManager.Interfaces;
    using ValnoRo.GridControls.Interfaces;
    using ValnoRo.SelectionListManager.Interfaces;
    using ValnoRo.Settings.Interfaces;
    using ValnoRo.Settings.UserControlConfig.BusinessObjects;
    using ValnoRo.Settings.UserControlConfig.Interfaces;
    using ValnoRo.UserControlLib.BusinessObjects;
    using ValnoRo.UserControlLib.Interfaces;
    using ValnoRo.WebSearch.BusinessObjects;
    using ValnoRo.WebSearch.Interfaces.Intern;

    /// <summary>The registrations of the BririZa services in GardatraMain's container.</summary>
    public static class HostBririZaServices
    {
        public static void Register(IGardatraUnityContainer container, HostModuleManager moduleManager)
        {
            container.RegisterInstance(typeof(ISettingsController), null, HostService.Create<ISettingsController>(new HostSettingsController(moduleManager.DataDirectory)));
            // A configuration window is new for each caller, as the CRM opens one per dialog.
            ((global::Unity.IUnityContainer)container).RegisterFactory(typeof(IControlConfig), null, (c, type, name) => HostService.Create<IControlConfig>(new HostControlConfig()), null);
            container.RegisterInstance(typeof(ICopyRuleController), null, HostService.Create<ICopyRuleController>(new HostCopyRules()));
            container.RegisterInstance(typeof(IDatabaseUI), null, HostService.Create<IDatabaseUI>(new HostDatabaseUI()));
            container.RegisterInstance(typeof(IWebSearchUI), null, HostService.Create<IWebSearchUI>(new HostWebSearchSettings()));
            container.RegisterInstance(typeof(ValnoRo.UserManagement.IDynamicUserLongNameHelper), null, HostService.Create<ValnoRo.UserManagement.IDynamicUserLongNameHelper>(new HostUserLongNames()));
            container.RegisterInstance(typeof(IDmsProviderController), null, HostService.Create<IDmsProviderController>(new HostDmsProviders()));
            var export = new HostExport();
            container.RegisterInstance(typeof(IExportManagerController), null, HostService.Create<IExportManagerController>(export));
            container.RegisterInstance(typeof(IExportManagerUI), null, HostService.Create<IExportManagerUI>(export));
            container.RegisterType(typeof(ISelectionListManagerUI), typeof(BririZa.SelectionListManager.APSelectionListDialogs), null, true);
            moduleManager.DatabaseManager = HostService.Create<IAPDatabaseManager>(new HostDatabaseManager());
        }
    }

    /// <summary>
    /// ISettingsController: the CRM's settings tree of a scope, an XML file in the user folder (user scope) or the
    /// system folder; beside the .adl while the CRM has no system folder.
    /// </summary>
    public class HostSettingsController
    {
        private readonly string _adlFolder;

        public HostSettingsController(string adlFolder)
        {
            _adlFolder = adlFolder;
        }

        public IRootSettings OpenSettings(DataScope scope, string filename) =>
            HostService.Create<IRootSettings>(new HostRootSettings(filename ?? Path.Combine(
                string.IsNullOrEmpty(GardatraMain.SystemPath) ? _adlFolder : scope == DataScope.User ? GardatraMain.UserPath : GardatraMain.SystemPath, scope + "Settings.xml")));
    }

    /// <summary>IRootSettings: the settings file; its nodes are changed in memory until Save.</summary>
    public class HostRootSettings
    {
        private readonly string _file;
        private readonly XElement _root;

        public HostRootSettings(string file)
        {
            _file = file;
            _root = File.Exists(file) ? XElement.Load(file) : new XElement("Settings");
        }

        public ISettingsNode OpenNode(string nodeName, bool followLinks, bool createNode) => HostSettingsNode.Open(_root, nodeName, createNode);

        public bool Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_file)));
            _root.Save(_file);
            return true;
        }
    }

    /// <summary>ISettingsNode: named values and sub-nodes; reading a value that is not there throws, as the CRM's store does.</summary>
    public class HostSettingsNode
    {
        private readonly XElement _node;

        private HostSettingsNode(XElement node)
        {
            _node = node;
        }

        /// <summary>The node at the path (parts separated by '\' or '/'); null when it is missing and not to be made.</summary>
        public static ISettingsNode Open(XElement parent, string path, bool create)
        {
            foreach (var name in path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var child = parent.Elements("Node").FirstOrDefault(e => (string)e.Attribute("Name") == name);
                if (child == null)
                {
                    if (!create)
                    {
                        return null;
                    }
                    parent.Add(child = new XElement("Node", new XAttribute("Name", name)));
                }
                parent = child;
            }
            return HostService.Create<ISettingsNode>(new HostSettingsNode(parent));
        }

        public ISettingsNode OpenNode(string nodeName, bool followLinks, bool createNode) => Open(_node, nodeName, createNode);

        public bool DeleteNode(string nodeName)
        {
            var found = _node.Elements().Where(e => (string)e.Attribute("Name") == nodeName).ToList();
            found.ForEach(e => e.Remove());
            return found.Count > 0;
        }

        public int GetInt32(string name) => int.Parse(Value(name));

        public bool SetInt32(string name, int intValue) => SetValue(name, intValue.ToString());

        public string GetString(string name) => Value(name);

        public bool SetString(string name, string stringValue) => SetValue(name, stringValue);

        private string Value(string name) =>
            (string)_node.Elements("Value").FirstOrDefault(e => (string)e.Attribute("Name") == name) ?? throw new KeyNotFoundException("Der Einstellungswert '" + name + "' fehlt.");

        private bool SetValue(string name, string value)
        {
            DeleteNode(name);
            _node.Add(new XElement("Value", new XAttribute("Name", name), value));
            return true;
        }
    }

    /// <summary>
    /// IControlConfig: the CRM's configuration window, a tab for each page added. It loads the pages and hands
    /// them the settings; OK saves every page once all are valid. Of the CRM's own pages the host has the table
    /// page: it offers the tables the AddTable handlers let through and puts the chosen one in the settings.
    /// </summary>
    public class HostControlConfig
    {
        private readonly List<IControlConfigPage> _pages = new List<IControlConfigPage>();
        private ComboBox _tables;

        public event EventHandler<AddTableEventArgs> AddTable;

        public IUserControlSettings Settings { get; set; }

        public IEnumerable<IControlConfigPage> Pages => _pages;

        public void AddPage(IControlConfigPage page) => _pages.Add(page);

        /// <summary>The table page; the CRM's other own pages (fields, relations, grids, queries) are not in the host.</summary>
        public void AddPage(ConfigPage page)
        {
            if (page == ConfigPage.Table)
            {
                _tables = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
            }
        }

        public DialogResult Show(IWin32Window owner)
        {
            using (var window = new Form { Text = "Konfiguration", Size = new System.Drawing.Size(720, 560), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false })
            {
                var tabs = new TabControl { Dock = DockStyle.Fill };
                if (_tables != null)
                {
                    var offered = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTables().Where(t =>
                    {
                        var e = new AddTableEventArgs(t, false);
                        AddTable?.Invoke(this, e);
                        return !e.Supress;
                    }).ToList();
                    _tables.DisplayMember = nameof(TableInfo.DisplayName);
                    _tables.DataSource = offered;
                    _tables.SelectedItem = offered.FirstOrDefault(t => t.LogicalName == Settings?.Helper?.TableName) ?? offered.FirstOrDefault();
                    var page = new TabPage("Tabelle");
                    page.Controls.Add(_tables);
                    tabs.TabPages.Add(page);
                }
                foreach (var page in _pages)
                {
                    page.LoadSettings();
                    if (Settings != null)
                    {
                        page.LoadSettings(Settings);
                    }
                    var tab = new TabPage(page.Title);
                    page.UserControl.Dock = DockStyle.Fill;
                    tab.Controls.Add(page.UserControl);
                    tabs.TabPages.Add(tab);
                }
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK" };
                ok.Click += (sender, e) =>
                {
                    if (!_pages.All(p => p.ValidatePage()))
                    {
                        return;
                    }
                    if (_tables?.SelectedItem is TableInfo table && Settings?.Helper != null)
                    {
                        Settings.Helper.TableName = table.LogicalName;
                    }
                    foreach (var page in _pages)
                    {
                        page.SaveSettings();
                        if (Settings != null)
                        {
                            page.SaveSettings(Settings);
                        }
                    }
                    window.DialogResult = DialogResult.OK;
                };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                window.Controls.Add(tabs);
                window.Controls.Add(buttons);
                window.CancelButton = cancel;
                var result = window.ShowDialog(owner);
                // The pages belong to their callers; the window gives them back.
                tabs.TabPages.Cast<TabPage>().ToList().ForEach(t => t.Controls.Clear());
                return result;
            }
        }
    }

    /// <summary>
    /// ICopyRuleController: the copy rules of the tables (AP_COPYRULE) with their details (AP_COPYRULE_DETAILS: a field
    /// of the table and the value it gets), the campaigns a rule may put an address into (AP_CM_CAMPAIGNS) with their
    /// activities (AP_CM_ACTIVITIES), changed through the address database's unit of work.
    /// </summary>
    public class HostCopyRules
    {
        private static UnitOfWork UnitOfWork => GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

        public IEnumerable<TableInfo> GetAvailableTables() => GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTables();

        /// <summary>The fields of the table, by their names the user sees; the rule's trigger field is one of them.</summary>
        public IEnumerable<FieldInfo> GetAllFields(TableInfo table, CopyRule copyRule) =>
            table == null ? new List<FieldInfo>() : table.FieldCollection.OrderBy(f => f.DisplayName, StringComparer.OrdinalIgnoreCase).ToList();

        /// <summary>The fields the rule may still fill: the table's fields that are not system fields and have no detail in the rule yet.</summary>
        public IEnumerable<FieldInfo> GetFields(TableInfo table, CopyRule copyRule)
        {
            var used = copyRule?.CopyRuleDetails.Select(d => d.Field?.ID).ToList() ?? new List<int?>();
            return GetAllFields(table, copyRule).Where(f => !f.Membership.HasFlag(FieldMemberShip.System) && !used.Contains(f.ID)).ToList();
        }

        /// <summary>A new detail of the rule for the field; it is saved with the rule.</summary>
        public CopyRuleDetails AddCopyRuleDetail(CopyRule copyRule, FieldInfo field) =>
            new CopyRuleDetails(copyRule.Session) { CopyRule = copyRule, Field = copyRule.Session.GetObjectByKey<FieldInfo>(field.ID) };

        /// <summary>The detail is deleted when the rule is saved.</summary>
        public void DeleteCopyRuleDetail(CopyRuleDetails copyRuleDetailsToDelete) => copyRuleDetailsToDelete.Delete();

        public IEnumerable<ValnoRo.Campaign.Campaign> GetCampaigns(CopyRule copyRule) =>
            new XPCollection<ValnoRo.Campaign.Campaign>(UnitOfWork).OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase).ToList();

        public IEnumerable<ValnoRo.Campaign.Activity> GetActivities(CopyRule copyRule, ValnoRo.Campaign.Campaign campaign) =>
            campaign == null ? new List<ValnoRo.Campaign.Activity>() : campaign.Activities.OrderBy(a => a.Name, StringComparer.OrdinalIgnoreCase).ToList();

        public ValnoRo.Campaign.Activity GetStartActivity(CopyRule copyRule, ValnoRo.Campaign.Campaign campaign) => campaign?.GetStartActivity();

        /// <summary>Each &lt;field&gt; of the text named by its logical name gets the name the user sees; other text stays.</summary>
        public string ConvertLogicalToDisplay(TableInfo table, string format) => ConvertFields(table, format, f => f.LogicalName, f => f.DisplayName);

        /// <summary>Each &lt;field&gt; of the text named as the user sees it gets its logical name; other text stays.</summary>
        public string ConvertDisplayToLogical(TableInfo table, string format) => ConvertFields(table, format, f => f.DisplayName, f => f.LogicalName);

        private static string ConvertFields(TableInfo table, string format, Func<FieldInfo, string> from, Func<FieldInfo, string> to) =>
            table == null || format == null ? format : System.Text.RegularExpressions.Regex.Replace(format, "<([^<>]+)>", m =>
                table.AllFieldsCollection.FirstOrDefault(f => string.Equals(from(f), m.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) is FieldInfo field ? "<" + to(field) + ">" : m.Value);

        public IEnumerable<CopyRule> GetCopyRules(TableInfo table) => table == null ? new List<CopyRule>() : GetCopyRules(table.ID);

        public IEnumerable<CopyRule> GetCopyRules(int tableId) =>
            new XPCollection<CopyRule>(UnitOfWork).Where(r => r.Table != null && r.Table.ID == tableId).OrderBy(r => r.Sequence).ToList();

        /// <summary>A new active rule of the table, last in its order; it is saved by CommitChanges.</summary>
        public CopyRule Create(TableInfo table) =>
            new CopyRule(UnitOfWork) { Table = UnitOfWork.GetObjectByKey<TableInfo>(table.ID), Active = true, Sequence = GetCopyRules(table).Select(r => r.Sequence).DefaultIfEmpty(0).Max() + 1 };

        public CopyRule CommitChanges(CopyRule copyRule)
        {
            copyRule.Save();
            // A detail's value is set without the unit of work seeing it.
            copyRule.CopyRuleDetails.ToList().ForEach(d => d.Save());
            UnitOfWork.CommitChanges();
            return copyRule;
        }

        /// <summary>The rule as it is saved: details added are removed, details deleted stay, values are read again.</summary>
        public void DiscardChanges(CopyRule copyRule)
        {
            UnitOfWork.DropChanges();
            copyRule.CopyRuleDetails.Where(d => copyRule.Session.IsNewObject(d)).ToList().ForEach(d => d.Delete());
            UnitOfWork.CommitChanges();
            copyRule.Reload();
            copyRule.CopyRuleDetails.ToList().ForEach(d => d.Reload());
        }

        public void Delete(CopyRule copyRuleToDelete)
        {
            copyRuleToDelete.Delete();
            UnitOfWork.CommitChanges();
        }

        /// <summary>Swaps the rule's place with the one before (up) or after it.</summary>
        public void ChangeSequence(CopyRule copyRule, bool up)
        {
            var rules = GetCopyRules(copyRule.Table).ToList();
            int index = rules.FindIndex(r => r.ID == copyRule.ID) + (up ? -1 : 1);
            if (index < 0 || index >= rules.Count)
            {
                return;
            }
            int sequence = copyRule.Sequence;
            copyRule.Sequence = rules[index].Sequence;
            rules[index].Sequence = sequence;
            copyRule.Save();
            rules[index].Save();
            UnitOfWork.CommitChanges();
        }
    }

    /// <summary>IDatabaseUI: the relation-route chooser (017's DlgRelationRoute), asked only when there are several routes.</summary>
    public class HostDatabaseUI
    {
        /// <summary>The one route between the tables, the route the user chooses (null when he cancels), or null without a route (DialogResult.None).</summary>
        public RelationRoute ShowRelationRouteDialog(TableInfo from, TableInfo to, RelationRouteType relationRouteType, out DialogResult dialogResult,
            RelationRoute defaultRoute, ValnoRo.Database.Data.ReadOnlyDynamicClass currentRecord, int maxDeep, string descriptionText)
        {
            dialogResult = DialogResult.None;
            using (var dialog = new Gardatra.CommonUI.RelationRoutes.DlgRelationRoute(defaultRoute, descriptionText))
            {
                // Without a limit as deep as the schema's own route search goes (three steps).
                if (!dialog.NeedShow(from, to, relationRouteType, currentRecord, maxDeep < 0 ? 3 : maxDeep))
                {
                    return dialog.SelectedRoute;
                }
                dialogResult = dialog.ShowDialog();
                return dialogResult == DialogResult.OK ? dialog.SelectedRoute : null;
            }
        }
    }

    /// <summary>IWebSearchUI: the web-search settings, the providers offered with their automatic search (SEARCHWEB_ACTIVEPROVIDERS).</summary>
    public class HostWebSearchSettings
    {
        public void ShowConfigDialog()
        {
            var unitOfWork = new UnitOfWork(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.DataLayer);
            var providers = new XPCollection<ActiveProviders>(unitOfWork);
            var rows = new System.ComponentModel.BindingList<ActiveProviders>(providers.ToList()) { AllowNew = true };
            var added = new List<ActiveProviders>();
            rows.AddingNew += (sender, e) => added.Add((ActiveProviders)(e.NewObject = new ActiveProviders(unitOfWork)));
            using (var window = new Form { Text = "Websuche", Size = new System.Drawing.Size(480, 360), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = rows, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                window.Controls.Add(grid);
                window.Controls.Add(buttons);
                grid.DataBindingComplete += (sender, e) =>
                {
                    if (grid.Columns.Contains(nameof(ActiveProviders.Provider_ID)))
                    {
                        grid.Columns[nameof(ActiveProviders.Provider_ID)].ReadOnly = true;
                    }
                };
                if (window.ShowDialog(GardatraMain.MainForm) == DialogResult.OK)
                {
                    grid.EndEdit();
                    // A provider removed or without a caption is not kept.
                    providers.Concat(added).Where(p => !rows.Contains(p) || string.IsNullOrWhiteSpace(p.ProviderCaption)).ToList().ForEach(p => p.Delete());
                    unitOfWork.CommitChanges();
                }
            }
        }
    }

    /// <summary>
    /// IDynamicUserLongNameHelper: the users' names as the CRM's user management has them (the host's users); the host
    /// has no definition that builds long names otherwise (from a directory), so lists show the users' short names.
    /// </summary>
    public class HostUserLongNames
    {
        /// <summary>The definition of built long names: none.</summary>
        public string UserNameSettings => "";

        /// <summary>Built long names are off while there is no definition.</summary>
        public bool ReadDynamicUserLongnameSettingsDeaktivated() => string.IsNullOrEmpty(UserNameSettings);

        /// <summary>The user's long name in the user management; the one kept when he is none of its users.</summary>
        public string GetLongName(ValnoRo.UserManagement.User user, string currentLongName, out bool dynamicUserLongNameParsed, out bool dynamicUserLongNameSettingsExists)
        {
            dynamicUserLongNameParsed = false;
            dynamicUserLongNameSettingsExists = !string.IsNullOrEmpty(UserNameSettings);
            return GardatraMain.Container.ResolveType<ValnoRo.UserManagement.IUserManagement>().FindUser(user.Shortname, ValnoRo.UserManagement.PrincipalFindOptions.FindByShortname)?.Longname ?? currentLongName;
        }
    }

    /// <summary>IDmsProviderController: the host loads no document management provider, so none is active.</summary>
    public class HostDmsProviders
    {
        public IDmsAddIn ActiveDmsProvider => null;

        public bool IsDmsActive => false;
    }

    /// <summary>
    /// IAPDatabaseManager: the CRM's database manager module as the parts ask it for a table's view: a table's
    /// index and handle are the ID of its default data source, the current ID that of the data source's record,
    /// which may be deleted.
    /// </summary>
    public class HostDatabaseManager
    {
        public int GetTableIndex(string bstrTableName) => GardatraMain.Container.ResolveType<IGridController>().GetDefaultDataSourceInfo(bstrTableName.TrimStart(',')).ID;

        public int GetTableHandle(string bstrTableName, APTableHandleType eType) => GetTableIndex(bstrTableName);

        public int GetCurrentId(int nTableIndex) => Convert.ToInt32(GardatraMain.Container.ResolveType<IDatabaseController>().GetDataSource(nTableIndex)?.CurrentRecord?.CurrentId ?? 0);

        /// <summary>Deletes the current record of the table handle's data source from the database; the data source and its grids read their records again.</summary>
        public void HDeleteRecord(int nTableHandle)
        {
            var controller = GardatraMain.Container.ResolveType<IDatabaseController>();
            var grids = GardatraMain.Container.ResolveType<IGridController>();
            string table = grids.GetDataSourceInfo(nTableHandle)?.TableLogicalName;
            object id = GardatraMain.Container.ResolveType<IDatabaseViewModel>().GetViewRecord(nTableHandle, false)?.GetValue("ID");
            if (id == null || !HostSql.IsName(table))
            {
                return;
            }
            controller.ExecuteSql(GardatraDatabaseType.Addresses, "DELETE FROM [" + table + "] WHERE [ID] = @id", new[] { new System.Data.SqlClient.SqlParameter("@id", id) });
            controller.GetDataSource(nTableHandle).Reload(true);
            foreach (var grid in grids.GetRegisteredGridControls().Where(g => g.DataSourceInfo?.ID == nTableHandle))
            {
                grid.RefreshData();
            }
        }
    }

    /// <summary>
    /// IExportManagerController and IExportManagerUI: the CRM's text export as the serial letter runs it. Each
    /// area has one format of the people provider "CSV", named after the address table and holding its fields
    /// that are not system fields; it writes the addresses of the scope (the query, the current address or all)
    /// to a CSV file, one line of field names first.
    /// </summary>
    public class HostExport
    {
        private const string Provider = "CSV";

        public Dictionary<string, List<string>> ExportedIds { get; } = new Dictionary<string, List<string>>();

        public IEnumerable<IExportDataProvider> GetDataProviders() => new[] { HostService.Create<IExportDataProvider>(new HostExportProvider(Provider, DataType.People)) };

        public IEnumerable<IExportFormat> GetFormats(string membership, bool isGroup)
        {
            var table = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByName("ADDRESSES");
            return table == null ? new IExportFormat[0] : new[] { HostService.Create<IExportFormat>(new HostExportFormat(table, membership, isGroup, Provider)) };
        }

        public IExportFormat FindFormat(string membership, bool isGroup, string name) => GetFormats(membership, isGroup).FirstOrDefault(f => f.Name == name);

        public bool RunFormat(IExportFormat exportFormat, string saveToFileName, EventHandler<CancelEventArgs> handler, Scope scope, FieldMemberShipExt blockingMode,
            Dictionary<TableInfo, Dictionary<FieldInfo, DevExpress.Xpo.DB.SortingDirection>> sorting, ValnoRo.Database.BusinessObjects.Data.InactiveScope inactiveScope, bool verify)
        {
            var unitOfWork = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            IEnumerable<int> ids = scope == Scope.Query ? GardatraMain.Container.ResolveType<IQueryInfo>().GetQueriedAddressIds()
                : scope == Scope.Current ? new[] { Convert.ToInt32(GardatraMain.Container.ResolveType<IDatabaseController>().GetDefaultDataSource("ADDRESSES")?.CurrentRecord?.CurrentId ?? 0) }
                : new XPCollection<Address>(unitOfWork).Select(a => a.ID).ToList();
            var fields = exportFormat.Fields.Where(f => f.Field != null).Select(f => f.Field.LogicalName).ToList();
            var lines = new List<string> { string.Join(";", new[] { "Id" }.Concat(fields)) };
            var exported = new List<string>();
            foreach (var address in ids.Select(id => unitOfWork.GetObjectByKey<Address>(id)).Where(a => a != null))
            {
                lines.Add(string.Join(";", new[] { address.ID.ToString() }.Concat(fields.Select(f => Quote(Convert.ToString(address.GetMemberValue(f)))))));
                exported.Add(address.ID.ToString());
            }
            File.WriteAllLines(saveToFileName, lines, System.Text.Encoding.UTF8);
            ExportedIds["ADDRESSES"] = exported;
            handler?.Invoke(this, new CancelEventArgs(false));
            return true;
        }

        /// <summary>A window that shows the export runs; the handler closes it.</summary>
        public EventHandler<CancelEventArgs> ShowProgressDialog()
        {
            var window = new Form { Text = "Export", Size = new System.Drawing.Size(320, 90), StartPosition = FormStartPosition.CenterParent, ControlBox = false };
            window.Controls.Add(new Label { Text = "Der Export läuft ...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            window.Show(GardatraMain.MainForm);
            return (sender, e) => window.Close();
        }

        private static string Quote(string value) => value.IndexOfAny(new[] { ';', '"', '\n', '\r' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
    }

    /// <summary>IExportDataProvider: a provider of the export, by name and data type.</summary>
    public class HostExportProvider
    {
        public HostExportProvider(string name, DataType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }

        public string Caption => Name;

        public DataType Type { get; }
    }

    /// <summary>IExportFormat: the export of a table's fields that are not system fields, for an area.</summary>
    public class HostExportFormat
    {
        public HostExportFormat(TableInfo table, string membership, bool isGroup, string providerName)
        {
            Name = table.DisplayName;
            TableName = table.LogicalName;
            Membership = membership;
            IsGroup = isGroup;
            ProviderName = providerName;
            SourceFileName = Name;
            Fields = table.FieldCollection.Where(f => !f.Membership.HasFlag(FieldMemberShip.System))
                .Select(f => HostService.Create<IExportField>(new HostExportField(f))).ToList();
        }

        public string Name { get; }

        public string TableName { get; set; }

        public string Membership { get; set; }

        public bool IsGroup { get; set; }

        public string ProviderName { get; set; }

        public string SourceFileName { get; set; }

        public List<IExportField> Fields { get; }

        public override string ToString() => Name;
    }

    /// <summary>IExportField: a field of the table (no user attribute, no route).</summary>
    public class HostExportField
    {
        public HostExportField(FieldInfo field)
        {
            Field = field;
            Caption = field.DisplayName;
        }

        public FieldInfo Field { get; }

        public string Caption { get; set; }

        public ValnoRo.UserManagement.IUserAttribute UserAttribute => null;

        public RelationRoute Route => null;
    }
}
