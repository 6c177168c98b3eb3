using System.Collections.Generic;

namespace ValnoRo.Database.Interfaces.Data
{
    /// <summary>
    /// The host's current query: its manager, its table and the queried address ids.
    /// </summary>
    public interface IQueryInfo
    {
        IQueryManager QueryManager { get; }

        string QueryTableName { get; }

        int GetQueryCount();

        IList<int> GetQueriedAddressIds();
    }
}
