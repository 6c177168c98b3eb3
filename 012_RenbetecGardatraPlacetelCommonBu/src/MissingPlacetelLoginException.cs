/*
 * Signals a missing Placetel login as a PlacetelApiException that carries only a message.
 */
namespace Renbetec.GardatraPlacetel.Common.BusinessLogic
{
    public class MissingPlacetelLoginException: PlacetelApiException
    {
        public MissingPlacetelLoginException(string message)
            : base(message)
        { }
    }
}
