/*
 * Reaches the services that PlacetelAddinHost provides in place of the CRM through the parts' own
 * bridge classes, created by ProgId and called with string arguments as over COM. The tests cover
 * the user and group lookup, writing to the CRM log, a sub-table data source scoped to the current
 * address, AP_SETTINGS values, the program path, the schema counts and the history list dialog.
 * Test data is inserted with Scalar under random names, so the tests can run again on the same
 * database. Every bridge call runs on the UI thread through Ui, and dialogs are opened by
 * BeginInvoke and then polled for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardatra.CommonUI.Dialogs;
using Gardatra.CommonUI.Enums;
using Gardatra.APUtil.FormatManager;
using GardatraHost;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>The CRM's services the host stands in for, reached through the parts' own code as the CRM reaches it (by ProgId, on the COM interface).</summary>
    [Collection("GardatraMain container")]
    public class HostServicesTests : IClassFixture<PlacetelAddinHost>
    {
        private readonly PlacetelAddinHost _host;

        public HostServicesTests(PlacetelAddinHost host)
        {
            _host = host;
        }

        /// <summary>
        /// Creates the object by ProgId and calls the first registered member with that name.
        /// Arguments and results are strings such as "True" or "2".
        /// </summary>
        private string Call(string progId, string member, params string[] arguments) =>
            _host.Ui(() => HostComClasses.Call(HostComClasses.CreateObject(progId), HostComClasses.Members(HostComClasses.Classes[progId]).First(m => m.Name == member), arguments));

        /// <summary>
        /// Returns the Id of the user with this sign, inserting the user when none exists yet.
        /// </summary>
        private int UserId(string sign) =>
            Convert.ToInt32(_host.Scalar("SELECT Id FROM Users WHERE Sign = @s", ("@s", sign)) ?? _host.Scalar("INSERT INTO Users (Sign, Name) VALUES (@s, @s); SELECT SCOPE_IDENTITY()", ("@s", sign)));

        [Fact]
        public void UserManagementBridgeGivesTheGroupsOfTheLoggedInUser()
        {
            // Two random groups with different prefixes: one is assigned to the logged-in user and
            // one to another user.
            string sales = "V" + Guid.NewGuid().ToString("N").Substring(0, 8), other = "X" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int anna = UserId("ANNA"), bernd = UserId("BERND");
            foreach (var (group, user) in new[] { (sales, anna), (other, bernd) })
            {
                int id = Convert.ToInt32(_host.Scalar("INSERT INTO Groups (Sign, Name) VALUES (@g, @g); SELECT SCOPE_IDENTITY()", ("@g", group)));
                _host.Scalar("INSERT INTO GroupAssigns (GroupRecId, UserRecId) VALUES (@g, @u)", ("@g", id), ("@u", user));
            }

            var bridge = HostComClasses.CreateObject("Gardatra.UserManagementBridge");
            // The bridge must name the logged-in user, and its group list must hold that user's
            // group and not the other one.
            Assert.Equal("ANNA", _host.Ui(() => PlacetelAddinHost.Invoke(bridge, "GetCurrentUserShortname")));
            var names = (IBridgeStringColl)_host.Ui(() => PlacetelAddinHost.Invoke(bridge, "GetCurentUserGroupShortNames"));
            var groups = Enumerable.Range(0, names.GetCount()).Select(i => names.GetItem(i)).ToList();
            Assert.Contains(sales, groups);
            Assert.DoesNotContain(other, groups);
        }

        [Fact]
        public void SystemInfoBridgeWritesItsLineToTheCrmLog()
        {
            // A GUID makes the line unique, so finding it in the log file shows that this call
            // wrote it.
            string line = "Protokollzeile " + Guid.NewGuid();
            Call("Gardatra.APUtil.SystemInfoBridge", "LogInfo", line);
            Assert.Contains(line, File.ReadAllText(HostSetup.LogFile));
        }

        [Fact]
        public void DataSourceOfASubTableHoldsTheRecordsOfTheCurrentAddress()
        {
            int address = _host.AddAddress("Kontakt GmbH", "Karl", "Kontakt", PlacetelAddinHost.NewNumber());
            int other = _host.AddAddress("Andere GmbH", "Anna", "Andere", PlacetelAddinHost.NewNumber());
            // The first address gets two contacts and the other address one, so a count of 2 shows
            // the data source holds only the current address's records.
            foreach (var (superId, subject) in new[] { (address, "Anruf"), (address, "Brief"), (other, "Besuch") })
            {
                _host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, SUBJECT) VALUES (@a, 'T', @s)", ("@a", superId), ("@s", subject));
            }
            // GotoRecord makes the address current before the data source is registered.
            Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString()));

            var bridge = HostComClasses.CreateObject("Gardatra.APUtil.DataSourceBridge");
            string On(string member, params string[] arguments) =>
                _host.Ui(() => HostComClasses.Call(bridge, HostComClasses.Members(bridge.GetType()).First(m => m.Name == member), arguments));
            // RegisterDataSource returns the id that every following call passes.
            string id = On("RegisterDataSource", "CONTACTS", "$$DEFAULT$$");
            Assert.Equal("2", On("GetRecordCount", id));
            Assert.Equal("True", On("MoveLast", id));
            // After MoveLast there is no further record, so MoveNext answers False.
            Assert.Equal("False", On("MoveNext", id));
            Assert.Equal("True", On("UnRegisterDataSource", id));
            // A data source the host does not have counts no records.
            Assert.Equal("0", On("GetRecordCount", id));
        }

        [Fact]
        public void ApSettingsOfTheDatabaseAreItsAPSettingsRows()
        {
            string name = "SV_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Writing 42 must create a row in AP_SETTINGS. Writing 43 under the same name must
            // replace it, as the following read returns 43.
            Call("Gardatra.APUtil.XpoBridge", "ApSettingsPutValueInt", "false", name, "42");
            Assert.Equal("42", Convert.ToString(_host.Scalar("SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE PROPERTY_NAME = @n", ("@n", name))));
            Call("Gardatra.APUtil.XpoBridge", "ApSettingsPutValueInt", "false", name, "43");
            Assert.Equal("43", Call("Gardatra.APUtil.XpoBridge", "ApSettingsGetValueInt", "false", name));
        }

        [Fact]
        public void ProgramPathIsAFolderOfThisMachine()
        {
            // An absolute path such as /opt/crm/ keeps its root (as opt/crm/ it fails as a URI).
            string folder = GardatraMain.ProgramPath.TrimEnd('\\');
            // The folder is also passed as the message shown if an assertion fails.
            Assert.True(Path.IsPathRooted(folder), folder);
            Assert.True(File.Exists(Path.Combine(folder, "ValnoRo.dll")), folder);
        }

        /// <summary>Calls a member that opens a dialog, as the CRM does, and returns the dialog once it has loaded.</summary>
        private Form Open(string progId, string member, string dialog, params string[] arguments)
        {
            var target = HostComClasses.CreateObject(progId);
            // The member opens a dialog, so it is called through BeginInvoke. Open then waits for
            // a visible form whose type name matches.
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() =>
                HostComClasses.Call(target, HostComClasses.Members(HostComClasses.Classes[progId]).First(m => m.Name == member), arguments))));
            Form form = null;
            _host.WaitFor(() => (form = _host.OpenForms().FirstOrDefault(f => f.GetType().Name == dialog && f.Visible)) != null, dialog);
            return form;
        }

        /// <summary>
        /// Walks the tree depth first; Prepend puts each control before its own descendants.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => AllControls(c).Prepend(c));

        [Fact]
        public void SchemaBridgeListsTheTablesAndFieldsOfTheSchema()
        {
            // The expected counts come from the tables themselves. The field count for CONTACTS is
            // taken with TABLE_ID = 2, the same id that the user-level name "Kontakte" must give.
            Assert.Equal(Convert.ToString(_host.Scalar("SELECT COUNT(*) FROM AP_TABLES")), Call("Gardatra.APUtil.SchemaBridge", "GetTableCount"));
            Assert.Equal(Convert.ToString(_host.Scalar("SELECT COUNT(*) FROM AP_FIELDINFOS WHERE TABLE_ID = 2")), Call("Gardatra.APUtil.SchemaBridge", "GetFieldCount", "CONTACTS"));
            Assert.Equal("2", Call("Gardatra.APUtil.SchemaBridge", "GetTableIdByUserLevelName", "Kontakte"));
            // An unknown table name answers -1.
            Assert.Equal("-1", Call("Gardatra.APUtil.SchemaBridge", "GetFieldCount", "NICHTDA"));
        }

        [Fact]
        public void HistoryListDialogListsTheAddressesVisitedLatestFirst()
        {
            int first = _host.AddAddress("Erst GmbH", "Emil", "Erster", PlacetelAddinHost.NewNumber());
            int second = _host.AddAddress("Zweit GmbH", "Zoe", "Zweiter", PlacetelAddinHost.NewNumber());
            // Going first to one address and then to the other should put the second one at the
            // top of the history.
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", first.ToString());
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", second.ToString());

            var dialog = Open("Gardatra.BririZa.APHistoryListUI", "ShowDialog", "DlgHistoryList");
            // The grid rows are read through reflection on a Name property, since their type is
            // not referenced here.
            var names = _host.Ui(() => ((IEnumerable)AllControls(dialog).OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource).Cast<object>()
                .Select(i => (string)i.GetType().GetProperty("Name").GetValue(i)).ToList());
            // Going to the focused entry makes it the CRM's current address (through the CRM's service manager) and closes the list.
            _host.Ui(() =>
            {
                // Row 1 is the second entry, which is the address visited first.
                PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "gridView1").FocusedRowHandle = 1;
                PlacetelAddinHost.Invoke(dialog, "OnGotoClick", null, EventArgs.Empty);
            });
            // names was read before the goto, so the list is checked as the dialog first showed
            // it.
            Assert.Equal(new[] { "Zweiter", "Erster" }, names.Take(2));
            Assert.Equal(first, _host.Views.View("ADDRESSES").CurrentId);
        }
    }
}
