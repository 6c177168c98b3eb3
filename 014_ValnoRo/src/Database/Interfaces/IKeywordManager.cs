namespace ValnoRo.Database.Interfaces
{
    using System.Collections.Generic;
    using DevExpress.Xpo;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Schema;

    /// <summary>
    /// Keywords of records (resolved from the container); Bind selects the address whose keywords
    /// the address members work on.
    /// </summary>
    public interface IKeywordManager
    {
        void Bind(Address address);

        IEnumerable<Keyword> GetKeywordsFromAddress();

        void AddKeyword(int keywordId, AddressScope scope);
        void AddKeyword(string keywordName, AddressScope scope);

        /// <summary>
        /// Removes the keyword from the bound address and returns it.
        /// </summary>
        Keyword RemoveKeyword(int keywordId, AddressScope scope);
        Keyword RemoveKeyword(string keywordName, AddressScope scope);

        void ReplaceKeyword(Keyword oldKeyword, Keyword newKeyword, AddressScope scope);

        IEnumerable<Keyword> GetKeywordsFromContainer(UnitOfWork unitOfWork);

        IEnumerable<Keyword> GetKeywords();

        Keyword FindKeyword(int keywordId);

        /// <summary>
        /// Keywords assigned to the record of the table.
        /// </summary>
        IEnumerable<Keyword> GetAssigned(int tableId, object recordId);

        XPCollection<Keyword> GetDirectChildrenFromKeyword(Keyword keyword);

        List<KeywordSet> GetKeywordSets(int tableId);

        IEnumerable<KeywordUsageHistory> GetKeywordUsageHistoryEntrys(string userShortName);

        /// <summary>
        /// Tables that can carry keywords.
        /// </summary>
        IEnumerable<TableInfo> GetTables();

        string GetSystemContainerName();

        string GetNameWithHierarchy(Keyword keyword, bool withContainer, bool withHierarchy, bool forDisplay = true);
    }
}
