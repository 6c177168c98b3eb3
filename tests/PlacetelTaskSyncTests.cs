/*
 * Runs the task program's Main by reflection in a chosen mode, against the SQL Server on
 * GARDATRA_SQL_PORT and the call gateway whose state file lies in PLACETEL_GATEWAY_STATE, then
 * checks the rows and gateway entries the run leaves. xUnit builds a new instance for each test,
 * so the constructor gives every test its own folder with a fresh .adl file and a copy of the
 * example settings. Helpers write addresses with their phone index rows, place calls through the
 * add-in's own functions, and read contacts back by call id.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Model;
using Renbetec.GardatraPlacetel.Model.Settings;
using ValnoRo.UnitOfWorkManagement;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>
    /// The Task program (002 Program.Main) run on an .adl for the SQL Server stand-in (GARDATRA_SQL_PORT) with the
    /// example settings beside it, against the gateway stand-in (PLACETEL_GATEWAY_URL, its state in PLACETEL_GATEWAY_STATE).
    /// In the add-in tests' collection: a sync takes every call of the mandant, also the calls those tests place.
    /// </summary>
    [Collection("GardatraMain container")]
    public class PlacetelTaskSyncTests
    {
        /// <summary>
        /// Passing true makes Type.GetType throw when the task assembly cannot be loaded, so the
        /// class fails at first use instead of with a null later.
        /// </summary>
        private static readonly MethodInfo Main = Type.GetType("GardatraPlacetel.Task.Program, GardatraPlacetel.Task", true)
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

        private readonly string _adl;

        public PlacetelTaskSyncTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), "placetel-task-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            _adl = Path.Combine(folder, "kunde.adl");
            // The .adl points at the server on GARDATRA_SQL_PORT; Scalar reads its connection
            // string back from this file.
            new AdlWriter("127.0.0.1," + Environment.GetEnvironmentVariable("GARDATRA_SQL_PORT"), "GARDATRA", "gardatra", "gardatra", _adl).SaveAdl();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs to the first ancestor holding the task project folder; without TrimEnd a
            // trailing separator costs one extra step ("/x/bin/" gives "/x/bin", then "/x").
            while (!Directory.Exists(Path.Combine(root, "002_GardatraPlacetelTask")))
                root = Path.GetDirectoryName(root);
            // The settings file is named after the .adl's base name, here
            // kunde_GardatraPlacetelSettings.json; AWrongAuthKeyEndsTheRunWithMinusOne derives the
            // same name.
            File.Copy(Path.Combine(root, "002_GardatraPlacetelTask", "GardatraPlacetelSettings.example.json"), Path.Combine(folder, "kunde_GardatraPlacetelSettings.json"));
        }

        /// <summary>
        /// Main returns a Task&lt;int&gt;; Result blocks until the run ends and yields its exit
        /// code, which the tests expect to be 0 for a good run and -1 for a refused one.
        /// </summary>
        private int Run(string mode) => ((Task<int>)Main.Invoke(null, new object[] { new[] { _adl, mode } })).Result;

        private object Scalar(string sql, params object[] values)
        {
            using var connection = new SqlConnection(new AdlDecryptor(_adl).ConnectionString);
            using var command = new SqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            connection.Open();
            return command.ExecuteScalar();
        }

        private int AddAddress(string company, string firstName, string lastName, string phone)
        {
            // SCOPE_IDENTITY() comes back as a decimal, hence Convert.ToInt32.
            int id = Convert.ToInt32(Scalar("INSERT INTO ADDRESSES (COMPANY0, FIRSTNAME0, LASTNAME0, PHONE0) VALUES (@p0, @p1, @p2, @p3); SELECT SCOPE_IDENTITY()", company, firstName, lastName, phone));
            // Adds a phone index row for the number; the sync test expects contacts for numbers
            // entered this way and none for a number with no address.
            Scalar("INSERT INTO PHONEINDEX (ADRID, FIELDID, PHONE) VALUES (@p0, 0, @p1)", id, phone);
            return id;
        }

        private int Contacts(string callId) => Convert.ToInt32(Scalar("SELECT COUNT(*) FROM CONTACTS WHERE PLACETELCALLID = @p0", callId));

        private string Notes(string callId) => (string)Scalar("SELECT NOTES0 FROM CONTACTS WHERE PLACETELCALLID = @p0", callId);

        private static JObject GatewayState() =>
            JObject.Parse(File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("PLACETEL_GATEWAY_STATE"), "state.json")));

        /// <summary>Places a call to the number through the gateway (it enters the history without a duration); returns the call.</summary>
        private static JToken Dial(string number)
        {
            // Mandant M1 and key K1 match the example settings the task reads; K1 is the key the
            // wrong-key test replaces.
            var context = new ApplicationContext { Logger = new PlacetelAddinHost.ErrorLogger(), GardatraUser = "ANNA", GardatraPlacetelSettings = new GardatraPlacetelSettings { Mandant = "M1", AuthKey = "K1" } };
            new PlacetelFunctions(context, new PlacetelServiceRepository(context, new HttpClient())).DialAsync(number).Wait();
            // The last call in the gateway state to this number is taken as the one just placed.
            return GatewayState()["Calls"].Last(c => (string)c["To"] == number);
        }

        [Fact]
        public void KontakteSyncOnlyInsertsAContactPerMatchedCallFillsItsPlaceholdersAndUpdatesOnTheNextRun()
        {
            string matched = PlacetelAddinHost.NewNumber(), unmatched = PlacetelAddinHost.NewNumber();
            int addressId = AddAddress("Sync GmbH", "Sara", "Sync", matched);
            // Adds the example address only when no index row has that number yet, so repeated
            // runs on the same database do not add duplicates.
            if (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM PHONEINDEX WHERE PHONE = '+4930123456'")) == 0)
                AddAddress("Beispiel AG", "Bea", "Beispiel", "+4930123456");
            JToken call = Dial(matched);
            string callId = (string)call["PlacetelCallId"], unmatchedId = (string)Dial(unmatched)["PlacetelCallId"];
            // "t" is the culture's short time pattern, the form the assertions expect in the
            // notes.
            string begin = ((DateTime)call["TimeStamp"]).ToString("t");

            Assert.Equal(0, Run("KontakteSyncOnly"));

            // A call with a duration (c0001 of the example calls, accepted, 185 s) gets all three placeholders filled.
            var c0001 = new DateTime(2026, 12, 1, 9, 15, 0);
            Assert.Equal(1, Contacts("c0001"));
            // The end time is the begin plus the 185 s duration.
            Assert.EndsWith($"Beginn:{c0001:t} Ende:{c0001.AddSeconds(185):t} Dauer:185{Environment.NewLine}", Notes("c0001"));
            Assert.Equal(185, Convert.ToInt32(Scalar("SELECT PHONETIME FROM CONTACTS WHERE PLACETELCALLID = 'c0001'")));
            // The placed call, still without a duration, keeps {Ende} and {Dauer} for a later run.
            Assert.Equal(1, Contacts(callId));
            Assert.Equal(addressId, Convert.ToInt32(Scalar("SELECT SUPERID FROM CONTACTS WHERE PLACETELCALLID = @p0", callId)));
            Assert.Equal("T", Scalar("SELECT ART FROM CONTACTS WHERE PLACETELCALLID = @p0", callId));
            Assert.Contains($"Nach Sync GmbH: Sara Sync ({matched})", Notes(callId));
            Assert.EndsWith($"Beginn:{begin} Ende:{{Ende}} Dauer:{{Dauer}}{Environment.NewLine}", Notes(callId));
            // The call to a number without an address produces no contact.
            Assert.Equal(0, Contacts(unmatchedId));

            // The next run adds no second row; it fills the placeholders still open in an existing contact (as the
            // add-in leaves them when it makes the contact during the call) from the call's data (c0003: 62 s).
            var c0003 = new DateTime(2026, 12, 1, 11, 30, 0);
            Scalar("UPDATE CONTACTS SET NOTES0 = 'Rückruf: Beginn:{Beginn} Ende:{Ende} Dauer:{Dauer}' WHERE PLACETELCALLID = 'c0003'");
            Assert.Equal(0, Run("KontakteSyncOnly"));

            Assert.Equal($"Rückruf: Beginn:{c0003:t} Ende:{c0003.AddSeconds(62):t} Dauer:62", Notes("c0003"));
            // After two runs each matched call still has exactly one contact, and the unmatched
            // call has none.
            Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { "c0001", "c0003", callId, unmatchedId }.Select(Contacts));
        }

        [Fact]
        public void TelefonbuchUploadOnlySendsTheMappedAddressFields()
        {
            string phone = PlacetelAddinHost.NewNumber();
            // Each source column gets a distinct value, so the mapping below can be checked field
            // by field.
            int id = Convert.ToInt32(Scalar("INSERT INTO ADDRESSES (COMPANY0, FIRSTNAME0, LASTNAME0, PHONE0, PHONEPRIVATE, MOBILEPHONE0, EMAIL0, SPEEDDIAL) " +
                                            "VALUES ('Buch & Co', 'Ben', 'Buch', @p0, '+4930999', '+49170111', 'ben@buch.example', '42'); SELECT SCOPE_IDENTITY()", phone));

            Assert.Equal(0, Run("TelefonbuchUploadOnly"));

            // Single fails if the upload left no entry for the address, or more than one.
            JToken entry = GatewayState()["PhoneBook"].Single(c => (int)c["AddressId"] == id);
            // The two arrays pair by position: COMPANY0 to Company, FIRSTNAME0 to FirstName,
            // LASTNAME0 to LastName, PHONE0 to PhoneWork, PHONEPRIVATE to Phone, MOBILEPHONE0 to
            // MobileWork, EMAIL0 to EmailWork, SPEEDDIAL to Speeddial.
            Assert.Equal(new[] { "Buch & Co", "Ben", "Buch", phone, "+4930999", "+49170111", "ben@buch.example", "42" },
                new[] { "Company", "FirstName", "LastName", "PhoneWork", "Phone", "MobileWork", "EmailWork", "Speeddial" }.Select(f => (string)entry[f]));
        }

        [Theory]
        [InlineData("KontakteSyncOnly")]
        [InlineData("TelefonbuchUploadOnly")]
        public void AWrongAuthKeyEndsTheRunWithMinusOne(string mode)
        {
            // ChangeExtension with null strips ".adl", giving the settings path the constructor
            // copied to.
            string settings = Path.ChangeExtension(_adl, null) + "_GardatraPlacetelSettings.json";
            // Only the key changes; the file belongs to this test's folder, so other tests keep
            // K1.
            File.WriteAllText(settings, File.ReadAllText(settings).Replace("\"K1\"", "\"falsch\""));
            AddAddress("Schlüssel KG", "Kai", "Schlüssel", PlacetelAddinHost.NewNumber());

            Assert.Equal(-1, Run(mode));
        }
    }
}
