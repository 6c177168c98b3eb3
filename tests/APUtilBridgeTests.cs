/*
 * Exercises the CRM's COM bridges end to end against a SQL Server database. A class fixture first
 * adds schema fields, a fresh table with filters, contact types and three addresses, and then
 * starts one host that every test in the class shares. Each test creates a bridge by ProgId, finds
 * a member by name and argument count, calls it on the host's UI thread with text arguments and
 * compares the text it returns. Members that open a dialog are posted without waiting, and the
 * test then drives the dialog's controls. Because the database and host are shared, tests give
 * their rows random suffixes, and several restore views, filters, settings or the application code
 * in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardatra.APUtil.FormatManager;
using Gardatra.APUtil.Interfaces;
using GardatraHost;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.SessionManagement.Interfaces;
using ValnoRo.Zip.Interfaces;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>
    /// The host with the fields some of 010's jobs need in the database before it starts (the host gives the schema's
    /// classes their fields when it starts): lock flags, group membership and a ZIP field on the addresses, a sequence
    /// number on the contacts; and the rows the jobs read through XPO.
    /// </summary>
    public sealed class APUtilHost : IDisposable
    {
        /// <summary>
        /// Started only after all setup rows and fields exist; the tests reach views, forms and the
        /// database through it.
        /// </summary>
        public readonly PlacetelAddinHost Host;

        /// <summary>
        /// Writes everything over its own SQL connection and creates the host only once that
        /// connection is disposed. The guarded steps make a second run on the same database skip
        /// work already done, while the table, contact types and addresses are added anew on every
        /// run.
        /// </summary>
        public APUtilHost()
        {
            // The port is read from an environment variable, so the server address is fixed but
            // the port is not.
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + Environment.GetEnvironmentVariable("GARDATRA_SQL_PORT") + ";Initial Catalog=GARDATRA;User ID=gardatra;Password=gardatra"))
            {
                connection.Open();
                // Registers a field of table 1 (the addresses) or any other number (the contacts)
                // at most once. It adds the physical column and its AP_FIELDINFOS row in the same
                // step, so either both exist or the check below skips both.
                void Field(int table, string column, int type, int membershipExt, string defaultValue = null, string selectionList = null)
                {
                    string tableName = table == 1 ? "ADDRESSES" : "CONTACTS";
                    // The guard checks the field info and not the column. A run that finds the
                    // info row adds nothing, and a run that does not find it adds both the column
                    // and the info row.
                    if (Scalar(connection, "SELECT COUNT(*) FROM AP_FIELDINFOS WHERE TABLE_ID = @p0 AND LOGICAL_NAME = @p1", table, column) == 0)
                    {
                        // Selection-list fields get NVARCHAR(10) so they can hold ZIP texts such
                        // as "10115"; all other fields are INT.
                        Scalar(connection, "ALTER TABLE " + tableName + " ADD " + column + (selectionList == null ? " INT" : " NVARCHAR(10)"));
                        // @p1 fills both LOGICAL_NAME and USERLEVEL_NAME, so the user-level name
                        // equals the column name, and every field gets sequence number 90. Null
                        // defaultValue and selectionList reach the database as NULL through
                        // Scalar.
                        Scalar(connection, "INSERT INTO AP_FIELDINFOS (TABLE_ID, SEQUENCE_NUMBER, LOGICAL_NAME, USERLEVEL_NAME, TYPE, MEMBERSHIP, MEMBERSHIPEXT, DEFAULT_VALUE, SELECTION_LIST) "
                            + "VALUES (@p0, 90, @p1, @p1, @p2, 128, @p3, @p4, @p5)", table, column, type, membershipExt, defaultValue, selectionList);
                    }
                }
                // SPERRE_MAIL's extended membership of 1 is the value
                // XpoBridgeTellsTheLockFlagsOfTheAddresses later passes to GetBlockingInfo and
                // AddressHasLockFlag.
                Field(1, "SPERRE_MAIL", 0, 1);
                // INAKTIV is the column that GetInactiveFilterSql names in
                // XpoBridgeLeavesInactiveRecordsOutWhereTheSettingsSay.
                Field(1, "INAKTIV", 0, 8);
                Field(1, "ISFOREIGN", 0, 0);
                // Only this field carries a selection list, which the registration below creates
                // under the same logical name.
                Field(1, "PLZ_APU", 0, 0, null, "APUZIPs");
                // The default value text is stored as given;
                // XpoBridgeSequenceFieldCountsOnAboveTheHighestNumber reads LFDNR as the contacts'
                // sequence field.
                Field(2, "LFDNR", 161, 0, "$AutoIncrement$1,1,1");
                // an FK field of the contacts to an address (its parent field the addresses' ID), whose value a copy returns
                if (Scalar(connection, "SELECT COUNT(*) FROM AP_FIELDINFOS WHERE TABLE_ID = 2 AND LOGICAL_NAME = 'FK1'") == 0)
                {
                    // The column is added first, so the info row inserted next never describes a
                    // column that does not exist.
                    Scalar(connection, "ALTER TABLE CONTACTS ADD FK1 INT");
                    // The parent field is found with a subquery on the addresses' ID field instead
                    // of a fixed ID, so the insert works whatever ID that field has in this
                    // database.
                    Scalar(connection, "INSERT INTO AP_FIELDINFOS (TABLE_ID, SEQUENCE_NUMBER, LOGICAL_NAME, USERLEVEL_NAME, TYPE, MEMBERSHIP, MEMBERSHIPEXT, PK_FIELD_ID) "
                        + "VALUES (2, 91, 'FK1', 'FK1', 158, 128, 536870912, (SELECT ID FROM AP_FIELDINFOS WHERE TABLE_ID = 1 AND LOGICAL_NAME = 'ID'))");
                }
                // Registered once, like the fields; PLZ_APU's SELECTION_LIST value refers to it by
                // this logical name.
                if (Scalar(connection, "SELECT COUNT(*) FROM Auswahllistenverzeichnis WHERE LogicalName = 'APUZIPs'") == 0)
                {
                    Scalar(connection, "INSERT INTO Auswahllistenverzeichnis (UserLevelName, LogicalName, Class) VALUES ('PLZ', 'APUZIPs', 'ZIPsSelectionList')");
                }
                // a table for the display format, the creation options (records only under main addresses) and two filters
                Table = "APU" + Guid.NewGuid().ToString("N").Substring(0, 8);
                // The new table gets the random name as both its user-level and logical name.
                // SCOPE_IDENTITY() returns its ID, which the filters below are attached to.
                int table = Scalar(connection, "INSERT INTO AP_TABLES (USERLEVEL_NAME, LOGICAL_NAME, OPTIONS, DISPLAY_FORMAT) VALUES (@p0, @p0, 256, '[COMPANY0], [CITY0]'); SELECT SCOPE_IDENTITY()", Table);
                // Inside the SQL literal the doubled quotes become single quotes, so the stored
                // criterion reads [CITY0] = 'Berlin'. XpoBridgeGivesTheFiltersOfTheTable expects
                // both filters back in this order.
                Scalar(connection, "INSERT INTO AP_FILTERS (TABLE_ID, NAME, FILTERCRITERIA) VALUES (@p0, 'Berlin', '[CITY0] = ''Berlin'''), (@p0, 'Firmen', '[COMPANY0] Is Not Null')", table);
                // Short names are the table name plus "A" or "I", so they cannot clash with
                // earlier runs. The second type has IsEnable 0, which is what makes
                // GetContactTypes with "true" leave it out.
                Scalar(connection, "INSERT INTO ContactTypes (DisplayName, ShortName, IsSystem, IsEnable) VALUES ('Aktiv', @p0, 0, 1), ('Inaktiv', @p1, 0, 0)", Table + "A", Table + "I");
                // Returns the new address's ID: SCOPE_IDENTITY() comes back as a decimal, and
                // Scalar converts it to int.
                int Address(string company, string mainSubMark, int foreign, string zip) =>
                    Scalar(connection, "INSERT INTO ADDRESSES (COMPANY0, MAINSUBMARK, ISFOREIGN, PLZ_APU) VALUES (@p0, @p1, @p2, @p3); SELECT SCOPE_IDENTITY()", company, mainSubMark, foreign, zip);
                // Main and sub address differ in MAINSUBMARK ("H" versus "N"); the
                // creation-options test compares the two.
                MainAddress = Address("Haupt " + Table, "H", 0, "10115");
                SubAddress = Address("Neben " + Table, "N", 0, "10117");
                // The foreign address has no main/sub mark and ISFOREIGN 1. Its ZIP 60311 is the
                // one of the three that the prefix "1011" in the ZIP test must not match.
                ForeignAddress = Address("Fremd " + Table, null, 1, "60311");
            }
            // Created outside the using block, so the setup connection is already closed when the
            // host opens its own.
            Host = new PlacetelAddinHost();
            // The CRM starts anew with this host: GardatraMain takes its units of work, not those of a host before it.
            GardatraMain.Reset();
        }

        /// <summary>The table of the display format, the creation options and the filters; its name begins the contact types' short names.</summary>
        public string Table { get; }

        /// <summary>
        /// ID of the address marked "H"; several tests use it as a parent or as a record that must
        /// not raise a question.
        /// </summary>
        public int MainAddress { get; }

        /// <summary>
        /// ID of the address marked "N"; creating a record of the new table under it is what
        /// CheckCreationOptions asks about.
        /// </summary>
        public int SubAddress { get; }

        /// <summary>
        /// ID of the address with ISFOREIGN 1; IsForeign and IsForeignGroup must report it as
        /// foreign.
        /// </summary>
        public int ForeignAddress { get; }

        private static int Scalar(SqlConnection connection, string sql, params object[] values)
        {
            using var command = new SqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                // A null argument is sent as DBNull.Value, so the column gets SQL NULL. Otherwise
                // ADO.NET would not send the parameter at all and the statement would fail.
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            // Statements such as ALTER TABLE or a plain INSERT return no row, so ExecuteScalar
            // gives null and the helper returns 0. A trailing SELECT SCOPE_IDENTITY() gives a
            // decimal such as 42, which becomes 42.
            return Convert.ToInt32(command.ExecuteScalar() ?? 0);
        }

        /// <summary>
        /// Only the host is disposed; fields, rows and registrations stay in the database, which is
        /// why the setup steps above check before adding.
        /// </summary>
        public void Dispose() => Host.Dispose();
    }

    /// <summary>010's bridges doing their jobs as the native CRM calls them: created by ProgId, a member of the COM interface called with its arguments as text.</summary>
    [Collection("GardatraMain container")]
    public class APUtilBridgeTests : IClassFixture<APUtilHost>
    {
        /// <summary>
        /// The one host shared by every test in the class; all bridge calls run on its UI thread.
        /// </summary>
        private readonly PlacetelAddinHost _host;
        /// <summary>
        /// Gives tests the setup's table name and the three address IDs.
        /// </summary>
        private readonly APUtilHost _input;

        public APUtilBridgeTests(APUtilHost fixture)
        {
            _host = fixture.Host;
            _input = fixture;
        }

        /// <summary>
        /// Creates a new bridge for every call, so nothing a bridge object keeps between calls
        /// survives. Tests that need such state create the bridge once and use the object overload.
        /// </summary>
        private string Call(string progId, string member, params string[] arguments) => Call(HostComClasses.CreateObject(progId), member, arguments);

        /// <summary>
        /// Takes the first member whose name matches and whose parameter count equals the number of
        /// text arguments; property accessors are reached by their get_ and set_ names. The call
        /// runs synchronously on the UI thread, and its result comes back as text.
        /// </summary>
        private string Call(object bridge, string member, params string[] arguments) =>
            _host.Ui(() => HostComClasses.Call(bridge, HostComClasses.Members(bridge.GetType()).First(m => m.Name == member && m.GetParameters().Length == arguments.Length), arguments));

        /// <summary>Calls the member on the UI thread without waiting, for a member that opens a dialog; the result comes when it closes.</summary>
        private Func<string> CallOpening(string progId, string member, params string[] arguments)
        {
            var bridge = HostComClasses.CreateObject(progId);
            string result = null;
            // result stays null until the member returns; the assignment happens on the UI thread
            // and is polled from the test thread.
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => result = HostComClasses.Call(bridge, HostComClasses.Members(bridge.GetType()).First(m => m.Name == member), arguments))));
            return () =>
            {
                // Blocks until the posted call has produced a non-null string, which for a dialog
                // member means until its dialog has closed.
                _host.WaitFor(() => result != null, member);
                return result;
            };
        }

        /// <summary>The error a call ends with, as the COM caller gets it.</summary>
        private static Exception Error(Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                // Reflection wraps what an invoked member throws in TargetInvocationException,
                // possibly more than once. Peeling every layer lets tests assert on the
                // ArgumentException or SqlException the bridge itself threw.
                while (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                return e;
            }
            return null;
        }

        /// <summary>
        /// Polls the host's open forms until one's caption starts with the given text, and returns
        /// the first such form. The caption also serves as the description passed to WaitFor.
        /// </summary>
        private Form Dialog(string caption)
        {
            Form form = null;
            _host.WaitFor(() => (form = _host.OpenForms().FirstOrDefault(f => f.Text.StartsWith(caption))) != null, caption);
            return form;
        }

        /// <summary>
        /// Flattens the control tree depth-first, each control followed by its descendants: a form
        /// holding a panel with a button yields the panel and then the button. Tests use it to find
        /// controls without knowing how the dialog nests them.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// Inserts an address with only a company name and returns its ID; every other column keeps
        /// its database default.
        /// </summary>
        private int Address(string company) => Convert.ToInt32(_host.Scalar("INSERT INTO ADDRESSES (COMPANY0) VALUES (@c); SELECT SCOPE_IDENTITY()", ("@c", company)));

        /// <summary>GardatraMain's key for the settings only the CRM's own programs make.</summary>
        private const string ApiKey = "{8DF3AB60-DA9F-465d-842C-BB90F0487E89}";

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID, e.g. "Seq " becomes "Seq 1a2b3c4d". The
        /// random suffix keeps each test's rows apart in the shared database, so lookups by name or
        /// city find only them.
        /// </summary>
        private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        // SystemInfoBridge

        [Fact]
        public void SystemInfoBridgeLoginStartsTheSessionFirst()
        {
            // The CRM hands in the window to hide as a number.
            string loggedIn = Call("Gardatra.APUtil.SystemInfoBridge", "Login", "ANNA", "0");
            // Session management is initialized even though the login itself returns false.
            Assert.True(GardatraMain.Container.ResolveType<ISessionManagement>().IsInitialized);
            // 014's config manager stands until the CRM sets its own: it has no licence and logs nobody in.
            Assert.Equal("False", loggedIn);
        }

        // XpoBridge

        [Fact]
        public void XpoBridgeGivesTheDisplayFormatOfTheTable()
        {
            // The table name is passed with a leading comma; the format stored by the setup comes
            // back unchanged.
            Assert.Equal("[COMPANY0], [CITY0]", Call("Gardatra.APUtil.XpoBridge", "GetDisplayFormat", "," + _input.Table, "true"));
            // An unknown table ends in an ArgumentException rather than an empty format.
            Assert.IsType<ArgumentException>(Error(() => Call("Gardatra.APUtil.XpoBridge", "GetDisplayFormat", "NICHTDA", "true")));
        }

        [Fact]
        public void XpoBridgeGivesAFieldOfARecordOfATableNoClassMaps()
        {
            // DOCUMENTS is read here as a plain table; the random file name makes the read value
            // tell this row apart from any other.
            string file = Unique("Brief ") + ".docx";
            string document = Convert.ToString(_host.Scalar("INSERT INTO DOCUMENTS (FILENAME0) VALUES (@f); SELECT SCOPE_IDENTITY()", ("@f", file)));
            // The record ID is passed as text and the field name with a leading comma.
            Assert.Equal(file, Call("Gardatra.APUtil.XpoBridge", "GetFieldValue", "DOCUMENTS", ",FILENAME0", document));
        }

        [Fact]
        public void XpoBridgeGivesTheRelationOfContactsToTheirAddress()
        {
            // Contains rather than Equal: the relation text may hold more than the SQL that
            // GetRelationSqlToAddress returns exactly below.
            Assert.Contains("ID IN(SELECT SUPERID FROM CONTACTS WHERE {$$})", Call("Gardatra.APUtil.XpoBridge", "GetRelationsToAddress", "CONTACTS", "0"));
        }

        [Fact]
        public void XpoBridgeGivesTheSqlOfContactsToTheirAddress()
        {
            Assert.Equal("ID IN(SELECT SUPERID FROM CONTACTS WHERE {$$})", Call("Gardatra.APUtil.XpoBridge", "GetRelationSqlToAddress", "CONTACTS"));
        }

        [Fact]
        public void XpoBridgeTellsWhichFieldsExist()
        {
            // Booleans come back from the bridges as "True" or "False".
            Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "DoesFieldExist", ",CONTACTS", ",LFDNR"));
            Assert.Equal("False", Call("Gardatra.APUtil.XpoBridge", "DoesFieldExist", ",CONTACTS", ",NICHTDA"));
        }

        [Fact]
        public void XpoBridgeSequenceFieldCountsOnAboveTheHighestNumber()
        {
            // A fresh address so the inserted contact has a valid SUPERID.
            int address = Address(Unique("Seq "));
            // Ten above the current maximum: if MAX(LFDNR) is 41, the row gets 51, which is then
            // the highest stored number.
            int highest = Convert.ToInt32(_host.Scalar("SELECT COALESCE(MAX(LFDNR), 0) FROM CONTACTS")) + 10;
            _host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, LFDNR) VALUES (@a, 'T', @n)", ("@a", address), ("@n", highest));
            // Each call hands out the next number: with 51 stored, the first call gives 52 and the
            // second 53, although no row with 52 was ever stored.
            Assert.Equal((highest + 1).ToString(), Call("Gardatra.APUtil.XpoBridge", "ResolveSequenceField", "CONTACTS", "LFDNR"));
            Assert.Equal((highest + 2).ToString(), Call("Gardatra.APUtil.XpoBridge", "ResolveSequenceField", "CONTACTS", "LFDNR"));
            // ART is not a sequence field, so the bridge refuses it.
            Assert.IsType<ArgumentException>(Error(() => Call("Gardatra.APUtil.XpoBridge", "ResolveSequenceField", "CONTACTS", "ART")));
        }

        [Fact]
        public void XpoBridgeRunsSqlOnTheDatabase()
        {
            int address = Address(Unique("Sql "));
            // The SQL text is run as given; the address ID is concatenated into it.
            Call("Gardatra.APUtil.XpoBridge", "ExecuteSql", "UPDATE ADDRESSES SET CITY0 = 'Bonn' WHERE ID = " + address);
            Assert.Equal("Bonn", _host.Scalar("SELECT CITY0 FROM ADDRESSES WHERE ID = @a", ("@a", address)));
            // The scalar result comes back as text, here "1".
            Assert.Equal("1", Call("Gardatra.APUtil.XpoBridge", "ExecuteScalar", "SELECT COUNT(*) FROM ADDRESSES WHERE CITY0 = 'Bonn' AND ID = " + address));
            // A database error reaches the caller as a SqlException, not a bridge-specific
            // exception.
            Assert.IsType<SqlException>(Error(() => Call("Gardatra.APUtil.XpoBridge", "ExecuteSql", "UPDATE NICHTDA SET X = 1")));
        }

        [Fact]
        public void XpoBridgeListsTheContactTypes()
        {
            // Entries have the form short name, dot, display name, and the list is
            // comma-separated; with "false" the disabled type is listed as well.
            Assert.Contains(_input.Table + "A.Aktiv", Call("Gardatra.APUtil.XpoBridge", "GetContactTypes", "false").Split(','));
            Assert.Contains(_input.Table + "I.Inaktiv", Call("Gardatra.APUtil.XpoBridge", "GetContactTypes", "false").Split(','));
            // With "true" the type that the setup stored with IsEnable 0 is left out.
            Assert.DoesNotContain(_input.Table + "I.Inaktiv", Call("Gardatra.APUtil.XpoBridge", "GetContactTypes", "true").Split(','));
        }

        [Fact]
        public void XpoBridgeKeepsTheUsersDefaultContactType()
        {
            Call("Gardatra.APUtil.XpoBridge", "SaveDefaultContactType", "B");
            // The value is read back both through the bridge and from the auto value manager, so
            // both must see the saved type.
            Assert.Equal("B", Call("Gardatra.APUtil.XpoBridge", "GetDefaultContactType"));
            Assert.Equal("B", GardatraMain.Container.ResolveType<IAutoValueManager>().DefaultContactType);
            // Ends on "T", the ART value the other tests write for their contacts.
            Call("Gardatra.APUtil.XpoBridge", "SaveDefaultContactType", "T");
            Assert.Equal("T", Call("Gardatra.APUtil.XpoBridge", "GetDefaultContactType"));
        }

        [Fact]
        public void XpoBridgeAsksBeforeARecordOfAMainAddressTableGoesUnderASubAddress()
        {
            // The CRM main program (the fat client) creates such records without asking; the other applications ask.
            Assert.Equal("GoOn", Call("Gardatra.APUtil.XpoBridge", "CheckCreationOptions", _input.Table, _input.SubAddress.ToString(), "true"));
            // Switching to another application code needs the key constant; the finally block
            // restores the fat-client code for later tests.
            GardatraMain.SetApplicationCode(ApiKey, ValnoRo.Types.GardatraApplicationCode.ViewEditor);
            try
            {
                // Posted without waiting because the bridge now shows a message box, which would
                // otherwise block the UI thread.
                var answer = CallOpening("Gardatra.APUtil.XpoBridge", "CheckCreationOptions", _input.Table, _input.SubAddress.ToString(), "true");
                // Answering No makes the bridge return "Cancel".
                _host.AnswerMessageBox(DialogResult.No);
                Assert.Equal("Cancel", answer());
                // Under the main address no question is shown, so the synchronous Call can be
                // used.
                Assert.Equal("GoOn", Call("Gardatra.APUtil.XpoBridge", "CheckCreationOptions", _input.Table, _input.MainAddress.ToString(), "true"));
            }
            finally
            {
                // Restored even after a failed assertion, so later tests run as the main program
                // again.
                GardatraMain.SetApplicationCode(ApiKey, ValnoRo.Types.GardatraApplicationCode.FatClient);
            }
        }

        [Fact]
        public void XpoBridgeDeletesTheUsersDefaultContactGroup()
        {
            // Saving, reading and deleting go through separate bridge objects, so the group must
            // be stored outside the bridge.
            Call("Gardatra.APUtil.XpoBridge", "SaveDefaultContactGroup", "Vertrieb");
            Assert.Equal("Vertrieb", Call("Gardatra.APUtil.XpoBridge", "GetDefaultContactGroup"));
            Call("Gardatra.APUtil.XpoBridge", "DeleteDefaultContactGroup");
            // With no group saved, the bridge returns an empty string, not null.
            Assert.Equal("", Call("Gardatra.APUtil.XpoBridge", "GetDefaultContactGroup"));
            // A second delete, with nothing left to delete, must not throw.
            Call("Gardatra.APUtil.XpoBridge", "DeleteDefaultContactGroup");
        }

        [Fact]
        public void XpoBridgeForeignKeyValueIsTheCurrentRecordOfTheParentTable()
        {
            int address = Address(Unique("FK "));
            // Makes the new address the current record of the ADDRESSES view.
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString());
            // The contacts data source is taken after the move, so its parent record is the new
            // address.
            string contacts = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "CONTACTS");
            // The FK1 value is the current address's ID, taken from the parent field that the
            // setup's subquery assigned.
            Assert.Equal(address.ToString(), Call("Gardatra.APUtil.XpoBridge", "GetForeignKeyValue", "CONTACTS", "FK1", contacts));
            // An unknown field name ends in ArgumentNullException.
            Assert.IsType<ArgumentNullException>(Error(() => Call("Gardatra.APUtil.XpoBridge", "GetForeignKeyValue", "CONTACTS", "NICHTDA", contacts)));
        }

        [Fact]
        public void XpoBridgeTurnsAFilterOverAForeignKeyIntoTheIdsOfTheRecords()
        {
            string company = Unique("Firma ");
            int address = Address(company);
            // The contact hangs under the main address but points through FK1 to the new address.
            int contact = Convert.ToInt32(_host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, FK1) VALUES (@m, 'T', @a); SELECT SCOPE_IDENTITY()", ("@m", _input.MainAddress), ("@a", address)));
            // The filter over the related company resolves to exactly this contact's ID, written
            // as "(ID IN (n))"; the unique company name makes it match only one row.
            Assert.Equal("(ID IN (" + contact + "))", Call("Gardatra.APUtil.XpoBridge", "ConvertToIdInFilter", ",CONTACTS", "FK1.COMPANY0 = N'" + company + "'"));
        }

        [Fact]
        public void MandatorManagerBridgeAddsClientsAndFindsTheProjectByPhone()
        {
            // The typed interface is needed because this member returns a bridge object, not text;
            // the object is then called through Call.
            var bridge = _host.Ui(() => ((IXpoBridge)HostComClasses.CreateObject("Gardatra.APUtil.XpoBridge")).GetMandatorManagerBridge());
            // The count is taken before adding, since earlier tests and runs leave clients behind.
            int before = int.Parse(Call(bridge, "GetMandatorsCount"));
            int first = Address(Unique("Mandant ")), second = Address(Unique("Mandant "));
            // AddMandant returns the new client's ID as text; the shortnames are random so they
            // don't collide.
            string firstId = Call(bridge, "AddMandant", first.ToString(), Unique("M"));
            Call(bridge, "AddMandant", second.ToString(), Unique("M"));
            // SaveChanges writes both new clients; afterwards the count has grown by exactly two.
            Assert.Equal("True", Call(bridge, "SaveChanges"));
            Assert.Equal((before + 2).ToString(), Call(bridge, "GetMandatorsCount"));
            // The client ID is found again through its address.
            Assert.Equal(firstId, Call(bridge, "GetMandatorIdByAdressId", first.ToString()));

            string phone = PlacetelAddinHost.NewNumber();
            // The project row is attached to the first client through MAINID and carries the
            // generated phone number.
            int project = Convert.ToInt32(_host.Scalar("INSERT INTO MANDATOR_PROJECT (MAINID, MANDANT, DIRECTPHONE0, IS_DELETED) VALUES (@m, 'P', @p, 0); SELECT SCOPE_IDENTITY()", ("@m", firstId), ("@p", phone)));
            // The lookup by phone number returns the project's ID.
            Assert.Equal(project.ToString(), Call(bridge, "GetProjectIdByPhoneNumber", phone, "FilterAll"));
            // An unknown number gives "0", not an error.
            Assert.Equal("0", Call(bridge, "GetProjectIdByPhoneNumber", "+49000", "FilterAll"));
        }

        [Fact]
        public void XpoBridgeGivesTheFiltersOfTheTable()
        {
            // GetFilters returns objects, so it is called through the interface on the UI thread.
            var filters = _host.Ui(() => ((IXpoBridge)HostComClasses.CreateObject("Gardatra.APUtil.XpoBridge")).GetFilters(_input.Table));
            // The filters come back in the order the setup inserted them.
            Assert.Equal(new[] { "Berlin", "Firmen" }, filters.Select(f => f.Name));
            // The stored criterion comes back as SQL in parentheses, with the string literal
            // prefixed by N.
            Assert.Equal("([CITY0] = N'Berlin')", filters[0].SqlStatement);
            // In this database the contacts table has no filters, so the list is empty.
            Assert.Empty(_host.Ui(() => ((IXpoBridge)HostComClasses.CreateObject("Gardatra.APUtil.XpoBridge")).GetFilters("CONTACTS")));
        }

        [Fact]
        public void XpoBridgeTellsTheLockFlagsOfTheAddresses()
        {
            // Both addresses are new; only the first gets its lock flag set.
            int locked = Address(Unique("Gesperrt ")), free = Address(Unique("Frei "));
            _host.Scalar("UPDATE ADDRESSES SET SPERRE_MAIL = 1 WHERE ID = @a", ("@a", locked));
            // Flag value 1 matches the extended membership the setup gave SPERRE_MAIL, so that is
            // the field named.
            Assert.Equal("SPERRE_MAIL", Call("Gardatra.APUtil.XpoBridge", "GetBlockingInfo", "1", "1"));
            Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "AddressHasLockFlag", "1", locked.ToString()));
            Assert.Equal("False", Call("Gardatra.APUtil.XpoBridge", "AddressHasLockFlag", "1", free.ToString()));
            // Compares against a direct count of all addresses with the flag set, so rows left by
            // other tests or runs do not break the check.
            Assert.Equal(_host.Scalar("SELECT COUNT(*) FROM ADDRESSES WHERE SPERRE_MAIL <> 0").ToString(), Call("Gardatra.APUtil.XpoBridge", "GetAllAddressesWithLockFlagCount", "1"));
            // CurrentAddressHasLockFlag reads the current record, so the locked address is made
            // current first.
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", locked.ToString());
            Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "CurrentAddressHasLockFlag", "1"));
            // No field set on the locked address carries flag value 4, so the answer is false.
            Assert.Equal("False", Call("Gardatra.APUtil.XpoBridge", "CurrentAddressHasLockFlag", "4"));
        }

        [Fact]
        public void XpoBridgeLeavesInactiveRecordsOutWhereTheSettingsSay()
        {
            // Posted without waiting because the member shows the settings dialog.
            var dialog = CallOpening("Gardatra.APUtil.XpoBridge", "ShowInactiveRecordConfigurationDialog");
            var form = Dialog("Inaktive Datensätze");
            _host.Ui(() =>
            {
                // The dialog is expected to hold exactly one combo box and one checked list;
                // Single throws if it holds more.
                Controls(form).OfType<ComboBox>().Single().SelectedIndex = 0;
                var switches = Controls(form).OfType<CheckedListBox>().Single();
                for (int i = 0; i < switches.Items.Count; i++)
                {
                    // Every entry is unchecked except SendMailInactive, so only the SendMail
                    // action leaves inactive records out.
                    switches.SetItemChecked(i, (string)switches.Items[i] == "SendMailInactive");
                }
                // Clicking OK saves the settings and closes the dialog, which lets the posted call
                // return.
                Controls(form).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            // Waits until ShowInactiveRecordConfigurationDialog has returned, so the settings are
            // stored before the checks below.
            dialog();
            try
            {
                // SendMail was checked, so it leaves inactive addresses out; Export was not.
                Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "IsInactive", "SendMail", "ADDRESSES"));
                Assert.Equal("False", Call("Gardatra.APUtil.XpoBridge", "IsInactive", "Export", "ADDRESSES"));
                // The filter is built on INAKTIV, the field the setup registered for inactive
                // addresses.
                Assert.Equal("([INAKTIV] <> 0)", Call("Gardatra.APUtil.XpoBridge", "GetInactiveFilterSql", "SendMail", "ADDRESSES"));
            }
            finally
            {
                // Removes the saved setting, so later tests start without inactive-record settings
                // for the addresses.
                _host.Scalar("DELETE FROM AP_SETTINGS WHERE PROPERTY_NAME = 'InactiveSettings_ADDRESSES'");
            }
        }

        [Fact]
        public void XpoBridgeHasTheStandardGroupFilterAndTellsForeignAddresses()
        {
            // One group filter and no active group filter plugin in this database.
            Assert.Equal("1", Call("Gardatra.APUtil.XpoBridge", "GetGroupFilterCount"));
            Assert.Equal("False", Call("Gardatra.APUtil.XpoBridge", "GetGroupFilterPluginActive"));
            // Decided by the ISFOREIGN values the setup stored: 1 for the foreign address, 0 for
            // the main address.
            Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "IsForeign", _input.ForeignAddress.ToString()));
            Assert.Equal("False", Call("Gardatra.APUtil.XpoBridge", "IsForeign", _input.MainAddress.ToString()));
        }

        [Fact]
        public void XpoBridgeTellsWhetherContactsHaveTableTemplates()
        {
            // TableID 2 is the contacts table, the same number the setup's Field helper maps to
            // CONTACTS; the random ID keeps repeated runs from colliding.
            _host.Scalar("INSERT INTO AP_TEMPLATE (ID, Name, TableID, Active) VALUES (@id, 'Telefonnotiz', 2, 1)", ("@id", Guid.NewGuid()));
            Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "TableTemplatesActive", ",CONTACTS"));
        }

        [Fact]
        public void XpoBridgeAllowsNewAddressesWhileTheDatabaseIsOpen()
        {
            // The database is open for the whole test run, so new addresses are allowed.
            Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "NewAdrAllowed"));
        }

        [Fact]
        public void XpoBridgeAllowsDroppingADocumentOnAFieldOfTheTable()
        {
            // data protection is off: no address is blocked; a field the table lacks takes nothing
            Assert.Equal("True", Call("Gardatra.APUtil.XpoBridge", "IsDragDropAllowed", "ADDRESSES", "NOTES0", _input.MainAddress.ToString()));
            // A field the addresses lack refuses the drop even for a valid address.
            Assert.Equal("False", Call("Gardatra.APUtil.XpoBridge", "IsDragDropAllowed", "ADDRESSES", "NICHTDA", _input.MainAddress.ToString()));
        }

        [Fact]
        public void XpoBridgeGoesToTheTask()
        {
            // The task view's current record becomes 7.
            Call("Gardatra.APUtil.XpoBridge", "GotoGardatraTask", "COBRATASK", "7");
            Assert.Equal(7, _host.Views.View("COBRATASK").CurrentId);
            // A task ID that is not a number ends in ArgumentException.
            Assert.IsType<ArgumentException>(Error(() => Call("Gardatra.APUtil.XpoBridge", "GotoGardatraTask", "COBRATASK", "sieben")));
        }

        [Fact]
        public void XpoBridgeResolvesZipCodesFromTheAddressesForTheUsersCountry()
        {
            // The country code is read back from the ZIP controller's client settings, so the
            // bridge must store it there.
            Call("Gardatra.APUtil.XpoBridge", "SetDefaultCountryCode", "AT");
            Assert.Equal("AT", GardatraMain.Container.ResolveType<IZipController>().CurrentConfiguration.ClientSettings.UserCountryCode);

            // One bridge object for the whole test, because the selection list built by
            // InitSelectionListArray lives in that object between calls.
            var bridge = HostComClasses.CreateObject("Gardatra.APUtil.XpoBridge");
            Assert.Equal("True", Call(bridge, "InitSelectionListArray", "ADDRESSES", "PLZ_APU", "1011"));
            // The prefix "1011" matches the ZIP codes of the main and sub addresses, 10115 and
            // 10117, so the count is 2.
            Assert.Equal("2", Call(bridge, "GetSelectionListArrayItemCount"));
            // The second argument receives a value. The returned text is the return value
            // followed, on a new line, by the parameter's name and value.
            Assert.Equal("True" + Environment.NewLine + "resolvedText = 10117", Call(bridge, "SelectionListResolveAutoComplete", "10117", null));
            // Reinitializing with prefix "9" replaces the earlier list, so the count drops to 0.
            Assert.Equal("True", Call(bridge, "InitSelectionListArray", "ADDRESSES", "PLZ_APU", "9"));
            Assert.Equal("0", Call(bridge, "GetSelectionListArrayItemCount"));
        }

        [Fact]
        public void XpoBridgeGivesTheAddressOfAnOpportunity()
        {
            // Two addresses, each tied to its own opportunity.
            int first = Address(Unique("Wartung ")), second = Address(Unique("Ausbau "));
            Guid firstOpportunity = Guid.NewGuid(), secondOpportunity = Guid.NewGuid();
            _host.Scalar("INSERT INTO AP_OM_OPPORTUNITY (OPPORTINITY_PK, NAME, ADDRESS_ID) VALUES ('" + firstOpportunity + "', 'Wartung', @first), (@b, 'Ausbau', @second)",
                ("@a", firstOpportunity), ("@first", first), ("@b", secondOpportunity), ("@second", second));
            // Each opportunity resolves to its own address.
            Assert.Equal(first.ToString(), Call("Gardatra.APUtil.XpoBridge", "GetOpportunityAddress", firstOpportunity.ToString()));
            Assert.Equal(second.ToString(), Call("Gardatra.APUtil.XpoBridge", "GetOpportunityAddress", secondOpportunity.ToString()));
            // An opportunity ID that matches no row gives "0".
            Assert.Equal("0", Call("Gardatra.APUtil.XpoBridge", "GetOpportunityAddress", Guid.NewGuid().ToString()));
        }

        [Fact]
        public void XpoBridgeTurnsAnOldMemoFieldIntoNvarcharMaxAndKeepsItsValues()
        {
            string table = Unique("MEMO");
            // A fresh table with an NTEXT column, registered below in AP_TABLES and AP_FIELDINFOS
            // so the bridge sees it.
            _host.Scalar("CREATE TABLE " + table + " (ID INT, NOTES0 NTEXT)");
            var tableId = _host.Scalar("INSERT INTO AP_TABLES (USERLEVEL_NAME, LOGICAL_NAME) VALUES (@t, @t); SELECT SCOPE_IDENTITY()", ("@t", table));
            // The field is registered with TYPE 6, the value the bridge is expected to pick up;
            // its user-level name is Notizen.
            _host.Scalar("INSERT INTO AP_FIELDINFOS (TABLE_ID, LOGICAL_NAME, USERLEVEL_NAME, TYPE) VALUES (@id, 'NOTES0', 'Notizen', 6)", ("@id", tableId));
            // The N prefix keeps the umlaut in the stored value.
            _host.Scalar("INSERT INTO " + table + " (ID, NOTES0) VALUES (1, N'Rückruf am Montag')");
            // Converts every matching memo field, not just this table's.
            Call("Gardatra.APUtil.XpoBridge", "UpdateMemoField");
            // After the call the column's data type is nvarchar.
            Assert.Equal("nvarchar", _host.Scalar("SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @t AND COLUMN_NAME = 'NOTES0'", ("@t", table)));
            // The old value, umlaut included, survives the conversion.
            Assert.Equal("Rückruf am Montag", _host.Scalar("SELECT NOTES0 FROM " + table + " WHERE ID = 1"));
        }

        [Fact]
        public void XpoBridgeShowsTheDatabaseStructure()
        {
            var result = CallOpening("Gardatra.APUtil.XpoBridge", "ShowDatabaseStructureDialog");
            var form = Dialog("Datenbankstruktur");
            // Reads the top-level node texts of the tree on the UI thread, one per table.
            var tables = _host.Ui(() => Controls(form).OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Select(n => n.Text).ToList());
            Assert.Contains("Kontakte (CONTACTS)", tables);
            // Nodes show the user-level name, then the logical name in parentheses; the setup gave
            // both the same random name.
            Assert.Contains(_input.Table + " (" + _input.Table + ")", tables);
            // Closing the form lets the posted call return.
            _host.Ui(() => form.Close());
            // The result is the value the member handed back through its parameter, in the form
            // name = value.
            Assert.Equal("needRecalcFieldValues = False", result());
        }

        [Fact]
        public void XpoBridgeGivesTheDisplayTextOfTheCurrentRecordForAScope()
        {
            // the addresses' display format for the data view
            _host.Scalar("IF NOT EXISTS (SELECT * FROM AP_TABLE_DISPLAYFORMATS WHERE TABLE_ID = 1 AND SCOPE = 13) "
                + "INSERT INTO AP_TABLE_DISPLAYFORMATS (TABLE_ID, SCOPE, DISPLAY_FORMAT) VALUES (1, 13, '<,COMPANY0> in <,CITY0>')");
            // The unique company name lets the expected display text be built exactly.
            string company = Unique("Anzeige ");
            int address = Address(company);
            _host.Scalar("UPDATE ADDRESSES SET CITY0 = 'Bonn' WHERE ID = @a", ("@a", address));
            // GetDisplayFormatForScope uses the current record, so the address is made current
            // first.
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString());
            // Both placeholders are filled from the current record: "Anzeige 1a2b3c4d" in Bonn
            // gives "Anzeige 1a2b3c4d in Bonn".
            Assert.Equal(company + " in Bonn", Call("Gardatra.APUtil.XpoBridge", "GetDisplayFormatForScope", "ADDRESSES", "DataView", "true"));
        }

        [Fact]
        public void XpoBridgeFilterDialogFiltersTheRecordsOfTheTable()
        {
            int address = Address(Unique("Filter "));
            // Two contacts, so the filter below has something to remove.
            _host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, SUBJECT) VALUES (@a, 'T', 'eins'), (@a, 'T', 'zwei')", ("@a", address));
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString());
            // The contacts data source belongs to the current address, so it shows only the two
            // contacts just inserted.
            string contacts = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "CONTACTS");
            try
            {
                // Posted without waiting, because the filter dialog stays open until the test
                // closes it.
                var result = CallOpening("Gardatra.APUtil.XpoBridge", "ShowFilterDialog", "CONTACTS");
                var form = Dialog("DlgFilter");
                _host.Ui(() =>
                {
                    // The criterion is set directly on the editor control instead of being typed
                    // in.
                    Controls(form).OfType<Gardatra.CommonUI.CustomFilterEditorControl.CustomFilterEditorControl>().Single().FilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[SUBJECT] = 'zwei'");
                    // DialogResult OK before Close makes the dialog apply the criterion.
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                });
                // Waits until ShowFilterDialog has returned, so the filter is in force before the
                // checks.
                result();
                // Only the contact with SUBJECT zwei remains.
                Assert.Equal("1", Call("Gardatra.APUtil.DataSourceBridge", "GetRecordCount", contacts));
                Assert.Equal("zwei", Call("Gardatra.APUtil.DataSourceBridge", "GetFieldValue", contacts, "SUBJECT", "false"));
            }
            finally
            {
                // Clears the user-defined filter on the contacts view, so later tests see every
                // contact again.
                _host.Views.View("CONTACTS").Filters[DataSourceFilterType.UserDefined] = null;
            }
        }

        // DataSourceBridge

        [Fact]
        public void DataSourceBridgeTellsWhetherTheCurrentAddressIsOfAForeignGroup()
        {
            // Taken once; the data source follows the ADDRESSES view's current record, which the
            // moves below change.
            string addresses = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "ADDRESSES");
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", _input.ForeignAddress.ToString());
            // The foreign address's group counts as foreign; the main address's does not.
            Assert.Equal("True", Call("Gardatra.APUtil.DataSourceBridge", "IsForeignGroup", addresses));
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", _input.MainAddress.ToString());
            Assert.Equal("False", Call("Gardatra.APUtil.DataSourceBridge", "IsForeignGroup", addresses));
        }

        [Fact]
        public void DataSourceBridgeWritesAFieldOfTheCurrentRecordToTheDatabase()
        {
            int address = Address(Unique("Schreiben "));
            // The contact's ID is kept so the database value can be checked directly at the end.
            int contact = Convert.ToInt32(_host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, SUBJECT) VALUES (@a, 'T', 'alt'); SELECT SCOPE_IDENTITY()", ("@a", address)));
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString());
            string contacts = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "CONTACTS");
            // Makes the one contact current before writing.
            Call("Gardatra.APUtil.DataSourceBridge", "MoveFirst", contacts);
            // The value is written to the current record in memory, which is why the call reports
            // True.
            Assert.Equal("True", Call("Gardatra.APUtil.DataSourceBridge", "SetFieldValue", contacts, "SUBJECT", "false", "neu"));
            // An unknown data source ID gives False instead of an error.
            Assert.Equal("False", Call("Gardatra.APUtil.DataSourceBridge", "SetFieldValue", "999", "SUBJECT", "false", "neu"));
            // The change reaches the database only through Update.
            Call("Gardatra.APUtil.DataSourceBridge", "Update", contacts, "false", "0");
            // The row now holds the new value.
            Assert.Equal("neu", _host.Scalar("SELECT SUBJECT FROM CONTACTS WHERE ID = @c", ("@c", contact)));
        }

        [Fact]
        public void DataSourceBridgeTellsWhichFieldOfTheCurrentRecordIsChanged()
        {
            int address = Address(Unique("Geaendert "));
            _host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, SUBJECT, NOTES0) VALUES (@a, 'T', 'alt', 'Notiz')", ("@a", address));
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString());
            string contacts = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "CONTACTS");
            // The first contact of this address becomes current; it is the only one.
            Call("Gardatra.APUtil.DataSourceBridge", "MoveFirst", contacts);
            Call("Gardatra.APUtil.DataSourceBridge", "SetFieldValue", contacts, "SUBJECT", "false", "neu");
            // Only the field that was set counts as changed.
            Assert.Equal("True", Call("Gardatra.APUtil.DataSourceBridge", "IsFieldChanged", contacts, "SUBJECT"));
            Assert.Equal("False", Call("Gardatra.APUtil.DataSourceBridge", "IsFieldChanged", contacts, "NOTES0"));
            // Update writes the pending change, so no edit is left open on the data source.
            Call("Gardatra.APUtil.DataSourceBridge", "Update", contacts, "false", "0");
        }

        [Fact]
        public void DataSourceBridgeAddsRecordsUnderTheAddressAndDeletesThem()
        {
            int address = Address(Unique("Neu "));
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString());
            string contacts = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "CONTACTS");
            foreach (string subject in new[] { "eins", "zwei" })
            {
                // AddNew gets the parent address ID and the name of the field that links to it,
                // and returns "0" when it succeeds.
                Assert.Equal("0", Call("Gardatra.APUtil.DataSourceBridge", "AddNew", contacts, address.ToString(), "SUPERID"));
                Call("Gardatra.APUtil.DataSourceBridge", "SetFieldValue", contacts, "SUBJECT", "false", subject);
                // Each new record is written before the next AddNew.
                Call("Gardatra.APUtil.DataSourceBridge", "Update", contacts, "false", "0");
            }
            // Counts in the database directly, not through the data source.
            object Count() => _host.Scalar("SELECT COUNT(*) FROM CONTACTS WHERE SUPERID = @a", ("@a", address));
            Assert.Equal(2L, Convert.ToInt64(Count()));

            Call("Gardatra.APUtil.DataSourceBridge", "MoveFirst", contacts);
            // Delete returns "0" on success; afterwards the next record, zwei, is current.
            Assert.Equal("0", Call("Gardatra.APUtil.DataSourceBridge", "Delete", contacts));
            Assert.Equal("zwei", Call("Gardatra.APUtil.DataSourceBridge", "GetFieldValue", contacts, "SUBJECT", "false"));
            // DeleteAll with an empty second argument removes the remaining record, bringing the
            // count to 0.
            Call("Gardatra.APUtil.DataSourceBridge", "DeleteAll", contacts, "");
            Assert.Equal(0L, Convert.ToInt64(Count()));
        }

        [Fact]
        public void DataSourceBridgeShowsOnlyTheQueriedAddressesWhileTheQueryIsOn()
        {
            // One query bridge for the whole test; Query returns how many addresses it marked.
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            int first = Address(Unique("Abfrage ")), second = Address(Unique("Abfrage "));
            Assert.Equal("2", Call(query, "Query", "ID IN (" + first + ", " + second + ")", "0", ""));
            string addresses = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "ADDRESSES");
            // An unknown data source ID gives False, and the query state is left unchanged.
            Assert.Equal("False", Call("Gardatra.APUtil.DataSourceBridge", "SetQueryOn", "999", "true", "true"));
            try
            {
                // With the query on, the addresses data source shows only the two queried
                // addresses.
                Assert.Equal("True", Call("Gardatra.APUtil.DataSourceBridge", "SetQueryOn", addresses, "true", "true"));
                Assert.Equal("True", Call("Gardatra.APUtil.DataSourceBridge", "GetQueryOn", addresses));
                Assert.Equal("2", Call("Gardatra.APUtil.DataSourceBridge", "GetRecordCount", addresses));
                // MoveLast lands on the second address; IsQueried below checks that current
                // record.
                Call("Gardatra.APUtil.DataSourceBridge", "MoveLast", addresses);
                Assert.Equal("True", Call("Gardatra.APUtil.DataSourceBridge", "IsQueried", addresses));
                // Removing the current address from the query makes IsQueried false for it.
                Assert.Equal("True", Call(query, "Remove", second.ToString()));
                Assert.Equal("False", Call("Gardatra.APUtil.DataSourceBridge", "IsQueried", addresses));
            }
            finally
            {
                // Turns the query off even after a failed assertion, so later tests see every
                // address.
                Call("Gardatra.APUtil.DataSourceBridge", "SetQueryOn", addresses, "false", "true");
            }
        }

        [Fact]
        public void DataSourceBridgeDeletesOnlyTheQueriedAddressesWhileTheQueryIsOn()
        {
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            // kept is never queried, so the delete must leave it alone.
            int kept = Address(Unique("Bleibt ")), first = Address(Unique("Weg ")), second = Address(Unique("Weg "));
            Assert.Equal("2", Call(query, "Query", "ID IN (" + first + ", " + second + ")", "0", ""));
            string addresses = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "ADDRESSES");
            Call("Gardatra.APUtil.DataSourceBridge", "SetQueryOn", addresses, "true", "true");
            try
            {
                // With the query on, DeleteAll returns "0" and removes only the queried addresses.
                Assert.Equal("0", Call("Gardatra.APUtil.DataSourceBridge", "DeleteAll", addresses, ""));
            }
            finally
            {
                Call("Gardatra.APUtil.DataSourceBridge", "SetQueryOn", addresses, "false", "true");
            }
            // Of the three IDs only kept still exists.
            Assert.Equal(1L, Convert.ToInt64(_host.Scalar("SELECT COUNT(*) FROM ADDRESSES WHERE ID IN (@a, @b, @c)", ("@a", kept), ("@b", first), ("@c", second))));
            // The deleted addresses leave the query as well, so its count drops to 0.
            Assert.Equal("0", Call(query, "GetCount"));
        }

        [Fact]
        public void DataSourceBridgeChangesAFieldOfTheQueriedAddresses()
        {
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            string city = Unique("Stadt");
            int queried = Address(Unique("Umzug ")), other = Address(Unique("Umzug "));
            // Only the first address is queried; other stays unqueried so the change can be shown
            // to skip it.
            Assert.Equal("1", Call(query, "Query", "ID = " + queried, "0", ""));
            // Cast to the interface because ChangeFieldValues takes arrays, which Call cannot
            // pass.
            var bridge = (Gardatra.APUtil.IDataSourceBridge)HostComClasses.CreateObject("Gardatra.APUtil.DataSourceBridge");
            int addresses = int.Parse(Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "ADDRESSES"));
            // Values are SQL literals, so the text is quoted; the call returns the number of
            // changed addresses, here 1.
            Assert.Equal(1, _host.Ui(() => bridge.ChangeFieldValues(addresses, new[] { "CITY0" }, new[] { "'" + city + "'" }, true, "")));
            // Exactly the queried address got the city; SELECT ID would find more than one row
            // otherwise.
            Assert.Equal(queried, Convert.ToInt32(_host.Scalar("SELECT ID FROM ADDRESSES WHERE CITY0 = @c", ("@c", city))));
            // Two fields with one value end in ArgumentException.
            Assert.IsType<ArgumentException>(Error(() => _host.Ui(() => bridge.ChangeFieldValues(addresses, new[] { "CITY0", "ZIP0" }, new[] { "'x'" }, true, ""))));
        }

        [Fact]
        public void DataSourceBridgeKeepsTheCurrentRecordWhenReloadedWithAFilter()
        {
            int address = Address(Unique("Neu laden "));
            _host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, SUBJECT) VALUES (@a, 'T', 'eins'), (@a, 'T', 'zwei')", ("@a", address));
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString());
            string contacts = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "CONTACTS");
            try
            {
                // The last contact, zwei, becomes current.
                Call("Gardatra.APUtil.DataSourceBridge", "MoveLast", contacts);
                Assert.Equal("zwei", Call("Gardatra.APUtil.DataSourceBridge", "GetFieldValue", contacts, "SUBJECT", "false"));
                // The criterion matches both contacts, so the reloaded data still holds zwei, and
                // the current record stays on it.
                Call("Gardatra.APUtil.DataSourceBridge", "ReloadFiltered", contacts, "[ART] = 'T'", "true");
                Assert.Equal("zwei", Call("Gardatra.APUtil.DataSourceBridge", "GetFieldValue", contacts, "SUBJECT", "false"));
            }
            finally
            {
                // Clears the filter the reload set, so later tests see every contact again.
                _host.Views.View("CONTACTS").Filters[DataSourceFilterType.UserDefined] = null;
            }
        }

        // QueryBridge

        [Fact]
        public void QueryBridgeMarksAndUnmarksAddresses()
        {
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            // Clears marks left by earlier tests, so the count and ID list below hold only this
            // test's addresses.
            Call(query, "Clear", "true");
            int first = Address(Unique("Markiert ")), second = Address(Unique("Markiert "));
            Assert.Equal("True", Call(query, "Open", "ADDRESSES", ""));
            Assert.Equal("True", Call(query, "Add", first.ToString()));
            Assert.Equal("True", Call(query, "Add", second.ToString()));
            // ID 0 is refused, and nothing is added.
            Assert.Equal("False", Call(query, "Add", "0"));
            Assert.Equal("2", Call(query, "GetCount"));
            // The query info lists the marked IDs in the order they were added.
            Assert.Equal(new[] { first, second }, GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.Data.IQueryInfo>().GetQueriedAddressIds());
            Assert.Equal("True", Call(query, "Remove", first.ToString()));
            Assert.Equal("False", Call(query, "IsQueried", first.ToString()));
            // The query is closed at the end, so later tests can open their own.
            Assert.Equal("True", Call(query, "Close"));
        }

        [Fact]
        public void QueryBridgeFindsAddressesByCriteriaSqlSubTableAndField()
        {
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            string city = Unique("Ort");
            int first = Address(Unique("Gesucht ")), second = Address(Unique("Gesucht "));
            _host.Scalar("UPDATE ADDRESSES SET CITY0 = @c WHERE ID IN (@a, @b)", ("@c", city), ("@a", first), ("@b", second));
            _host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, SUBJECT) VALUES (@b, 'T', @c)", ("@b", second), ("@c", city));
            // The random city matches exactly the two new addresses.
            Assert.Equal("2", Call(query, "Query", "CITY0 = '" + city + "'", "0", ""));
            // After this call with mode argument "2" the query holds one address.
            Assert.Equal("1", Call(query, "Query", "ID = " + first, "2", ""));
            // A SELECT that returns address IDs marks those addresses.
            Assert.Equal("True", Call(query, "DoQueryBySql", "SELECT ID FROM ADDRESSES WHERE CITY0 = '" + city + "'", "0", ""));
            // Only the second address has a contact with that subject, so one address is found.
            Assert.Equal("1", Call(query, "QueryBySubTable", "CONTACTS", "false", "SUBJECT = '" + city + "'", "", "3"));
            Assert.Equal("True", Call(query, "IsQueried", second.ToString()));
            // Querying by field value marks both addresses with the city again, giving a count of
            // 2.
            Assert.Equal("True", Call(query, "DoFieldQuery", "ADDRESSES", "CITY0", city, "false"));
            Assert.Equal("2", Call(query, "GetCount"));
            // An unknown field gives False.
            Assert.Equal("False", Call(query, "DoFieldQuery", "ADDRESSES", "NICHTDA", city, "false"));
        }

        [Fact]
        public void QueryBridgeUndoesAQueryAndWalksTheQueriedAddresses()
        {
            var query = HostComClasses.CreateObject("Gardatra.APUtil.QueryBridge");
            // between is never queried; it lies between the two queried IDs because it was
            // inserted in between.
            int first = Address(Unique("Weg ")), between = Address(Unique("Weg ")), last = Address(Unique("Weg "));
            Assert.Equal("2", Call(query, "Query", "ID IN (" + first + ", " + last + ")", "0", ""));
            // After inverting, last is no longer queried.
            Call(query, "Invert");
            Assert.Equal("False", Call(query, "IsQueried", last.ToString()));
            // Undo reverts the inversion and restores the two queried addresses.
            Assert.Equal("True", Call(query, "Undo"));
            Assert.Equal("2", Call(query, "GetCount"));

            string addresses = Call("Gardatra.APUtil.XpoBridge", "GetDefaultDataSourceId", "ADDRESSES");
            // From first, the next queried ID is last, skipping between.
            Assert.Equal(last.ToString(), Call(query, "GetNextQueriedID", addresses, first.ToString(), "false"));
            // From last there is no later queried address, and the call returns last itself.
            Assert.Equal(last.ToString(), Call(query, "GetNextQueriedID", addresses, last.ToString(), "false"));
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", between.ToString());
            // From between, the next queried address is last, and the view moves there.
            Call(query, "QueryMoveNext");
            Assert.Equal(last, _host.Views.View("ADDRESSES").CurrentId);
        }

        // KeywordBridge

        [Fact]
        public void KeywordBridgeGivesTheColumnOfTheKeywords()
        {
            // The keywords are kept in column KEYWORD0.
            Assert.Equal("KEYWORD0", Call("Gardatra.APUtil.KeywordBridge", "GetKeywordColumnName"));
        }

        // SchemaBridge

        [Fact]
        public void SchemaBridgeCreatesAndDestroysAnIndex()
        {
            // Table 2 is the contacts table; the count before creating is kept so the test can
            // compare after destroying.
            string count = Call("Gardatra.APUtil.SchemaBridge", "GetIndexCount", "2");
            string field = Call("Gardatra.APUtil.SchemaBridge", "GetFieldIdByLogicalName", "CONTACTS", "SUBJECT");
            // Creates an index on SUBJECT and returns its ID as text.
            string index = Call("Gardatra.APUtil.SchemaBridge", "CreateIndex", "2", field, "0", "0", "0", "0");
            Assert.Equal((int.Parse(count) + 1).ToString(), Call("Gardatra.APUtil.SchemaBridge", "GetIndexCount", "2"));
            // The index is found again through its field.
            Assert.Equal(index, Call("Gardatra.APUtil.SchemaBridge", "GetIndexIdByFieldId", "2", field));
            Assert.Equal("True", Call("Gardatra.APUtil.SchemaBridge", "DestroyIndex", "2", index));
            // Destroying the index brings the count back to what it was.
            Assert.Equal(count, Call("Gardatra.APUtil.SchemaBridge", "GetIndexCount", "2"));
        }

        [Fact]
        public void SchemaBridgeGivesTheSizeOfAFieldsColumn()
        {
            string company = Call("Gardatra.APUtil.SchemaBridge", "GetFieldIdByLogicalName", "ADDRESSES", "COMPANY0");
            // COMPANY0 has size 100.
            Assert.Equal("100", Call("Gardatra.APUtil.SchemaBridge", "GetFieldSize", company));
            // An unknown field ID gives -1, not an error.
            Assert.Equal("-1", Call("Gardatra.APUtil.SchemaBridge", "GetFieldSize", "999999"));
        }

        // FormatManagerBridge

        /// <summary>A format of the System area with that content, where the host's format manager keeps it; gives its name.</summary>
        private static string SystemFormat(ValnoRo.FormatManager.Types.FormatType type, string name, string content)
        {
            // The format controller of the normal source areas, the mode the bridge test below
            // also opens.
            var formats = GardatraMain.Container.ResolveType<ValnoRo.FormatManager.Interfaces.IFormatManager>().GetFormatController(ValnoRo.FormatManager.Types.FormatManagerModes.NormalSourceAreas);
            // The controller decides where a format of this type, area and name is stored.
            string file = formats.GetFormatFileName(type, "System", name);
            // The area folder may not exist yet; CreateDirectory does nothing when it does.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Overwrites any file of the same name; the name is random, so no earlier format is
            // lost.
            File.WriteAllText(file, content);
            return name;
        }

        [Fact]
        public void FormatManagerBridgePrintDialogPrintsTheCurrentAddressWithTheFormatChosen()
        {
            // An empty label format is enough for the print job to name it.
            string name = SystemFormat(ValnoRo.FormatManager.Types.FormatType.Label, Unique("Etikett "), "");
            int address = Address(Unique("Druck "));
            // The print dialog prints the current address, so the new address is made current.
            Call("Gardatra.APUtil.XpoBridge", "GotoRecord", "ADDRESSES", address.ToString());

            // Posted without waiting because the member shows the print dialog.
            var result = CallOpening("Gardatra.FormatManagerBridge", "ShowPrintDialog", "0", "false");
            var form = Dialog("Drucken");
            _host.Ui(() =>
            {
                var list = Controls(form).OfType<ListBox>().Single();
                // Formats are listed as area, backslash, name.
                list.SelectedItem = "System\\" + name;
                Controls(form).OfType<Button>().Single(b => b.Text == "Drucken").PerformClick();
            });
            // Waits until ShowPrintDialog has returned, so the job is logged before the log is
            // read.
            result();
            // The host's log records the format type, the format and the printed record.
            Assert.Contains("Druckauftrag: Label System\\" + name + ", ADDRESSES " + address, File.ReadAllText(HostSetup.LogFile));
        }

        [Fact]
        public void FormatManagerBridgeOpensAFormatAsItsSettings()
        {
            // The content is the settings XML that the format is read back as.
            string name = SystemFormat(ValnoRo.FormatManager.Types.FormatType.List, Unique("Adressliste "), "<Settings><Node Name=\"Spalten\"><Value Name=\"Anzahl\">3</Value></Node></Settings>");
            var bridge = HostComClasses.CreateObject("Gardatra.FormatManagerBridge");
            // The format manager must be initialized on this bridge object before formats can be
            // queried.
            Assert.Equal("True", Call(bridge, "InitFormatManager", "cNormalSourceAreas"));
            // Called through reflection on the UI thread because the member returns a settings
            // object, which Call would turn into text.
            object Node(string format) => _host.Ui(() => bridge.GetType().GetMethod("QueryFormatSmNode").Invoke(bridge, new object[] { (int)ValnoRo.FormatManager.Types.FormatType.List, "System", format }));

            var settings = (ValnoRo.Settings.Interfaces.IRootSettings)Node(name);
            // The node and value from the XML come back through the settings interface.
            Assert.Equal("3", settings.OpenNode("Spalten", true, false).GetString("Anzahl"));
            // A format that does not exist gives null.
            Assert.Null(Node(Unique("Fehlt ")));
        }

        // ViewEditorBridge

        [Fact]
        public void ViewEditorBridgeFindsTheCrmAndReloadsTheEditedView()
        {
            // The host counts as the running CRM.
            Assert.Equal("True", Call("Gardatra.APUtil.ViewEditorBridge", "IsGardatraRunning"));
            // Written next to the host's ADL file.
            string view = Path.Combine(Path.GetDirectoryName(_host.AdlFile), "Ansicht.xml");
            File.WriteAllText(view, "<View><Component Type=\"Table\" /></View>");
            // Reloading an existing view file succeeds.
            Assert.Equal("True", Call("Gardatra.APUtil.ViewEditorBridge", "ReloadEditedView", view));
            // A file that does not exist gives False.
            Assert.Equal("False", Call("Gardatra.APUtil.ViewEditorBridge", "ReloadEditedView", view + ".fehlt"));
        }

        // MandatorManagerBridge

        [Fact]
        public void MandatorManagerBridgeListsANewClientOnce()
        {
            // Counted through one bridge, then added through another.
            int before = int.Parse(Call("Gardatra.APUtil.MandatorManagerBridge", "GetMandatorsCount"));
            var bridge = HostComClasses.CreateObject("Gardatra.APUtil.MandatorManagerBridge");
            Call(bridge, "AddMandant", _input.MainAddress.ToString(), Unique("M"));
            // The new client is counted once, on the bridge that added it, even before
            // SaveChanges.
            Assert.Equal((before + 1).ToString(), Call(bridge, "GetMandatorsCount"));
        }

        [Fact]
        public void MandatorManagerBridgeDeselectsTheCurrentClientAndProject()
        {
            var bridge = HostComClasses.CreateObject("Gardatra.APUtil.MandatorManagerBridge");
            string shortName = Unique("M");
            // The client hangs under the setup's main address; its random short name is checked
            // below.
            string client = Call(bridge, "AddMandant", _input.MainAddress.ToString(), shortName);
            string project = Call(bridge, "AddProject", client, Unique("P"));
            // Property setters are reached by their accessor names, with the ID as text.
            Call(bridge, "set_CurrentMandantId", client);
            Call(bridge, "set_CurrentProjectId", project);
            // With the client and project set, the short name and the project's client come back.
            Assert.Equal(shortName, Call(bridge, "get_MandantShortName"));
            Assert.Equal(client, Call(bridge, "get_ProjectMandantId"));

            // The project is deselected first, then the client.
            Call(bridge, "set_CurrentProjectId", "0");
            Call(bridge, "set_CurrentMandantId", "0");
            // With no client selected, the short name comes back as "(null)" and the project's
            // client as "0".
            Assert.Equal("(null)", Call(bridge, "get_MandantShortName"));
            Assert.Equal("0", Call(bridge, "get_ProjectMandantId"));
        }

        [Fact]
        public void DataSourceBridgeReportsADeleteOnAnUnknownDataSourceAsFailed()
        {
            // A delete on an unknown data source returns a code other than "0".
            Assert.NotEqual("0", Call("Gardatra.APUtil.DataSourceBridge", "Delete", "999"));
        }
    }
}
