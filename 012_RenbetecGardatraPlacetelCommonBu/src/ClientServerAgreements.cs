namespace Renbetec.GardatraPlacetel.Common.BusinessLogic
{
    /// <summary>
    /// Agreements that need to be known to both client and server.
    /// </summary>
    public static class ClientServerAgreements
    {
        /// <summary>
        /// Status code both sides use to signal that no telephony login exists.
        /// </summary>
        public const int MissingPlacetelLoginStatusCode = 424;
        /// <summary>
        /// Fixed sizes in bytes that client and server must both keep identical.
        /// </summary>
        public const int ClientInformationByteSize = 1024;
        public const int PlacetelCallIdByteSize = 64;
    }
}
