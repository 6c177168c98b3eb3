/*
 * Declares a single call that runs an SQL string under a QueryMode and returns an int.
 */
using ValnoRo.Database.Interfaces.Data;

namespace ValnoRo.ParkedQueries.Interfaces
{
    public interface IQueryObjectBridge
    {
        int DoQuery(string sql, QueryMode mode);
    }
}
