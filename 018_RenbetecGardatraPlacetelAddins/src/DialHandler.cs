namespace Renbetec.GardatraPlacetel.Addins
{
    /// <summary>
    /// Called by the TAPI device (PlacetelTapiExtension.Dial) through reflection: public, static,
    /// one string.
    /// </summary>
    public static class DialHandler
    {
        public static void Dial(string phoneNumber)
        {
            PlacetelAddin.Commands.Dial(phoneNumber);
        }
    }
}
