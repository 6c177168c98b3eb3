/*
 * Outgoing-call request with the same shape and ToString output as NotrufParameters: the shared
 * AuthInfo plus a CallNumber.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public class OutgoingCallParameters : BasicParameters
    {
        public string CallNumber { get; set; }

        public override string ToString()
        {
            return $"AuthInfo: {AuthInfo}\nCallNumber: {CallNumber}";
        }
    }
}
