/*
 * Drives the shared host's dialogs, user controls and helpers the way the main application reaches
 * them, and checks what each one gives back. Each test first seeds what it needs: rows go in
 * through _host.Scalar SQL, and format files are written where the format manager expects them.
 * The test then works the UI on the UI thread through _host.Ui, reaching private controls and
 * handlers by reflection through the host's Field and Invoke helpers. Modal and OnNextWindow let
 * the test thread open a modal window and act inside it without blocking. Unique name suffixes
 * keep rows and files from repeated runs apart, since most tests leave what they create behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APDatabase2.ViewModels;
using DevExpress.XtraEditors;
using Gardatra.CommonUI.Dialogs;
using Gardatra.CommonUI.Enums;
using Gardatra.CommonUI.Formats;
using Gardatra.CommonUI.RelationRoutes;
using Gardatra.CommonUI.UserContols;
using GardatraHost;
using ValnoRo;
using ValnoRo.AiIntegration.ViewModels;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.FormatManager.BusinessObjects;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.Logging.Classes;
using ValnoRo.Logging.Interfaces;
using ValnoRo.MailProcesses.BusinessObjects;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.SystemInfo;
using ValnoRo.TableTemplates;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.UserControlLib.Interfaces;
using ValnoRo.UserManagement;
using ValnoRo.Utilities;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>017 CommonUI's and 015 APDatabase2's jobs, reached from the host stand-in as the CRM reaches them.</summary>
    [Collection("GardatraMain container")]
    public class CommonUIJobTests : IClassFixture<PlacetelAddinHost>
    {
        /// <summary>
        /// The one fixture instance that xUnit shares with every test of the class, giving access
        /// to the UI thread, the main form, SQL and waits.
        /// </summary>
        private readonly PlacetelAddinHost _host;

        /// <summary>
        /// xUnit builds a new instance of the class for each test, and every instance receives the
        /// same fixture.
        /// </summary>
        public CommonUIJobTests(PlacetelAddinHost host)
        {
            _host = host;
        }

        /// <summary>Opens the dialog as the CRM does (modal, on the main form's thread), runs the steps on it once shown and returns it closed.</summary>
        private T Modal<T>(Func<T> create, Action<T> steps) where T : Form
        {
            // Captured by both lambdas; it stays null until the UI thread has run create, and the
            // first wait relies on that.
            T dialog = null;
            // BeginInvoke only queues the creation and ShowDialog and returns at once, so the
            // lambda passed to Ui ends without waiting inside the modal loop that ShowDialog
            // enters.
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() =>
            {
                dialog = create();
                // Owned by the main form, so it is modal to it as in the application.
                dialog.ShowDialog(_host.MainForm);
            })));
            // Waits for Visible, not just for creation, so the steps never act on a form that has
            // not yet entered its modal loop; the type name labels the wait.
            _host.WaitFor(() => dialog != null && dialog.Visible, typeof(T).Name);
            // The steps run on the UI thread, where the dialog's modal loop keeps handling
            // messages.
            _host.Ui(() => steps(dialog));
            // The steps must close the dialog, for example by an OK click or Close. The form that
            // comes back is hidden but can still be read for DialogResult and its result
            // properties.
            _host.WaitFor(() => !dialog.Visible, typeof(T).Name + " closed");
            return dialog;
        }

        /// <summary>
        /// Registers the same control class twice, once by a module file name and once by an
        /// absolute file path, and checks that both ids build it.
        /// </summary>
        [Fact]
        public void UserControlManagerCreatesTheControlsAddedByPath()
        {
            var manager = GardatraMain.Container.ResolveType<IUserControlManager>();
            // The absolute path is built from the directory the tests run from.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            manager.AddUserControl("job.schedule", UserControlFlags.ControlLoadByXml, AssemblyLocation.GardatraModule, "Gardatra.CommonUI.dll",
                "Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger", "Zeitplan");
            manager.AddUserControl("job.schedule.path", UserControlFlags.ControlLoadByXml, AssemblyLocation.AbsolutePath, System.IO.Path.Combine(folder, "Gardatra.CommonUI.dll"),
                "Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger", "Zeitplan (Pfad)");

            // The display name is the last argument given to AddUserControl.
            Assert.Equal("Zeitplan (Pfad)", manager.GetUserControlDisplayName("job.schedule.path"));
            // Round trip from id to index and back to id.
            Assert.Equal("job.schedule", manager.GetUserControlId(manager.GetUserControlIndex("job.schedule", false)));
            // CreateControl builds a WinForms control, so it runs on the UI thread.
            Assert.IsType<Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger>(_host.Ui(() => manager.CreateControl("job.schedule")));
            Assert.IsType<Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger>(_host.Ui(() => manager.CreateControl("job.schedule.path")));
        }

        [Fact]
        public void SelectionDialogReturnsThePickedItem()
        {
            var dialog = Modal(() => new DlgSelection("Test", "Auswahl", "Bitte wählen", new List<object> { "Eins", "Zwei" }), d =>
            {
                // Index 1 is the second list entry, "Zwei".
                PlacetelAddinHost.Field<DevExpress.XtraEditors.ListBoxControl>(d, "listBoxDataItems").SelectedIndex = 1;
                // PerformClick runs the button's click handler as a user click would, and that
                // closes the dialog.
                PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(d, "buttonOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // SelectedItem is the list object itself, here the string.
            Assert.Equal("Zwei", dialog.SelectedItem);
        }

        /// <summary>
        /// Resolves the schema from the container on each call and finds the table by logical name;
        /// many tests use it for table ids and TableInfo arguments.
        /// </summary>
        private static TableInfo Table(string logicalName) => GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByLogicalName(logicalName);

        /// <summary>
        /// Appends a space and the first six hex digits of a new Guid in "N" form, for example
        /// "Vertrieb 3f9a1c".
        /// </summary>
        private static string Unique(string name) => name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        [Fact]
        public void AiProviderSettingsRefuseAnEmptyKeyAndKeepTheKeyEncrypted()
        {
            // Built directly, not resolved from the container; the reload later uses a second
            // instance built the same way.
            var viewModel = new AiSettingsProviderConfigViewModel();
            var control = _host.Ui(() =>
            {
                // Created and initialised on the UI thread so its handles belong there.
                var c = new UcAiSettingsProviderConfig();
                c.Init(viewModel);
                return c;
            });
            // The model stored in the settings must be one of the entries the model combo offers.
            Assert.Contains(viewModel.AiSettings.Model, _host.Ui(() => PlacetelAddinHost.Field<ComboBoxEdit>(control, "comboBoxEditModels").Properties.Items.Cast<object>().ToList()));

            // With no key set, the handler shows a message box. Posting it keeps that box from
            // blocking Ui, and AnswerMessageBox then closes it; the key must stay empty
            // afterwards.
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => PlacetelAddinHost.Invoke(control, "OnClick_buttonTestSettings", null, EventArgs.Empty))));
            _host.AnswerMessageBox();
            Assert.True(string.IsNullOrEmpty(viewModel.AiSettings.Key));

            // With a key typed in, the handler runs directly, because no message box is expected
            // here.
            _host.Ui(() =>
            {
                control.Key = "sk-job-test";
                PlacetelAddinHost.Invoke(control, "OnClick_buttonTestSettings", null, EventArgs.Empty);
            });
            // After the test click the settings hold the key in a form that no longer contains the
            // typed text.
            string encrypted = viewModel.AiSettings.Key;
            Assert.DoesNotContain("sk-job-test", encrypted);

            // Save(true) must succeed, and a fresh view model's Load must read back the same
            // stored key and model.
            Assert.True(viewModel.Save(true));
            var loaded = new AiSettingsProviderConfigViewModel();
            loaded.Load();
            Assert.Equal(encrypted, loaded.AiSettings.Key);
            Assert.Equal(viewModel.AiSettings.Model, loaded.AiSettings.Model);
        }

        [Fact]
        public void ConfigurationAssignmentGivesTheCheckedUsersTheConfiguration()
        {
            // List-type configuration settings from the config manager, the same object the later
            // asserts query.
            var settings = GardatraMain.Container.ResolveType<IConfigManager>().GetFormatConfigurationSettings(ValnoRo.FormatManager.Types.FormatType.List, false);
            // A new Id and a unique name, so the assert finds just this configuration.
            var configuration = new FormatConfiguration { Id = Guid.NewGuid(), Name = Unique("Vertrieb") };
            settings.AddConfiguration(configuration);
            // Saved before the dialog opens, so the dialog works on a stored configuration.
            Assert.True(settings.SaveFormatConfigurations(false));

            var dialog = Modal(() => new ConfigurationAssignmentDlg(configuration, ValnoRo.FormatManager.Types.FormatType.List, false), d =>
            {
                var users = PlacetelAddinHost.Field<CheckedListBox>(d, "listUsers");
                // Checks the user entry at index 1. The asserts below show that this entry's user
                // gets the configuration and the other test user does not.
                users.SetItemChecked(1, true);
                PlacetelAddinHost.Field<SimpleButton>(d, "buttonOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // The user is passed by sign. The ?. turns a missing configuration into a failed
            // comparison instead of an exception.
            Assert.Equal(configuration.Name, settings.GetCurrentUserConfiguration(true, "BERND")?.Name);
            Assert.NotEqual(configuration.Name, settings.GetCurrentUserConfiguration(true, "ANNA")?.Name);
        }

        [Fact]
        public void SingleMailProcessDialogOffersTheTaskSelectedInTheView()
        {
            // SCOPE_IDENTITY returns a numeric value, so Convert.ToInt32 turns it into the key for
            // GetObjectByKey.
            int id = Convert.ToInt32(_host.Scalar("INSERT INTO MAILPROCESSES (Name, TableId, SubjectTemplate) VALUES (@n, @t, '#P-'); SELECT SCOPE_IDENTITY()",
                ("@n", Unique("Anfragen")), ("@t", Table("CONTACTS").ID)));
            // Loaded through the default unit of work, as the dialog's caller has it.
            var process = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<MailProcess>(id);
            // The contacts view's current record is what the dialog offers as the current task.
            _host.Views.View("CONTACTS").CurrentId = 4711;

            var dialog = Modal(() => new DlgAskSingleMailProcess(process), d =>
            {
                // The current-task option must already be checked and must name the record id set
                // above.
                var currentTask = PlacetelAddinHost.Field<CheckEdit>(d, "checkEditCurrentTask");
                Assert.True(currentTask.Checked);
                Assert.Contains("4711", currentTask.Text);
                PlacetelAddinHost.Field<SimpleButton>(d, "buttonOK").PerformClick();
            });

            // OK with that option checked gives AssignToSelected.
            Assert.Equal(SingleMailProcessOption.AssignToSelected, dialog.MailProcessOption);
        }

        [Fact]
        public void SingleEmailFormatHelperListsTheAreasFormatsAndMailAddressesTheUserMayUse()
        {
            string mine = Unique("Angebot"), others = Unique("Privat");
            // One plain format, ISGROUP 0, for each of two user areas, both on the address table.
            foreach (var (caption, membership) in new[] { (mine, "ANNA"), (others, "BERND") })
            {
                _host.Scalar("INSERT INTO SERIALMAIL_FORMAT (FORMAT_PK, CAPTION, SUBJECT, BODY, MEMBERSHIP, ISGROUP, TABLEID) VALUES (@id, @c, 'Betreff', 'Text', @m, 0, @t)",
                    ("@id", Guid.NewGuid()), ("@c", caption), ("@m", membership), ("@t", Table("ADDRESSES").ID));
            }
            // An address whose EMAIL0 field the last assert reads back.
            int address = Convert.ToInt32(_host.Scalar("INSERT INTO ADDRESSES (COMPANY0, EMAIL0) VALUES ('Mail GmbH', 'info@mail.example'); SELECT SCOPE_IDENTITY()"));

            // The current user's own area must be among the single-mail areas.
            Assert.Contains("ANNA", SingleEmailFormatHelper.GetSingleMailAreas());
            Assert.Contains(mine, SingleEmailFormatHelper.GetDisplayFormats("ANNA"));
            // The format stored for the other user's area is not listed, even when that area is
            // asked for directly.
            Assert.DoesNotContain(others, SingleEmailFormatHelper.GetDisplayFormats("BERND"));
            // The helper maps field captions to addresses, so the "E-Mail" caption yields EMAIL0's
            // value.
            Assert.Equal("info@mail.example", SingleEmailFormatHelper.GetEMailFieldsAndAddresses(address)["E-Mail"]);
        }

        [Fact]
        public void AGroupAreaFromTheSingleMailAreasListsTheGroupsFormats()
        {
            // A group sign of "V" plus eight upper-case hex digits, so each run has a new group.
            string group = "V" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant(), caption = Unique("Rundschreiben");
            int groupId = Convert.ToInt32(_host.Scalar("INSERT INTO Groups (Sign, Name) VALUES (@g, @g); SELECT SCOPE_IDENTITY()", ("@g", group)));
            // ExecuteScalar-style calls give null when the SELECT finds no row, so the user is
            // inserted only when missing.
            int anna = Convert.ToInt32(_host.Scalar("SELECT Id FROM Users WHERE Sign = 'ANNA'") ?? _host.Scalar("INSERT INTO Users (Sign, Name) VALUES ('ANNA', 'ANNA'); SELECT SCOPE_IDENTITY()"));
            // Makes that user a member of the new group.
            _host.Scalar("INSERT INTO GroupAssigns (GroupRecId, UserRecId) VALUES (@g, @u)", ("@g", groupId), ("@u", anna));
            // ISGROUP 1 with the group sign as membership ties the format to the group and not to
            // a user.
            _host.Scalar("INSERT INTO SERIALMAIL_FORMAT (FORMAT_PK, CAPTION, SUBJECT, BODY, MEMBERSHIP, ISGROUP, TABLEID) VALUES (@id, @c, 'Betreff', 'Text', @m, 1, @t)",
                ("@id", Guid.NewGuid()), ("@c", caption), ("@m", group), ("@t", Table("ADDRESSES").ID));

            // Exactly one area may mention the group.
            string area = Assert.Single(SingleEmailFormatHelper.GetSingleMailAreas(), a => a.Contains(group));
            // The group's area is the sign in square brackets, and GetDisplayFormats takes it in
            // that bracketed form.
            Assert.Equal("[" + group + "]", area);
            Assert.Contains(caption, SingleEmailFormatHelper.GetDisplayFormats(area));
        }

        [Fact]
        public void SingleEmailFormatHelperMayReadTheEMailFieldsAndFindsNoClientForAProviderNotInstalled()
        {
            // The address table's e-mail fields must be readable by the current user.
            Assert.True(SingleEmailFormatHelper.CheckEmailFieldsPermission(Table("ADDRESSES")));
            var settings = ValnoRo.MailManager.Classes.Settings.UserSettings.Current;
            // UserSettings.Current is shared state, so the provider is set back to null in
            // finally.
            settings.ChangedMailProvider = "SMTP";
            try
            {
                // Snapshot of the log, to tell apart what the lookup below writes.
                string log = File.ReadAllText(HostSetup.LogFile);
                // the user's provider is looked for among the host's providers, of which there are none
                Assert.Null(SingleEmailFormatHelper.GetMailClient(""));
                string after = File.ReadAllText(HostSetup.LogFile);
                // Only the text added after the snapshot is searched; if the file no longer starts
                // with the snapshot, the whole file is searched. The lookup must not log anything
                // that names GetMailClient.
                Assert.DoesNotContain("GetMailClient", after.StartsWith(log) ? after.Substring(log.Length) : after);
            }
            finally
            {
                settings.ChangedMailProvider = null;
            }
        }

        [Fact]
        public void RelationRoutesControlShowsTheRouteBetweenTheTablesAsTheSelection()
        {
            var control = _host.Ui(() =>
            {
                var c = new UcRelationRoutesControl();
                // A shown 500 by 300 host form gives the docked control a window and a size for
                // its route views.
                var window = new Form { Size = new System.Drawing.Size(500, 300) };
                c.Dock = DockStyle.Fill;
                window.Controls.Add(c);
                // Routes from the addresses to the contacts, of every route type.
                c.Init(Table("ADDRESSES"), Table("CONTACTS"), null, RelationRouteType.All);
                window.Show(_host.MainForm);
                return c;
            });
            // The route views are found among all descendants, not only the direct children.
            var views = _host.Ui(() => AllControls(control).OfType<IRelationRouteControl>().ToList());
            // One view per route.
            Assert.Equal(control.RouteCount, views.Count);
            // Exactly one view is checked, and its route is the control's selection.
            Assert.Equal(control.SelectedRoute, Assert.Single(views, v => v.Checked).Route);
            // At least one route starts with a step to the SUPERID field.
            Assert.Contains(views, v => v.Route[0].To.LogicalName == "SUPERID");

            // Checking another route's view makes it the only one checked and the selection.
            _host.Ui(() => views.Last().Checked = true);
            // The selection is read after the host form has closed.
            _host.Ui(() => control.FindForm().Close());
            Assert.Equal(views.Last().Route, control.SelectedRoute);
            // Checking the last view must uncheck the one checked before.
            Assert.Single(views, v => v.Checked);
        }

        [Fact]
        public void HierarchyOptionsAreSavedAndLoadedAgain()
        {
            var hierarchy = new HierarchyViewModel();
            // Loads the stored options first, so the changes apply on top of what earlier runs
            // saved.
            Assert.True(hierarchy.LoadSettings());
            hierarchy.IsHierarchyActive = true;
            // Toggled, so the value written differs from the one just loaded.
            hierarchy.ShowContacts = !hierarchy.ShowContacts;
            // CITY0 is taken from the available fields or, after an earlier run, from the chosen
            // ones; First throws if neither list has it.
            var city = hierarchy.AvaliableFields.FirstOrDefault(f => f.LogicalName == "CITY0") ?? hierarchy.HierarchyFields.First(f => f.LogicalName == "CITY0");
            // Added only while it is still available, so a rerun does not add it twice.
            if (hierarchy.AvaliableFields.Contains(city))
            {
                hierarchy.AddSelected(city);
            }
            Assert.True(hierarchy.SaveSettings());

            // A fresh view model must read back what was saved.
            var loaded = new HierarchyViewModel();
            Assert.True(loaded.LoadSettings());
            Assert.True(loaded.IsHierarchyActive);
            Assert.Equal(hierarchy.ShowContacts, loaded.ShowContacts);
            Assert.Contains(loaded.HierarchyFields, f => f.LogicalName == "CITY0");
        }

        [Fact]
        public void DatabaseOptionsAreSavedAndLoadedAgain()
        {
            var options = new OptionsViewModel();
            Assert.True(options.LoadSettings());
            options.IsMandProActive = true;
            options.IsTeleActive = true;
            // Raised by 2 so the saved count differs from the loaded one.
            options.UserGroupCount = options.UserGroupCount + 2;
            Assert.True(options.SaveSettings());

            var loaded = new OptionsViewModel();
            Assert.True(loaded.LoadSettings());
            // Once tele is saved as active, the reloaded model allows changes to its sub-settings.
            Assert.True(loaded.CanModifyTeleSubSettings);
            Assert.Equal(options.UserGroupCount, loaded.UserGroupCount);
        }

        [Fact]
        public void DataLinkDialogGivesThePlaceholderOfTheChosenField()
        {
            var dialog = Modal(() => new DlgDataLink(Table("ADDRESSES")), d =>
            {
                // The first table entry, which the asserts show to be the contacts.
                PlacetelAddinHost.Field<ComboBoxEdit>(d, "cbTable").SelectedIndex = 0;
                var fields = PlacetelAddinHost.Field<ComboBoxEdit>(d, "cbFields");
                // The field is picked by the caption the combo shows.
                fields.SelectedItem = fields.Properties.Items.Cast<object>().First(i => i.ToString() == "Betreff");
                // Result and closing are set directly instead of through a button.
                d.DialogResult = DialogResult.OK;
                d.Close();
            });

            // The display form uses user-level names and the logical form uses logical names for
            // the same table and field.
            Assert.Equal("{Kontakte:Betreff}", dialog.SelectedString);
            Assert.Equal("{CONTACTS:SUBJECT}", dialog.SelectedStringLogicalName);
        }

        [Fact]
        public void TableChooserReturnsThePickedTable()
        {
            List<string> names = null;
            var dialog = Modal(() => new DlgTableChooser(TableChooserMode.Default, new List<TableType> { TableType.Address, TableType.Contact }), d =>
            {
                var tables = PlacetelAddinHost.Field<ListBoxControl>(d, "listBoxTable");
                // Items are read by reflection through their UserLevelName property; entries whose
                // name begins with "-" are left out.
                names = tables.Items.Cast<object>().Select(i => (string)i.GetType().GetProperty("UserLevelName").GetValue(i)).Where(n => !n.StartsWith("-")).ToList();
                // Selects the last entry, which the asserts expect to be the contacts.
                tables.SelectedIndex = tables.Items.Count - 1;
                PlacetelAddinHost.Field<SimpleButton>(d, "buttonOk").PerformClick();
            });

            // The contacts are shown with their parent table in brackets.
            Assert.Equal(new[] { "Adressen", "Kontakte [Adressen]" }, names);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(Table("CONTACTS").ID, dialog.SelectedTableId);
        }

        [Fact]
        public void UserAttributeDialogAppendsTheChosenAttribute()
        {
            string logical = "JOB" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            // A new user attribute with a unique logical name, so Single below finds exactly one.
            _host.Scalar("INSERT INTO UserAttrib (Logical, Userlevel) VALUES (@l, @u)", ("@l", logical), ("@u", "Abteilung " + logical));

            var dialog = Modal(() => new DlgUserAttribute("Text: "), d =>
            {
                var attributes = PlacetelAddinHost.Field<ListBoxControl>(d, "listAttributes");
                // The attribute value is the logical name wrapped in dollar signs.
                attributes.SelectedItem = attributes.Items.Cast<UserAttributeReturn>().Single(a => a.Attribute == "$" + logical + "$");
                PlacetelAddinHost.Field<SimpleButton>(d, "buttonOK").PerformClick();
            });

            // The dialog appends the chosen attribute to the text it was given.
            Assert.Equal("Text: $" + logical + "$", dialog.Content);
        }

        [Fact]
        public void PrincipalAssignmentMovesAPrincipalFromAvailableToAssigned()
        {
            var users = GardatraMain.Container.ResolveType<IUserManagement>();
            var control = _host.Ui(() =>
            {
                var c = new UcGardatraPrincipalAssignment();
                // The current user starts as already assigned.
                c.InitAlreadyAssignedPrincipals(new IPrincipal[] { users.CurrentUser });
                return c;
            });
            // The available principals sit in a private field; the other test user is taken by
            // short name.
            var bernd = _host.Ui(() => PlacetelAddinHost.Field<System.Collections.IEnumerable>(control, "_principalsAvailable").Cast<IPrincipal>().Single(p => p.Shortname == "BERND"));

            // The private AssignPrincipal method is called as the add action would call it.
            _host.Ui(() => PlacetelAddinHost.Invoke(control, "AssignPrincipal", bernd));

            // The assigned list keeps the earlier principal first, then the new one.
            Assert.Equal(new[] { "ANNA", "BERND" }, control.PrincipalAssigned.Select(p => p.Shortname).ToArray());
            // Only the newly assigned principal is queued to be added.
            Assert.Equal("BERND", Assert.Single(control.PrincipalsToAdd).Shortname);
        }

        [Fact]
        public void SupportPackageHoldsTheDatabaseTemplateOfTheActivatedLogging()
        {
            var controller = GardatraMain.Container.ResolveType<ISupportLoggerController>();
            // A unique path in the temp folder, so runs do not overwrite each other's package.
            string package = Path.Combine(Path.GetTempPath(), "support-" + Guid.NewGuid().ToString("N") + ".zip");
            // Two processes are requested, but the next assert shows only one is kept as
            // activated.
            controller.SetActivatedProcesses(new[] { "gardatra", "outlook" });
            controller.SetActivatedExtensions(Extensions.CurrentDatabasTemplate);
            controller.OutputLogFileName = package;

            Assert.Equal(new[] { "gardatra" }, controller.GetActivatedProcesses().ToArray());
            // Any result except NotActivated is accepted.
            Assert.NotEqual(CreateSupportLoggerPackageResult.NotActivated, controller.CreateSupportLoggerPackage());
            // The package is a zip whose database.tdb entry holds the database template, including
            // the address table's CREATE TABLE.
            using (var zip = Ionic.Zip.ZipFile.Read(package))
            {
                Assert.Contains("CREATE TABLE [ADDRESSES]", new StreamReader(zip["database.tdb"].OpenReader()).ReadToEnd());
            }
        }

        [Fact]
        public void SelectionListButtonGivesTheEntryPickedFromTheFieldsList()
        {
            string list = "JOB" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            // The list directory row's id links the entries inserted next.
            int listId = Convert.ToInt32(_host.Scalar("INSERT INTO Auswahllistenverzeichnis (UserLevelName, LogicalName) VALUES (@l, @l); SELECT SCOPE_IDENTITY()", ("@l", list)));
            // Two entries, each with a short form and a long form.
            _host.Scalar("INSERT INTO Auswahllisten (ListenId, Kurzform, Langform) VALUES (@id, 'B', 'Berlin'), (@id, 'HH', 'Hamburg')", ("@id", listId));
            // The field gets the list in the schema, as the CRM's field settings give it.
            var field = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetFieldByLogicalName(Table("ADDRESSES"), "ADDRESSPRIVATE");
            // The schema field gets the list. Saving and then committing the field's own unit of
            // work stores it for the button to read.
            field.SelectionList = list;
            field.Save();
            ((DevExpress.Xpo.UnitOfWork)field.Session).CommitChanges();
            var button = new CustomButtonSelectionList();
            // The button must find its definition when built.
            Assert.NotNull(button.CustomButtonDefinition);

            string value = null;
            // GetValue opens the selection dialog modally, so it is posted. The value is set only
            // after the dialog closes.
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => value = button.GetValue("ADDRESSES:ADDRESSPRIVATE"))));
            DlgSelection dialog = null;
            // The assignment inside the predicate keeps the visible selection dialog that was
            // found.
            _host.WaitFor(() => (dialog = _host.OpenForms().OfType<DlgSelection>().FirstOrDefault(d => d.Visible)) != null, "selection list");
            _host.Ui(() =>
            {
                var entries = PlacetelAddinHost.Field<ListBoxControl>(dialog, "listBoxDataItems");
                // The dialog lists the long forms, in insertion order.
                Assert.Equal(new object[] { "Berlin", "Hamburg" }, entries.Items.Cast<object>().ToArray());
                entries.SelectedIndex = 1;
                PlacetelAddinHost.Field<SimpleButton>(dialog, "buttonOK").PerformClick();
            });
            // Waits for GetValue to return on the UI thread after the dialog has closed.
            _host.WaitFor(() => value != null, "selection list value");

            Assert.Equal("Hamburg", value);
        }

        /// <summary>The file of a letter format of the area, as the format manager keeps it.</summary>
        private static string LetterFile(string name, string area = "System") =>
            GardatraMain.Container.ResolveType<IFormatManager>().GetFormatController(ValnoRo.FormatManager.Types.FormatManagerModes.NormalSourceAreas)
                .GetFormatFileName(ValnoRo.FormatManager.Types.FormatType.Letter, area, name);

        /// <summary>Writes a letter format of the system area; returns its name.</summary>
        private static string LetterFormat(string name, string content)
        {
            // The area folder may not exist yet, so it is created before the write.
            Directory.CreateDirectory(Path.GetDirectoryName(LetterFile(name)));
            File.WriteAllText(LetterFile(name), content);
            return name;
        }

        [Fact]
        public void FormatChoiceOffersOnlyWysiwygLettersAsSerialLetterTemplates()
        {
            // One format with RTF text and one with a template reference line; only the first may
            // be offered.
            string wysiwyg = LetterFormat(Unique("Vorlage"), "{\\rtf1 Sehr geehrte Damen und Herren}");
            string word = LetterFormat(Unique("Word"), "Vorlage=brief.dot");

            var dialog = Modal(() => new DlgChooseSingleFormat(DlgChooseFormatMode.SerialLetterTemplate, "Vorlage", "Serienbriefvorlage wählen"), d =>
            {
                // Choosing the System area fills the format combo that the asserts read next.
                PlacetelAddinHost.Field<ComboBoxEdit>(d, "cbArea").SelectedItem = "System";
                var formats = PlacetelAddinHost.Field<ComboBoxEdit>(d, "cbFormat");
                Assert.Contains(wysiwyg, formats.Properties.Items.Cast<object>());
                Assert.DoesNotContain(word, formats.Properties.Items.Cast<object>());
                formats.SelectedItem = wysiwyg;
                // The OK handler is invoked directly through reflection.
                PlacetelAddinHost.Invoke(d, "OnButtonOK_Click", null, EventArgs.Empty);
            });

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(wysiwyg, dialog.FormatName);
            // The file name is the format name plus ".fmt".
            Assert.Equal(wysiwyg + ".fmt", Path.GetFileName(dialog.FormatFileName));
        }

        [Fact]
        public void FormatManagementCopiesAFormatIntoTheTargetArea()
        {
            string name = LetterFormat(Unique("Rundbrief"), "{\\rtf1 Rundbrief}");
            // The target area's folder is created so the copy has a destination.
            Directory.CreateDirectory(Path.GetDirectoryName(LetterFile(name, "ANNA")));

            Modal(() => new FormatManagementDialog(), d =>
            {
                var types = PlacetelAddinHost.Field<ImageComboBoxEdit>(d, "comboFormatTypes");
                // The format type is picked by the item's value, Letter.
                types.SelectedItem = types.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().Single(i => i.Value.Equals(ValnoRo.FormatManager.Types.FormatType.Letter));
                PlacetelAddinHost.Field<ComboBoxEdit>(d, "comboSourceArea").SelectedItem = "System";
                PlacetelAddinHost.Field<ComboBoxEdit>(d, "comboTargetArea").SelectedItem = "ANNA";
                PlacetelAddinHost.Field<ListBoxControl>(d, "listBoxSourceFormats").SelectedItem = name;
                // Add copies the selected source format, and the target list must then show it.
                PlacetelAddinHost.Field<SimpleButton>(d, "buttonAdd").PerformClick();
                Assert.Contains(name, PlacetelAddinHost.Field<ListBoxControl>(d, "listBoxTargetFormats").Items.Cast<object>());
                d.Close();
            });

            // The copy in the target area has the same text as the source.
            Assert.Equal("{\\rtf1 Rundbrief}", File.ReadAllText(LetterFile(name, "ANNA")));
        }

        [Fact]
        public void SortWithTwoSubSortsIsSavedAndLoadedAgain()
        {
            var sorts = new SortViewModel();
            // Every index here belongs to the contacts table.
            sorts.SetSelctedTable("CONTACTS");
            var sort = new SingleSortViewModel(sorts, true);
            // The main field is the first available one that is not already the main field of an
            // existing index, so reruns do not clash with indexes saved before.
            var main = sort.AvailableFields.First(f => !sorts.GetIndexes().Any(i => i.GetMainField()?.ID == f.ID));
            sort.AddMain(main);
            // Taken after AddMain, as the next two available fields.
            var subSorts = sort.AvailableFields.Take(2).ToList();
            subSorts.ForEach(f => sort.AddSubSort(f));
            // The single sort is written into its parent model before the parent saves.
            sort.SaveToSortViewModel();
            Assert.True(sorts.SaveSettings());

            var loaded = new SortViewModel();
            loaded.SetSelctedTable("CONTACTS");
            // The saved index comes back unchanged, identified by its main field.
            var index = loaded.GetIndexes().Single(i => i.Status == global::APDatabase2.IndexStatus.Unchanged && i.GetMainField().ID == main.ID);
            // The fields come back in the order main field, then the sub-sorts.
            Assert.Equal(new[] { main.ID }.Concat(subSorts.Select(f => f.ID)), index.GetFieldsInOrder().Select(f => f.FieldInfo.ID));
            // Both sub-sorts are separate index entries whose parent is this index.
            Assert.Equal(2, loaded.GetIndexes().Count(i => i.Status == global::APDatabase2.IndexStatus.Subsort && i.Parent == index));
        }

        /// <summary>Runs the steps on the next window of the type that opens on the UI thread (also inside another window's modal loop).</summary>
        private void OnNextWindow<T>(Action<T> steps) where T : Form => _host.Ui(() =>
        {
            // A WinForms timer ticks on the UI thread, also while another form's modal loop runs,
            // every 100 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The first visible open form of the type.
                var window = Application.OpenForms.OfType<T>().FirstOrDefault(w => w.Visible);
                if (window != null)
                {
                    // Disposed before the steps, so it does not fire again while they run.
                    timer.Dispose();
                    steps(window);
                }
            };
            // The caller must set this up before the action that opens the window, since that
            // action may block in the window's modal loop.
            timer.Start();
        });

        /// <summary>
        /// Each row is one case of the theory: a provider and the base name of its format.
        /// </summary>
        public static IEnumerable<object[]> FormatConfigurationProviders() => new[]
        {
            new object[] { new SingleLetterFormatDialogProvider(), "Brief" },
            new object[] { new SingleEmailFormatDialogProvider(), "Mail" },
            new object[] { new SerialLetterTemplateFormatDialogProvider(), "Vorlage" },
        };

        [Theory]
        [MemberData(nameof(FormatConfigurationProviders))]
        public void FormatConfigurationSavesANewConfigurationWithAFormatOfTheArea(IFormatConfigurationDialogProvider provider, string format)
        {
            // The base name gets a unique suffix for each case.
            format = Unique(format);
            // E-mail formats are rows in the mail format table; the other providers read format
            // files.
            if (provider is SingleEmailFormatDialogProvider)
            {
                _host.Scalar("INSERT INTO SERIALMAIL_FORMAT (FORMAT_PK, CAPTION, SUBJECT, BODY, MEMBERSHIP, ISGROUP, TABLEID) VALUES (@id, @c, 'Betreff', 'Text', 'System', 0, @t)",
                    ("@id", Guid.NewGuid()), ("@c", format), ("@t", Table("ADDRESSES").ID));
            }
            else
            {
                // The letter format is written both as a Letter file and as a MultiLetter file of
                // the same name in the System area.
                LetterFormat(format, "{\\rtf1 Brief}");
                string file = GardatraMain.Container.ResolveType<IFormatManager>().GetFormatController(ValnoRo.FormatManager.Types.FormatManagerModes.NormalSourceAreas)
                    .GetFormatFileName(ValnoRo.FormatManager.Types.FormatType.MultiLetter, "System", format);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "{\\rtf1 Brief}");
            }
            // A unique name for the new configuration, typed into the name dialog.
            string name = Unique("Vertrieb");

            Modal(() => new FormatConfigurationDialog(provider, FormatConfigurationDialog.DialogMode.Admin), d =>
            {
                // Set up before the "new" click, because that click opens the name dialog modally
                // and does not return until it closes.
                OnNextWindow<ConfigurationNameDialog>(n =>
                {
                    PlacetelAddinHost.Field<TextEdit>(n, "textName").Text = name;
                    PlacetelAddinHost.Field<SimpleButton>(n, "buttonOK").PerformClick();
                });
                PlacetelAddinHost.Field<DevExpress.XtraBars.BarButtonItem>(d, "barButtonItemManageNew").PerformClick();
                // Choosing the System area fills the grid of that area's formats.
                PlacetelAddinHost.Field<ComboBoxEdit>(d, "comboBoxFormatAreas").SelectedItem = "System";
                var formats = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(d, "gridViewAreaFormats");
                // The row whose name cell equals the format. Single fails if there is no such row
                // or more than one.
                int row = Enumerable.Range(0, formats.RowCount).Single(r => formats.GetRowCellValue(r, PlacetelAddinHost.Field<DevExpress.XtraGrid.Columns.GridColumn>(d, "gridColumnFormatName")).ToString() == format);
                formats.FocusedRowHandle = row;
                formats.SelectRow(row);
                // Adds the selected format to the new configuration, and OK then saves it.
                PlacetelAddinHost.Field<SimpleButton>(d, "buttonAddFormat").PerformClick();
                PlacetelAddinHost.Field<SimpleButton>(d, "buttonOK").PerformClick();
            });

            // Read back from the provider's own settings for the current user's sign.
            var saved = provider.GetSettingsInterface().GetFormatConfigurations(true, false, "ANNA").Single(c => c.Name == name);
            // The configuration holds the single format, named as area, colon, format name.
            Assert.Equal(new[] { "System:" + format }, saved.Groups.SelectMany(g => g.Formats).Select(f => f.Name).ToArray());
        }

        [Fact]
        public void FilterDialogOnAddressesOffersTheAddressFieldsAndAConditionOnOneFiltersTheRows()
        {
            string city = Unique("Filterstadt");
            // One address in the unique city and one elsewhere, so the filter has a row to keep
            // and a row to drop.
            int inCity = Convert.ToInt32(_host.Scalar("INSERT INTO ADDRESSES (COMPANY0, CITY0) VALUES ('Im Ort', @c); SELECT SCOPE_IDENTITY()", ("@c", city)));
            _host.Scalar("INSERT INTO ADDRESSES (COMPANY0, CITY0) VALUES ('Anderswo', 'Nirgendwo')");
            var unitOfWork = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            var dialog = Modal(() => new DlgFilter(null, Table("ADDRESSES")), d =>
            {
                // The filter control inside the custom filter editor, which must be the only one
                // in the dialog.
                var filter = AllControls(d).OfType<Gardatra.CommonUI.CustomFilterEditorControl.CustomFilterEditorControl>().Single().FilterControl;
                var columns = filter.FilterColumns.Cast<DevExpress.XtraEditors.Filtering.FilterColumn>().ToList();
                var cityColumn = columns.Single(c => c.FieldName == "CITY0");
                // The city column's caption is the display name of the XPO member.
                Assert.Equal(unitOfWork.GetClassInfo<ValnoRo.Database.Data.Address>().FindMember("CITY0").DisplayName, cityColumn.ColumnCaption);
                Assert.Contains(columns, c => c.FieldName == "COMPANY0");
                Assert.Contains(columns, c => c.FieldName == "KEYWORDLINK");
                // Persistent-object plumbing properties are not offered as columns.
                Assert.DoesNotContain(columns, c => c.FieldName == "Session" || c.FieldName == "ClassInfo" || c.FieldName == "IsLoading");

                // a condition as the editor adds it, on the city column with the city typed in
                var condition = filter.Model.CreateClauseNode();
                // Added to the root node before its property and value are set.
                filter.Model.RootNode.Add(condition);
                condition.ChangeElement(DevExpress.XtraEditors.Filtering.ElementType.Property, cityColumn.FieldName);
                condition.ChangeElement(DevExpress.XtraEditors.Filtering.ElementType.Value, city);
                d.DialogResult = DialogResult.OK;
                d.Close();
            });

            // The dialog's CurrentCriteria is applied to an XPCollection of addresses; only the
            // address in the unique city may match.
            var found = new DevExpress.Xpo.XPCollection<ValnoRo.Database.Data.Address>(unitOfWork, dialog.CurrentCriteria).Cast<ValnoRo.Database.Data.Address>();
            Assert.Equal(new[] { inCity }, found.Select(a => a.ID));
        }

        [Fact]
        public void KeywordItemListsTheKeywordsWithTheirContainer()
        {
            string container = Unique("Branche");
            // A keyword container of the address table, with a unique name.
            int containerId = Convert.ToInt32(_host.Scalar("INSERT INTO KEYWORD_CONTAINERS (NAME, TABLEID) VALUES (@n, @t); SELECT SCOPE_IDENTITY()", ("@n", container), ("@t", Table("ADDRESSES").ID)));
            // One keyword in that container.
            _host.Scalar("INSERT INTO KEYWORDLIST (KEYWORD0, CONTAINER, TABLEID) VALUES ('Handel', @c, @t)", ("@c", containerId), ("@t", Table("ADDRESSES").ID));

            var item = _host.Ui(() =>
            {
                var i = new Gardatra.CommonUI.Keywords.SelectKeywordRepositoryItem();
                // Filled for the address table's id.
                i.Init(Table("ADDRESSES").ID);
                return i;
            });

            // Each keyword is listed as the container name, a backslash and the keyword.
            Assert.Contains(((System.Collections.IEnumerable)item.DataSource).Cast<Gardatra.CommonUI.Keywords.KeywordsSelectionHelper>(), k => k.KeywordHierarchy == container + "\\Handel");
        }

        [Fact]
        public void TaskStatusAndPriorityItemsListTheStatusesAndPrioritiesInTheirOrder()
        {
            string done = Unique("Erledigt"), open = Unique("Offen"), high = Unique("Hoch"), low = Unique("Niedrig");
            // Ordinals are the reverse of insertion order: the done status gets 2000 and the open
            // one 1000, and the same holds for the priorities.
            _host.Scalar("INSERT INTO COBRATASK_STATUS (NAME, ORDINAL) VALUES (@d, 2000), (@o, 1000)", ("@d", done), ("@o", open));
            _host.Scalar("INSERT INTO COBRATASK_PRIORITY (NAME, ORDINAL) VALUES (@l, 2000), (@h, 1000)", ("@l", low), ("@h", high));

            var (status, priority) = _host.Ui(() =>
            {
                var s = new Gardatra.CommonUI.GardatraTasks.SelectGardatraTaskStatusRepositoryItem();
                s.Init();
                var p = new Gardatra.CommonUI.GardatraTasks.SelectGardatraTaskPriorityRepositoryItem();
                p.Init();
                return (s, p);
            });

            // The lists follow the ordinals, not insertion order. Other rows may exist, so only
            // the two test names are compared.
            Assert.Equal(new[] { open, done }, ((System.Collections.IEnumerable)status.DataSource).Cast<ValnoRo.Database.BusinessObjects.Data.TaskManagement.GardatraTaskStatus>().Select(t => t.Name).Where(n => n == open || n == done));
            Assert.Equal(new[] { high, low }, ((System.Collections.IEnumerable)priority.DataSource).Cast<ValnoRo.Database.BusinessObjects.Data.TaskManagement.GardatraTaskPriority>().Select(t => t.Name).Where(n => n == high || n == low));
        }

        [Fact]
        public void FieldValueMappingShowsAttributesByTheirNamesAndAddsAField()
        {
            string logical = "MAP" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            _host.Scalar("INSERT INTO UserAttrib (Logical, Userlevel) VALUES (@l, @u)", ("@l", logical), ("@u", "Zuständig " + logical));
            var fields = Table("ADDRESSES").AllFieldsCollection;
            // CITY0 is the field the add button can add, and COMPANY0 is already mapped with a
            // value that refers to the attribute.
            var destination = fields.Where(f => f.LogicalName == "CITY0").Select(f => new MappingFieldDefinition(f)).ToList();
            var selected = fields.Where(f => f.LogicalName == "COMPANY0").Select(f => new MappingFieldDefinition(f) { Value = "$" + logical + "$ GmbH" }).ToList();
            var added = new List<string>();
            // Filled inside the UI lambda and checked outside it.
            System.Drawing.Rectangle button = default, lookUp = default, inside = default;

            var (shown, rows) = _host.Ui(() =>
            {
                var mapping = new UcFieldValueMapping();
                // Collects the names the control reports when a field is added.
                mapping.FieldAdded += name => added.Add(name);
                mapping.Init(destination, selected, Table("ADDRESSES"));
                // Laid out at its designer size, the add button lies beside the field lookup, where a click reaches it.
                mapping.CreateControl();
                var add = PlacetelAddinHost.Field<SimpleButton>(mapping, "buttonAddField");
                add.Parent.PerformLayout();
                (button, lookUp, inside) = (add.Bounds, PlacetelAddinHost.Field<LookUpEdit>(mapping, "lookUpAddFieldDetail").Bounds, add.Parent.ClientRectangle);
                var view = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(mapping, "gridViewMappingDefinition");
                // The first row's value as displayed: the attribute appears by its user-level
                // name, not its logical one.
                string value = view.GetRowCellDisplayText(0, PlacetelAddinHost.Field<DevExpress.XtraGrid.Columns.GridColumn>(mapping, "gridColValue"));
                // Adds CITY0, which brings the grid to two rows.
                add.PerformClick();
                return (value, view.RowCount);
            });

            // The button lies inside its parent and does not overlap the lookup; the message
            // prints all three rectangles.
            Assert.True(inside.Contains(button) && !button.IntersectsWith(lookUp), $"button {button}, lookup {lookUp}, table {inside}");
            Assert.Equal("$Zuständig " + logical + "$ GmbH", shown);
            Assert.Equal(2, rows);
            Assert.Equal(new[] { "CITY0" }, added.ToArray());
        }

        [Fact]
        public void FieldValueMappingsFieldButtonPutsTheFieldChosenInTheColumnChooserIntoTheValue()
        {
            var selected = Table("CONTACTS").AllFieldsCollection.Where(f => f.LogicalName == "NOTES0").Select(f => new MappingFieldDefinition(f)).ToList();
            var (form, view, edit) = _host.Ui(() =>
            {
                // Mapping may only use parent tables reached through SUPERID.
                var m = new UcFieldValueMapping { UseOnlySuperIdParentTablesForMapping = true, Dock = DockStyle.Fill };
                m.Init(new List<MappingFieldDefinition>(), selected, Table("CONTACTS"));
                var f = new Form();
                f.Controls.Add(m);
                // Shown, so the grid can open an editor.
                f.Show(_host.MainForm);
                // The value cell's editor, opened as a click on the cell opens it.
                var v = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(m, "gridViewMappingDefinition");
                v.FocusedColumn = PlacetelAddinHost.Field<DevExpress.XtraGrid.Columns.GridColumn>(m, "gridColValue");
                // Opens the focused value cell's editor, which is a ButtonEdit.
                v.ShowEditor();
                return (f, v, (ButtonEdit)v.ActiveEditor);
            });
            try
            {
                // The button tagged ACTION_FIELDCONTENT opens the column chooser modally, so the
                // click is posted.
                _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => edit.PerformClick(edit.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(b => Equals(b.Tag, "ACTION_FIELDCONTENT"))))));
                Form window = null;
                // The chooser is found by its caption.
                _host.WaitFor(() => (window = _host.OpenForms().FirstOrDefault(f => f.Visible && f.Text == "Konfiguration")) != null, "column chooser");
                var offered = _host.Ui(() =>
                {
                    var fields = AllControls(window).OfType<ListBox>().Single();
                    var captions = fields.Items.Cast<object>().Select(i => i.ToString()).ToList();
                    // Selects the field shown as "Betreff".
                    fields.SelectedIndex = captions.IndexOf("Betreff");
                    AllControls(window).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    return captions;
                });
                _host.WaitFor(() => !window.Visible, "column chooser closed");
                // Closing the editor writes its value into the mapping definition.
                _host.Ui(() => view.CloseEditor());

                // Fields of parent tables are offered with the route field, an arrow and the table
                // and field.
                Assert.Contains("Adress-ID → Adressen.Firma", offered);
                // The chosen field goes into the value as its logical name in angle brackets.
                Assert.Equal("<SUBJECT>", selected[0].Value);
            }
            finally
            {
                // Closed in finally, so a failed assert does not leave the form open.
                _host.Ui(() => form.Close());
            }
        }

        [Fact]
        public void EmailAddressSelectionGivesThePickedAddress()
        {
            int address = Convert.ToInt32(_host.Scalar("INSERT INTO ADDRESSES (COMPANY0, EMAIL0, EMAILPRIVATE) VALUES ('Zwei Mail GmbH', 'buero@zwei.example', 'privat@zwei.example'); SELECT SCOPE_IDENTITY()"));

            var dialog = Modal(() =>
            {
                var d = new EmailAdressSelectionDialog();
                // The helper's caption-to-address map supplies the choices.
                d.SetEMails(SingleEmailFormatHelper.GetEMailFieldsAndAddresses(address));
                return d;
            }, d =>
            {
                // The first address is preselected.
                Assert.Equal("buero@zwei.example", d.SelectedEMail);
                // Index 1 is the second address.
                PlacetelAddinHost.Field<RadioGroup>(d, "emailRadioGroup").SelectedIndex = 1;
                PlacetelAddinHost.Field<SimpleButton>(d, "btnSelect").PerformClick();
            });

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("privat@zwei.example", dialog.SelectedEMail);
        }

        [Fact]
        public void GridQuickFilterWithALeadingUnderscoreFindsTheTextInsideTheCells()
        {
            var companies = _host.Ui(() =>
            {
                var table = new System.Data.DataTable();
                table.Columns.Add("COMPANY0", typeof(string));
                table.Rows.Add("Müller Bau GmbH");
                table.Rows.Add("Schulz Handel");
                table.Rows.Add("Bauhaus Nord");
                var grid = new Gardatra.CommonUI.Grid.GardatraCustomGridControl { DataSource = table };
                var view = (Gardatra.CommonUI.Grid.GardatraCustomGridView)grid.MainView;
                // A leading underscore makes the filter match text anywhere in the cell: "Müller
                // Bau GmbH" matches, though it does not start with "Bau".
                view.SetAutoFilterValue(view.Columns["COMPANY0"], "_Bau");
                return Enumerable.Range(0, view.RowCount).Select(row => view.GetRowCellValue(row, "COMPANY0")).ToList();
            });

            // Only the rows containing "Bau" are left, in their original order.
            Assert.Equal(new object[] { "Müller Bau GmbH", "Bauhaus Nord" }, companies);
        }

        [Fact]
        public void UserControlManagerGivesNoControlForAnIdNotAdded()
        {
            var manager = GardatraMain.Container.ResolveType<IUserControlManager>();
            // An id never added gives null rather than an exception.
            Assert.Null(_host.Ui(() => manager.CreateControl("job.not.added")));
        }

        [Fact]
        public void UserControlManagerKeepsTheLocationOfAControlAddedFromTheGac()
        {
            var manager = GardatraMain.Container.ResolveType<IUserControlManager>();
            // For the GAC location, the assembly is named by its name, not a file.
            manager.AddUserControl("job.schedule.gac", UserControlFlags.ControlLoadByXml, AssemblyLocation.Gac, "Gardatra.CommonUI",
                "Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger", "Zeitplan (GAC)");

            // The location given at registration is kept.
            Assert.Equal(AssemblyLocation.Gac, manager.GetUserControlAssemblyLocation("job.schedule.gac"));
            Assert.IsType<Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger>(_host.Ui(() => manager.CreateControl("job.schedule.gac")));
        }

        [Fact]
        public void DataLinkDialogWithSystemFieldsOffersNoFieldWithoutAColumnRight()
        {
            // The subject field's id, against which the intercepted GetColumnRight calls compare
            // their first argument.
            int subject = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetFieldByLogicalName(Table("CONTACTS"), "SUBJECT").ID;
            List<string> offered = null;
            // the user's database permissions hide the contacts' subject
            PlacetelAddinHost.WithService<ValnoRo.Permissions.Interfaces.IPermissionController>(host => PlacetelAddinHost.Intercepting<ValnoRo.Permissions.Interfaces.IPermissionController>.Around(host,
                call => call.MethodName == nameof(ValnoRo.Permissions.Interfaces.IPermissionController.GetPrimaryDatabasePermissionController)
                    ? PlacetelAddinHost.Intercepting<ValnoRo.Permissions.Interfaces.IDatabasePermissionController>.Around(host.GetPrimaryDatabasePermissionController(),
                        inner => inner.MethodName == "GetColumnRight" && (int)inner.Args[0] == subject ? (object)ValnoRo.Permissions.ColumnRight.Hidden : null)
                    : null), () =>
                Modal(() => new DlgDataLink(Table("ADDRESSES")) { ShowSystemFields = true }, d =>
                {
                    // While the replaced permission controller is in place, the first table entry
                    // is listed with its fields.
                    PlacetelAddinHost.Field<ComboBoxEdit>(d, "cbTable").SelectedIndex = 0;
                    offered = PlacetelAddinHost.Field<ComboBoxEdit>(d, "cbFields").Properties.Items.Cast<object>().Select(i => i.ToString()).ToList();
                    d.Close();
                }));

            // Fields without a column-right restriction are still offered.
            Assert.Contains("Adress-ID", offered);
            // The hidden subject field is left out.
            Assert.DoesNotContain("Betreff", offered);
        }

        [Fact]
        public void RelationRouteDialogWithOnlyTheLastRouteActiveTakesItOnOk()
        {
            // a second route from the addresses to the contacts: the FK field FK2 that 006's tests give the contacts
            if (Convert.ToInt32(_host.Scalar("SELECT COUNT(*) FROM AP_FIELDINFOS WHERE TABLE_ID = 2 AND LOGICAL_NAME = 'FK2'")) == 0)
            {
                // Runs only when the contacts have no FK2 field yet, so reruns skip it.
                _host.Scalar("ALTER TABLE CONTACTS ADD FK2 INT");
                // The PK_FIELD_ID subselect points the new foreign key at the ID field of table 1.
                _host.Scalar("INSERT INTO AP_FIELDINFOS (TABLE_ID, SEQUENCE_NUMBER, LOGICAL_NAME, USERLEVEL_NAME, TYPE, MEMBERSHIP, PK_FIELD_ID) "
                    + "VALUES (2, 92, 'FK2', 'FK2', @type, @m, (SELECT ID FROM AP_FIELDINFOS WHERE TABLE_ID = 1 AND LOGICAL_NAME = 'ID'))", ("@type", (int)FieldType.FK), ("@m", (int)FieldMemberShip.General));
                // the host's session reads the field infos again, so the contacts' fields hold the new one
                Assert.NotEmpty(new DevExpress.Xpo.XPCollection<FieldInfo>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork));
            }
            // The same tables, route type and depth 3 that the dialog's NeedShow gets below.
            var routes = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetRelationRoutes(Table("ADDRESSES"), Table("CONTACTS"), false, 3, RelationRouteType.All).ToList();
            // At least two routes are needed, so that all but one can be made inactive.
            Assert.True(routes.Count >= 2);
            // A new address record, loaded as a ReadOnlyDynamicClass for NeedShow.
            var record = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey(Table("ADDRESSES").GetXPClassInfo(),
                Convert.ToInt32(_host.Scalar("INSERT INTO ADDRESSES (COMPANY0) VALUES ('Route GmbH'); SELECT SCOPE_IDENTITY()"))) as ValnoRo.Database.Data.ReadOnlyDynamicClass;
            // Every route but the last is turned off and its options saved.
            var inactive = routes.Take(routes.Count - 1).ToList();
            inactive.ForEach(r => { r.Active = false; r.SaveRouteOptions(); });
            try
            {
                var dialog = Modal(() =>
                {
                    var d = new DlgRelationRoute();
                    // NeedShow must still report that the dialog needs to show with only one route
                    // active.
                    Assert.True(d.NeedShow(Table("ADDRESSES"), Table("CONTACTS"), RelationRouteType.All, record, 3));
                    return d;
                }, d => PlacetelAddinHost.Field<SimpleButton>(d, "btOk").PerformClick());

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // OK takes the one active route.
                Assert.Equal(routes.Last(), dialog.SelectedRoute);
            }
            finally
            {
                // Removes the saved options of the routes turned off, keyed "RouteOptions_" plus
                // the route's string form.
                inactive.ForEach(r => _host.Scalar("DELETE FROM AP_SETTINGS WHERE PROPERTY_NAME = @n", ("@n", "RouteOptions_" + r)));
            }
        }

        /// <summary>
        /// Depth-first walk that yields each control before its own descendants.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }
}
