/*
 * Event data that holds a database session together with the active state of potential addresses,
 * both captured by the constructor.
 */
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events
{
    public class PotentialAddressesStateChangedEventArgs
    {
        IGardatraDatabaseSession _session;
        bool _potentialAddressesActive;

        public IGardatraDatabaseSession Session { get { return _session; } }

        public PotentialAddressesStateChangedEventArgs(IGardatraDatabaseSession session, bool potentialAddressesActive) {
            this._session = session;
            this._potentialAddressesActive = potentialAddressesActive;
        }
    }
}
