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
    }
}
