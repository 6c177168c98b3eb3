/*
 * Declares a stored query record: a Guid key, a name and description, the principals it is enabled
 * for, its creator and creation date, an address count, and Save, Delete and Reload.
 */
using System;

namespace ValnoRo.ParkedQueries.Interfaces
{
    public interface IParkedQuery
    {
        Guid PARKEDQUERY_PK { get; }
        string Name { get; set; }
        string Description { get; set; }
        IEnabledForCol EnabledFor { get; }
        string Created_By { get; }
        DateTime Date_Created { get; }

        int AddressCount { get; }

        void Save();
        void Delete();
        void Reload();
    }
}
