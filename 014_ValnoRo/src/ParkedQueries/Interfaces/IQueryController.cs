/*
 * Declares the controller that lists, creates, saves, deletes and applies parked queries and
 * tracks which ones are selected.
 */
using System;
using System.Collections.Generic;

using ValnoRo.Database.Interfaces.Data;

namespace ValnoRo.ParkedQueries.Interfaces
{
    public interface IQueryController
    {
        List<IParkedQuery> GetSelectedParkedQueries();

        void SetSelectedParkedQueries(List<IParkedQuery> selectedParkedQueries);

        /// <summary>
        /// Init the controller.
        /// </summary>
        void Init();

        /// <summary>
        /// Close every controller fenster
        /// </summary>
        /// <returns>if is posible return true</returns>
        bool DoShutDown();

        int GetQueryAddressCount();

        List<IParkedQuery> GetParkedQueries(bool onlyOwnQueries);

        /// <summary>
        /// Applies a query with an extra filter string under a QueryMode and returns an int.
        /// </summary>
        int UseQuery(IParkedQuery query, string filter, QueryMode mode);

        void DeleteQuery(IParkedQuery query);

        /// <summary>
        /// SaveQuery returns a Guid, and NewQuery supplies an IParkedQuery that can be filled in
        /// before it is saved.
        /// </summary>
        Guid SaveQuery(IParkedQuery query);

        IParkedQuery NewQuery();

        IParkedQuery GetParkedQueryByName(string queryName);
    }
}
