namespace Renbetec.GardatraPlacetel.Common.BusinessLogic
{
    public static class PlacetelUrls
    {
        public const string RenbetecPlacetelBaseUrl = "placetel2.phonebridge.example";

        /// <summary>
        /// All service addresses share this host and port 4244, so changing either moves every
        /// endpoint at once.
        /// </summary>
        private const string _renbetecPlacetelService = "https://" + RenbetecPlacetelBaseUrl + ":4244/";
        public const string RenbetecPlacetelResetPhoneBookUrl   = _renbetecPlacetelService + "api/ResetPhoneBook";
        public const string RenbetecPlacetelUploadPhoneBookUrl = _renbetecPlacetelService + "api/UploadPhoneBook";
        public const string RenbetecPlacetelUploadUrl         = _renbetecPlacetelService + "api/phonebook";
        public const string RenbetecPlacetelGetCallHistoryForMandantUrl  = _renbetecPlacetelService + "api/CallHistoryForMandant";
        public const string RenbetecPlacetelGetCallHistoryForVoipTargetUrl  = _renbetecPlacetelService + "api/calls";
        /// <summary>
        /// The call id is appended unescaped as the last path segment, giving e.g.
        /// ".../api/calls/abc123"; ids containing slashes or query characters would change the
        /// path.
        /// </summary>
        public static string RenbetecPlacetelGetCallForPlacetelCallId(string placetelCallId) => _renbetecPlacetelService + "api/calls/" + placetelCallId;
        public const string RenbetecPlacetelDialUrl           = _renbetecPlacetelService + "api/outgoing";
        public const string RenbetecPlacetelCheckUrl          = _renbetecPlacetelService + "api/check";
        public const string RenbetecPlacetelGetSipUsersUrl    = _renbetecPlacetelService + "api/voiptargets";
        public const string RenbetecPlacetelListenNumbersUrl  = _renbetecPlacetelService + "api/ListenNumbers";
        /// <summary>
        /// Login entry sits outside the "api/" path, unlike every other address here.
        /// </summary>
        public const string RenbetecPlacetelOAuthLoginUrl     = _renbetecPlacetelService + "placetelentry/login";

        /// <summary>
        /// Notifications use their own port, one above the service port 4244.
        /// </summary>
        public const int NotificationListenerPort = 4245;
    }
}
