using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.UnitOfWorkManagement;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>The CRM's persistent classes on the SQL Server stand-in, through a GardatraUnitOfWork as the CRM makes it.</summary>
    [Collection("GardatraMain container")]
    public class XpoDatabaseTests
    {
        private static readonly string Server = "127.0.0.1," + Environment.GetEnvironmentVariable("GARDATRA_SQL_PORT");
        private static readonly string ConnectionString = "Data Source=" + Server + ";Initial Catalog=GARDATRA;User ID=gardatra;Password=gardatra";

        private static GardatraUnitOfWork NewUnitOfWork()
        {
            var dictionary = new ReflectionDictionary();
            dictionary.CollectClassInfos(typeof(GardatraMain).Assembly);
            return new GardatraUnitOfWork(new DefaultFactoryStrategy().GetNewDataLayer(ConnectionString, dictionary), Server, "GARDATRA", "gardatra", "gardatra", "ANNA", null, UnitOfWorkType.Addresses);
        }

        private static object Sql(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        private static int Number(string sql, params object[] values) => Convert.ToInt32(Sql(sql, values));

        [Fact]
        public void UnitOfWorkLoadsInsertsUpdatesAndDeletesRows()
        {
            string name = "Box " + Guid.NewGuid().ToString("N");
            int containerId = Number("INSERT INTO KEYWORD_CONTAINERS (NAME, TABLEID) VALUES (@p0, 1); SELECT SCOPE_IDENTITY()", name);

            var uow = NewUnitOfWork();
            var container = new XPCollection<KeywordContainer>(uow, CriteriaOperator.Parse("Name = ?", name)).Single();
            Assert.Equal(containerId, container.ID);
            var keyword = new Keyword(uow) { Name = "Kunde " + name, Container = container };
            var newContainer = new KeywordContainer(uow) { Name = "Neu " + name };
            var second = new Keyword(uow) { Name = "Lieferant " + name, Container = newContainer };
            uow.CommitChanges();

            // identity keys came back; the new container was written before the keyword that refers to it
            Assert.True(keyword.ID > 0 && second.ID > keyword.ID && newContainer.ID > containerId);
            Assert.Equal(containerId, Number("SELECT CONTAINER FROM KEYWORDLIST WHERE ID = @p0", keyword.ID));
            Assert.Equal(newContainer.ID, Number("SELECT CONTAINER FROM KEYWORDLIST WHERE KEYWORD0 = @p0", "Lieferant " + name));

            keyword.Name = "Partner " + name;
            uow.CommitChanges();
            Assert.Equal("Partner " + name, Sql("SELECT KEYWORD0 FROM KEYWORDLIST WHERE ID = @p0", keyword.ID));

            // another unit of work reads the rows, the reference by key and the association back
            var other = NewUnitOfWork();
            var read = other.FindObject<Keyword>(CriteriaOperator.Parse("Container.Name = ? And Name Like 'Partner%'", name));
            Assert.Equal(keyword.ID, read.ID);
            Assert.Same(read.Container, other.GetObjectByKey<KeywordContainer>(containerId));
            Assert.Equal(new[] { read }, read.Container.Keywords.Cast<Keyword>());

            read.Delete();
            other.CommitChanges();
            Assert.Equal(0, Number("SELECT COUNT(*) FROM KEYWORDLIST WHERE ID = @p0", keyword.ID));
            Assert.Null(NewUnitOfWork().GetObjectByKey<Keyword>(keyword.ID));
        }

        [Fact]
        public void ClassesMapTheirTablesKeysAndFieldReferences()
        {
            var dictionary = new ReflectionDictionary();
            // ParentTable shares the base's table only where the base is persistent
            Assert.Equal("PERM_DBPERMISSIONS", dictionary.GetClassInfo(typeof(ValnoRo.Permissions.DatabasePermission)).TableName);
            Assert.Equal("COBRATASK", dictionary.GetClassInfo(typeof(ValnoRo.Database.BusinessObjects.Data.TaskManagement.GardatraTaskDummy)).TableName);

            string name = "XPOTEST" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int tableId = Number("INSERT INTO AP_TABLES (USERLEVEL_NAME, LOGICAL_NAME) VALUES ('Test', @p0); SELECT SCOPE_IDENTITY()", name);
            Sql("INSERT INTO AP_INDEXES (TABLE_ID, FIELD_ID_1) VALUES (@p0, 1)", tableId);
            int addressId = Number("INSERT INTO ADDRESSES (COMPANY0) VALUES (@p0); SELECT SCOPE_IDENTITY()", name);
            int keywordId = Number("INSERT INTO KEYWORDLIST (KEYWORD0) VALUES (@p0); SELECT SCOPE_IDENTITY()", name);
            Sql("INSERT INTO KEYWORDS (SUPERID, KEYWORDID, TABLEID) VALUES (@p0, @p1, 1)", addressId, keywordId);

            var uow = NewUnitOfWork();
            // an association whose reference is a public field (IndexInfo.Table)
            var table = uow.FindObject<TableInfo>(CriteriaOperator.Parse("LogicalName = ?", name));
            Assert.Same(table, table.Indexes.Cast<IndexInfo>().Single().Table);
            // a composite key (KeywordLink.Key: address and keyword) loads both references and serves the address's association
            var link = uow.GetObjectByKey<Address>(addressId).KeywordLinks.Cast<KeywordLink>().Single();
            Assert.Equal(name, link.Key.Keyword.Name);
            Assert.Same(link, uow.GetObjectByKey<KeywordLink>(new KeywordKey { Address = link.Key.Address, Keyword = link.Key.Keyword }));
        }

        [Fact]
        public void HostUnitsOfWorkCarryTheAdlConnectionAndTheSchemasFields()
        {
            string adlFile = Path.Combine(Path.GetTempPath(), "xpo-" + Guid.NewGuid().ToString("N") + ".adl");
            new AdlWriter(Server, "GARDATRA", "gardatra", "gardatra", adlFile).SaveAdl();
            int id = Number("INSERT INTO ADDRESSES (COMPANY0, CITY0) VALUES ('Feld GmbH', 'Ulm'); SELECT SCOPE_IDENTITY()");
            var adl = new AdlReader();
            Assert.True(adl.ReadAdl(adlFile));
            var provider = new GardatraHost.HostUnitOfWorkProvider(adlFile, adl.ConnectionString);
            File.Delete(adlFile);
            var uow = provider.DefaultUnitOfWork;

            // the fields of AP_FIELDINFOS are members of the schema's classes, typed as their columns
            var address = uow.GetObjectByKey<Address>(id);
            Assert.Equal("Feld GmbH", address.GetMemberValue("COMPANY0"));
            Assert.Equal(typeof(int?), uow.GetClassInfo<Contact>().GetMember("PHONETIME").MemberType);
            // the unit of work carries the .adl's connection (010's direct SQL opens it)
            using (var connection = uow.CreateNewSqlConnection())
            using (var command = new SqlCommand("SELECT CITY0 FROM ADDRESSES WHERE ID = @p0", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@p0", id);
                Assert.Equal("Ulm", command.ExecuteScalar());
            }
            Assert.Equal(UnitOfWorkType.System, provider.UnitOfWorkSystemDB.UnitOfWorkType);
        }

        [Fact]
        public void QueriesReadTheTableAgainAndAFailedCommitWritesNothing()
        {
            string name = "XpoTest." + Guid.NewGuid().ToString("N");
            var uow = NewUnitOfWork();
            Assert.Empty(new XPCollection<Setting>(uow, CriteriaOperator.Parse("PropertyName = ?", name)));
            Sql("INSERT INTO AP_SETTINGS (PROPERTY_NAME, PROPERTY_VALUE, SCOPE) VALUES (@p0, '1', 'User')", name);
            var setting = new XPCollection<Setting>(uow, CriteriaOperator.Parse("PropertyName = ? And Scope = ?", name, SettingsScope.User)).Single();

            // PROPERTY_NAME is NOT NULL: the second insert fails, the first one and the update are rolled back and stay pending
            setting.PropertyValue = "2";
            var first = new Setting(uow) { PropertyName = name + ".1" };
            var broken = new Setting(uow);
            Assert.ThrowsAny<SqlException>(() => uow.CommitChanges());
            Assert.Equal(0, Number("SELECT COUNT(*) FROM AP_SETTINGS WHERE PROPERTY_NAME = @p0", name + ".1"));
            Assert.Equal("1", Sql("SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE PROPERTY_NAME = @p0", name));
            Assert.True(uow.IsNewObject(first) && uow.IsObjectToSave(setting));

            broken.PropertyName = name + ".2";
            uow.CommitChanges();
            Assert.Equal("2", Sql("SELECT PROPERTY_VALUE FROM AP_SETTINGS WHERE PROPERTY_NAME = @p0", name));
            Sql("DELETE FROM AP_SETTINGS WHERE PROPERTY_NAME = @p0", name + ".1");
            Assert.Equal(new[] { name + ".2" }, new XPCollection<Setting>(uow, CriteriaOperator.Parse("StartsWith(PropertyName, ?)", name + ".")).Cast<Setting>().Select(s => s.PropertyName));
        }
    }
}
