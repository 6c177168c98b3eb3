/*
 * Event data that holds a database session together with its new QueryState, both captured once by
 * the constructor.
 */
using ValnoRo.Database.Classes;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events
{
    public class QueryStateChangedEventArgs
    {
        IGardatraDatabaseSession _session;
        QueryState _newQueryState;
       
        public IGardatraDatabaseSession Session { get { return _session; } }
       
        public QueryStateChangedEventArgs(IGardatraDatabaseSession session, QueryState newQueryState) {
            this._session = session;
            this._newQueryState = newQueryState;
        }
    }
}
