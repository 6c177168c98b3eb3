/*
 * Exception for Placetel API errors and base of MissingPlacetelLoginException, carrying only a
 * message.
 */
namespace Renbetec.GardatraPlacetel.Common.BusinessLogic
{
    using System;


    public class PlacetelApiException : Exception
    {
        public PlacetelApiException(string message)
            : base(message)
        { }
    }
}
