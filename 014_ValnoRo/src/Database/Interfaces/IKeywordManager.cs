namespace ValnoRo.Database.Interfaces
{
    using System.Collections.Generic;
    using ValnoRo.Database.Data;

    /// <summary>
    /// Keywords of records (resolved from the container); Bind selects the address whose keywords
    /// the other members work on.
    /// </summary>
    public interface IKeywordManager
    {
        void Bind(Address address);

        IEnumerable<Keyword> GetKeywordsFromAddress();
    }
}
