/*
 * Holds a relation route in two read-write string forms, one SQL and one object.
 */
namespace ValnoRo.Queries.Interfaces
{
    public interface IQueryWithRoute
    {
        string RelationRouteSql { get; set; }
        string RelationRouteObject { get; set; }
    }
}
