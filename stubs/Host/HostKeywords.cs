// Stand-in for the CRM's keyword manager (IKeywordManager): the keywords of KEYWORDLIST with their containers
// and hierarchy, the keyword sets of a table (KEYWORD_SETS), and their assignment to records in KEYWORDS, as 014's
// Keyword, KeywordContainer, KeywordSet and KeywordLink objects through XPO in the address database's unit of work
// (the caller commits it).
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using ValnoRo;
    using ValnoRo.Database;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Schema;

    /// <summary>IKeywordManager: the keywords, and those of the address bound last.</summary>
    public class HostKeywords
    {
        private readonly HostSchema _schema;
        private readonly HostQuery _query;
        private Address _address;

        public HostKeywords(HostSchema schema, HostQuery query)
        {
            _schema = schema;
            _query = query;
        }

        private static Session Session => GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

        /// <summary>The address the keyword calls after this work on.</summary>
        public void Bind(Address address) => _address = address;

        public IEnumerable<Keyword> GetKeywordsFromAddress() =>
            _address == null ? Enumerable.Empty<Keyword>() : Links(_address).Select(l => l.Key.Keyword).Where(k => k != null).OrderBy(k => k.Name).ToList();

        public IEnumerable<Keyword> GetKeywords() => new XPCollection<Keyword>(Session).OrderBy(k => k.Name).ToList();

        public Keyword FindKeyword(int keywordId) => GetKeywords().FirstOrDefault(k => k.ID == keywordId);

        /// <summary>The keywords assigned to the record of the table (an address's rows written without a table count as the addresses').</summary>
        public IEnumerable<Keyword> GetAssigned(int tableId, object recordId) =>
            new XPCollection<KeywordLink>(Session).Where(l => (l.TableId == tableId || l.TableId == 0 && tableId == AddressTableId)
                    && l.Key.Address != null && l.Key.Address.ID == Convert.ToInt32(recordId) && l.Key.Keyword != null)
                .Select(l => l.Key.Keyword).OrderBy(k => k.Name).ToList();

        /// <summary>The keywords one level below the keyword: their parent at its depth is the keyword.</summary>
        public XPCollection<Keyword> GetDirectChildrenFromKeyword(Keyword keyword) =>
            new XPCollection<Keyword>(Session, CriteriaOperator.Parse("Depth = ? And ParentId" + keyword.Depth + " = ?", keyword.Depth + 1, keyword.ID));

        /// <summary>The keyword sets of the table, by name.</summary>
        public List<KeywordSet> GetKeywordSets(int tableId) => new XPCollection<KeywordSet>(Session).Where(s => s.TableId == tableId).OrderBy(s => s.Name).ToList();

        /// <summary>The name shown for the keywords that are in no container: the system's (014's resource).</summary>
        public string GetSystemContainerName() => ValnoRo.Properties.Resources.KeywordManager_GetSystemContainerName_System;

        /// <summary>The keywords the user has used (KEYWORD_USAGE_HISTORY), most used first.</summary>
        public IEnumerable<KeywordUsageHistory> GetKeywordUsageHistoryEntrys(string userShortName) =>
            new XPCollection<KeywordUsageHistory>(Session).Where(h => string.Equals(h.UserShortName, userShortName, StringComparison.OrdinalIgnoreCase)).OrderByDescending(h => h.UsageCount).ToList();

        /// <summary>The keywords of the addresses' containers (and those in none).</summary>
        public IEnumerable<Keyword> GetKeywordsFromContainer(UnitOfWork unitOfWork) =>
            new XPCollection<Keyword>(unitOfWork).Where(k => k.Container == null || k.Container.TableId == AddressTableId).OrderBy(k => k.Name).ToList();

        /// <summary>The tables whose records take keywords: those with a keyword container, and the addresses.</summary>
        public IEnumerable<TableInfo> GetTables() =>
            new XPCollection<KeywordContainer>(Session).Select(c => c.TableId).Append(AddressTableId).Distinct()
                .Select(_schema.GetTableById).Where(t => t != null).ToList();

        /// <summary>"Container\Parent\Keyword": the container's name and the names of the keyword's parents as asked.</summary>
        public string GetNameWithHierarchy(Keyword keyword, bool withContainer, bool withHierarchy, bool forDisplay = true)
        {
            if (keyword == null)
            {
                return "";
            }
            var parts = new List<string>();
            if (withContainer && keyword.Container != null)
            {
                parts.Add(keyword.Container.Name);
            }
            if (withHierarchy)
            {
                var parentIds = new[] { keyword.ParentId0, keyword.ParentId1, keyword.ParentId2, keyword.ParentId3, keyword.ParentId4, keyword.ParentId5, keyword.ParentId6, keyword.ParentId7, keyword.ParentId8, keyword.ParentId9 };
                parts.AddRange(parentIds.Take(keyword.Depth).Where(id => id.HasValue).Select(id => FindKeyword(id.Value)?.Name).Where(n => n != null));
            }
            parts.Add(keyword.Name);
            return string.Join("\\", parts);
        }

        public void AddKeyword(int keywordId, AddressScope scope) => Add(FindKeyword(keywordId), scope);

        public void AddKeyword(string keywordName, AddressScope scope) => Add(Find(keywordName), scope);

        public Keyword RemoveKeyword(int keywordId, AddressScope scope) => Remove(FindKeyword(keywordId), scope);

        public Keyword RemoveKeyword(string keywordName, AddressScope scope) => Remove(Find(keywordName), scope);

        public void ReplaceKeyword(Keyword oldKeyword, Keyword newKeyword, AddressScope scope)
        {
            foreach (var address in Addresses(scope).Where(a => Links(a, oldKeyword).Any()))
            {
                Remove(oldKeyword, address);
                Add(newKeyword, address);
            }
        }

        private int AddressTableId => _schema.GetTableByLogicalName("ADDRESSES")?.ID ?? 0;

        private Keyword Find(string keywordName) => GetKeywords().FirstOrDefault(k => string.Equals(k.Name, keywordName, StringComparison.OrdinalIgnoreCase));

        /// <summary>The addresses of the scope: the bound one, the queried ones, the bound one with its sub-addresses, or bound and queried.</summary>
        private IEnumerable<Address> Addresses(AddressScope scope)
        {
            var current = _address == null ? new List<Address>() : new List<Address> { _address };
            var queried = _query.GetQueriedAddressIds().Select(id => Session.GetObjectByKey<Address>(id)).Where(a => a != null).ToList();
            switch (scope)
            {
                case AddressScope.Query:
                    return queried;
                case AddressScope.Hierarchy:
                    return _address == null ? current
                        : current.Concat(new XPCollection<Address>(Session).Where(a => Convert.ToInt32(a.GetMemberValue("MAINID") ?? 0) == _address.ID && a.ID != _address.ID)).ToList();
                case AddressScope.All:
                    return current.Concat(queried).GroupBy(a => a.ID).Select(g => g.First()).ToList();
                default:
                    return current;
            }
        }

        /// <summary>The address's rows in KEYWORDS.</summary>
        private static IEnumerable<KeywordLink> Links(Address address) =>
            new XPCollection<KeywordLink>(address.Session).Where(l => l.Key.Address != null && l.Key.Address.ID == address.ID).ToList();

        private static IEnumerable<KeywordLink> Links(Address address, Keyword keyword) =>
            Links(address).Where(l => l.Key.Keyword != null && l.Key.Keyword.ID == keyword.ID).ToList();

        private void Add(Keyword keyword, AddressScope scope)
        {
            if (keyword == null)
            {
                throw new ArgumentException("Unbekanntes Stichwort");
            }
            foreach (var address in Addresses(scope))
            {
                Add(keyword, address);
            }
        }

        private void Add(Keyword keyword, Address address)
        {
            if (!Links(address, keyword).Any())
            {
                new KeywordLink(address.Session) { Key = new KeywordKey { Address = address, Keyword = keyword }, TableId = AddressTableId };
            }
        }

        private Keyword Remove(Keyword keyword, AddressScope scope)
        {
            if (keyword != null)
            {
                foreach (var address in Addresses(scope))
                {
                    Remove(keyword, address);
                }
            }
            return keyword;
        }

        private static void Remove(Keyword keyword, Address address)
        {
            foreach (var link in Links(address, keyword))
            {
                address.Session.Delete(link);
            }
        }
    }
}
