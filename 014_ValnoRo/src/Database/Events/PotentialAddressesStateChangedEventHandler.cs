/*
 * Event signature taking the sender and a PotentialAddressesStateChangedEventArgs payload.
 */
namespace ValnoRo.Database.Events
{
    public delegate void PotentialAddressesStateChangedEventHandler(object sender, PotentialAddressesStateChangedEventArgs e);
}
