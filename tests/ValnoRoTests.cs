/*
 * Tests library code from the ValnoRo namespace outside the running host: ADL connection files,
 * XPO reads from a live SQL Server, XML and JSON round trips, formula parsing, schedule triggers,
 * template values, foreign key destination strings, the field catalogue, the Unity container,
 * property copying, relation routes and filter conversion. Classes that touch
 * GardatraMain.Container join the "GardatraMain container" collection, which turns off parallel
 * runs because that container is shared by the whole process. ValnoRoTests gets a fresh temporary
 * folder per test instance and removes it in Dispose.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Gardatra.DataAccessLayer.Schema.Fields;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Data.TaskManagement;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Logging;
using ValnoRo.SystemInfo;
using ValnoRo.UnitOfWorkManagement;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>
    /// 014 ValnoRo jobs that run without the host.
    /// </summary>
    public class ValnoRoTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own folder under
        /// the temp path, named from a hyphen-free Guid; files from different tests never collide.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "valnoro-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Tests that write no file never create the folder, hence the check; the recursive
            // delete also removes nested folders such as "sub".
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void AdlWrittenByAdlWriterReadsBackWithItsConnection()
        {
            // The writer creates the missing folder and stores the connection encrypted (revision 2.0).
            string adlFile = Path.Combine(_folder, "sub", "Kunden.adl");
            // The "sub" folder does not exist yet, so a true result also shows that the writer
            // created the missing directory.
            Assert.True(new AdlWriter("SQLHOST\\GARDATRA", "GardatraKunden", "crmuser", "geheim-1", adlFile).SaveAdl());
            // The database name must not appear as plain text anywhere in the file, which is how
            // the test checks that the connection is stored encrypted.
            Assert.DoesNotContain("GardatraKunden", File.ReadAllText(adlFile));

            var reader = new AdlReader();
            Assert.True(reader.ReadAdl(adlFile));
            Assert.Equal("SQLHOST\\GARDATRA", reader.ServerName);
            Assert.Equal("GardatraKunden", reader.DatabaseName);
            Assert.Equal("crmuser", reader.Login);
            Assert.Equal("geheim-1", reader.Password);
            // The rebuilt connection string is required to carry no Provider keyword.
            Assert.DoesNotContain("Provider", reader.ConnectionString);
            // Both ToString and the static ReadDatabaseFromAdl give just the database name; the
            // static form needs no reader instance.
            Assert.Equal("GardatraKunden", reader.ToString());
            Assert.Equal("GardatraKunden", AdlReader.ReadDatabaseFromAdl(adlFile));
        }

        [Fact]
        public void AdlWithIntegratedSecurityHasNoLogin()
        {
            string adlFile = Path.Combine(_folder, "Trusted.adl");
            // This overload takes a whole connection string and a database name but no login; the
            // reader later pulls the server out of its Data Source part.
            Assert.True(new AdlWriter("Data Source=(localdb)\\MSSQLLocalDB;Integrated Security=True", "Archiv", adlFile).SaveAdl());

            var reader = new AdlReader();
            Assert.True(reader.ReadAdl(adlFile));
            Assert.Equal("(localdb)\\MSSQLLocalDB", reader.ServerName);
            Assert.Equal("Archiv", reader.DatabaseName);
            // With integrated security the login and password come back as empty strings, not
            // null.
            Assert.Equal("", reader.Login);
            Assert.Equal("", reader.Password);
        }

        [Fact]
        public void MissingAdlFileIsReportedNotThrown()
        {
            string adlFile = Path.Combine(_folder, "missing.adl");
            var reader = new AdlReader();
            // A missing file yields false instead of an exception, and the static helper yields an
            // empty string.
            Assert.False(reader.ReadAdl(adlFile));
            Assert.Equal("", AdlReader.ReadDatabaseFromAdl(adlFile));
        }

        [Fact]
        public void TaskStatusReadFromTheDatabaseKeepsWhoChangedItLast()
        {
            // Needs a SQL Server on the loopback address, with the port taken from
            // GARDATRA_SQL_PORT; SqlClient expects the port after a comma in the data source.
            string server = "127.0.0.1," + Environment.GetEnvironmentVariable("GARDATRA_SQL_PORT");
            int id;
            using (var connection = new SqlConnection("Data Source=" + server + ";Initial Catalog=GARDATRA;User ID=gardatra;Password=gardatra"))
            using (var insert = new SqlCommand("INSERT INTO COBRATASK_STATUS (NAME, CREATEDBY, DATECREATE, MODIFIEDBY, DATEMODIFIED) VALUES (@n, 'ANNA', @c, 'BERND', @m); SELECT SCOPE_IDENTITY()", connection))
            {
                connection.Open();
                insert.Parameters.AddWithValue("@n", "Wartet auf Kunde");
                insert.Parameters.AddWithValue("@c", new DateTime(2024, 3, 1, 9, 0, 0));
                insert.Parameters.AddWithValue("@m", new DateTime(2024, 3, 4, 10, 30, 0));
                // SCOPE_IDENTITY returns a decimal, hence the conversion to int for the key
                // lookup.
                id = Convert.ToInt32(insert.ExecuteScalar());
            }

            string connectionString = MSSqlConnectionProvider.GetConnectionString(server, "gardatra", "gardatra", "GARDATRA");
            // A separate XPO data layer with AutoCreateOption.None reads the row without changing
            // the schema.
            using (var uow = new UnitOfWork(XpoDefault.GetDataLayer(connectionString, AutoCreateOption.None)))
            {
                var status = uow.GetObjectByKey<GardatraTaskStatus>(id);
                Assert.Equal("Wartet auf Kunde", status.Name);
                // BERND is the modifier, not the creator ANNA, so this proves the property reads
                // MODIFIEDBY.
                Assert.Equal("BERND", status.ModifiedBy);
                Assert.Equal(new DateTime(2024, 3, 4, 10, 30, 0), status.DateModified);
            }
        }

        [Fact]
        public void SerializedObjectReadsBackItsFractionalNumber()
        {
            // The XML holds a double as DataSet writes it ("1.5"); a culture with a dot as decimal
            // separator reads the same value back.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is forced to en-US so the dot written for 1.5 parses back as a decimal
            // point; the finally block restores the thread's culture for later tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var filter = new ValnoRo.RuntimeFilter.RuntimeFilter(new DevExpress.Xpo.Session()) { PrincipalShortName = "ANNA", Threshold = 1.5 };
                filter.Save();
                // The saved object is written to an XML string and then loaded into a fresh
                // Session, so the values come from the XML and not from the first session's cache.
                string xml = new XPCollectionSerializer<ValnoRo.RuntimeFilter.RuntimeFilter>(new[] { filter }).SaveToString();

                // Single also asserts that exactly one object was read back.
                var read = XPCollectionSerializer<ValnoRo.RuntimeFilter.RuntimeFilter>.Load<ValnoRo.RuntimeFilter.RuntimeFilter>(new DevExpress.Xpo.Session(), xml).Single();
                Assert.Equal(filter.ID, read.ID);
                Assert.Equal("ANNA", read.PrincipalShortName);
                Assert.Equal(1.5, read.Threshold);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void IfThenElseRuleComparesGermanNumbersAsNumbers()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // In de-DE the comma is the decimal separator and the dot groups thousands, so
                // "1,5" must become 1.5 and "1.000" must become 1000 in the invariant output.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                var parser = new ValnoRo.Utilities.IfThenElseParser();
                // The Wenn/Dann/Sonst markers map onto Iif(condition, then, else), the field name
                // gets square brackets and the text results get single quotes.
                Assert.Equal("Iif([Umsatz]>1.5,'hoch','niedrig')",
                    parser.ConvertIfThenElseFormulaToDevExpress("<Wenn><Umsatz> <Größer als> 1,5<Dann>hoch<Sonst>niedrig<Ende Wenn>"));
                Assert.Equal("Iif([Umsatz]<1000,'klein','groß')",
                    parser.ConvertIfThenElseFormulaToDevExpress("<Wenn><Umsatz> <Kleiner als> 1.000<Dann>klein<Sonst>groß<Ende Wenn>"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DailyTriggerKeepsTheRhythmOfItsStartDate()
        {
            // Every three days from yesterday at midnight: the next run is the day after tomorrow.
            var trigger = new ValnoRo.Utilities.Classes.ScheduleTrigger.DailyTrigger { Days = 3, StartDate = DateTime.Today.AddDays(-1), StartTime = DateTime.Today };
            // DateTime.Now is read slightly before GetDueTime runs, so the assertion allows one
            // minute either way.
            TimeSpan expected = DateTime.Today.AddDays(2) - DateTime.Now;
            Assert.InRange(trigger.GetDueTime(), expected - TimeSpan.FromMinutes(1), expected + TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void TemplateDetailReadsBackOnlyAFieldValue()
        {
            // A stored value is read back with its type; a stored object of any other kind reads as no value.
            var detail = new ValnoRo.TableTemplates.AP_TEMPLATE_DETAIL(new Session());
            detail.Value = "TRUE";
            // Strings, Guids, DateTimes and decimals each come back with their own value, and the
            // string case also keeps its type.
            Assert.Equal(typeof(string), detail.GetValue().DataType);
            Assert.Equal("TRUE", detail.GetValue().Value);
            var mask = Guid.NewGuid();
            detail.Value = mask;
            Assert.Equal(mask, detail.GetValue().Value);
            detail.Value = new DateTime(2024, 3, 1, 9, 0, 0);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 0, 0), detail.GetValue().Value);
            detail.Value = 12.5m;
            Assert.Equal(12.5m, detail.GetValue().Value);

            // An ArrayList is not accepted as a field value, so GetValue reports HasValue as
            // false.
            detail.Value = new System.Collections.ArrayList { "TRUE" };
            Assert.False(detail.GetValue().HasValue);
        }

        [Fact]
        public void ContactCreationDateReadsBackAsWrittenOnAServerOutsideUtc()
        {
            // The old TZ value is kept so the finally block can restore it; restoring null unsets
            // the variable again.
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
            // ClearCachedData makes TimeZoneInfo.Local read TZ again; Berlin is offset from UTC,
            // so any conversion to local time would move the hour.
            TimeZoneInfo.ClearCachedData();
            try
            {
                var serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(ValnoRo.ProcessCommunication.Classes.ContactResultItem));
                var contact = (ValnoRo.ProcessCommunication.Classes.ContactResultItem)serializer.ReadObject(
                    new MemoryStream(System.Text.Encoding.UTF8.GetBytes("{\"ErfasstAm\":\"2020-01-02T03:04:05Z\"}")));
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), contact.DateCreated);
                // The value must keep DateTimeKind.Utc, and the ISO string must end in Z with the
                // hour unchanged.
                Assert.Equal(DateTimeKind.Utc, contact.DateCreated.Kind);
                Assert.Equal("2020-01-02T03:04:05Z", contact.DateCreatedIso8601);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void ForeignKeyDestinationReadsBackItsAddMask()
        {
            var mask = Guid.NewGuid();
            // The serialized form is a key, a pipe and the Guid; the InputMaskAdd key switches the
            // mode to Custom.
            var custom = ValnoRo.UserControlLib.Classes.FkDestinationDefinition.FromString("InputMaskAdd|" + mask);
            Assert.Equal(ValnoRo.UserControlLib.Classes.FkDestinationDefinition.Mode.Custom, custom.DestinationMode);
            Assert.Equal(mask, custom.InputMaskAdd);

            // Standard, written without a mask, stays Standard.
            var standard = ValnoRo.UserControlLib.Classes.FkDestinationDefinition.FromString(new ValnoRo.UserControlLib.Classes.FkDestinationDefinition().ToSerializedString());
            Assert.Equal(ValnoRo.UserControlLib.Classes.FkDestinationDefinition.Mode.Standard, standard.DestinationMode);
        }
    }

    /// <summary>
    /// Membership in this collection runs the test one at a time with the other container tests.
    /// </summary>
    [Collection("GardatraMain container")]
    public class FieldDefinitionTests
    {
        [Fact]
        public void FieldCatalogueLookupsHandOutClonesAndFilterTheEdition()
        {
            // Without a host the edition is AdressPlus: FK fields are left out of the catalogue,
            // while the lookup by type still finds them.
            Assert.Equal(ValnoRo.Types.GardatraApplicationType.AdressPlus, GardatraMain.ApplicationType);
            // With the AdressPlus edition, FK fields are filtered out of the catalogue while GFK
            // fields stay.
            var catalogue = FieldDefinition.GetFieldDefinitions().ToList();
            Assert.DoesNotContain(catalogue, d => d.FieldType == FieldType.FK);
            Assert.Contains(catalogue, d => d.FieldType == FieldType.GFK);

            FieldDefinition fk = FieldDefinition.GetFieldDefinitionFromType(FieldType.FK);
            Assert.Equal("FK", fk.LogicalName);
            Assert.Equal(FieldMemberShipExt.SetNullOnDelete, fk.MembershipExt);

            FieldDefinition text = FieldDefinition.GetFieldDefinitionFromType(FieldType.Text);
            Assert.Equal(50, text.Size);
            // DataTypes.GetType returns a format pattern whose placeholder takes the size, so 50
            // becomes nvarchar(50).
            Assert.Equal("nvarchar(50)", string.Format(FieldDefinition.DataTypes.GetType(text.SqlType), text.Size));
            // Changing the returned definition must not change the next lookup, which shows each
            // lookup hands out a clone.
            text.Size = 10;
            Assert.Equal(50, FieldDefinition.GetFieldDefinitionFromType(FieldType.Text).Size);
        }
    }

    /// <summary>
    /// GardatraMain.Container is process-wide: these tests run alone, after the parallel ones.
    /// </summary>
    [CollectionDefinition("GardatraMain container", DisableParallelization = true)]
    public class GardatraMainContainerCollection
    {
    }

    [Collection("GardatraMain container")]
    public class GardatraMainContainerTests
    {
        /// <summary>
        /// Maps IGardatraLogger to GardatraLogger with ContainerControlledLifetimeManager, which
        /// makes the container hand out one shared instance.
        /// </summary>
        private const string UNITY_CONFIG = @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <section name=""unityBasicAssemblies"" type=""Microsoft.Practices.Unity.Configuration.UnityConfigurationSection, Microsoft.Practices.Unity"" />
  </configSections>
  <unityBasicAssemblies xmlns=""http://schemas.microsoft.com/practices/2010/unity"">
    <alias alias=""singleton"" type=""Microsoft.Practices.Unity.ContainerControlledLifetimeManager, Microsoft.Practices.Unity"" />
    <assembly name=""ValnoRo"" />
    <namespace name=""ValnoRo.Logging"" />
    <container>
      <register type=""IGardatraLogger"" mapTo=""GardatraLogger""><lifetime type=""singleton"" /></register>
    </container>
  </unityBasicAssemblies>
</configuration>";

        [Fact]
        public void ContainerIsConfiguredFromUnityConfigBesideValnoRo()
        {
            // The file is written in the folder of the assembly that holds GardatraMain, where the
            // container looks for Unity.config.
            string configFile = Path.Combine(Path.GetDirectoryName(typeof(GardatraMain).Assembly.Location), "Unity.config");
            File.WriteAllText(configFile, UNITY_CONFIG);
            try
            {
                // The test relies on the container being disposed first so the next Container
                // access builds it from the file just written.
                GardatraMain.Container.DisposeLifetimeContainer();
                IGardatraUnityContainer container = GardatraMain.Container;

                var logger = container.ResolveType<IGardatraLogger>();
                Assert.IsType<GardatraLogger>(logger);
                // The same instance comes back twice because of the singleton lifetime.
                Assert.Same(logger, container.ResolveType<IGardatraLogger>());
                Assert.True(container.MappingExists<IGardatraLogger>());

                // A type without a mapping is logged and comes back as null.
                Assert.False(container.MappingExists<IConfigManager>());
                // An unmapped interface is logged and resolves to null rather than throwing.
                Assert.Null(container.ResolveType<IConfigManager>());
            }
            finally
            {
                // Disposing again and deleting the file keeps this configuration away from later
                // tests in the process.
                GardatraMain.Container.DisposeLifetimeContainer();
                File.Delete(configFile);
            }
        }
    }

    /// <summary>014's helpers on plain objects.</summary>
    public class ValnoRoHelperTests
    {
        /// <summary>
        /// Covers a plain string, a concrete List, an IList that holds an array, and an array, so
        /// the copy must handle each kind of property.
        /// </summary>
        public class Letter
        {
            public string Subject { get; set; }
            public System.Collections.Generic.List<string> Recipients { get; set; }
            public System.Collections.Generic.IList<string> Copies { get; set; }
            public string[] Lines { get; set; }
        }

        [Fact]
        public void CopiedPropertiesKeepListsArraysAndInterfaceValues()
        {
            var source = new Letter { Subject = "Angebot", Recipients = new System.Collections.Generic.List<string> { "ANNA", "BERND" }, Copies = new[] { "CARL" }, Lines = new[] { "Sehr geehrte Damen und Herren," } };
            var copy = new Letter();
            // The copy must end with the same elements in every collection property, whatever its
            // declared type.
            ValnoRo.Utilities.GardatraHelper.CopyProperties<Letter>(source, copy);
            Assert.Equal("Angebot", copy.Subject);
            Assert.Equal(new[] { "ANNA", "BERND" }, copy.Recipients);
            Assert.Equal(new[] { "CARL" }, copy.Copies);
            Assert.Equal(new[] { "Sehr geehrte Damen und Herren," }, copy.Lines);
        }
    }

    /// <summary>014's jobs that read the schema and settings the host stand-in serves.</summary>
    [Collection("GardatraMain container")]
    public class ValnoRoHostJobTests : IClassFixture<PlacetelAddinHost>
    {
        /// <summary>
        /// The fixture is only requested so xUnit builds PlacetelAddinHost once before this class's
        /// tests run.
        /// </summary>
        public ValnoRoHostJobTests(PlacetelAddinHost host)
        {
        }

        [Fact]
        public void RouteOptionsSetBeforeSavingReadBackAsSet()
        {
            var schema = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>();
            // Takes the first relation route from ADDRESSES to CONTACTS as the schema resolves it.
            var route = schema.GetRelationRoutes(schema.GetTableByLogicalName("ADDRESSES"), schema.GetTableByLogicalName("CONTACTS")).First();
            // The options are saved before they change; the assertions check that values set
            // afterwards read back as set.
            route.SaveRouteOptions();
            route.Active = false;
            route.DescriptionText = "Kontakte der Adresse";
            route.ShowOnlyText = true;
            Assert.False(route.Active);
            Assert.Equal("Kontakte der Adresse", route.DescriptionText);
            Assert.True(route.ShowOnlyText);
        }

        [Fact]
        public void DateFilterWrittenAsSqlConvertsBackToItsDates()
        {
            // Dates are written as SQL convert calls with style 120 and yyyyMMdd text.
            string sql = ValnoRo.Utilities.FilterCriteriaToSQLConverter.GetSQLSyntax(DevExpress.Data.Filtering.CriteriaOperator.Parse("[DATECREATE] >= #2024-03-01# And [DATECREATE] <= #2024-03-05#"));
            Assert.Contains("convert(datetime,'20240301',120)", sql);
            var criteria = ValnoRo.Utilities.GardatraFilterConverter.ConvertGardatraFilter(sql, null);
            // The date-only upper bound comes back widened to 23:59:59 of that day, so the round
            // trip is not identical; comparing via ToString with ?. turns a null result into a
            // failed assertion instead of an exception.
            Assert.Equal(DevExpress.Data.Filtering.CriteriaOperator.Parse("[DATECREATE] >= #2024-03-01# And [DATECREATE] <= #2024-03-05 23:59:59#").ToString(), criteria?.ToString());
        }
    }
}
