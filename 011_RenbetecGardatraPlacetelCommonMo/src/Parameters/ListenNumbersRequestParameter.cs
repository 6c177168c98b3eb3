/*
 * Asks for one VoIP target's listen numbers; the ID here is non-nullable, unlike AuthInfo's.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public class ListenNumbersRequestParameter: BasicParameters
    {
        public int VoipTargetId { get; set; }
    }
}
