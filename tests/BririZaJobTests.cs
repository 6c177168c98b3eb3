using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GardatraHost;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Settings.Interfaces;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>
    /// The host with the fields some of 006's jobs need in the database before it starts (the host gives the schema's
    /// classes their fields when it starts): a warning-marked field on the addresses, a foreign key from the contacts
    /// to the addresses.
    /// </summary>
    public sealed class BririZaHost : IDisposable
    {
        /// <summary>
        /// The single host every test of the class shares through IClassFixture. Rows, settings and
        /// open forms left by one test are still there for the next, which is why the tests use
        /// unique names, filter by suffix or delete their own rows first.
        /// </summary>
        public readonly PlacetelAddinHost Host;

        /// <summary>
        /// Works in two phases: first a short-lived SQL connection adds the fields and is disposed,
        /// then the host is built, so the host reads a schema that already holds both fields.
        /// </summary>
        public BririZaHost()
        {
            // The server port comes from the GARDATRA_SQL_PORT environment variable; the catalog
            // and credentials are fixed in the string. The database must therefore be up and
            // reachable before the fixture is created, or Open throws and every test in the class
            // fails.
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + Environment.GetEnvironmentVariable("GARDATRA_SQL_PORT") + ";Initial Catalog=GARDATRA;User ID=gardatra;Password=gardatra"))
            {
                connection.Open();
                // Adds one column and its metadata row, but only when AP_FIELDINFOS has no row for
                // that logical name on that table. A database kept between runs, or a second
                // fixture start, therefore adds nothing twice; the check looks only at the
                // metadata, not at the physical column.
                void Field(int table, string column, string sqlType, int type, int membership)
                {
                    using var count = new SqlCommand("SELECT COUNT(*) FROM AP_FIELDINFOS WHERE TABLE_ID = @t AND LOGICAL_NAME = @c", connection);
                    count.Parameters.AddWithValue("@t", table);
                    count.Parameters.AddWithValue("@c", column);
                    // COUNT(*) comes back as an int boxed in object; Convert handles it, and zero
                    // means the field is still missing.
                    if (Convert.ToInt32(count.ExecuteScalar()) == 0)
                    {
                        // Table 1 maps to ADDRESSES and every other table ID to CONTACTS. The
                        // column name and SQL type go into the statement text because DDL
                        // identifiers and types cannot be passed as SQL parameters. The column is
                        // added before the metadata row so the row never describes a column that
                        // is missing.
                        new SqlCommand("ALTER TABLE " + (table == 1 ? "ADDRESSES" : "CONTACTS") + " ADD " + column + " " + sqlType, connection).ExecuteNonQuery();
                        // USERLEVEL_NAME is set to the logical name. PK_FIELD_ID is filled only
                        // when @type equals the value named in the CASE, and then with the ID of
                        // table 1's ID field. For any other type the CASE has no ELSE branch and
                        // yields NULL, so a plain field gets no key reference.
                        using var insert = new SqlCommand("INSERT INTO AP_FIELDINFOS (TABLE_ID, SEQUENCE_NUMBER, LOGICAL_NAME, USERLEVEL_NAME, TYPE, MEMBERSHIP, PK_FIELD_ID) "
                            + "VALUES (@t, 92, @c, @c, @type, @m, CASE WHEN @type = 158 THEN (SELECT ID FROM AP_FIELDINFOS WHERE TABLE_ID = 1 AND LOGICAL_NAME = 'ID') END)", connection);
                        // The same @t and @c names are bound here as in the count query. A
                        // SqlCommand's parameters belong to that command alone, so they must be
                        // added again.
                        insert.Parameters.AddWithValue("@t", table);
                        insert.Parameters.AddWithValue("@c", column);
                        insert.Parameters.AddWithValue("@type", type);
                        insert.Parameters.AddWithValue("@m", membership);
                        insert.ExecuteNonQuery();
                    }
                }
                // The addresses get WARNUNG, a 100-character text field of type 0 whose membership
                // combines the Warnfield and General flags. The warning-control test writes its
                // text directly into this column.
                Field(1, "WARNUNG", "NVARCHAR(100)", 0, (int)(FieldMemberShip.Warnfield | FieldMemberShip.General));
                // The contacts get FK2, an INT field typed as a foreign key with General
                // membership. The relational-record test picks the key control whose field's
                // logical name is FK2, so renaming it here would break that test.
                Field(2, "FK2", "INT", (int)FieldType.FK, (int)FieldMemberShip.General);
            }
            // The host is built only after the using block has closed the connection and both
            // fields exist.
            Host = new PlacetelAddinHost();
            // The CRM starts anew with this host: GardatraMain takes its units of work, not those of a host before it.
            GardatraMain.Reset();
        }

        /// <summary>
        /// xUnit calls this once, after the last test of the class, so the host lives for the whole
        /// class run.
        /// </summary>
        public void Dispose() => Host.Dispose();
    }

    /// <summary>006 BririZa's dialogs and COM classes doing their jobs as the native CRM reaches them from the host stand-in.</summary>
    [Collection("GardatraMain container")]
    public class BririZaJobTests : IClassFixture<BririZaHost>
    {
        /// <summary>
        /// Taken from the fixture and never replaced; every helper below goes through it.
        /// </summary>
        private readonly PlacetelAddinHost _host;

        /// <summary>
        /// xUnit passes in the shared fixture instance; only its host is kept.
        /// </summary>
        public BririZaJobTests(BririZaHost host)
        {
            _host = host.Host;
        }

        /// <summary>
        /// Looks up the registered class by prog id, takes the first member with the given name,
        /// and invokes it on target with string arguments, returning the result as a string. It
        /// runs on whichever thread calls it, so the tests wrap it in _host.Ui or Post. If the
        /// member name is not found, First throws. If a name has several members, the first one
        /// listed wins.
        /// </summary>
        private static string Call(object target, string progId, string member, params string[] arguments) =>
            HostComClasses.Call(target, HostComClasses.Members(HostComClasses.Classes[progId]).First(m => m.Name == member), arguments);

        /// <summary>Runs the call on the UI thread without waiting, as the CRM's modal dialogs need; the result comes later.</summary>
        private Func<string> Post(object target, string progId, string member, params string[] arguments)
        {
            // Stays null until the posted call has returned. The tests poll result() != null as
            // the sign that the dialog's call has finished, so a member that returns null would
            // never be seen as done.
            string result = null;
            // _host.Ui only queues the call on the main form and returns at once. The modal
            // dialog's message loop then runs inside the queued callback, which leaves the test
            // thread free to find and click the dialog. Calling Call directly inside Ui would
            // block the test until someone closed the dialog.
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => result = Call(target, progId, member, arguments))));
            // The returned function reads the captured variable each time it is called. The UI
            // thread writes it and the test thread reads it, with polling as the only
            // synchronisation.
            return () => result;
        }

        /// <summary>
        /// Matches a form's Text exactly and takes the first such form. WaitFor keeps retrying
        /// until one is open; the caption is passed along as the description of what was awaited.
        /// </summary>
        private Form WaitForWindow(string caption)
        {
            Form form = null;
            // The assignment inside the predicate keeps the form that satisfied the last check, so
            // no second lookup is needed after the wait.
            _host.WaitFor(() => (form = _host.OpenForms().FirstOrDefault(f => f.Text == caption)) != null, caption);
            return form;
        }

        /// <summary>
        /// Depth-first, pre-order: each child comes before its own descendants, and the parent
        /// itself is not included. For a form holding a panel that holds a grid, this yields the
        /// panel and then the grid. It touches controls, so the tests call it inside _host.Ui.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        /// <summary>
        /// Every SQL statement here goes through the host's Scalar, which gives the first column of
        /// the first row. For an INSERT followed by SELECT SCOPE_IDENTITY() that is the new row's
        /// ID, and for plain UPDATE or DELETE statements the result is ignored.
        /// </summary>
        private object Value(string sql, params (string Name, object Value)[] parameters) => _host.Scalar(sql, parameters);

        /// <summary>GardatraMain's key for the settings only the CRM's own programs make (the edition its licence gives).</summary>
        private const string Passport = "{8DF3AB60-DA9F-465d-842C-BB90F0487E89}";

        /// <summary>An address of the company, a single one (no family); returns its ID.</summary>
        private int Address(string company) => Convert.ToInt32(Value("INSERT INTO ADDRESSES (COMPANY0, MAINID) VALUES (@c, 0); SELECT SCOPE_IDENTITY()", ("@c", company)));

        /// <summary>
        /// Two queries joined by a space, mark first and main ID second. A sub address of main 57
        /// reads "N 57", and the main address itself, whose MAINID is its own ID, reads "H 57".
        /// </summary>
        private string Family(int id) => Value("SELECT MAINSUBMARK FROM ADDRESSES WHERE ID = @id", ("@id", id)) + " " + Value("SELECT MAINID FROM ADDRESSES WHERE ID = @id", ("@id", id));

        /// <summary>
        /// The contact list must show exactly the contacts of the address the host has made
        /// current, not the contacts of other addresses left by earlier tests.
        /// </summary>
        [Fact]
        public void ContactListShowsTheContactsOfTheCrmsCurrentAddress()
        {
            // A new address, so only the two contacts inserted next belong to it.
            int address = Address("Kontakt GmbH");
            // Two contacts under the address, told apart by their ART and SUBJECT values.
            Value("INSERT INTO CONTACTS (SUPERID, ART, SUBJECT) VALUES (@a, 'T', 'Anruf'), (@a, 'B', 'Brief')", ("@a", address));
            // Makes the address the current record of the addresses view, which is where the
            // dialog takes its address from.
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);

            // The CRM hands its database manager in; the host's CRM tab passes it by the module's name.
            var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.APContactsDialogs"), "Gardatra.BririZa.APContactsDialogs", "DisplayContactList", "Database");
            // Found by its type rather than its caption. The assignment in the predicate keeps the
            // instance for the steps below.
            Form dialog = null;
            // The dialog is modal and opened by the posted call, so the test must poll until it
            // appears.
            _host.WaitFor(() => (dialog = _host.OpenForms().OfType<global::BririZa.ViewManDialogs.APContactsDialog>().FirstOrDefault()) != null, "contact list");
            // Single requires exactly one DataGridView in the dialog's tree. A row count of 2
            // means the two inserted contacts are shown and nothing more. The count is read on the
            // UI thread each time WaitFor polls, because the grid may fill after the form appears.
            _host.WaitFor(() => _host.Ui(() => AllControls(dialog).OfType<DataGridView>().Single().Rows.Count) == 2, "two contacts");
            // Closing on the UI thread ends the modal loop, which lets the posted
            // DisplayContactList call return.
            _host.Ui(() => dialog.Close());
            // Waiting for the result makes sure the call has returned before the next test uses
            // the host.
            _host.WaitFor(() => result() != null, "closed");
        }

        /// <summary>
        /// Making a family from a single address must create a new main address and turn the
        /// current one into its sub address.
        /// </summary>
        [Fact]
        public void HierarchyFamilyIsMadeOfTheCurrentAddressAndANewMainAddress()
        {
            // A fresh single address, so the family is built from it alone.
            int address = Address("Familie AG");
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);
            // The hierarchy object is created fresh for this test.
            var hierarchy = HostComClasses.CreateObject("BririZa.AdressProperties.APAddressHierarchy");

            // The ADDRESSES view's data source index tells the method where the current record is;
            // the second argument is passed as "false". No dialog opens, so the call runs
            // synchronously on the UI thread.
            string result = _host.Ui(() => Call(hierarchy, "BririZa.AdressProperties.APAddressHierarchy", "CreateHierarchyFamily", _host.Views.View("ADDRESSES").DataSourceIndex.ToString(), "false"));
            // The result ends with "= <new ID>". For "True\r\nnewAdrId = 57", the part after the
            // last '=' is " 57", which Trim and Parse turn into 57.
            int main = int.Parse(result.Split('=').Last().Trim());
            Assert.StartsWith("True", result);
            // The original address must now be a sub address ("N") of the new main.
            Assert.Equal("N " + main, Family(address));
            // The new main must refer to itself as main ("H").
            Assert.Equal("H " + main, Family(main));
            // The company is a family field: the main address has it too.
            Assert.Equal("Familie AG", Value("SELECT COMPANY0 FROM ADDRESSES WHERE ID = @id", ("@id", main)));
        }

        /// <summary>
        /// With the family setting set to ask the user, a single address with the same company as
        /// an existing main joins that family, but only after the user answers Yes.
        /// </summary>
        [Fact]
        public void SingleAddressJoinsTheFamilyWithItsFamilyFieldsWhenTheUserAgrees()
        {
            // Turned into a main address by marking it 'H' and pointing MAINID at its own ID.
            int main = Address("Zweig KG");
            Value("UPDATE ADDRESSES SET MAINSUBMARK = 'H', MAINID = ID WHERE ID = @id", ("@id", main));
            // Same company as the main, which is what lets it join that family.
            int single = Address("Zweig KG");
            // AskUser makes the handler ask before it changes anything. The test relies on that
            // question to pause the call.
            var config = new global::BririZa.BuildHierarchy.BuildHierarchyConfig { SingleAddressHandling = global::BririZa.BuildHierarchy.SingleAddressHandlingType.AskUser };
            // The settings service is resolved from GardatraMain's container, as the module itself
            // resolves it.
            var settings = GardatraMain.Container.ResolveType<ISettingsInTable>();
            // Saved as a database-scope setting under HIERARCHY_FAMILY_CONFIG in the CRM's default
            // unit of work. Other hierarchy tests read the same key.
            settings.WriteValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, ValnoRo.Database.SettingsScope.Database, "HIERARCHY_FAMILY_CONFIG", config.SaveToString());
            // The finally block clears the setting, so tests that create families run without this
            // config.
            try
            {
                // Posted because the question box is modal. "1" and the single's ID are passed as
                // strings, like every COM argument here.
                var result = Post(HostComClasses.CreateObject("BririZa.AdressProperties.APAddressHierarchy"), "BririZa.AdressProperties.APAddressHierarchy", "HandleSingleAddresses", "1", single.ToString());
                // Returns as soon as either the call has finished or a form whose type name
                // contains "MessageBox" is open. Polling for both keeps the test from hanging if
                // no question is asked.
                _host.WaitFor(() => result() != null || _host.OpenForms().Any(f => f.GetType().Name.Contains("MessageBox")), "question");
                // A null result here proves the question was shown before the call could finish.
                Assert.Null(result());
                // Answering Yes lets the handler go on and join the address to the family.
                _host.AnswerMessageBox(DialogResult.Yes);
                // The posted call returns only after the message box is closed.
                _host.WaitFor(() => result() != null, "handled");
                // The exact text: "True", a newline, then "newAdrId = " and the existing main's
                // ID. The single joined that family; no new main was made.
                Assert.Equal("True" + Environment.NewLine + "newAdrId = " + main, result());
                // The single is now a sub address of that main.
                Assert.Equal("N " + main, Family(single));
            }
            finally
            {
                // Written as an empty string, not removed, so the key exists but holds no
                // configuration.
                settings.WriteValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, ValnoRo.Database.SettingsScope.Database, "HIERARCHY_FAMILY_CONFIG", "");
            }
        }

        /// <summary>
        /// A hierarchy config edited through the page's wizard and saved must decide which fields
        /// the next family moves. Here CITY0 goes to the new main and is emptied on the original.
        /// </summary>
        [Fact]
        public void HierarchyConfigurationEditedFromItsPageMovesAFieldToTheNewMainAddress()
        {
            // The address the family will be built from.
            int address = Address("Umzug AG");
            // A city value that lets the test tell a move apart from a copy.
            Value("UPDATE ADDRESSES SET CITY0 = 'Bonn' WHERE ID = @id", ("@id", address));
            // Making the address current is what CreateHierarchyFamily below works on.
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);
            // The page is a control, so it is built on the UI thread. The finally block disposes
            // it.
            var page = _host.Ui(() => new global::BririZa.UserControls.UcHierarchyConfigPage());
            // Loads the stored settings into the page before anything is compared.
            _host.Ui(() => page.LoadSettings());
            // Reads the page's private view model by reflection. Its ConfigString is the
            // serialised config, compared as text before and after.
            string Config() => _host.Ui(() => PlacetelAddinHost.Field<global::APDatabase2.ViewModels.HierarchyViewModel>(page, "_hierarchyViewModel").ConfigString);
            // Clicks the page's config button through a posted handler call, because the wizard it
            // opens is modal, then waits for that wizard.
            global::BririZa.BuildHierarchy.BuildHierarchyWizard Open()
            {
                // BeginInvoke returns before the wizard opens; WaitForForm below polls for it.
                _host.MainForm.BeginInvoke(new Action(() => PlacetelAddinHost.Invoke(page, "OnButtonConfig_Click", null, EventArgs.Empty)));
                return WaitForForm<global::BririZa.BuildHierarchy.BuildHierarchyWizard>();
            }
            // The config before any edit; the cancel step must leave it unchanged.
            string before = Config();
            try
            {
                // First round: the wizard is opened and then cancelled.
                var wizard = Open();
                // The private Cancel button is clicked as a user would click it.
                _host.Ui(() => PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(wizard, "CancelDialogButton").PerformClick());
                // The wizard must be gone from the host's open forms before the config is
                // compared.
                _host.WaitFor(() => !_host.OpenForms().Contains(wizard), "cancelled");
                // Cancelling must not have changed the config string.
                Assert.Equal(before, Config());

                // Second round: the same wizard is opened again to make a real change.
                wizard = Open();
                _host.Ui(() =>
                {
                    // The wizard's private list of grid views. By the asserts below, index 0 lists
                    // the address fields and index 1 the tables.
                    var lists = PlacetelAddinHost.Field<List<DevExpress.XtraGrid.Views.Grid.GridView>>(wizard, "_lists");
                    // The contacts table must be among the names of the second list.
                    Assert.Contains("CONTACTS", Enumerable.Range(0, lists[1].RowCount).Select(i => lists[1].GetRowCellValue(i, "Name")));
                    // Locates the CITY0 row in the first list and sets its action to the move
                    // action. The value is the resource name that the column's items use.
                    lists[0].SetRowCellValue(lists[0].LocateByValue("Name", "CITY0"), "DisplayAction", "RES_ActionCombo_Move");
                    // OK closes the wizard and hands the new config to the page.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(wizard, "OkButton").PerformClick();
                });
                // Polls until the page's config string differs from the one read before the edits.
                _host.WaitFor(() => Config() != before, "configured");
                // SaveSettings writes the page's config to the database, where
                // CreateHierarchyFamily reads it.
                _host.Ui(() => page.SaveSettings());

                // A new hierarchy object, which reads the config that was just saved.
                var hierarchy = HostComClasses.CreateObject("BririZa.AdressProperties.APAddressHierarchy");
                // Same call and arguments as in the plain family test.
                string result = _host.Ui(() => Call(hierarchy, "BririZa.AdressProperties.APAddressHierarchy", "CreateHierarchyFamily", _host.Views.View("ADDRESSES").DataSourceIndex.ToString(), "false"));
                // The new main's ID, parsed from the text after the last '='.
                int main = int.Parse(result.Split('=').Last().Trim());
                // The city was moved: the new main has Bonn.
                Assert.Equal("Bonn", Value("SELECT CITY0 FROM ADDRESSES WHERE ID = @id", ("@id", main)));
                // The original's CITY0 is NULL, which proves a move and not a copy.
                Assert.Equal(DBNull.Value, Value("SELECT CITY0 FROM ADDRESSES WHERE ID = @id", ("@id", address)));
            }
            finally
            {
                // Clears the config so later family tests run without the move rule.
                GardatraMain.Container.ResolveType<ISettingsInTable>().WriteValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, ValnoRo.Database.SettingsScope.Database, "HIERARCHY_FAMILY_CONFIG", "");
                // The page was created by the test, so the test disposes it on the UI thread.
                _host.Ui(() => page.Dispose());
            }
        }

        /// <summary>
        /// Moving a rule down swaps the sequence of the two rules, and activating one leaves both
        /// rules of the table active.
        /// </summary>
        [Fact]
        public void CopyRulesOfATableChangePlacesAndAreSwitchedOn()
        {
            // Removes every rule of table 1, so the grid shows exactly the two rules inserted
            // next.
            Value("DELETE FROM AP_COPYRULE WHERE [Table] = 1");
            // Ort is active with sequence 1; Telefon is inactive with sequence 2.
            Value("INSERT INTO AP_COPYRULE ([Table], Caption, Type, Active, Sequence) VALUES (1, 'Ort', 0, 1, 1), (1, 'Telefon', 0, 0, 2)");
            // The schema's table object for ADDRESSES, which the dialog is built for.
            var table = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetTableByName("ADDRESSES");
            // The dialog is shown modelessly with Show, so Ui returns the instance instead of
            // blocking.
            var dialog = _host.Ui(() =>
            {
                var d = new global::BririZa.RecordCopyRule.Dialogs.DlgCopyRules(table);
                d.Show(_host.MainForm);
                return d;
            });
            // Only a field read by reflection, so it is done outside Ui. The view itself is used
            // on the UI thread below.
            var view = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "gridViewRules");
            _host.Ui(() =>
            {
                // Exactly the two seeded rules must be listed.
                Assert.Equal(2, view.RowCount);
                // Focuses row 0 before moving, since the move button acts on the focused row.
                view.FocusedRowHandle = 0;
                // The handler is invoked directly rather than through a button click.
                PlacetelAddinHost.Invoke(dialog, "OnButtonMoveDown_Click", null, EventArgs.Empty);
                // Row handle 1 is focused for activation after the move.
                view.FocusedRowHandle = 1;
                PlacetelAddinHost.Invoke(dialog, "OnButtonActivate_Click", null, EventArgs.Empty);
                // Disposing closes the dialog. The asserts below read the database without any
                // wait, so the test requires the handlers to have written their changes before
                // they return.
                dialog.Dispose();
            });
            // Ort was moved down, from sequence 1 to 2.
            Assert.Equal(2L, Convert.ToInt64(Value("SELECT Sequence FROM AP_COPYRULE WHERE Caption = 'Ort'")));
            // Telefon moved up into sequence 1.
            Assert.Equal(1L, Convert.ToInt64(Value("SELECT Sequence FROM AP_COPYRULE WHERE Caption = 'Telefon'")));
            // Both rules of table 1 must now be active.
            Assert.Equal(2L, Convert.ToInt64(Value("SELECT COUNT(*) FROM AP_COPYRULE WHERE [Table] = 1 AND Active = 1")));
        }

        /// <summary>Clicks the wizard's Next (Finish on its last page) as a user does.</summary>
        private static void ClickNext(DevExpress.XtraWizard.WizardControl wizard) =>
            wizard.Controls.Cast<Control>().Where(c => !(c is DevExpress.XtraWizard.BaseWizardPage)).SelectMany(c => c.Controls.OfType<Button>())
                .Single(b => b.Text != wizard.PreviousText && b.Text != wizard.CancelText).PerformClick();

        /// <summary>
        /// A copy rule built step by step in the wizard must be saved with its source field and
        /// with the mapped target field's value in logical names.
        /// </summary>
        [Fact]
        public void CopyRuleMadeInTheWizardIsSavedWithTheFieldsItFills()
        {
            // Deletes any rule with this caption left by an earlier run, so the single-row reads
            // below find only this one.
            Value("DELETE FROM AP_COPYRULE WHERE Caption = 'Ort in Bemerkung'");
            // The addresses table, for which the rule is made.
            var table = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetTableByName("ADDRESSES");
            // A failure in the wizard's Load is kept for the test instead of stopping the host's window thread.
            Exception failure = null;
            // Records the exception of any unhandled UI-thread failure in failure.
            ThreadExceptionEventHandler failed = (sender, e) => failure = e.Exception;
            // Subscribed before anything opens, so a failure while the wizard loads is caught. The
            // finally block unsubscribes it.
            Application.ThreadException += failed;
            // The rules dialog is shown modelessly; it is the one that opens the wizard.
            var rules = _host.Ui(() =>
            {
                var d = new global::BririZa.RecordCopyRule.Dialogs.DlgCopyRules(table);
                d.Show(_host.MainForm);
                return d;
            });
            try
            {
                // Posted because the wizard opens as a modal dialog.
                _host.MainForm.BeginInvoke(new Action(() => PlacetelAddinHost.Invoke(rules, "OnButtonNewRule_Click", null, EventArgs.Empty)));
                // The wizard is awaited by type.
                var wizard = WaitForForm<global::BririZa.RecordCopyRule.Dialogs.DlgCopyRuleWizard>();
                _host.Ui(() =>
                {
                    // No exception may have been raised while the wizard loaded.
                    Assert.Null(failure);
                    // The wizard control that holds the pages.
                    var pages = PlacetelAddinHost.Field<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1");
                    // Clicks Next until page 2 is shown, for at most three clicks, so a page that
                    // never comes cannot loop forever. The loop ends after three clicks whether or
                    // not page 2 was reached.
                    for (int step = 0; step < 3 && pages.SelectedPage.Name != "wizardPage2"; step++)
                    {
                        // Page 1 needs the rule's name and source field before Next will move on.
                        if (pages.SelectedPage.Name == "wizardPage1")
                        {
                            // The rule's caption, which the asserts and the cleanup search for.
                            PlacetelAddinHost.Field<DevExpress.XtraEditors.TextEdit>(wizard, "textName").EditValue = "Ort in Bemerkung";
                            // CITY0 is the source field of the rule.
                            PlacetelAddinHost.Field<DevExpress.XtraEditors.LookUpEdit>(wizard, "lookUpFields").EditValue = "CITY0";
                        }
                        // Clicks the one button that is neither Previous nor Cancel, as ClickNext
                        // finds it.
                        ClickNext(pages);
                    }
                    // the field mapping: the notes get a text with the city, written as the user sees the field
                    var mapping = PlacetelAddinHost.Field<Gardatra.CommonUI.UserContols.UcFieldValueMapping>(wizard, "ucFieldValueMapping1");
                    // The lookup that chooses which target field to add to the mapping.
                    var field = PlacetelAddinHost.Field<DevExpress.XtraEditors.LookUpEdit>(mapping, "lookUpAddFieldDetail");
                    // The field definition whose logical name is NOTES0. Single requires exactly
                    // one such entry.
                    field.EditValue = field.Properties.GetRows().Cast<global::MappingFieldDefinition>().Single(f => f.LogicalName == "NOTES0");
                    // Adds the chosen field as a new mapping row.
                    PlacetelAddinHost.Invoke(mapping, "OnButtonAddField_Click", null, EventArgs.Empty);
                    // Sets row 0's value column. The text uses the field's user-level name, Ort,
                    // inside angle brackets.
                    PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(mapping, "gridViewMappingDefinition")
                        .SetRowCellValue(0, PlacetelAddinHost.Field<DevExpress.XtraGrid.Columns.GridColumn>(mapping, "gridColValue"), "Kunde aus <Ort>");
                    // Two further clicks: the next page, then Finish on the last page.
                    ClickNext(pages);
                    ClickNext(pages);
                });
                // The wizard counts as finished once it is no longer visible; visibility is read
                // on the UI thread.
                _host.WaitFor(() => !_host.Ui(() => wizard.Visible), "wizard finished");
                // Checked again, because failures can also happen while the wizard saves.
                Assert.Null(failure);
                // The rule stores its source field by logical name.
                Assert.Equal("CITY0", Value("SELECT LogicalFieldName FROM AP_COPYRULE WHERE Caption = 'Ort in Bemerkung'"));
                // The detail row for NOTES0 stores "<CITY0>" where the user typed "<Ort>", so the
                // text is saved with logical names. The joins pick this rule by caption and the
                // detail by its field's logical name.
                Assert.Equal("Kunde aus <CITY0>", Value("SELECT d.Value FROM AP_COPYRULE_DETAILS d JOIN AP_COPYRULE r ON r.ID = d.CopyRule JOIN AP_FIELDINFOS f ON f.ID = d.Field "
                    + "WHERE r.Caption = 'Ort in Bemerkung' AND f.LOGICAL_NAME = 'NOTES0'"));
            }
            finally
            {
                // Cleanup runs on the UI thread, because forms may only be closed there.
                _host.Ui(() =>
                {
                    // Closes any wizard left open by a failed step. ToList copies the list first,
                    // since closing forms changes OpenForms while it is being walked.
                    Application.OpenForms.OfType<global::BririZa.RecordCopyRule.Dialogs.DlgCopyRuleWizard>().ToList().ForEach(w => w.Close());
                    // The rules dialog was shown by the test, so the test disposes it.
                    rules.Dispose();
                });
                // Unsubscribed so later tests' UI-thread exceptions are not swallowed into this
                // test's closure.
                Application.ThreadException -= failed;
            }
        }

        /// <summary>
        /// Resizing the history list and closing it must store its width in the user's settings.
        /// </summary>
        [Fact]
        public void HistoryListKeepsItsPlaceInTheCrmsSettings()
        {
            // Posted because ShowDialog is modal.
            var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.APHistoryListUI"), "Gardatra.BririZa.APHistoryListUI", "ShowDialog");
            Form dialog = null;
            // The dialog is found by type, and the instance is kept for resizing.
            _host.WaitFor(() => (dialog = _host.OpenForms().OfType<global::BririZa.HistoryList.DlgHistoryList>().FirstOrDefault()) != null, "history list");
            // Sets the width and closes on the UI thread, then returns the width the form actually
            // has. If the form limits its size, that can differ from 555, and the saved setting is
            // compared with the real width.
            int width = _host.Ui(() =>
            {
                dialog.Width = 555;
                dialog.Close();
                return dialog.Width;
            });
            // The posted ShowDialog returns once the dialog has closed, by which point the setting
            // must be saved.
            _host.WaitFor(() => result() != null, "closed");

            // Opens the User-scope settings and their HistoryList node through the settings
            // controller, the same store the dialog writes to.
            var node = GardatraMain.Container.ResolveType<ISettingsController>().OpenSettings(DataScope.User, null).OpenNode("HistoryList", true, false);
            // DlgWidth must equal the width the form had when it closed.
            Assert.Equal(width, node.GetInt32("DlgWidth"));
        }

        /// <summary>
        /// The link view must be registered and supported, and its configuration window must show
        /// its two tabs and report True after OK.
        /// </summary>
        [Fact]
        public void AddressLinkViewIsReachedThroughItsViewInterfacesAndConfiguresInTheConfigurationWindow()
        {
            // The dialogs class must be registered next to the view.
            Assert.Contains("Gardatra.BririZa.AdressLinks.AdrLinkDialogs", HostComClasses.Classes.Keys);
            // The view is a control, so it is created on the UI thread.
            var view = _host.Ui(() => HostComClasses.CreateObject("Gardatra.AdrLinkView"));
            // IsSupported with "0" must answer "True".
            Assert.Equal("True", _host.Ui(() => Call(view, "Gardatra.AdrLinkView", "IsSupported", "0")));

            // Posted because ConfigDialog opens a modal window; "true" is passed as its argument.
            var result = Post(view, "Gardatra.AdrLinkView", "ConfigDialog", "true");
            // That window is found by its caption, Konfiguration.
            var window = WaitForWindow("Konfiguration");
            // Tab texts are read from the window's single TabControl, in order.
            var tabs = _host.Ui(() => window.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
            // Exactly two tabs, in this order. The second tab's text is shown just as the view
            // returns it.
            Assert.Equal(new[] { "Tabelle", "ConfigPageAdrLinkviewTitel" }, tabs);
            // The OK button is the one with that text in the window's single FlowLayoutPanel.
            _host.Ui(() => window.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
            _host.WaitFor(() => result() != null, "configured");
            // Confirming with OK makes ConfigDialog return "True".
            Assert.Equal("True", result());
        }

        /// <summary>
        /// Embedded in a form, the link view must follow the current address, listing for each link
        /// the other address and the user who made it.
        /// </summary>
        [Fact]
        public void AddressLinkViewInAViewListsTheLinksOfTheCurrentAddressAndWhoMadeThem()
        {
            // Three addresses: second is linked from both first and third.
            int first = Address("Verknüpft Eins"), second = Address("Verknüpft Zwei"), third = Address("Verknüpft Drei");
            // first→second is made by BERND and third→second by ANNA. Seen from second, both links
            // have it as their target; seen from first, only the BERND link appears.
            Value("INSERT INTO ADDRESSLINKS (ADR_REF1, ADR_REF2, CreatedBy) VALUES (@a, @b, 'BERND'), (@c, @b, 'ANNA')", ("@a", first), ("@b", second), ("@c", third));
            // The CRM embeds the control in its view and hands it the control's node of the view file.
            var view = _host.Ui(() => (global::Gardatra.BririZa.AdressLinks.AdrLinkView)HostComClasses.CreateObject("Gardatra.AdrLinkView"));
            var window = _host.Ui(() =>
            {
                // A plain form, big enough for the grid, hosts the view as the CRM's view would.
                var form = new Form { Size = new System.Drawing.Size(800, 400) };
                form.Controls.Add(view);
                // Shown owned by the main form, so the view lives in a created window handle.
                form.Show(_host.MainForm);
                // Called after the form is shown, with an empty Control element, standing for the
                // control's node from the view file.
                view.CreateComponent(new System.Xml.XmlDocument().CreateElement("Control"));
                return form;
            });
            // The view's private grid view; the test reads its rows.
            var list = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "LinksList");
            // For each row, takes the address at the other end of the link: the destination when
            // the current address is the source, otherwise the source. Each entry is "ID user",
            // sorted as text and joined with ", ". For second this gives "<first> BERND, <third>
            // ANNA".
            string Links() => _host.Ui(() => string.Join(", ", Enumerable.Range(0, list.RowCount).Select(i => (global::Gardatra.BririZa.AdressLinks.LinkDisplayItem)list.GetRow(i))
                .Select(l => (l.IsSource ? l.LinkObject.DestinationAddress : l.LinkObject.SourceAddress).ID + " " + l.CreatedBy).OrderBy(l => l)));
            try
            {
                // Navigation runs on the UI thread, which lets the view react to the change of
                // current address.
                _host.Ui(() => _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + second));
                // Polls until the list shows both links of second.
                _host.WaitFor(() => Links() == first + " BERND, " + third + " ANNA", "the links of the second address");
                // Moves to first, whose only link goes to second.
                _host.Ui(() => _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + first));
                // Seen from first, only the BERND link to second is listed.
                _host.WaitFor(() => Links() == second + " BERND", "the link of the first address");
            }
            finally
            {
                _host.Ui(() =>
                {
                    // WillUnload is called before the form is disposed, as when the CRM unloads a
                    // view.
                    view.WillUnload();
                    window.Dispose();
                });
            }
        }

        /// <summary>
        /// Waits for a form of type T among the host's open forms and takes the last match rather
        /// than the first. The type name is used as the wait's description.
        /// </summary>
        private T WaitForForm<T>() where T : Form
        {
            T form = null;
            // The assignment inside the predicate keeps the form found by the successful check.
            _host.WaitFor(() => (form = _host.OpenForms().OfType<T>().LastOrDefault()) != null, typeof(T).Name);
            return form;
        }

        /// <summary>
        /// Waits until a control of type T appears anywhere in the form's tree, since a dialog can
        /// add its grid after it is shown. Each search runs on the UI thread, and the first match
        /// is returned.
        /// </summary>
        private T Grid<T>(Form form) where T : Control
        {
            T grid = null;
            // Every poll searches the whole tree again on the UI thread.
            _host.WaitFor(() => (grid = _host.Ui(() => AllControls(form).OfType<T>().FirstOrDefault())) != null, "grid of " + form.Name);
            return grid;
        }

        /// <summary>The main window's address list, as the CRM shows it (registered with the grid controller).</summary>
        private Control AddressGrid() => _host.Ui(() =>
        {
            // The grid controller creates the grid from the table name and the ADDRESSES table's
            // schema ID.
            var grid = (Control)GardatraMain.Container.ResolveType<ValnoRo.GridControls.Interfaces.IGridControllerUI>()
                .CreateGridControl("ADDRESSES", GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetTableByName("ADDRESSES").ID);
            // Added to the main form so the grid is part of the window. The tests that create it
            // dispose it in finally.
            _host.MainForm.Controls.Add(grid);
            return grid;
        });

        /// <summary>
        /// The documents dialog must list only the documents of the given address, newest first,
        /// and show the chosen one on its edit page, with the edit fields inside the page.
        /// </summary>
        [Fact]
        public void DocumentsDialogListsTheDocumentsOfTheAddressNewestFirst()
        {
            // other exists only to own a document that must not be listed.
            int address = Address("Dokument GmbH"), other = Address("Andere GmbH");
            // Vertrag is newer than Angebot, and Fremd belongs to the other address.
            Value("INSERT INTO DOCUMENTS (SUPERID, DOCCLASS, FILENAME0, NOTES0, DATECREATE, CREATEDBY) VALUES (@a, 'Brief', 'angebot.txt', 'Angebot', '2024-03-01', 'ANNA'), "
                + "(@a, 'Vertrag', 'vertrag.txt', 'Vertrag', '2024-04-01', 'BERND'), (@o, 'Brief', 'fremd.txt', 'Fremd', '2024-05-01', 'ANNA')", ("@a", address), ("@o", other));
            // The address is made current before the dialog is shown.
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);

            // The CRM hands the data source of the documents and the address.
            string documents = _host.Views.View("DOCUMENTS").DataSourceIndex.ToString();
            // Posted because the documents dialog is modal. The address ID goes along with the
            // data source index.
            var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.APViewManDialog"), "Gardatra.BririZa.APViewManDialog", "ShowDocumentsDialog", documents, address.ToString());
            // The dialog is awaited by type.
            var dialog = WaitForForm<global::BririZa.ViewManDialogs.APDocumentsDialog>();
            // Waits for the host's grid inside the dialog, which may be filled after the form
            // shows.
            var grid = Grid<HostGridControl>(dialog);
            // Reads NOTES0 from the grid's data rows in order. Vertrag before Angebot shows the
            // newest-first order, and Fremd's absence shows the address filter.
            Assert.Equal(new[] { "Vertrag", "Angebot" }, _host.Ui(() => grid.Rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["NOTES0"]).ToArray()));
            // the document chosen in the list is the one on the edit page
            _host.Ui(() =>
            {
                // The host grid's inner DataGridView; Single requires exactly one.
                var rows = AllControls(grid).OfType<DataGridView>().Single();
                // Choosing row 0 means setting its first visible cell as current, because a hidden
                // cell cannot be made current.
                rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            });
            // The edit page's description must follow the chosen row, here Vertrag.
            _host.WaitFor(() => _host.Ui(() => PlacetelAddinHost.Field<DevExpress.XtraEditors.MemoEdit>(dialog, "edDescription").Text) == "Vertrag", "the chosen document on the edit page");
            // the edit page's path and notes end inside the page
            _host.Ui(() => Assert.All(new[] { "edPath", "edDescription" }, name => { var field = PlacetelAddinHost.Field<Control>(dialog, name); Assert.InRange(field.Right, 0, field.Parent.ClientSize.Width); }));
            // Closing ends the modal loop, and the posted call then returns.
            _host.Ui(() => dialog.Close());
            _host.WaitFor(() => result() != null, "closed");
        }

        /// <summary>
        /// Each navigation button moves the documents' current record, and the edit page shows its
        /// notes.
        /// </summary>
        [Fact]
        public void DocumentsDialogButtonsMoveThroughTheDocumentsOfTheAddress()
        {
            // A single address for three documents.
            int address = Address("Blättern GmbH");
            // Alt is the oldest and Neu the newest, so the newest-first list reads Neu, Mitte,
            // Alt.
            Value("INSERT INTO DOCUMENTS (SUPERID, DOCCLASS, FILENAME0, NOTES0, DATECREATE, CREATEDBY) VALUES (@a, 'Brief', 'a.txt', 'Alt', '2024-01-01', 'ANNA'), "
                + "(@a, 'Brief', 'm.txt', 'Mitte', '2024-02-01', 'ANNA'), (@a, 'Brief', 'n.txt', 'Neu', '2024-03-01', 'ANNA')", ("@a", address));
            // The address is made current first.
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);
            // The data source index of the DOCUMENTS view, handed to the dialog.
            string documents = _host.Views.View("DOCUMENTS").DataSourceIndex.ToString();
            // Posted because the dialog is modal.
            var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.APViewManDialog"), "Gardatra.BririZa.APViewManDialog", "ShowDocumentsDialog", documents, address.ToString());
            // The dialog is awaited by type.
            var dialog = WaitForForm<global::BririZa.ViewManDialogs.APDocumentsDialog>();
            // Waits until the grid exists before any button is used; the returned grid itself is
            // not needed.
            Grid<HostGridControl>(dialog);
            // each button moves the documents' current record, which the edit page shows (newest first)
            foreach (var (button, notes) in new[] { ("btnMoveLast_Click", "Alt"), ("btnMovePrevious_Click", "Mitte"), ("btnMoveFirst_Click", "Neu"), ("btnMoveNext_Click", "Mitte") })
            {
                // The handlers are invoked directly, one per round. Last goes to Alt, Previous
                // back to Mitte, First to Neu and Next to Mitte again.
                _host.Ui(() => PlacetelAddinHost.Invoke(dialog, button, null, EventArgs.Empty));
                // Each round waits until the edit page shows that round's notes, and the handler's
                // name is the wait's description.
                _host.WaitFor(() => _host.Ui(() => PlacetelAddinHost.Field<DevExpress.XtraEditors.MemoEdit>(dialog, "edDescription").Text) == notes, button);
            }
            // a click on Close reaches Close, not a navigation button lying over it
            _host.Ui(() =>
            {
                // The Close button's centre is taken in its parent's coordinates. GetChildAtPoint
                // returns the control that owns that point. If a navigation button overlapped the
                // centre, that button would be clicked instead, and the posted call would never
                // finish.
                var close = PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnClose");
                ((Button)close.Parent.GetChildAtPoint(new System.Drawing.Point(close.Left + close.Width / 2, close.Top + close.Height / 2))).PerformClick();
            });
            _host.WaitFor(() => result() != null, "closed");
        }

        /// <summary>
        /// The table view dialog must return the ID of the record the user chose in its grid.
        /// </summary>
        [Fact]
        public void RecordTableViewGivesTheRecordChosenInItsGrid()
        {
            // The address that will be chosen among all addresses.
            int chosen = Address("Gewählt KG");
            // Posted with the table name because the dialog is modal.
            var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.DatabaseRecordDialogs"), "Gardatra.BririZa.DatabaseRecordDialogs", "ShowRecordTableViewDialog", "ADDRESSES");
            // The dialog is awaited by type.
            var dialog = WaitForForm<global::BririZa.DlgTableView>();
            // Waits for its DataGridView.
            var grid = Grid<DataGridView>(dialog);
            _host.Ui(() =>
            {
                // Finds the one row whose bound DataRowView has the chosen ID. Single fails if
                // there is none or more than one.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(((System.Data.DataRowView)r.DataBoundItem)["ID"]) == chosen);
                // Selects the row through its first visible cell.
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // OK's own handler: on Mono a button's DialogResult closes the dialog (and its data source) before the handler runs.
                PlacetelAddinHost.Invoke(dialog, "OnButtonOK_Click", null, EventArgs.Empty);
            });
            // The posted call finishes once OK has closed the dialog.
            _host.WaitFor(() => result() != null, "closed");
            // Read after closing, so the dialog must keep SelectedRecordId once its data source is
            // gone.
            Assert.Equal(chosen, Convert.ToInt32(dialog.SelectedRecordId));
        }

        /// <summary>
        /// Given a main address, the table view must list exactly that address and its sub address,
        /// and closing without a choice returns "0".
        /// </summary>
        [Fact]
        public void FamilyOfAMainAddressIsOfferedToChooseFrom()
        {
            // A main and its future sub, named after the same company.
            int main = Address("Stamm AG"), sub = Address("Stamm AG Nord");
            // Not part of any family, so it must not be listed.
            Address("Stamm AG ohne Familie");
            // The main refers to itself with mark H.
            Value("UPDATE ADDRESSES SET MAINSUBMARK = 'H', MAINID = @m WHERE ID = @m", ("@m", main));
            // The sub refers to the main with mark N.
            Value("UPDATE ADDRESSES SET MAINSUBMARK = 'N', MAINID = @m WHERE ID = @s", ("@m", main), ("@s", sub));

            // Posted with the main's ID because the dialog is modal.
            var result = Post(HostComClasses.CreateObject("BririZa.AdressProperties.APAddressHierarchy"), "BririZa.AdressProperties.APAddressHierarchy", "DisplayMainAndSubAddresses", main.ToString());
            var dialog = WaitForForm<global::BririZa.DlgTableView>();
            // Waits for the host's grid in the dialog.
            var grid = Grid<HostGridControl>(dialog);
            // Exactly main then sub, read from the data rows in order; the unrelated address is
            // absent.
            Assert.Equal(new[] { main, sub }, _host.Ui(() => grid.Rows.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToArray()));
            // Closed without choosing a row.
            _host.Ui(() => dialog.Close());
            _host.WaitFor(() => result() != null, "closed");
            // With nothing chosen, the call returns "0".
            Assert.Equal("0", result());
        }

        /// <summary>
        /// The hierarchy dialog must offer only the active templates of the addresses table and
        /// preselect the template chosen last, across modes 1, 0 and 2.
        /// </summary>
        [Fact]
        public void HierarchyDialogOffersTheActiveTemplatesOfTheAddressesAndKeepsTheLastChoice()
        {
            // The prog id is used for creating, posting and reading back.
            const string progId = "BririZa.AdressProperties.APAddressHierarchy";
            // Eight hex characters from a new GUID make this run's template names unique, so the
            // asserts can filter out templates left by other tests.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Inserts a template with the suffix on its name, for a table ID and active flag, and
            // returns its ID.
            Guid Template(string name, int table, bool active)
            {
                var id = Guid.NewGuid();
                Value("INSERT INTO AP_TEMPLATE (ID, Name, TableID, Active) VALUES (@id, @n, @t, @a)", ("@id", id), ("@n", name + suffix), ("@t", table), ("@a", active));
                return id;
            }
            // Kunde and Lieferant are active on table 1, Alt is inactive, and Notiz belongs to
            // table 2, so only the first two may be offered.
            Template("Kunde", 1, true);
            var supplier = Template("Lieferant", 1, true);
            Template("Alt", 1, false);
            Template("Notiz", 2, true);
            // One object for all three rounds, so a choice made in one round is there for the
            // next.
            var hierarchy = HostComClasses.CreateObject(progId);
            // The finally block deletes the templates whatever happens.
            try
            {
                // modes 1 and 2 (address properties, hierarchy) offer the main and sub address buttons, mode 0 an OK button
                foreach (var (mode, button, picked) in new[] { ("1", "buttonMainAddress_Click", "True"), ("0", "buttonOK_Click", "True"), ("2", "buttonCancle_Click", "False") })
                {
                    // Posted because ShowDialog is modal, with the mode passed as a string.
                    var result = Post(hierarchy, progId, "ShowDialog", mode);
                    var dialog = WaitForForm<global::BririZa.AddressHierarchy.AddressHierarchyDialog>();
                    // The private template lookup of the dialog.
                    var templates = PlacetelAddinHost.Field<DevExpress.XtraEditors.LookUpEdit>(dialog, "lookUpTemplates");
                    // Reads the names of the AP_TEMPLATE objects in the lookup's data source.
                    var offered = _host.Ui(() => ((System.Collections.IEnumerable)templates.Properties.DataSource).OfType<ValnoRo.TableTemplates.AP_TEMPLATE>().Select(t => t.Name).ToList());
                    // Only this run's templates are compared: Kunde then Lieferant, and neither
                    // Alt nor Notiz.
                    Assert.Equal(new[] { "Kunde" + suffix, "Lieferant" + suffix }, offered.Where(n => n.EndsWith(suffix)));
                    _host.Ui(() =>
                    {
                        // Only the first round chooses the supplier. The later rounds check that
                        // it is preselected.
                        if (mode == "1")
                        {
                            // Picks the supplier's own object from the data source, so the lookup
                            // holds an item it knows.
                            templates.EditValue = ((System.Collections.IEnumerable)templates.Properties.DataSource).OfType<ValnoRo.TableTemplates.AP_TEMPLATE>().Single(t => t.ID == supplier);
                        }
                        // the template chosen last is chosen again
                        Assert.Equal(supplier, (templates.EditValue as ValnoRo.TableTemplates.AP_TEMPLATE)?.ID);
                        // Each mode closes through its own button handler: main address, OK, or
                        // cancel. The handler names are used as they are.
                        PlacetelAddinHost.Invoke(dialog, button, null, EventArgs.Empty);
                    });
                    _host.WaitFor(() => result() != null, "closed");
                    // The main address and OK buttons return "True", and cancel returns "False".
                    Assert.Equal(picked, result());
                    if (picked == "True")
                    {
                        // The template property's getter, called on the test thread once the
                        // dialog has closed, gives the supplier's GUID as text.
                        Assert.Equal(supplier.ToString(), Call(hierarchy, progId, "get_TableTemplate"));
                    }
                }
            }
            finally
            {
                // LIKE with '%' and the suffix deletes all four templates of this run.
                Value("DELETE FROM AP_TEMPLATE WHERE Name LIKE @n", ("@n", "%" + suffix));
            }
        }

        /// <summary>
        /// The warning control must show the address's warning field when the record becomes
        /// current and again after an UPDATE command.
        /// </summary>
        [Fact]
        public void WarningControlShowsTheWarningFieldOfTheRecordMadeCurrentAndOfItsUpdate()
        {
            // The address whose warning is shown.
            int address = Address("Warnung GmbH");
            // Writes the first warning straight into the WARNUNG field the fixture added.
            Value("UPDATE ADDRESSES SET WARNUNG = 'Zahlt spät' WHERE ID = @id", ("@id", address));
            // Text of the first open alert form, read on the UI thread; null when no alert is
            // open.
            string Alert() => _host.Ui(() => Application.OpenForms.OfType<DevExpress.XtraBars.Alerter.AlertForm>().FirstOrDefault()?.Info.Text);
            // The warning control is reached through its prog id.
            var warning = HostComClasses.CreateObject("Gardatra.WarnControl");
            // The address list is created before the commands are sent and disposed in finally.
            var grid = AddressGrid();
            // The warning control acts in the desktop client (Classic), which the CRM's licence sets.
            var edition = GardatraMain.ApplicationType;
            // Classic is set with the Passport key, which GardatraMain requires for changing the
            // edition.
            GardatraMain.SetApplicationType(Passport, ValnoRo.Types.GardatraApplicationType.Classic);
            try
            {
                // DBOPEN with an empty second argument is sent as the CRM sends it when the
                // database opens.
                _host.Ui(() => Call(warning, "Gardatra.WarnControl", "OnCommand", "DBOPEN", ""));
                // Navigation on the UI thread makes the address current.
                _host.Ui(() => _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address));
                // Polls until an alert contains the first warning; the null-safe call gives false
                // while no alert is open.
                _host.WaitFor(() => Alert()?.Contains("Zahlt spät") == true, "warning");

                // The warning is changed behind the control's back.
                Value("UPDATE ADDRESSES SET WARNUNG = 'Nur Vorkasse' WHERE ID = @id", ("@id", address));
                // UPDATE with the table name makes the control read the record again.
                _host.Ui(() => Call(warning, "Gardatra.WarnControl", "OnCommand", "UPDATE", "ADDRESSES"));
                // The alert must now carry the new text.
                _host.WaitFor(() => Alert()?.Contains("Nur Vorkasse") == true, "warning after the update");
            }
            finally
            {
                // The edition is restored before the control is told the database has closed.
                GardatraMain.SetApplicationType(Passport, edition);
                _host.Ui(() =>
                {
                    // DBCLOSED is the counterpart of DBOPEN.
                    Call(warning, "Gardatra.WarnControl", "OnCommand", "DBCLOSED", "");
                    // The grid created for this test is disposed.
                    grid.Dispose();
                });
            }
        }

        /// <summary>
        /// The serial letter wizard must export the queried addresses, and only those, for the
        /// merge, and with the contact option on it must write one contact to each of them.
        /// </summary>
        [Fact]
        public void SerialLetterWizardExportsTheQueriedAddressesForTheMergeAndWritesTheirContacts()
        {
            // The two addresses that are put in the query.
            int first = Address("Serie Eins"), second = Address("Serie Zwei");
            // Never queried, so it must be missing from the export.
            Address("Serie nicht markiert");
            // The query bridge holds the current set of queried addresses.
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            // Clears the query, then adds the two IDs. The results are concatenated only so that
            // all three calls run in a single UI call.
            _host.Ui(() => Call(query, "Gardatra.APUtil.QueryBridge", "Clear", "true") + Call(query, "Gardatra.APUtil.QueryBridge", "Add", first.ToString()) + Call(query, "Gardatra.APUtil.QueryBridge", "Add", second.ToString()));
            // The letter is written next to the host's ADL file.
            string letter = Path.Combine(Path.GetDirectoryName(_host.AdlFile), "brief.txt");
            // A letter with a COMPANY0 merge field.
            File.WriteAllText(letter, "Sehr geehrte Damen und Herren der «COMPANY0»,");
            // The finally block clears the query again.
            try
            {
                // Posted because the wizard is modal.
                var result = Post(HostComClasses.CreateObject("Gardatra.BririZa12.SerialLetter"), "Gardatra.BririZa12.SerialLetter", "DisplaySerialLetterWizard");
                // The wizard is awaited by type.
                var wizard = WaitForForm<global::Gardatra.BririZa.Serialletter.DlgWizzard>();
                _host.Ui(() =>
                {
                    // pages: the export format of the area, the letter document, the options
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(wizard, "_next").PerformClick();
                    // The files page; Single requires exactly one in the wizard's tree.
                    var files = AllControls(wizard).OfType<global::Gardatra.BririZa.Serialletter.Files>().Single();
                    // The path of the letter written above.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.ButtonEdit>(files, "_tbFile").Text = letter;
                    // Chooses the document option for the letter.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.CheckEdit>(files, "_rbDoc").Checked = true;
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(wizard, "_next").PerformClick();
                    // On the options page, the contact option is turned on.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.CheckEdit>(AllControls(wizard).OfType<global::Gardatra.BririZa.Serialletter.Options>().Single(), "_chkAddContact").Checked = true;
                    // Finish starts the export and the merge.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(wizard, "_finish").PerformClick();
                });
                // Word merges what the export wrote: the queried addresses. (On this system the merge then stops at
                // Windows' user32, which Mono lacks; the code shows that in its error box.)
                _host.WaitFor(() => result() != null || _host.OpenForms().OfType<global::Gardatra.BririZa.ErrorBox>().Any(), "merge");
                // The export is read from the path the current serial letter config names as the
                // document data source.
                var export = File.ReadAllLines(global::Gardatra.BririZa.Serialletter.SerialLetterConfig.Current.DocumentDataSource);
                Assert.Equal(new[] { first, second }, export.Skip(1).Select(l => int.Parse(l.Split(';')[0])).ToArray());
                // The company of the second address is in the export.
                Assert.Contains(export, l => l.Contains("Serie Zwei"));
                // No DMS is active, so the contact option wrote a contact to each queried address.
                Assert.Equal(2L, Convert.ToInt64(Value("SELECT COUNT(*) FROM CONTACTS WHERE SUPERID IN (@a, @b) AND ART = 'SB'", ("@a", first), ("@b", second))));
                // Closing any error box lets the posted call return.
                _host.Ui(() => Application.OpenForms.OfType<global::Gardatra.BririZa.ErrorBox>().ToList().ForEach(f => f.Close()));
                // The test waits for that return before the cleanup.
                _host.WaitFor(() => result() != null, "closed");
            }
            finally
            {
                // Clears the query so later tests start with none.
                _host.Ui(() => Call(query, "Gardatra.APUtil.QueryBridge", "Clear", "true"));
            }
        }

        /// <summary>
        /// An address cannot be linked to itself. Another address can be linked to the current one,
        /// then listed, then removed after confirmation.
        /// </summary>
        [Fact]
        public void AddressLinkIsMadeToTheCurrentAddressNotToItselfAndRemoved()
        {
            // current is the target of the link, and source the address linked to it.
            int current = Address("Link Ziel"), source = Address("Link Quelle");
            // current is made the current record.
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + current);
            // The same dialogs object is used for all three steps.
            const string progId = "Gardatra.BririZa.AdressLinks.AdrLinkDialogs";
            var links = HostComClasses.CreateObject(progId);
            // Counts the links whose second reference is the current address.
            long Links() => Convert.ToInt64(Value("SELECT COUNT(*) FROM ADDRESSLINKS WHERE ADR_REF2 = @c", ("@c", current)));

            // Trying to link the current address to itself is refused with a message box.
            var refused = Post(links, progId, "DisplayEditLinkAdrDlg", current.ToString());
            // Closes the box with the default answer.
            _host.AnswerMessageBox();
            // The refused call must return.
            _host.WaitFor(() => refused() != null, "refused");
            // No link was written.
            Assert.Equal(0L, Links());

            // Linking the other address opens the edit dialog.
            var added = Post(links, progId, "DisplayEditLinkAdrDlg", source.ToString());
            // The edit dialog is awaited by type.
            var edit = WaitForForm<global::BririZa.AdressLinks.DlgEditAdressLink>();
            _host.Ui(() =>
            {
                // Partner is chosen as the link's name.
                PlacetelAddinHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(edit, "comboBoxEdit1").EditValue = "Partner";
                // OK is invoked through its handler.
                PlacetelAddinHost.Invoke(edit, "OnOkClick", null, EventArgs.Empty);
            });
            // The posted call returns once the link is written.
            _host.WaitFor(() => added() != null, "added");
            // The link goes from the given address (ADR_REF1) to the current one (ADR_REF2).
            Assert.Equal(source, Convert.ToInt32(Value("SELECT ADR_REF1 FROM ADDRESSLINKS WHERE ADR_REF2 = @c", ("@c", current))));

            // Posted because the links dialog is modal.
            var listed = Post(links, progId, "DisplayAdrLinksDlg");
            var list = WaitForForm<global::Gardatra.BririZa.AdressLinks.DlgAdrLinks>();
            // The links dialog embeds a link view; its private LinksList is reached through that
            // view.
            var view = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(PlacetelAddinHost.Field<global::Gardatra.BririZa.AdressLinks.AdrLinkView>(list, "apAdrLinkView1"), "LinksList");
            // The new link must be listed before it can be removed.
            _host.WaitFor(() => _host.Ui(() => view.RowCount) == 1, "the link listed");
            // Posted because the removal asks first, and that box is modal.
            _host.MainForm.BeginInvoke(new Action(() => PlacetelAddinHost.Invoke(list, "RemoveBtn_Click", null, EventArgs.Empty)));
            // Yes confirms the removal.
            _host.AnswerMessageBox(DialogResult.Yes);
            // The link is gone from the database.
            _host.WaitFor(() => Links() == 0, "removed");
            // Closing the list lets the posted call return.
            _host.Ui(() => list.Close());
            _host.WaitFor(() => listed() != null, "closed");
        }

        /// <summary>
        /// With an address ID of "0", the link dialog links the current address to every other
        /// queried address under a new link name, and skips the current address even though it is
        /// queried too.
        /// </summary>
        [Fact]
        public void QueriedAddressesAreLinkedWithTheCurrentAddress()
        {
            // current is also put in the query, so the test can check that it is skipped.
            int current = Address("Verbund Zentrale"), first = Address("Verbund Eins"), second = Address("Verbund Zwei");
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + current);
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            // Clears the query and adds the three IDs, all in one UI call.
            _host.Ui(() => Call(query, "Gardatra.APUtil.QueryBridge", "Clear", "true") + Call(query, "Gardatra.APUtil.QueryBridge", "Add", first.ToString())
                + Call(query, "Gardatra.APUtil.QueryBridge", "Add", second.ToString()) + Call(query, "Gardatra.APUtil.QueryBridge", "Add", current.ToString()));
            const string progId = "Gardatra.BririZa.AdressLinks.AdrLinkDialogs";
            // The finally block clears the query.
            try
            {
                // Posted because the edit dialog is modal, with "0" as the address ID.
                var linked = Post(HostComClasses.CreateObject(progId), progId, "DisplayEditLinkAdrDlg", "0");
                var edit = WaitForForm<global::BririZa.AdressLinks.DlgEditAdressLink>();
                // A link name no earlier run can have used, so it is created as a new entry.
                string name = "Filiale" + Guid.NewGuid().ToString("N").Substring(0, 8);
                _host.Ui(() =>
                {
                    // The name is typed into the combo box as a new value.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(edit, "comboBoxEdit1").EditValue = name;
                    // The notes the asserts look for.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.MemoEdit>(edit, "memoEdit").Text = "seit 2020";
                    // OK is invoked through its handler.
                    PlacetelAddinHost.Invoke(edit, "OnOkClick", null, EventArgs.Empty);
                });
                // The posted call returns once the links are written.
                _host.WaitFor(() => linked() != null, "linked");
                // the current address is the source of a link to each other queried address, under the new link name
                long Links(int destination) => Convert.ToInt64(Value("SELECT COUNT(*) FROM ADDRESSLINKS l JOIN LINKLIST n ON n.GUID = l.GUID_REF "
                    + "WHERE l.ADR_REF1 = @c AND l.ADR_REF2 = @d AND n.TEXT1 = @n AND l.Notes = 'seit 2020'", ("@c", current), ("@d", destination), ("@n", name)));
                // One link each to first and second, and none from current to itself.
                Assert.Equal(new[] { 1L, 1L, 0L }, new[] { Links(first), Links(second), Links(current) });
            }
            finally
            {
                // Clears the query for later tests.
                _host.Ui(() => Call(query, "Gardatra.APUtil.QueryBridge", "Clear", "true"));
            }
        }

        /// <summary>
        /// The links dialog's query button must put exactly the addresses linked to the current one
        /// into the query.
        /// </summary>
        [Fact]
        public void LinkQueryOfTheLinksDialogQueriesTheLinkedAddresses()
        {
            // current links to first and second.
            int current = Address("Abfrage Quelle"), first = Address("Abfrage Ziel Eins"), second = Address("Abfrage Ziel Zwei");
            // Has no link, so it must not be queried.
            Address("Abfrage ohne Link");
            // The two links are inserted directly, with current as source.
            Value("INSERT INTO ADDRESSLINKS (ADR_REF1, ADR_REF2) VALUES (@c, @a), (@c, @b)", ("@c", current), ("@a", first), ("@b", second));
            // current is made the current record.
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + current);
            const string progId = "Gardatra.BririZa.AdressLinks.AdrLinkDialogs";
            // Posted because the links dialog is modal.
            var listed = Post(HostComClasses.CreateObject(progId), progId, "DisplayAdrLinksDlg");
            // The links dialog is awaited by type.
            var list = WaitForForm<global::Gardatra.BririZa.AdressLinks.DlgAdrLinks>();
            // The grid view of the embedded link view.
            var view = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(PlacetelAddinHost.Field<global::Gardatra.BririZa.AdressLinks.AdrLinkView>(list, "apAdrLinkView1"), "LinksList");
            // Both links are listed before the query starts.
            _host.WaitFor(() => _host.Ui(() => view.RowCount) == 2, "the links listed");
            // Posted because the query button opens a modal dialog.
            _host.MainForm.BeginInvoke(new Action(() => PlacetelAddinHost.Invoke(list, "QueryBtn_Click", null, EventArgs.Empty)));
            // The query dialog is awaited by type.
            var query = WaitForForm<global::BririZa.AdressLinks.DlgQueryAdressLink>();
            // The query info service reports which addresses are queried.
            var info = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.Data.IQueryInfo>();
            try
            {
                // Confirms the query dialog with its OK button.
                _host.Ui(() => PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "OkButton").PerformClick());
                // The posted links call returns after the query, so the links dialog closes as
                // part of it.
                _host.WaitFor(() => listed() != null, "queried");
                // Exactly first and second are queried, without the current address or the
                // unlinked one.
                Assert.Equal(new[] { first, second }, info.GetQueriedAddressIds());
            }
            finally
            {
                // Clears the query through the query manager.
                _host.Ui(() => info.QueryManager.Clear());
            }
        }

        /// <summary>
        /// In the relational record dialog, a foreign key set to take the current record must write
        /// the current address's ID into the new contact.
        /// </summary>
        [Fact]
        public void RelationalRecordRefersToTheCurrentRecordOfTheAddressList()
        {
            // The address the new contact must refer to.
            int address = Address("Relation AG");
            // The address list is disposed in finally.
            var grid = AddressGrid();
            // Relations between tables (foreign keys) are the CrmPro edition's, which the CRM's licence sets.
            var edition = GardatraMain.ApplicationType;
            // CrmPro is set with the Passport key.
            GardatraMain.SetApplicationType(Passport, ValnoRo.Types.GardatraApplicationType.CrmPro);
            try
            {
                // The address is made current.
                _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);
                // Posted with the target table CONTACTS because the dialog is modal.
                var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.APRecordCreateDialogs"), "Gardatra.BririZa.APRecordCreateDialogs", "CreateRelationalRecordDialog", "CONTACTS");
                // The dialog is awaited by type.
                var dialog = WaitForForm<global::BririZa.AddRelationalRecord.DlgAddRelationalRecord>();
                _host.Ui(() =>
                {
                    // The key control for the FK2 field that the fixture added; Single requires
                    // exactly one.
                    var key = AllControls(dialog).OfType<global::BririZa.AddRelationalRecord.Controls.ForeignKeyDetailControl>().Single(k => k.Field.LogicalName == "FK2");
                    // Turns the key on.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.CheckEdit>(key, "checkActive").Checked = true;
                    // Makes the key take the current record.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.CheckEdit>(key, "checkBoxCurrent").Checked = true;
                    // OK creates the record.
                    PlacetelAddinHost.Invoke(dialog, "OnOk_Click", null, EventArgs.Empty);
                });
                _host.WaitFor(() => result() != null, "created");
                // The call reports success.
                Assert.Equal("True", result());
                // Exactly one contact refers to the address through FK2.
                Assert.Equal(1L, Convert.ToInt64(Value("SELECT COUNT(*) FROM CONTACTS WHERE FK2 = @a", ("@a", address))));
            }
            finally
            {
                // The edition is restored even if an assert failed.
                GardatraMain.SetApplicationType(Passport, edition);
                // The grid created for this test is disposed.
                _host.Ui(() => grid.Dispose());
            }
        }

        /// <summary>
        /// A user selection list must complete a value directly in one mode and open the list to
        /// pick from in the other. The two mode numbers passed are used as they are.
        /// </summary>
        [Fact]
        public void SelectionListCompletesAFieldOnF3AndPicksFromTheListOnF4()
        {
            // A unique list name, so only this list's entries are found.
            string name = "ORTE" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The list's directory entry, with the name as both user-level and logical name; its
            // new ID is returned.
            int list = Convert.ToInt32(Value("INSERT INTO Auswahllistenverzeichnis (UserLevelName, LogicalName, Class) VALUES (@n, @n, 'UserSelectionList'); SELECT SCOPE_IDENTITY()", ("@n", name)));
            // Three entries: short forms B, HH and M.
            Value("INSERT INTO Auswahllisten (ListenId, Kurzform, Langform) VALUES (@l, 'B', 'Berlin'), (@l, 'HH', 'Hamburg'), (@l, 'M', 'München')", ("@l", list));
            const string progId = "Gardatra.BririZa.APSelectionListDialogs";
            // The selection list dialogs object.
            var dialogs = HostComClasses.CreateObject(progId);

            // "hh" completes to Hamburg without a dialog, so the lower-case input matches the
            // short form HH. Nothing opens, so the call runs synchronously.
            Assert.Equal("Hamburg", _host.Ui(() => Call(dialogs, progId, "DoF3F8Action", name, "hh", "ADDRESSES", "CITY0", "291", "false")));

            // "Ber" with the other mode opens the list, so the call is posted.
            var picked = Post(dialogs, progId, "DoF3F8Action", name, "Ber", "ADDRESSES", "CITY0", "292", "false");
            // The selection list dialog is awaited by type.
            var dialog = WaitForForm<global::BririZa.SelectionListManager.Forms.SelectionListDialog>();
            // All three entries are listed, not just the ones matching "Ber".
            _host.WaitFor(() => _host.Ui(() => PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "gridView").RowCount) == 3, "the list's entries");
            _host.Ui(() =>
            {
                // Row handle 2 is the third entry, München in the order the grid shows.
                PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "gridView").FocusedRowHandle = 2;
                // OK returns the focused entry.
                PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOk").PerformClick();
            });
            _host.WaitFor(() => picked() != null, "picked");
            // The call returns the long form of the picked entry.
            Assert.Equal("München", picked());
        }

        /// <summary>
        /// The manager must list this run's lists sorted by name and save a changed long form
        /// straight to the database.
        /// </summary>
        [Fact]
        public void SelectionListManagerListsTheListsAndSavesAnEditedEntry()
        {
            // The suffix ties these lists to this run.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Inserts a user selection list whose user-level name is the name plus the suffix and
            // whose logical name is prefixed with UserList; returns the list's ID.
            int List(string name) => Convert.ToInt32(Value("INSERT INTO Auswahllistenverzeichnis (UserLevelName, LogicalName, Class) VALUES (@u, @l, 'UserSelectionList'); SELECT SCOPE_IDENTITY()",
                ("@u", name + suffix), ("@l", "UserList" + name + suffix)));
            // The cities list gets the entries.
            int cities = List("Städte");
            // A second list, so the order of the two can be checked.
            List("Anreden");
            // Two entries, HH among them.
            Value("INSERT INTO Auswahllisten (ListenId, Kurzform, Langform) VALUES (@l, 'B', 'Berlin'), (@l, 'HH', 'Hamburg')", ("@l", cities));
            // The manager's UI service comes from the container.
            var manager = GardatraMain.Container.ResolveType<ValnoRo.SelectionListManager.Interfaces.ISelectionListManagerUI>();
            // Shown without blocking, so the test drives the form afterwards.
            _host.Ui(() => manager.ShowSelectionListManager());
            // The manager form is awaited by type.
            var form = WaitForForm<global::BririZa.SelectionListManager.SelectionListManagerForm>();
            try
            {
                _host.Ui(() =>
                {
                    // The grid view of the lists.
                    var lists = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "SelectionListsView");
                    // Every row is read as a list object; a row's index in this list equals its
                    // row handle.
                    var rows = Enumerable.Range(0, lists.RowCount).Select(h => (ValnoRo.Database.SelectionListDictionary)lists.GetRow(h)).ToList();
                    // Anreden before Städte, although Städte was inserted first, so the grid sorts
                    // by name.
                    Assert.Equal(new[] { "Anreden" + suffix, "Städte" + suffix }, rows.Select(l => l.UserLevelName).Where(n => n.EndsWith(suffix)));
                    // the logged-in user may edit the lists (the CRM's permissions are not active)
                    Assert.True(PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnNewSelectionList").Enabled);

                    // Focuses the cities list; the entries view then shows its entries.
                    lists.FocusedRowHandle = rows.FindIndex(l => l.ID == cities);
                    // The entries view of the focused list.
                    var entries = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "AbbreviationView");
                    // Focuses the entry whose short form is HH; Single requires exactly one.
                    entries.FocusedRowHandle = Enumerable.Range(0, entries.RowCount).Single(h => ((ValnoRo.Database.SelectionList)entries.GetRow(h)).Kurzform == "HH");
                    // Starts editing the focused entry.
                    PlacetelAddinHost.Invoke(form, "EditAbbreviation_Click", null, EventArgs.Empty);
                    // The new long form.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.TextEdit>(form, "TextToAbbreviationEdit").Text = "Hansestadt Hamburg";
                    // Accepts the edit.
                    PlacetelAddinHost.Invoke(form, "Accept_Click", null, EventArgs.Empty);
                });
                // Read without a wait, so Accept must save the change at once.
                Assert.Equal("Hansestadt Hamburg", Value("SELECT Langform FROM Auswahllisten WHERE ListenId = @l AND Kurzform = 'HH'", ("@l", cities)));
            }
            finally
            {
                _host.Ui(() => manager.CloseAll());
            }
        }

        /// <summary>
        /// Renaming a list in the grid must rename it and the field binding that uses it, and a
        /// rename to another list's name must be refused and undone.
        /// </summary>
        [Fact]
        public void SelectionListManagerRenamesAListInItsGridButNotToAnotherListsName()
        {
            // regions is renamed to areas first; later the countries list tries to take the same
            // name.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8), regions = "Regionen" + suffix, areas = "Gebiete" + suffix;
            // Inserts a list with the given name as user-level name and UserList plus the name as
            // logical name; returns its ID.
            int List(string name) => Convert.ToInt32(Value("INSERT INTO Auswahllistenverzeichnis (UserLevelName, LogicalName, Class) VALUES (@u, @l, 'UserSelectionList'); SELECT SCOPE_IDENTITY()",
                ("@u", name), ("@l", "UserList" + name)));
            // Two lists: regions, and countries with the suffix.
            int regionsId = List(regions), countriesId = List("Länder" + suffix);
            // a field using the list, as the CRM's field settings bind it ("name,logical name")
            var field = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetFieldByLogicalName("ADDRESSES", "FAXPRIVATE");
            // The binding text is the user-level name, a comma, then the logical name.
            field.SelectionList = regions + ",UserList" + regions;
            // Saves the field object.
            field.Save();
            ((DevExpress.Xpo.UnitOfWork)field.Session).CommitChanges();
            var manager = GardatraMain.Container.ResolveType<ValnoRo.SelectionListManager.Interfaces.ISelectionListManagerUI>();
            // Shown without blocking.
            _host.Ui(() => manager.ShowSelectionListManager());
            // The manager form is awaited by type.
            var form = WaitForForm<global::BririZa.SelectionListManager.SelectionListManagerForm>();
            // The grid view of the lists.
            var lists = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "SelectionListsView");
            // The DataGridView inside the lists grid; its editing control is where the name is
            // typed.
            var grid = _host.Ui(() => AllControls(PlacetelAddinHost.Field<DevExpress.XtraGrid.GridControl>(form, "SelectionListsGrid")).OfType<DataGridView>().Single());
            // The row handle of a list ID; Single requires the list to appear once.
            int Row(int id) => Enumerable.Range(0, lists.RowCount).Single(h => ((ValnoRo.Database.SelectionListDictionary)lists.GetRow(h)).ID == id);
            // The list's name as stored in the database.
            string Name(int id) => Convert.ToString(Value("SELECT UserLevelName FROM Auswahllistenverzeichnis WHERE ID = @id", ("@id", id)));
            // The list chosen, the rename button pressed, the name typed into the editor it opens; closing the editor commits the name.
            void Rename(int id, string name) => _host.Ui(() =>
            {
                lists.FocusedRowHandle = Row(id);
                PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnEditSelectionListButton").PerformClick();
                Assert.IsAssignableFrom<TextBox>(grid.EditingControl).Text = name;
                form.BeginInvoke(new Action(lists.CloseEditor));
            });
            try
            {
                // The first rename uses a name no other list has.
                Rename(regionsId, areas);
                // Polls until the database holds the new name.
                _host.WaitFor(() => Name(regionsId) == areas, "renamed");
                // The binding's display name follows the rename, while its logical part still
                // carries the old name. For regions "Regionen<suffix>", the binding becomes
                // "Gebiete<suffix>,UserListRegionen<suffix>".
                Assert.Equal(areas + ",UserList" + regions, Value("SELECT SELECTION_LIST FROM AP_FIELDINFOS WHERE ID = @id", ("@id", field.ID)));

                // The second rename uses the name just taken by the other list.
                Rename(countriesId, areas);
                // The refusal is shown in a message box, which is closed here.
                _host.AnswerMessageBox();
                // the old name comes back once the message box's loop has ended
                _host.WaitFor(() => _host.Ui(() => lists.GetRowCellDisplayText(Row(countriesId), "UserLevelName")) == "Länder" + suffix, "old name kept");
                // another list focused: the rename has ended and a name is not edited
                Assert.False(_host.Ui(() => { lists.FocusedRowHandle = Row(regionsId); return lists.ShowEditor(); }));
                // the focused list shows the field bound to it
                Assert.Contains(field.DisplayName, _host.Ui(() => PlacetelAddinHost.Field<DevExpress.XtraEditors.TextEdit>(form, "ConnectedWithEdit").Text));
            }
            finally
            {
                // Closes every manager window even after a failed assert.
                _host.Ui(() => manager.CloseAll());
            }
        }

        /// <summary>
        /// Deleting the selected lists removes them and their entries, while the list that is only
        /// focused keeps its entries.
        /// </summary>
        [Fact]
        public void SelectionListManagerDeletesTheChosenListsWithTheirEntriesOnly()
        {
            // The suffix ties these lists to this run.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Inserts a list with suffixed names and returns its ID.
            int List(string name) => Convert.ToInt32(Value("INSERT INTO Auswahllistenverzeichnis (UserLevelName, LogicalName, Class) VALUES (@u, @l, 'UserSelectionList'); SELECT SCOPE_IDENTITY()",
                ("@u", name + suffix), ("@l", "UserList" + name + suffix)));
            // Three lists: colours, shapes and sizes.
            int colours = List("Farben"), shapes = List("Formen"), sizes = List("Größen");
            // colours gets two entries, and shapes and sizes one each.
            Value("INSERT INTO Auswahllisten (ListenId, Kurzform, Langform) VALUES (@c, 'R', 'Rot'), (@c, 'G', 'Grün'), (@s, 'K', 'Kreis'), (@z, 'XL', 'Sehr groß')",
                ("@c", colours), ("@s", shapes), ("@z", sizes));
            // Number of entries a list has.
            object Entries(int list) => Value("SELECT COUNT(*) FROM Auswahllisten WHERE ListenId = @l", ("@l", list));
            // The manager's UI service.
            var manager = GardatraMain.Container.ResolveType<ValnoRo.SelectionListManager.Interfaces.ISelectionListManagerUI>();
            // Shown without blocking.
            _host.Ui(() => manager.ShowSelectionListManager());
            // The manager form is awaited by type.
            var form = WaitForForm<global::BririZa.SelectionListManager.SelectionListManagerForm>();
            try
            {
                _host.Ui(() =>
                {
                    // The grid view of the lists.
                    var lists = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "SelectionListsView");
                    // The row handle of a list ID.
                    int Row(int id) => Enumerable.Range(0, lists.RowCount).Single(h => ((ValnoRo.Database.SelectionListDictionary)lists.GetRow(h)).ID == id);
                    // the colours shown, the shapes and sizes chosen to be deleted together
                    lists.FocusedRowHandle = Row(colours);
                    // Clears whatever selection focusing made.
                    lists.ClearSelection();
                    // shapes is selected for deletion.
                    lists.SelectRow(Row(shapes));
                    // sizes is selected for deletion.
                    lists.SelectRow(Row(sizes));
                    // The delete click is posted because it asks for confirmation in a modal box.
                    form.BeginInvoke(new Action(PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnDeleteSelectionList").PerformClick));
                });
                // Yes confirms the deletion.
                _host.AnswerMessageBox(DialogResult.Yes);
                // Polls until neither list is left in the directory.
                _host.WaitFor(() => Convert.ToInt32(Value("SELECT COUNT(*) FROM Auswahllistenverzeichnis WHERE ID IN (@s, @z)", ("@s", shapes), ("@z", sizes))) == 0, "lists deleted");
                // shapes' entries are gone.
                Assert.Equal(0L, Convert.ToInt64(Entries(shapes)));
                // sizes' entries are gone.
                Assert.Equal(0L, Convert.ToInt64(Entries(sizes)));
                // colours keeps both entries: deletion follows the selection, not the focused row.
                Assert.Equal(2L, Convert.ToInt64(Entries(colours)));
            }
            finally
            {
                // Closes every manager window.
                _host.Ui(() => manager.CloseAll());
            }
        }

        /// <summary>
        /// A symbol rename that the database refuses when the manager saves on switching lists must
        /// be reported in the CRM's message box, leaving the stored symbol unchanged.
        /// </summary>
        [Fact]
        public void SymbolManagerTellsTheUserWhenTheDatabaseRefusesItsChangesOnSwitchingLists()
        {
            // SQL Server refuses a text longer than its NVARCHAR(255) column; the stand-in (SQLite) is told to as well.
            Value("ALTER TABLE SYMBOLLIST ALTER COLUMN SYMBOL0 NVARCHAR(255) CHECK (LEN(SYMBOL0) <= 255)");
            // The suffix ties these lists to this run.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Inserts a symbol selection list, with SYMBOLS_ in front of the logical name; returns
            // its ID.
            int List(string name) => Convert.ToInt32(Value("INSERT INTO Auswahllistenverzeichnis (UserLevelName, LogicalName, Class) VALUES (@u, @l, 'SymbolSelectionList'); SELECT SCOPE_IDENTITY()",
                ("@u", name + suffix), ("@l", "SYMBOLS_" + name + suffix)));
            // Two symbol lists; switching from shapes to marks triggers the save.
            int shapes = List("Formen"), marks = List("Zeichen");
            // The single symbol of the shapes list.
            int circle = Convert.ToInt32(Value("INSERT INTO SYMBOLLIST (SUPERID, SYMBOL0) VALUES (@l, 'Kreis'); SELECT SCOPE_IDENTITY()", ("@l", shapes)));
            // The manager's UI service.
            var manager = GardatraMain.Container.ResolveType<ValnoRo.SelectionListManager.Interfaces.ISelectionListManagerUI>();
            // Shown without blocking.
            _host.Ui(() => manager.ShowSelectionListManager());
            // The manager form is awaited by type.
            var form = WaitForForm<global::BririZa.SelectionListManager.SelectionListManagerForm>();
            // The grid view of the lists.
            var lists = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "SelectionListsView");
            // The row handle of a list ID.
            int Row(int id) => Enumerable.Range(0, lists.RowCount).Single(h => ((ValnoRo.Database.SelectionListDictionary)lists.GetRow(h)).ID == id);
            // The finally block drops the refused changes and closes the manager.
            try
            {
                _host.Ui(() =>
                {
                    // the shapes' symbols shown, the circle renamed through the rename button to a name too long for the column
                    lists.FocusedRowHandle = Row(shapes);
                    // The symbol manager control inside the form.
                    var symbols = PlacetelAddinHost.Field<global::BririZa.SelectionListManager.SymboleManagerUC_DEV>(form, "smUC");
                    // Its grid view of symbols.
                    var view = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(symbols, "SymbolsGridView");
                    // Row 0 is the only symbol, Kreis.
                    view.FocusedRowHandle = 0;
                    // The rename acts on the selected row, so row 0 is also selected.
                    view.SelectRow(0);
                    // Rename opens an editor on the symbol.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(symbols, "RenameButton").PerformClick();
                    // The DataGridView inside the symbols grid.
                    var grid = AllControls(PlacetelAddinHost.Field<DevExpress.XtraGrid.GridControl>(symbols, "SymbolsGridControl")).OfType<DataGridView>().Single();
                    // "Kreis " plus 300 'o' characters makes 306 characters, more than the 255 the
                    // column allows.
                    Assert.IsAssignableFrom<TextBox>(grid.EditingControl).Text = "Kreis " + new string('o', 300);
                    // Closing the editor puts the long name into the pending changes.
                    view.CloseEditor();
                    // another symbol list chosen: the manager saves the changes first
                    form.BeginInvoke(new Action(() => lists.FocusedRowHandle = Row(marks)));
                });
                // AnswerMessageBox closes the box and returns its title, which must be the CRM's
                // message box title.
                Assert.Equal(GardatraMain.MessageBoxTitle, _host.AnswerMessageBox());
                // The database still holds Kreis.
                Assert.Equal("Kreis", Value("SELECT SYMBOL0 FROM SYMBOLLIST WHERE ID = @id", ("@id", circle)));
            }
            finally
            {
                // the refused change is not left in the CRM's unit of work for the closing manager and later jobs
                _host.Ui(() => GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.DropChanges());
                // Closes the manager after its changes have been dropped.
                _host.Ui(() => manager.CloseAll());
            }
        }

        /// <summary>
        /// Whether to use the current folder is saved by the system settings' data page and shown
        /// again the next time the dialog opens.
        /// </summary>
        [Fact]
        public void DataFolderPageShowsTheUseOfTheCurrentFolderAsSaved()
        {
            // The system settings opened, the data page's box read and set, OK saves it; returns what the page showed.
            bool ShownAndSet(bool useCurrentPath)
            {
                // ShowDialog is modal, so it is queued on the main form and Ui returns at once.
                _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => GardatraMain.Container.ResolveType<ValnoRo.ConfigurationDialog.Interfaces.IDialogManager>()
                    .ShowDialog(ValnoRo.ConfigurationDialog.Interfaces.DialogType.SystemSettings, _host.MainForm))));
                // The settings dialog is awaited by type.
                var dialog = WaitForForm<Gardatra.CommonUI.ConfigurationDialog.DlgTemplate>();
                bool shown = _host.Ui(() =>
                {
                    // The dialog's tab control.
                    var tabs = PlacetelAddinHost.Field<DevExpress.XtraTab.XtraTabControl>(dialog, "TabWizardControl");
                    // Switches to the tab whose text is TabCaptionDataAndActivation, the data
                    // page.
                    tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == "TabCaptionDataAndActivation");
                    // The checkbox of the single data-page control in the dialog.
                    var box = PlacetelAddinHost.Field<DevExpress.XtraEditors.CheckEdit>(AllControls(dialog).OfType<global::BririZa.Config.SystemSettings.UcSystemSettingsData>().Single(), "cbUseCurrentPath");
                    // The value shown before the change is what the function returns.
                    bool was = box.Checked;
                    box.Checked = useCurrentPath;
                    // OK saves the setting and closes the dialog.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOK").PerformClick();
                    return was;
                });
                // Waits until the dialog has gone, so the next round opens a new one.
                _host.WaitFor(() => !_host.OpenForms().OfType<Gardatra.CommonUI.ConfigurationDialog.DlgTemplate>().Any(), "settings dialog closed");
                return shown;
            }

            // First round: sets the box to true, whatever it showed before.
            ShownAndSet(true);
            // Second round: true must show, then false is set.
            Assert.True(ShownAndSet(false));
            // Third round: false must show.
            Assert.False(ShownAndSet(false));
        }

        /// <summary>
        /// When the user's permissions hide the documents' edit command, the documents dialog must
        /// keep its delete button disabled.
        /// </summary>
        [Fact]
        public void DocumentsDialogKeepsDeleteOffForAUserWithoutTheDocumentsRight()
        {
            // The address whose document is shown.
            int address = Address("Ohne Recht GmbH");
            // One document for the address.
            Value("INSERT INTO DOCUMENTS (SUPERID, DOCCLASS, FILENAME0, NOTES0, DATECREATE, CREATEDBY) VALUES (@a, 'Brief', 'brief.txt', 'Brief', '2024-03-01', 'ANNA')", ("@a", address));
            // The address is made current.
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);
            // the user's permissions refuse the documents' edit command (45212)
            PlacetelAddinHost.WithService<ValnoRo.Permissions.Interfaces.IPermissionController>(host => PlacetelAddinHost.Intercepting<ValnoRo.Permissions.Interfaces.IPermissionController>.Around(host,
                call => call.MethodName == "IsCommandVisible" && (string)call.Args[0] == "45212" ? (object)false : null), () =>
            {
                // The data source index of the DOCUMENTS view.
                string documents = _host.Views.View("DOCUMENTS").DataSourceIndex.ToString();
                // Posted because the dialog is modal.
                var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.APViewManDialog"), "Gardatra.BririZa.APViewManDialog", "ShowDocumentsDialog", documents, address.ToString());
                // The dialog is awaited by type.
                var dialog = WaitForForm<global::BririZa.ViewManDialogs.APDocumentsDialog>();
                // Waits until the edit page shows the document, so the button has its final state.
                _host.WaitFor(() => _host.Ui(() => PlacetelAddinHost.Field<DevExpress.XtraEditors.TextEdit>(dialog, "edPath").Text) == "brief.txt", "the document on the edit page");
                // The button's state is read before closing, on the UI thread.
                bool deleteOn = _host.Ui(() => PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnDelete").Enabled);
                // Closes the dialog before the assert, so a failed assert leaves no dialog open.
                _host.Ui(() => dialog.Close());
                // The posted call returns once the dialog has closed.
                _host.WaitFor(() => result() != null, "closed");
                // The delete button stays disabled.
                Assert.False(deleteOn);
            });
        }

        /// <summary>
        /// A foreign key to a table whose records go on both main and sub addresses asks the user
        /// which to take. With Yes, a queried sub address resolves to its main address.
        /// </summary>
        [Fact]
        public void RelationalRecordKeyOfATableForMainAndSubAddressesTakesTheHierarchyTheUserChose()
        {
            // A main address with two subs.
            int main = Address("Hierarchie AG"), north = Address("Hierarchie AG Nord"), south = Address("Hierarchie AG Süd");
            // The main refers to itself with mark H.
            Value("UPDATE ADDRESSES SET MAINSUBMARK = 'H', MAINID = @m WHERE ID = @m", ("@m", main));
            // Both subs refer to the main with mark N.
            Value("UPDATE ADDRESSES SET MAINSUBMARK = 'N', MAINID = @m WHERE ID IN (@n, @s)", ("@m", main), ("@n", north), ("@s", south));
            // a single table and a multiple table with an external key to it, whose records go on main and on sub addresses
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8), single = "ADDITIONAL" + suffix, multiple = "SUBTABLE" + suffix;
            // The single table is created with nothing but an integer ID.
            Value("CREATE TABLE [" + single + "] (ID INTEGER PRIMARY KEY)");
            // Registers a table in AP_TABLES with its options as an int; returns its ID.
            int Table(string name, TableOptions options) => Convert.ToInt32(Value("INSERT INTO AP_TABLES (USERLEVEL_NAME, LOGICAL_NAME, OPTIONS) VALUES (@n, @n, @o); SELECT SCOPE_IDENTITY()", ("@n", name), ("@o", (int)options)));
            // Registers a field with its type and parent key field; returns its ID. DBNull as the
            // parent stores NULL.
            int Field(int table, string name, FieldType type, object parent) => Convert.ToInt32(Value("INSERT INTO AP_FIELDINFOS (TABLE_ID, SEQUENCE_NUMBER, LOGICAL_NAME, USERLEVEL_NAME, TYPE, MEMBERSHIP, PK_FIELD_ID) "
                + "VALUES (@t, 1, @n, @n, @type, 1, @p); SELECT SCOPE_IDENTITY()", ("@t", table), ("@n", name), ("@type", (int)type), ("@p", parent)));
            // The multiple table has both options: records only on main addresses and only on sub
            // addresses.
            int singleId = Table(single, TableOptions.None), multipleId = Table(multiple, TableOptions.AdditionalRecordsOnlyOnMainAdresses | TableOptions.AdditionalRecordsOnlyOnSubAdresses);
            // The inner call creates the single table's ID field first, and its ID becomes GFK1's
            // parent, so the key refers to that field.
            int key = Field(multipleId, "GFK1", FieldType.GFK, Field(singleId, "ID", FieldType.Id, DBNull.Value));
            // the class the CRM makes for a table no class maps
            new DevExpress.Xpo.Metadata.XPDataObjectClassInfo(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetClassInfo<ValnoRo.Database.Data.DynamicClass>(), single,
                new DevExpress.Xpo.PersistentAttribute(single)).CreateMember("ID", typeof(int), new DevExpress.Xpo.KeyAttribute(true));
            // The query bridge.
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            // Only the north sub address is queried.
            _host.Ui(() => Call(query, "Gardatra.APUtil.QueryBridge", "Clear", "true") + Call(query, "Gardatra.APUtil.QueryBridge", "Add", north.ToString()));
            // Kept outside the try so the finally block can close it.
            Form form = null;
            try
            {
                // The schema's field object for the new key.
                var field = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetFieldById(key);
                // The key control is built on the UI thread.
                var control = _host.Ui(() => new global::BririZa.AddRelationalRecord.Controls.ForeignKeyDetailControl(field));
                // The checkbox that takes the queried addresses.
                var queried = PlacetelAddinHost.Field<DevExpress.XtraEditors.CheckEdit>(control, "checkBoxRecherche");
                // Posted because showing the control asks a modal question.
                _host.MainForm.BeginInvoke(new Action(() =>
                {
                    form = new Form();
                    form.Controls.Add(control);
                    form.Show(_host.MainForm);
                }));
                // the user takes the records on the main addresses (the first question)
                _host.AnswerMessageBox(DialogResult.Yes);
                // Waits until the checkbox text reads "RechercheText 1", the text it shows for one
                // queried address.
                _host.WaitFor(() => _host.Ui(() => queried.Text) == "RechercheText 1", "the queried address offered");
                // Checking the box resolves queried north to its main, so the list is just main.
                Assert.Equal(new[] { main }, _host.Ui(() =>
                {
                    queried.Checked = true;
                    return control.ToList();
                }));
            }
            finally
            {
                _host.Ui(() =>
                {
                    // The form may be null if the posted call never ran.
                    form?.Close();
                    // Clears the query for later tests.
                    Call(query, "Gardatra.APUtil.QueryBridge", "Clear", "true");
                });
                // Removes the two tables' field metadata.
                Value("DELETE FROM AP_FIELDINFOS WHERE TABLE_ID IN (@s, @m)", ("@s", singleId), ("@m", multipleId));
                // Removes the two tables' registration.
                Value("DELETE FROM AP_TABLES WHERE ID IN (@s, @m)", ("@s", singleId), ("@m", multipleId));
                // Drops the created table; the multiple table was never created, only registered.
                Value("DROP TABLE [" + single + "]");
            }
        }

        /// <summary>
        /// When a rule is edited, its name must be accepted when unchanged or new, and refused when
        /// another rule of the table already has it.
        /// </summary>
        [Fact]
        public void CopyRuleEditAcceptsANewNameAndRefusesAnotherRulesName()
        {
            // Leaves only the two seeded rules for table 1.
            Value("DELETE FROM AP_COPYRULE WHERE [Table] = 1");
            // Ort and Telefon are the names the validation compares against.
            Value("INSERT INTO AP_COPYRULE ([Table], Caption, Type, Active, Sequence) VALUES (1, 'Ort', 0, 1, 1), (1, 'Telefon', 0, 0, 2)");
            // The addresses table, for which the rules dialog is built.
            var table = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetTableByName("ADDRESSES");
            var rules = _host.Ui(() =>
            {
                var d = new global::BririZa.RecordCopyRule.Dialogs.DlgCopyRules(table);
                d.Show(_host.MainForm);
                // Focuses row 0, the rule to edit.
                PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(d, "gridViewRules").FocusedRowHandle = 0;
                return d;
            });
            try
            {
                // Posted because the wizard opens as a modal dialog.
                _host.MainForm.BeginInvoke(new Action(() => PlacetelAddinHost.Invoke(rules, "OnButtonEditRule_Click", null, EventArgs.Empty)));
                // The wizard is awaited by type.
                var wizard = WaitForForm<global::BririZa.RecordCopyRule.Dialogs.DlgCopyRuleWizard>();
                var result = _host.Ui(() =>
                {
                    // The name field.
                    var name = PlacetelAddinHost.Field<DevExpress.XtraEditors.TextEdit>(wizard, "textName");
                    // The wizard's validation provider checks names one at a time.
                    var provider = PlacetelAddinHost.Field<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(wizard, "dxValidationProvider");
                    // The name the wizard shows for the rule being edited.
                    string shown = (string)name.EditValue;
                    // A name no rule has.
                    name.EditValue = "Ort neu";
                    // Expected to pass.
                    bool fresh = provider.Validate(name);
                    // Another rule's name.
                    name.EditValue = "Telefon";
                    // Expected to be refused.
                    bool taken = provider.Validate(name);
                    // The rule's own name.
                    name.EditValue = "Ort";
                    // Expected to pass, because a rule may keep its name.
                    bool same = provider.Validate(name);
                    // Closed without saving.
                    wizard.Close();
                    return (shown, fresh, taken, same);
                });
                // the rule's own name, a new one and another rule's name
                Assert.Equal(("Ort", true, false, true), result);
            }
            finally
            {
                // The rules dialog is disposed on the UI thread.
                _host.Ui(() => rules.Dispose());
            }
        }

        /// <summary>
        /// The serial letter bridge must write the config exactly as serialised to a temporary
        /// file, even when the tray tool it starts is not there.
        /// </summary>
        [Fact]
        public void SerialLetterConfigReachesTheTrayToolAsSerialized()
        {
            // The quotes and umlaut in the subject test the round trip. The GUID note marks this
            // run's file.
            var letter = new global::Gardatra.BririZa.Serialletter.SerialLetterConfig { EMailSubject = "Angebot \"Frühling\"", Note = Guid.NewGuid().ToString("N") };
            // The expected text of the file.
            string config = letter.SaveToString();
            // The temporary .tmp files present before Execute.
            var before = new HashSet<string>(Directory.GetFiles(Path.GetTempPath(), "*.tmp"));
            // The tray tool is not here: the bridge writes the config file for it, then fails to start it and logs that.
            GardatraMain.Container.ResolveType<ValnoRo.SerialLetter.Interfaces.ISerialLetterCreatorBridge>().Execute(config, Path.Combine(Path.GetTempPath(), "Brief.dotx"));
            // the new temporary file with the letter's note (other programs may make and remove theirs meanwhile)
            string file = Directory.GetFiles(Path.GetTempPath(), "*.tmp").Where(f => !before.Contains(f)).Single(f =>
            {
                try
                {
                    // The note makes the match certain even if other programs create files at the
                    // same time.
                    return File.ReadAllText(f).Contains(letter.Note);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    // Files locked or removed by other programs in the meantime are skipped.
                    return false;
                }
            });
            try
            {
                // The file holds exactly the serialised config.
                Assert.Equal(config, File.ReadAllText(file));
            }
            finally
            {
                // Removes the file this run created.
                File.Delete(file);
            }
        }

        /// <summary>
        /// With group addresses on, properties of an address that is not yet saved must open
        /// without groups and as not private.
        /// </summary>
        [Fact]
        public void AddressPropertiesOfAnAddressNotYetSavedOpenWithGroupAddressesOn()
        {
            // The settings service.
            var settings = GardatraMain.Container.ResolveType<ISettingsInTable>();
            // Turns group addresses on for the database.
            settings.WriteValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, ValnoRo.Database.SettingsScope.Database, "GroupAddressesEnabled", true);
            try
            {
                // A new descriptor, without a saved address behind it.
                var properties = new global::BririZa.AdressProperties.AdressPropDescriptor();
                // Initialised with a name and 0 on the UI thread.
                _host.Ui(() => properties.Init("Neue Adresse", 0));
                // none of the user's groups yet, as for a new address
                Assert.Equal("", properties.Groups);
                // Not private.
                Assert.False(properties.IsPrivate);
            }
            finally
            {
                // Turns group addresses off again.
                settings.WriteValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, ValnoRo.Database.SettingsScope.Database, "GroupAddressesEnabled", false);
            }
        }

        /// <summary>
        /// With no rules, the move buttons must do nothing and throw nothing.
        /// </summary>
        [Fact]
        public void CopyRuleMoveButtonsOfATableWithoutRulesMoveNothing()
        {
            // The keyword table is used for a table with no rules.
            var table = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetTableByName("KEYWORDLIST");
            // Deletes any rules it has by its schema ID.
            Value("DELETE FROM AP_COPYRULE WHERE [Table] = @t", ("@t", table.ID));
            // The dialog is shown modelessly.
            var dialog = _host.Ui(() =>
            {
                var d = new global::BririZa.RecordCopyRule.Dialogs.DlgCopyRules(table);
                d.Show(_host.MainForm);
                return d;
            });
            try
            {
                _host.Ui(() =>
                {
                    // No rule rows, so no row is focused.
                    Assert.Equal(0, PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "gridViewRules").RowCount);
                    // Must not throw with an empty grid.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "buttonMoveDown").PerformClick();
                    // Must not throw either; the test passes if both clicks return.
                    PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "buttonMoveUp").PerformClick();
                });
            }
            finally
            {
                // Disposed even if a click threw.
                _host.Ui(() => dialog.Dispose());
            }
        }

        /// <summary>
        /// Closing the rules dialog must reset the data layer cache of both copy rule tables.
        /// </summary>
        [Fact]
        public void CopyRulesDialogClosedByItsWindowResetsTheCachedRules()
        {
            // The table names passed to ResetDataLayerCache, in call order.
            var reset = new List<string>();
            var table = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetTableByName("ADDRESSES");
            // The database controller is wrapped as its internal interface, so ResetDataLayerCache
            // calls can be recorded.
            PlacetelAddinHost.WithService<ValnoRo.Database.Interfaces.IDatabaseController>(host => PlacetelAddinHost.Intercepting<ValnoRo.Database.Interfaces.IDatabaseControllerIntern>.Around((ValnoRo.Database.Interfaces.IDatabaseControllerIntern)host, call =>
            {
                // Only this method's first argument is recorded.
                if (call.MethodName == "ResetDataLayerCache")
                    reset.Add((string)call.Args[0]);
                // The lambda gives null for every call.
                return null;
            }), () => _host.Ui(() =>
            {
                // Built and shown inside the wrapped action, so its calls go through the wrapper.
                var dialog = new global::BririZa.RecordCopyRule.Dialogs.DlgCopyRules(table);
                // Shown modelessly, owned by the main form.
                dialog.Show(_host.MainForm);
                // the title bar's close box, not the Close button
                dialog.Close();
            }));
            // Exactly two resets, in this order: the rules table and then the details table.
            Assert.Equal(new[] { "AP_COPYRULE", "AP_COPYRULE_DETAIL" }, reset);
        }
    }
}
