/*
 * Checks SortIndexWrapper against index and field records saved in an XPO Session. A saved
 * three-field index is listed as a main wrapper with two sub-sorts, then rebuilt from an edited
 * working copy in a new field order. A new index whose sub-sort repeats its first field must stay
 * invalid. xUnit builds the class anew for each test, so each test gets its own Session and table.
 */
using System.Linq;
using APDatabase2;
using DevExpress.Xpo;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Schema;
using Xunit;

namespace Gardatra.Tests.APDatabase2
{
    public class SortIndexWrapperTests
    {
        private readonly Session _session = new Session();
        private readonly TableInfo _table;

        /// <summary>
        /// Every field and index below points at this saved table; the second test expects
        /// BuildIndex to take the index's table from the field it is given.
        /// </summary>
        public SortIndexWrapperTests()
        {
            _table = new TableInfo(_session);
            _table.Save();
        }

        private FieldInfo Field(string name)
        {
            var field = new FieldInfo(_session) { DisplayName = name, Table = _table };
            field.Save();
            return field;
        }

        [Fact]
        public void IndexIsListedWithItsSubSortsAndRebuiltInTheEditedOrder()
        {
            FieldInfo company = Field("Firma"), city = Field("Ort"), zip = Field("PLZ");
            var index = new IndexInfo(_session) { Table = _table, FIELD_ID_1 = company.ID, FIELD_ID_2 = city.ID, FIELD_ID_3 = zip.ID };
            index.Save();

            var wrappers = SortIndexWrapper.GetIndexWrappers(index).ToList();
            var main = wrappers[0];
            Assert.Equal(IndexStatus.Unchanged, main.Status);
            Assert.Equal(new[] { "Firma", "Ort", "PLZ" }, wrappers.Select(x => x.DisplayString));
            Assert.All(wrappers.Skip(1), x => Assert.Same(main, x.Parent));
            Assert.Equal(new[] { 1, 2 }, wrappers.Skip(1).Select(x => x.Level));

            // The dialog edits a copy: swapping the two sub-sorts and saving writes PLZ before Ort.
            var copy = main.GetWorkingCopy();
            var subSorts = copy.GetSubSorts().ToList();
            subSorts[0].Level = 2;
            subSorts[1].Level = 1;
            // BuildIndex gets the reordered sub-sorts followed by the working copy of the main
            // sort. With Ort at level 2 and PLZ at level 1, the expected field IDs come out as
            // company, zip, city.
            main.BuildIndex(subSorts.Concat(new[] { copy }).ToList());
            Assert.Equal(new[] { company.ID, zip.ID, city.ID }, main.GetFieldsInOrder().Select(x => x.FieldInfo.ID));
            Assert.True(main.IsValid());
        }

        [Fact]
        public void NewIndexWithAFieldTwiceIsNotValid()
        {
            FieldInfo company = Field("Firma");
            var index = new SortIndexWrapper();
            Assert.False(index.IsValid());
            index.Fields[0] = new IndexFieldInfo(company);
            // The level-1 sub-sort names the same field as the main sort, so the index stays
            // invalid after BuildIndex even though it now has fields and a table.
            var subSort = new SortIndexWrapper(company, index, 1);
            index.BuildIndex(new[] { subSort, index });

            Assert.Same(_table, index.Table);
            Assert.False(index.IsValid());
        }
    }
}
