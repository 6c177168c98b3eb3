using System.Collections.Generic;

using ValnoRo.UserManagement;

namespace ValnoRo.ParkedQueries.Interfaces
{
    /// <summary>
    /// A list of IPrincipalUsers or IPrincipalGroups which have a related PermanetQuery
    /// </summary>
    public interface IEnabledForCol : IEnumerable<IPrincipal>
    {
        /// <summary>
        /// Add a IPrincipalUser or an IPrincipalGroup 
        /// </summary>
        void Add(IPrincipal principal);

        /// <summary>
        /// Removes every principal from the list.
        /// </summary>
        void Clear();
    }
}
